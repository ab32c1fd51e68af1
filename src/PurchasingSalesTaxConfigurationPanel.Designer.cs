using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchasingSalesTaxConfigurationPanel : IConfigurationPanel
    {
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel baseTableLayoutPanel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._salesTaxBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._taxRateBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.purchasingSalesTaxBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchaseOrderBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._enableTaxCalculationsBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.purchasingSalesTaxBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _salesTaxBrariVanLabel
            // 
            this._salesTaxBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._salesTaxBrariVanLabel.AutoSize = true;
            this._salesTaxBrariVanLabel.IsRequired = false;
            this._salesTaxBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._salesTaxBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._salesTaxBrariVanLabel.Name = "_salesTaxBrariVanLabel";
            this._salesTaxBrariVanLabel.Size = new System.Drawing.Size(338, 13);
            this._salesTaxBrariVanLabel.TabIndex = 0;
            this._salesTaxBrariVanLabel.Text = "Enter the sales tax percentage that applies to your purchase orders.";
            // 
            // _taxRateBrariVanLabeledTextBox
            // 
            this._taxRateBrariVanLabeledTextBox.AutoSize = true;
            this._taxRateBrariVanLabeledTextBox.Caption = "Tax Rate:";
            this._taxRateBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchasingSalesTaxBindingSource, "POTaxRate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._taxRateBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._taxRateBrariVanLabeledTextBox.FormKey = null;
            this._taxRateBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._taxRateBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 23);
            this._taxRateBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._taxRateBrariVanLabeledTextBox.Name = "_taxRateBrariVanLabeledTextBox";
            this._taxRateBrariVanLabeledTextBox.Size = new System.Drawing.Size(128, 35);
            this._taxRateBrariVanLabeledTextBox.TabIndex = 1;
            // 
            // purchasingSalesTaxBindingSource
            // 
            this.purchasingSalesTaxBindingSource.DataSource = typeof(BrariVan.Business.Purchasing.PurchasingSalesTaxConfiguration);
            // 
            // _purchaseOrderBrariVanLabel
            // 
            this._purchaseOrderBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._purchaseOrderBrariVanLabel.AutoSize = true;
            this._purchaseOrderBrariVanLabel.IsRequired = false;
            this._purchaseOrderBrariVanLabel.Location = new System.Drawing.Point(0, 68);
            this._purchaseOrderBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._purchaseOrderBrariVanLabel.Name = "_purchaseOrderBrariVanLabel";
            this._purchaseOrderBrariVanLabel.Size = new System.Drawing.Size(338, 26);
            this._purchaseOrderBrariVanLabel.TabIndex = 2;
            this._purchaseOrderBrariVanLabel.Text = "Specify whether to apply sales tax calculations to the shipping charges on your pu" +
                "rchase orders.";
            // 
            // _enableTaxCalculationsBrariVanCheckBox
            // 
            this._enableTaxCalculationsBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._enableTaxCalculationsBrariVanCheckBox.AutoSize = true;
            this._enableTaxCalculationsBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.purchasingSalesTaxBindingSource, "POTaxShipping", true));
            this._enableTaxCalculationsBrariVanCheckBox.Location = new System.Drawing.Point(0, 104);
            this._enableTaxCalculationsBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._enableTaxCalculationsBrariVanCheckBox.Name = "_enableTaxCalculationsBrariVanCheckBox";
            this._enableTaxCalculationsBrariVanCheckBox.Size = new System.Drawing.Size(338, 17);
            this._enableTaxCalculationsBrariVanCheckBox.TabIndex = 3;
            this._enableTaxCalculationsBrariVanCheckBox.Text = "Enable tax calculations on shipping charges.";
            this._enableTaxCalculationsBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._salesTaxBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._taxRateBrariVanLabeledTextBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._purchaseOrderBrariVanLabel, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._enableTaxCalculationsBrariVanCheckBox, 0, 3);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 4;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(338, 128);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // PurchasingSalesTaxConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_salesTaxBrariVanLabel";
            metadataLeaf1.Id = 2166;
            metadataLeaf1.ThisComponent = this._salesTaxBrariVanLabel;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 2921;
            metadataLeaf2.ThisComponent = this._taxRateBrariVanLabeledTextBox;
            metadataLeaf3.ComponentName = "_purchaseOrderBrariVanLabel";
            metadataLeaf3.Id = 2168;
            metadataLeaf3.ThisComponent = this._purchaseOrderBrariVanLabel;
            metadataLeaf4.ComponentName = "_enableTaxCalculationsBrariVanCheckBox";
            metadataLeaf4.Id = 2169;
            metadataLeaf4.ThisComponent = this._enableTaxCalculationsBrariVanCheckBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.Name = "PurchasingSalesTaxConfigurationPanel";
            this.Size = new System.Drawing.Size(338, 128);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.purchasingSalesTaxBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Framework.WinForms.BrariVanLabel _salesTaxBrariVanLabel;
        private Framework.WinForms.BrariVanLabeledTextBox _taxRateBrariVanLabeledTextBox;
        private Framework.WinForms.BrariVanLabel _purchaseOrderBrariVanLabel;
        private Framework.WinForms.BrariVanCheckBox _enableTaxCalculationsBrariVanCheckBox;
        private Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource purchasingSalesTaxBindingSource;

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
