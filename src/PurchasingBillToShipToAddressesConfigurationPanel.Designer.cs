using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchasingBillToShipToAddressesConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._addressDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._shipToAddress1BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.purchasingBillToShipToBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._shipToAddress2BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this._shipToAddress3BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this._shipToAddress4BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this._billToAddress1BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._billToAddress2BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this._billToAddress3BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this._billToAddress4BrariVanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.billShipAddressesTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.purchasingBillToShipToBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _addressDescBrariVanLabel
            // 
            this._addressDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._addressDescBrariVanLabel.AutoSize = true;
            this._addressDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._addressDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._addressDescBrariVanLabel.Name = "_addressDescBrariVanLabel";
            this._addressDescBrariVanLabel.Size = new System.Drawing.Size(327, 26);
            this._addressDescBrariVanLabel.TabIndex = 0;
            this._addressDescBrariVanLabel.Text = "Enter the default billing and shipping addresses that you want to use for all purchasing orders:";
            // 
            // _shipToAddress1BrariVanLabeledTextBox
            // 
            this._shipToAddress1BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._shipToAddress1BrariVanLabeledTextBox.AutoSize = true;
            this._shipToAddress1BrariVanLabeledTextBox.Caption = "Ship To:";
            this._shipToAddress1BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "ShipToAddress1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._shipToAddress1BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._shipToAddress1BrariVanLabeledTextBox.FormKey = null;
            this._shipToAddress1BrariVanLabeledTextBox.HasPaddingForErrorIcon = false;
            this._shipToAddress1BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 36);
            this._shipToAddress1BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._shipToAddress1BrariVanLabeledTextBox.Name = "_shipToAddress1BrariVanLabeledTextBox";
            this._shipToAddress1BrariVanLabeledTextBox.Size = new System.Drawing.Size(327, 35);
            this._shipToAddress1BrariVanLabeledTextBox.TabIndex = 1;
            // 
            // purchasingBillToShipToBindingSource
            // 
            this.purchasingBillToShipToBindingSource.DataSource = typeof(BrariVan.Business.Purchasing.PurchasingBillToShipToAddressesConfiguration);
            // 
            // _shipToAddress2BrariVanTextBox
            // 
            this._shipToAddress2BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._shipToAddress2BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "ShipToAddress2", true));
            this._shipToAddress2BrariVanTextBox.Location = new System.Drawing.Point(0, 73);
            this._shipToAddress2BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._shipToAddress2BrariVanTextBox.Name = "_shipToAddress2BrariVanTextBox";
            this._shipToAddress2BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._shipToAddress2BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._shipToAddress2BrariVanTextBox.TabIndex = 2;
            // 
            // _shipToAddress3BrariVanTextBox
            // 
            this._shipToAddress3BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._shipToAddress3BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "ShipToAddress3", true));
            this._shipToAddress3BrariVanTextBox.Location = new System.Drawing.Point(0, 95);
            this._shipToAddress3BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._shipToAddress3BrariVanTextBox.Name = "_shipToAddress3BrariVanTextBox";
            this._shipToAddress3BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._shipToAddress3BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._shipToAddress3BrariVanTextBox.TabIndex = 3;
            // 
            // _shipToAddress4BrariVanTextBox
            // 
            this._shipToAddress4BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._shipToAddress4BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "ShipToAddress4", true));
            this._shipToAddress4BrariVanTextBox.Location = new System.Drawing.Point(0, 117);
            this._shipToAddress4BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._shipToAddress4BrariVanTextBox.Name = "_shipToAddress4BrariVanTextBox";
            this._shipToAddress4BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._shipToAddress4BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._shipToAddress4BrariVanTextBox.TabIndex = 4;
            // 
            // _billToAddress1BrariVanLabeledTextBox
            // 
            this._billToAddress1BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._billToAddress1BrariVanLabeledTextBox.AutoSize = true;
            this._billToAddress1BrariVanLabeledTextBox.Caption = "Bill To:";
            this._billToAddress1BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "BillToAddress1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._billToAddress1BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._billToAddress1BrariVanLabeledTextBox.FormKey = null;
            this._billToAddress1BrariVanLabeledTextBox.HasPaddingForErrorIcon = false;
            this._billToAddress1BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 147);
            this._billToAddress1BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._billToAddress1BrariVanLabeledTextBox.Name = "_billToAddress1BrariVanLabeledTextBox";
            this._billToAddress1BrariVanLabeledTextBox.Size = new System.Drawing.Size(327, 35);
            this._billToAddress1BrariVanLabeledTextBox.TabIndex = 5;
            // 
            // _billToAddress2BrariVanTextBox
            // 
            this._billToAddress2BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._billToAddress2BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "BillToAddress2", true));
            this._billToAddress2BrariVanTextBox.Location = new System.Drawing.Point(0, 184);
            this._billToAddress2BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._billToAddress2BrariVanTextBox.Name = "_billToAddress2BrariVanTextBox";
            this._billToAddress2BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._billToAddress2BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._billToAddress2BrariVanTextBox.TabIndex = 6;
            // 
            // _billToAddress3BrariVanTextBox
            // 
            this._billToAddress3BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._billToAddress3BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "BillToAddress3", true));
            this._billToAddress3BrariVanTextBox.Location = new System.Drawing.Point(0, 206);
            this._billToAddress3BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._billToAddress3BrariVanTextBox.Name = "_billToAddress3BrariVanTextBox";
            this._billToAddress3BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._billToAddress3BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._billToAddress3BrariVanTextBox.TabIndex = 7;
            // 
            // _billToAddress4BrariVanTextBox
            // 
            this._billToAddress4BrariVanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._billToAddress4BrariVanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingBillToShipToBindingSource, "BillToAddress4", true));
            this._billToAddress4BrariVanTextBox.Location = new System.Drawing.Point(0, 228);
            this._billToAddress4BrariVanTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._billToAddress4BrariVanTextBox.Name = "_billToAddress4BrariVanTextBox";
            this._billToAddress4BrariVanTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._billToAddress4BrariVanTextBox.Size = new System.Drawing.Size(327, 20);
            this._billToAddress4BrariVanTextBox.TabIndex = 8;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._addressDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._shipToAddress1BrariVanLabeledTextBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._shipToAddress2BrariVanTextBox, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._shipToAddress3BrariVanTextBox, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this._shipToAddress4BrariVanTextBox, 0, 4);
            this.baseTableLayoutPanel.Controls.Add(this._billToAddress1BrariVanLabeledTextBox, 0, 5);
            this.baseTableLayoutPanel.Controls.Add(this._billToAddress2BrariVanTextBox, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this._billToAddress3BrariVanTextBox, 0, 7);
            this.baseTableLayoutPanel.Controls.Add(this._billToAddress4BrariVanTextBox, 0, 8);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 9;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(327, 265);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // billShipAddressesTableLayoutOrganizer
            // 
            this.billShipAddressesTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // PurchasingBillToShipToAddressesConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf.ComponentName = "_addressDescBrariVanLabel";
            metadataLeaf.Id = 2149;
            metadataLeaf.ThisComponent = this._addressDescBrariVanLabel;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 2150;
            metadataLeaf2.ThisComponent = this._shipToAddress1BrariVanLabeledTextBox;
            metadataLeaf3.ComponentName = "_shipToAddress2BrariVanTextBox";
            metadataLeaf3.Id = 2151;
            metadataLeaf3.ThisComponent = this._shipToAddress2BrariVanTextBox;
            metadataLeaf4.ComponentName = "_shipToAddress3BrariVanTextBox";
            metadataLeaf4.Id = 2152;
            metadataLeaf4.ThisComponent = this._shipToAddress3BrariVanTextBox;
            metadataLeaf5.ComponentName = "_shipToAddress4BrariVanTextBox";
            metadataLeaf5.Id = 3163;
            metadataLeaf5.ThisComponent = this._shipToAddress4BrariVanTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 2153;
            metadataLeaf6.ThisComponent = this._billToAddress1BrariVanLabeledTextBox;
            metadataLeaf7.ComponentName = "_billToAddress2BrariVanTextBox";
            metadataLeaf7.Id = 2154;
            metadataLeaf7.ThisComponent = this._billToAddress2BrariVanTextBox;
            metadataLeaf8.ComponentName = "_billToAddress3BrariVanTextBox";
            metadataLeaf8.Id = 2155;
            metadataLeaf8.ThisComponent = this._billToAddress3BrariVanTextBox;
            metadataLeaf9.ComponentName = "_billToAddress4BrariVanTextBox";
            metadataLeaf9.Id = 3164;
            metadataLeaf9.ThisComponent = this._billToAddress4BrariVanTextBox;
            this.MetadataIds.Add(metadataLeaf);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.Name = "PurchasingBillToShipToAddressesConfigurationPanel";
            this.Size = new System.Drawing.Size(327, 265);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.purchasingBillToShipToBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Field(s)

        private BrariVanLabel _addressDescBrariVanLabel;
        private TableLayoutOrganizer billShipAddressesTableLayoutOrganizer;
        private BrariVanLabeledTextBox _shipToAddress1BrariVanLabeledTextBox;
        private BrariVanTextBox _shipToAddress2BrariVanTextBox;
        private BrariVanTextBox _shipToAddress3BrariVanTextBox;
        private BrariVanTextBox _shipToAddress4BrariVanTextBox;
        private BrariVanLabeledTextBox _billToAddress1BrariVanLabeledTextBox;
        private BrariVanTextBox _billToAddress2BrariVanTextBox;
        private BrariVanTextBox _billToAddress3BrariVanTextBox;
        private BrariVanTextBox _billToAddress4BrariVanTextBox;
        private System.Windows.Forms.BindingSource purchasingBillToShipToBindingSource;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;

        #endregion Field(s)
    }
}
