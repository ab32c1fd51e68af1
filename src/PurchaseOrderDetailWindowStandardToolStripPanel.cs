/*
 * A toolbar panel for the purchase order detail window that builds a strip of save, print, delete,
 * receive-all, copy, email, attachment and help items and forwards their clicks to handlers on the
 * window passed to the constructor. The constructor keeps a fixed order: the designer code creates
 * the items, the attachment button is then dropped if unlicensed, and finally the handlers are
 * attached. ApplyMetadata hands the two save menu items to the window once, guarded by
 * IsMetadataApplied.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing 
{
    internal class PurchaseOrderDetailWindowStandardToolStripPanel : BrariVanToolStripPanel
    {

        #region Fields (16)

        /// <summary>
        /// Source of every click handler and of the metadata call used by ApplyMetadata.
        /// </summary>
        private PurchaseOrderDetailWindow _detailWindow;
        private IContainer components;
        private BrariVanToolStrip standardToolStrip;
        internal BrariVanToolStripSplitButton saveToolStripSplitButton;
        internal BrariVanToolStripMenuItem saveToolStripMenuItem;
        internal BrariVanToolStripMenuItem saveAndCloseToolStripMenuItem;
        internal BrariVanToolStripButton printToolStripButton;
        internal BrariVanToolStripButton deleteToolStripButton;
        internal BrariVanToolStripButton receiveAllButton;
        private ToolStripSeparator toolStripSeparator1;
        internal BrariVanToolStripButton copyPOButton;
        private BrariVanToolStripButton emailRequestorButton;
        private BrariVanToolStripButton emailVendorButton;
        private ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripButton helpToolStripButton;

        /// <summary>
        /// Ties this button to the Attachments license item.
        /// </summary>
        [LicensableToolbarItem(LicenseItemNameKey.Attachments)]
        private BrariVanToolStripButton addAttachmentToolStripButton;

        #endregion Fields

        #region Constructors (1)

        public PurchaseOrderDetailWindowStandardToolStripPanel(PurchaseOrderDetailWindow detailWindow)
        {
            _detailWindow = detailWindow;
            // Must run first, because it creates standardToolStrip and every item used below.
            InitializeComponent();

            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                // The button is only taken out of the strip, so its handler below is still
                // attached but cannot be clicked.
                standardToolStrip.Items.Remove(this.addAttachmentToolStripButton);
            }

            // Clicking the split button's face also reaches OnSave, because saveToolStripMenuItem
            // is its DefaultItem.
            saveToolStripMenuItem.Click += new System.EventHandler(_detailWindow.OnSave);
            saveAndCloseToolStripMenuItem.Click += new System.EventHandler(_detailWindow.OnSaveAndClose);
            printToolStripButton.Click += new System.EventHandler(_detailWindow.OnPrint);
            deleteToolStripButton.Click += new System.EventHandler(_detailWindow.OnDelete);
            receiveAllButton.Click += new System.EventHandler(_detailWindow.OnReceiveAll);
            copyPOButton.Click += new System.EventHandler(_detailWindow.OnCopyPurchaseOrder);
            emailRequestorButton.Click += new System.EventHandler(_detailWindow.OnEmailRequestor);
            emailVendorButton.Click += new System.EventHandler(_detailWindow.OnEmailVendor);
            addAttachmentToolStripButton.Click += new System.EventHandler(_detailWindow.OnAddAttachment);
            helpToolStripButton.Click += new System.EventHandler(_detailWindow.OnHelp);
        }

        #endregion Constructors

        #region Properties (1)

        /// <summary>
        /// Returns the designer-built strip, without the attachment button when Attachments is
        /// unlicensed.
        /// </summary>
        public override BrariVanToolStrip ToolStrip
        {
            get { return this.standardToolStrip; }
        }

        #endregion Properties

        #region Methods (3)

        protected override void ApplyMetadata()
        {
            // Repeated calls do nothing after the first successful pass.
            if (!this.IsMetadataApplied)
            {
                // Only the drop-down save items are handled here, since the designer's metadata
                // leaves cover just the strip's top-level items, with the split button at id -1.
                _detailWindow.ApplyMetadata(this.saveToolStripMenuItem, PurchaseOrderDetailWindow.SaveMenuItemMetadataId);
                _detailWindow.ApplyMetadata(this.saveAndCloseToolStripMenuItem, PurchaseOrderDetailWindow.SaveAndCloseMenuItemMetadataId);
                // Set only after both calls, so if one throws, a later call tries again.
                this.IsMetadataApplied = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.saveToolStripSplitButton = new BrariVanToolStripSplitButton();
			this.saveToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.saveAndCloseToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.standardToolStrip = new BrariVanToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripButton = new BrariVanToolStripButton();
			this.deleteToolStripButton = new BrariVanToolStripButton();
			this.receiveAllButton = new BrariVanToolStripButton();
			this.copyPOButton = new BrariVanToolStripButton();
			this.emailRequestorButton = new BrariVanToolStripButton();
			this.emailVendorButton = new BrariVanToolStripButton();
			this.addAttachmentToolStripButton = new BrariVanToolStripButton();
			this.helpToolStripButton = new BrariVanToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).BeginInit();
			this.standardToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveToolStripSplitButton
			// 
			this.saveToolStripSplitButton.DefaultItem = this.saveToolStripMenuItem;
			this.saveToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem});
			this.saveToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
			this.saveToolStripSplitButton.SettingsKey = "PurchaseOrderDetailWindowSaveAndCloseButton";
			this.saveToolStripSplitButton.Size = new System.Drawing.Size(48, 22);
			this.saveToolStripSplitButton.Text = "Save";
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.Save_16x16;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveToolStripMenuItem.Text = "Save";
			// 
			// saveAndCloseToolStripMenuItem
			// 
			this.saveAndCloseToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.Save_And_Close;
			this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
			this.saveAndCloseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveAndCloseToolStripMenuItem.Text = "Save and Close";
			// 
			// standardToolStrip
			// 
			this.standardToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.standardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripSplitButton,
            this.printToolStripButton,
            this.deleteToolStripButton,
            this.receiveAllButton,
            this.toolStripSeparator1,
            this.copyPOButton,
            this.emailRequestorButton,
            this.emailVendorButton,
            this.addAttachmentToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton});
			this.standardToolStrip.Location = new System.Drawing.Point(0, 0);
			metadataLeaf1.ComponentName = null;
			metadataLeaf1.Id = -1;
			metadataLeaf1.ThisComponent = this.saveToolStripSplitButton;
			metadataLeaf2.ComponentName = null;
			metadataLeaf2.Id = 569;
			metadataLeaf2.ThisComponent = this.printToolStripButton;
			metadataLeaf3.ComponentName = null;
			metadataLeaf3.Id = 571;
			metadataLeaf3.ThisComponent = this.deleteToolStripButton;
			metadataLeaf4.ComponentName = null;
			metadataLeaf4.Id = 3299;
			metadataLeaf4.ThisComponent = this.receiveAllButton;
			metadataLeaf5.ComponentName = null;
			metadataLeaf5.Id = 5027;
			metadataLeaf5.ThisComponent = this.copyPOButton;
			metadataLeaf6.ComponentName = null;
			metadataLeaf6.Id = 3284;
			metadataLeaf6.ThisComponent = this.emailRequestorButton;
			metadataLeaf7.ComponentName = null;
			metadataLeaf7.Id = 3297;
			metadataLeaf7.ThisComponent = this.emailVendorButton;
			metadataLeaf8.ComponentName = null;
			metadataLeaf8.Id = 6391;
			metadataLeaf8.ThisComponent = this.addAttachmentToolStripButton;
			metadataLeaf9.ComponentName = null;
			metadataLeaf9.Id = 584;
			metadataLeaf9.ThisComponent = this.helpToolStripButton;
			this.standardToolStrip.MetadataIds.Add(metadataLeaf1);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf2);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf3);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf4);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf5);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf6);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf7);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf8);
			this.standardToolStrip.MetadataIds.Add(metadataLeaf9);
			this.standardToolStrip.Name = "standardToolStrip";
			this.standardToolStrip.SettingsKey = "PurchaseOrderDetailWindow.toolStripContainer.standardToolStrip";
			this.standardToolStrip.Size = new System.Drawing.Size(254, 25);
			this.standardToolStrip.TabIndex = 2;
			this.standardToolStrip.ToolStripMetadataId = 535;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_print;
			this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printToolStripButton.Text = "Print";
			// 
			// deleteToolStripButton
			// 
			this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_delete;
			this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteToolStripButton.Name = "deleteToolStripButton";
			this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.deleteToolStripButton.Text = "Delete";
			// 
			// receiveAllButton
			// 
			this.receiveAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.receiveAllButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.ReceiveAllImage;
			this.receiveAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.receiveAllButton.Name = "receiveAllButton";
			this.receiveAllButton.Size = new System.Drawing.Size(23, 22);
			this.receiveAllButton.Text = "Receive All";
			// 
			// copyPOButton
			// 
			this.copyPOButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyPOButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_copy;
			this.copyPOButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyPOButton.Name = "copyPOButton";
			this.copyPOButton.Size = new System.Drawing.Size(23, 22);
			this.copyPOButton.Text = "Copy PO";
			// 
			// emailRequestorButton
			// 
			this.emailRequestorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.emailRequestorButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.email_requestor;
			this.emailRequestorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.emailRequestorButton.Name = "emailRequestorButton";
			this.emailRequestorButton.Size = new System.Drawing.Size(23, 22);
			this.emailRequestorButton.Text = "Email Requestor";
			// 
			// emailVendorButton
			// 
			this.emailVendorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.emailVendorButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.emailvendor_16;
			this.emailVendorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.emailVendorButton.Name = "emailVendorButton";
			this.emailVendorButton.Size = new System.Drawing.Size(23, 22);
			this.emailVendorButton.Text = "Email Vendor";
			// 
			// addAttachmentToolStripButton
			// 
			this.addAttachmentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addAttachmentToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.AddAttachment16;
			this.addAttachmentToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.addAttachmentToolStripButton.Name = "addAttachmentToolStripButton";
			this.addAttachmentToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.addAttachmentToolStripButton.Text = "Add Attachment";
			this.addAttachmentToolStripButton.Version = 1;
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_help;
			this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.helpToolStripButton.Text = "Help";
			// 
			// PurchaseOrderDetailWindowStandardToolStripPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.standardToolStrip);
			metadataContainer1.ComponentName = "standardToolStrip";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.MetadataIds.Add(metadataLeaf3);
			metadataContainer1.MetadataIds.Add(metadataLeaf4);
			metadataContainer1.MetadataIds.Add(metadataLeaf5);
			metadataContainer1.MetadataIds.Add(metadataLeaf6);
			metadataContainer1.MetadataIds.Add(metadataLeaf7);
			metadataContainer1.MetadataIds.Add(metadataLeaf8);
			metadataContainer1.MetadataIds.Add(metadataLeaf9);
			metadataContainer1.ThisComponent = this.standardToolStrip;
			this.MetadataIds.Add(metadataContainer1);
			this.Name = "PurchaseOrderDetailWindowStandardToolStripPanel";
			this.Size = new System.Drawing.Size(382, 43);
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.saveToolStripSplitButton)).LoadComponentSettings();
			((System.Configuration.IPersistComponentSettings)(this.standardToolStrip)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).EndInit();
			this.standardToolStrip.ResumeLayout(false);
			this.standardToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        #endregion Methods

    }
}
