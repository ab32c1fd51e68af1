namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchasingLicensePanel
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.licenseGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.SuspendLayout();
            // 
            // licenseGrid
            // 
            this.licenseGrid.AllowPreviewing = false;
            this.licenseGrid.AllowViewManagement = false;
            this.licenseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseGrid.Location = new System.Drawing.Point(0, 0);
            this.licenseGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.licenseGrid.MetadataIds.Add(metadataContainer1);
            this.licenseGrid.Name = "licenseGrid";
            this.licenseGrid.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.licenseGrid.Renderer.Source = null;
            this.licenseGrid.SaveSettings = true;
            this.licenseGrid.ShowAutoFilterRow = false;
            this.licenseGrid.ShowGroupPanel = false;
            this.licenseGrid.Size = new System.Drawing.Size(571, 398);
            this.licenseGrid.TabIndex = 0;
            viewDefinition1.TableName = "licenses";
            this.licenseGrid.ViewDefinitions.Add(viewDefinition1);
            this.licenseGrid.ViewKey = "PurchasingLicensesPanel.LicenseGrid";
            this.licenseGrid.ConsolidateMetadataIds();
            // 
            // PurchasingLicensePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.licenseGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.licenseGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "PurchasingLicensePanel";
            this.Size = new System.Drawing.Size(571, 398);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.licenseGrid)).LoadComponentSettings();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanGrid licenseGrid;
    }
}
