using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchaseOrderDetailWindow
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
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.purchaseOrderDetailMainMenu = new BrariVanMenuStrip();
            this.fileMenuItem = new BrariVanToolStripMenuItem();
            this.newMenuItem = new BrariVanToolStripMenuItem();
            this.newPOMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenuItem = new BrariVanToolStripMenuItem();
            this.saveAndCloseMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuItem = new BrariVanToolStripMenuItem();
            this.viewMenuItem = new BrariVanToolStripMenuItem();
            this.tabsMenuItem = new BrariVanToolStripMenuItem();
            this.toolbarsMenuItem = new BrariVanToolStripMenuItem();
            this.actionsMenuItem = new BrariVanToolStripMenuItem();
            this.searchMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.receiveAllMenuItem = new BrariVanToolStripMenuItem();
            this.copyPOMenuItem = new BrariVanToolStripMenuItem();
            this.emailRequestorMenuItem = new BrariVanToolStripMenuItem();
            this.emailVendorMenuItem = new BrariVanToolStripMenuItem();
            this.addAttachmentMenuItem = new BrariVanToolStripMenuItem();
            this.helpMenuItem = new BrariVanToolStripMenuItem();
            this.brariVanHelpMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new BrariVanToolStripMenuItem();
            this.puchaseOrderDetailHeaderPanel = new BrariVan.Application.TechnicianClient.AddIn.Purchasing.PurchaseOrderDetailHeaderPanel();
            this.statusStrip = new BrariVanStatusStrip();
            this.purchaseOrderDetailStatusLabel = new BrariVanToolStripStatusLabel();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tabControlPair = new BrariVanTabControlPair();
            this.tabsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.purchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrderDetailMainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // purchaseOrderDetailMainMenu
            // 
            this.purchaseOrderDetailMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.actionsMenuItem,
            this.helpMenuItem});
            this.purchaseOrderDetailMainMenu.Location = new System.Drawing.Point(0, 0);
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataLinkableContainer1.ThisComponent = this.fileMenuItem;
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.viewMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.actionsMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.helpMenuItem;
            this.purchaseOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer1);
            this.purchaseOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.purchaseOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.purchaseOrderDetailMainMenu.MetadataIds.Add(metadataLinkableContainer4);
            this.purchaseOrderDetailMainMenu.Name = "purchaseOrderDetailMainMenu";
            this.purchaseOrderDetailMainMenu.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.purchaseOrderDetailMainMenu.Size = new System.Drawing.Size(742, 24);
            this.purchaseOrderDetailMainMenu.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.toolStripSeparator,
            this.saveMenuItem,
            this.saveAndCloseMenuItem,
            this.toolStripSeparator1,
            this.deleteMenuItem,
            this.toolStripSeparator3,
            this.printMenuItem,
            this.toolStripSeparator2,
            this.closeMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileMenuItem.Text = "&File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPOMenuItem});
            this.newMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Size = new System.Drawing.Size(215, 22);
            this.newMenuItem.Text = "&New";
            // 
            // newPOMenuItem
            // 
            this.newPOMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.NewPurchaseOrder_16x16;
            this.newPOMenuItem.Name = "newPOMenuItem";
            this.newPOMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.newPOMenuItem.Size = new System.Drawing.Size(187, 22);
            this.newPOMenuItem.Text = "&Purchase Order";
            this.newPOMenuItem.Click += new System.EventHandler(this.newPOMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.Save_16x16;
            this.saveMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.saveMenuItem.Size = new System.Drawing.Size(215, 22);
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAndCloseMenuItem
            // 
            this.saveAndCloseMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.Save_And_Close;
            this.saveAndCloseMenuItem.Name = "saveAndCloseMenuItem";
            this.saveAndCloseMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.saveAndCloseMenuItem.Size = new System.Drawing.Size(215, 22);
            this.saveAndCloseMenuItem.Text = "Save &And Close";
            this.saveAndCloseMenuItem.Click += new System.EventHandler(this.saveAndCloseMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(212, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_delete;
            this.deleteMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.deleteMenuItem.Size = new System.Drawing.Size(215, 22);
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(212, 6);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_print;
            this.printMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.printMenuItem.Size = new System.Drawing.Size(215, 22);
            this.printMenuItem.Text = "&Print";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.closeMenuItem.Size = new System.Drawing.Size(215, 22);
            this.closeMenuItem.Text = "&Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabsMenuItem,
            this.toolbarsMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(42, 20);
            this.viewMenuItem.Text = "&View";
            // 
            // tabsMenuItem
            // 
            this.tabsMenuItem.DropDown = this.tabsContextMenuStrip;
            this.tabsMenuItem.Name = "tabsMenuItem";
            this.tabsMenuItem.Size = new System.Drawing.Size(118, 22);
            this.tabsMenuItem.Text = "Tabs";
            // 
            // toolbarsMenuItem
            // 
            this.toolbarsMenuItem.Name = "toolbarsMenuItem";
            this.toolbarsMenuItem.Size = new System.Drawing.Size(118, 22);
            this.toolbarsMenuItem.Text = "&Toolbars";
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchMenuItem,
            this.toolStripSeparator4,
            this.receiveAllMenuItem,
            this.copyPOMenuItem,
            this.emailRequestorMenuItem,
            this.emailVendorMenuItem,
            this.addAttachmentMenuItem});
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionsMenuItem.Text = "&Actions";
            // 
            // searchMenuItem
            // 
            this.searchMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.search_16x16;
            this.searchMenuItem.Name = "searchMenuItem";
            this.searchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.searchMenuItem.Size = new System.Drawing.Size(154, 22);
            this.searchMenuItem.Text = "&Search";
            this.searchMenuItem.Click += new System.EventHandler(this.searchMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(151, 6);
            // 
            // receiveAllMenuItem
            // 
            this.receiveAllMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.ReceiveAllImage;
            this.receiveAllMenuItem.Name = "receiveAllMenuItem";
            this.receiveAllMenuItem.Size = new System.Drawing.Size(154, 22);
            this.receiveAllMenuItem.Text = "Receive &All";
            this.receiveAllMenuItem.Click += new System.EventHandler(this.receiveAllMenuItem_Click);
            // 
            // copyPOMenuItem
            // 
            this.copyPOMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_copy;
            this.copyPOMenuItem.Name = "copyPOMenuItem";
            this.copyPOMenuItem.Size = new System.Drawing.Size(154, 22);
            this.copyPOMenuItem.Text = "Copy PO";
            this.copyPOMenuItem.Click += new System.EventHandler(this.OnCopyPurchaseOrder);
            // 
            // emailRequestorMenuItem
            // 
            this.emailRequestorMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.email_requestor;
            this.emailRequestorMenuItem.Name = "emailRequestorMenuItem";
            this.emailRequestorMenuItem.Size = new System.Drawing.Size(154, 22);
            this.emailRequestorMenuItem.Text = "Email Requestor";
            this.emailRequestorMenuItem.Click += new System.EventHandler(this.OnEmailRequestor);
            // 
            // emailVendorMenuItem
            // 
            this.emailVendorMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.emailvendor_16;
            this.emailVendorMenuItem.Name = "emailVendorMenuItem";
            this.emailVendorMenuItem.Size = new System.Drawing.Size(154, 22);
            this.emailVendorMenuItem.Text = "Email Vendor";
            this.emailVendorMenuItem.Click += new System.EventHandler(this.OnEmailVendor);
            //
            // addAttachmentMenuItem
            //                 
            this.addAttachmentMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.AddAttachment16;
            this.addAttachmentMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.addAttachmentMenuItem.Name = "addAttachmentMenuItem";
            this.addAttachmentMenuItem.Size = new System.Drawing.Size(154, 22);
            this.addAttachmentMenuItem.Text = "Add Attachment";
            this.addAttachmentMenuItem.Click += new System.EventHandler(this.OnAddAttachment);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brariVanHelpMenuItem,
            this.toolStripSeparator5,
            this.aboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpMenuItem.Text = "&Help";
            // 
            // brariVanHelpMenuItem
            // 
            this.brariVanHelpMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_help;
            this.brariVanHelpMenuItem.Name = "brariVanHelpMenuItem";
            this.brariVanHelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.brariVanHelpMenuItem.Size = new System.Drawing.Size(201, 22);
            this.brariVanHelpMenuItem.Text = "DORVIMEX BrariVan! Help";
            this.brariVanHelpMenuItem.Click += new System.EventHandler(this.brariVanHelpMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(198, 6);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.BrariVan_16x16;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(201, 22);
            this.aboutMenuItem.Text = "About DORVIMEX BrariVan!";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // puchaseOrderDetailHeaderPanel
            // 
            this.puchaseOrderDetailHeaderPanel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.puchaseOrderDetailHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.puchaseOrderDetailHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.puchaseOrderDetailHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "requestorSearchControl";
            metadataLeaf1.Id = 2897;
            metadataLeaf2.ComponentName = "dateOrderedDateTimePicker";
            metadataLeaf2.Id = 2899;
            metadataLeaf3.ComponentName = "poNumberTextBox";
            metadataLeaf3.Id = 2900;
            this.puchaseOrderDetailHeaderPanel.MetadataIds.Add(metadataLeaf1);
            this.puchaseOrderDetailHeaderPanel.MetadataIds.Add(metadataLeaf2);
            this.puchaseOrderDetailHeaderPanel.MetadataIds.Add(metadataLeaf3);
            this.puchaseOrderDetailHeaderPanel.Name = "puchaseOrderDetailHeaderPanel";
            this.puchaseOrderDetailHeaderPanel.Padding = new System.Windows.Forms.Padding(10, 10, 5, 0);
            this.puchaseOrderDetailHeaderPanel.Size = new System.Drawing.Size(742, 49);
            this.puchaseOrderDetailHeaderPanel.TabIndex = 0;
            this.puchaseOrderDetailHeaderPanel.ConsolidateMetadataIds();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.purchaseOrderDetailStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            metadataLeaf4.ComponentName = null;
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.purchaseOrderDetailStatusLabel;
            this.statusStrip.MetadataIds.Add(metadataLeaf4);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(742, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // purchaseOrderDetailStatusLabel
            // 
            this.purchaseOrderDetailStatusLabel.Name = "purchaseOrderDetailStatusLabel";
            this.purchaseOrderDetailStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.tabControlPair);
            this.toolStripContainer.ContentPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.puchaseOrderDetailHeaderPanel);
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(742, 457);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.Size = new System.Drawing.Size(742, 504);
            this.toolStripContainer.TabIndex = 3;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // tabControlPair
            // 
            this.tabControlPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPair.Location = new System.Drawing.Point(0, 0);
            this.tabControlPair.MainControlWidthPercentage = 50;
            this.tabControlPair.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlPair.Name = "tabControlPair";
            this.tabControlPair.Padding = new System.Windows.Forms.Padding(10, 15, 0, 10);
            this.tabControlPair.Size = new System.Drawing.Size(742, 457);
            this.tabControlPair.TabIndex = 1;
            this.tabControlPair.UserSettingsKey = "";
            // 
            // purchaseOrderToolStripMenuItem
            // 
            this.purchaseOrderToolStripMenuItem.Name = "purchaseOrderToolStripMenuItem";
            this.purchaseOrderToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.purchaseOrderToolStripMenuItem.Text = "&Purchase Order";
            //
            // tabsContextMenuStrip
            // 
            this.tabsContextMenuStrip.Name = "tabsContextMenuStrip";
            this.tabsContextMenuStrip.Size = new System.Drawing.Size(153, 26);
            // 
            // PurchaseOrderDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 650);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.purchaseOrderDetailMainMenu);
            this.HelpContextId = 4503;
            this.MainMenuStrip = this.purchaseOrderDetailMainMenu;
            metadataContainer1.ComponentName = "statusStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.ThisComponent = this.statusStrip;
            metadataContainer2.ComponentName = "purchaseOrderDetailMainMenu";
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer1);
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer2);
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer3);
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer4);
            metadataContainer2.ThisComponent = this.purchaseOrderDetailMainMenu;
            metadataContainer3.ComponentName = "PurchaseOrderDetailHeaderPanel";
            metadataContainer3.MetadataIds.Add(metadataLeaf1);
            metadataContainer3.MetadataIds.Add(metadataLeaf2);
            metadataContainer3.MetadataIds.Add(metadataLeaf3);
            metadataContainer3.ThisComponent = this.puchaseOrderDetailHeaderPanel;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataContainer3);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(742, 528);
            this.Name = "PurchaseOrderDetailWindow";
            this.Text = "PurchaseOrderDetailWindow";
            this.WindowCaption = "PurchaseOrderDetailWindow";
            this.purchaseOrderDetailMainMenu.ResumeLayout(false);
            this.purchaseOrderDetailMainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private BrariVanMenuStrip purchaseOrderDetailMainMenu;
        private BrariVanToolStripMenuItem fileMenuItem;
        private BrariVanToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private BrariVanToolStripMenuItem saveMenuItem;
        private BrariVanToolStripMenuItem saveAndCloseMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripMenuItem printMenuItem;
        private BrariVanToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripMenuItem closeMenuItem;
        private BrariVanToolStripMenuItem viewMenuItem;
        private BrariVanToolStripMenuItem actionsMenuItem;
        private BrariVanToolStripMenuItem searchMenuItem;
        private BrariVanToolStripMenuItem helpMenuItem;
        private BrariVanToolStripMenuItem brariVanHelpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private BrariVanToolStripMenuItem aboutMenuItem;
        private PurchaseOrderDetailHeaderPanel puchaseOrderDetailHeaderPanel;
        private BrariVanStatusStrip statusStrip;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private BrariVanTabControlPair tabControlPair;
        private BrariVanToolStripMenuItem toolbarsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private BrariVanToolStripMenuItem receiveAllMenuItem;
        private BrariVanToolStripStatusLabel purchaseOrderDetailStatusLabel;
        private BrariVanToolStripMenuItem newPOMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseOrderToolStripMenuItem;
        private BrariVanToolStripMenuItem tabsMenuItem;
        private BrariVanToolStripMenuItem copyPOMenuItem;
        private BrariVanToolStripMenuItem emailRequestorMenuItem;
        private BrariVanToolStripMenuItem emailVendorMenuItem;
        private BrariVanToolStripMenuItem addAttachmentMenuItem;
        private System.Windows.Forms.ContextMenuStrip tabsContextMenuStrip;
    }
}
