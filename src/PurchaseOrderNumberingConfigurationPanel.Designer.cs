namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchaseOrderNumberingConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._numberingDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._autoNumberingBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.purchaseOrderNumberingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderNumberingBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.Controls.Add(this._numberingDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._autoNumberingBrariVanCheckBox, 0, 1);
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 2;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(319, 59);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // _numberingDescBrariVanLabel
            // 
            this._numberingDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._numberingDescBrariVanLabel.AutoSize = true;
            this._numberingDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._numberingDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._numberingDescBrariVanLabel.Name = "_numberingDescBrariVanLabel";
            this._numberingDescBrariVanLabel.Size = new System.Drawing.Size(319, 26);
            this._numberingDescBrariVanLabel.TabIndex = 0;
            this._numberingDescBrariVanLabel.Text = "The Purchasing Module can be configured to Automatically generate sequential numb" +
                "ers for each new Purchase Order";
            // 
            // _autoNumberingBrariVanCheckBox
            // 
            this._autoNumberingBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._autoNumberingBrariVanCheckBox.AutoSize = true;
            this._autoNumberingBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.purchaseOrderNumberingBindingSource, "AutoIncrementPurchaseOrders", true));
            this._autoNumberingBrariVanCheckBox.Location = new System.Drawing.Point(0, 36);
            this._autoNumberingBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._autoNumberingBrariVanCheckBox.Name = "_autoNumberingBrariVanCheckBox";
            this._autoNumberingBrariVanCheckBox.Size = new System.Drawing.Size(319, 17);
            this._autoNumberingBrariVanCheckBox.TabIndex = 1;
            this._autoNumberingBrariVanCheckBox.Text = "Enable Auto-incrementing of the Purchase Order Numbers";
            this._autoNumberingBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // purchaseOrderNumberingBindingSource
            // 
            this.purchaseOrderNumberingBindingSource.DataSource = typeof(BrariVan.Business.Purchasing.PurchaseOrderNumberingConfiguration);
            // 
            // tableLayoutOrganizer
            //             
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // PurchaseOrderNumberingConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_numberingDescBrariVanLabel";
            metadataLeaf1.Id = 2163;
            metadataLeaf1.ThisComponent = this._numberingDescBrariVanLabel;
            metadataLeaf2.ComponentName = "_autoNumberingBrariVanCheckBox";
            metadataLeaf2.Id = 2164;
            metadataLeaf2.ThisComponent = this._autoNumberingBrariVanCheckBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "PurchaseOrderNumberingConfigurationPanel";
            this.Size = new System.Drawing.Size(319, 59);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderNumberingBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _numberingDescBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox _autoNumberingBrariVanCheckBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.BindingSource purchaseOrderNumberingBindingSource;
    }
}
