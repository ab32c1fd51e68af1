/*
 * Builds the standard purchasing toolbar and connects its buttons to a PurchasingExplorer in two
 * ways: it registers them as observers under command names in the explorer's
 * ExplorerCommandObservers, and it attaches Click handlers that call the explorer's OnNew, OnOpen,
 * OnPrint and related methods. The constructor must create the controls before either connection
 * step runs. Dispose undoes both steps before it drops the explorer reference. Metadata ids are
 * attached to most items in InitializeComponent, while ApplyMetadata adds the new-order menu
 * item's id through the explorer's form, once per panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
	{
	internal class PurchasingExplorerStandardToolStripPanel : BrariVanToolStripPanel
		{
		internal PurchasingExplorerStandardToolStripPanel(PurchasingExplorer purchasingExplorer)
			{
			// The explorer is stored first because both setup calls below dereference it.
			this._purchasingExplorer = purchasingExplorer;

			// This creates every control that the setup calls use, so it must come before them;
			// otherwise they would add null observers and subscribe on null controls.
			InitializeComponent();

			// Both the split button and its menu item observe NewPurchaseOrder. The print-report
			// and help buttons get Click handlers only.
			SetUpCommands(true);

			SetUpEventHandlers(true);
			}
		#region private_method

		/// <summary>
		/// Create PurchasingExplorer -> CommandObserver mapping.
		/// </summary>
		/// <param name="doAdd">Whether to add or remove the command observers.</param>
		private void SetUpCommands(bool doAdd)
			{
			if (doAdd)
				{
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.NewPurchaseOrder].Add(newToolStripSplitButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.NewPurchaseOrder].Add(newOrderToolStripMenuItem);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.OpenPurchaseOrder].Add(openToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.DeletePurchaseOrder].Add(deleteToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.CopyPurchaseOrder].Add(copyToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.PrintPurchaseOrder].Add(printToolStripButton);
				}
			else
				{
				// Each removal mirrors an Add above, using the same command key and control, so a
				// panel that has been set up and then disposed leaves no entries behind in the
				// explorer's lists.
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.NewPurchaseOrder].Remove(newToolStripSplitButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.NewPurchaseOrder].Remove(newOrderToolStripMenuItem);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.OpenPurchaseOrder].Remove(openToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.DeletePurchaseOrder].Remove(deleteToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.CopyPurchaseOrder].Remove(copyToolStripButton);
				this._purchasingExplorer.ExplorerCommandObservers[PurchasingModuleCommandName.PrintPurchaseOrder].Remove(printToolStripButton);
				}
			}

		/// <summary>
		/// Setup the event hanlers
		/// </summary>
		/// <param name="doAdd">boolean indicating whether to add or remove event handlers</param>
		private void SetUpEventHandlers(bool doAdd)
			{
			// Link the tool strip controls to the form methods
			if (doAdd)
				{
				// The split button gets no Click handler of its own here. OnNew is attached only
				// to newOrderToolStripMenuItem, which InitializeComponent sets as the split
				// button's DefaultItem.
				this.newOrderToolStripMenuItem.Click += new EventHandler(this._purchasingExplorer.OnNew);

				this.openToolStripButton.Click += new EventHandler(this._purchasingExplorer.OnOpen);

				this.printToolStripButton.Click += new EventHandler(_purchasingExplorer.OnPrint);

				this.printReportToolStripButton.Click += new EventHandler(_purchasingExplorer.OnSelectReport);


				this.copyToolStripButton.Click += new EventHandler(_purchasingExplorer.OnCopy);
				this.deleteToolStripButton.Click += new EventHandler(this._purchasingExplorer.OnDelete);

				this.helpToolStripButton.Click += new EventHandler(this._purchasingExplorer.OnHelp);
				}
			else
				{
				// Removing a newly built delegate works because delegates compare equal when they
				// have the same target and method, so this detaches the handler added above.
				this.newOrderToolStripMenuItem.Click -= new EventHandler(this._purchasingExplorer.OnNew);

				this.openToolStripButton.Click -= new EventHandler(this._purchasingExplorer.OnOpen);

                this.printToolStripButton.Click -= new EventHandler(_purchasingExplorer.OnPrint);
                this.printReportToolStripButton.Click -= new EventHandler(_purchasingExplorer.OnSelectReport);

				this.copyToolStripButton.Click -= new EventHandler(_purchasingExplorer.OnCopy);
				this.deleteToolStripButton.Click -= new EventHandler(this._purchasingExplorer.OnDelete);

				this.helpToolStripButton.Click -= new EventHandler(this._purchasingExplorer.OnHelp);
				}

			}

		/// <summary>
		/// Exposes the inner strip so the base panel and its host work with the toolbar rather than
		/// with the panel control.
		/// </summary>
		public override BrariVanToolStrip ToolStrip
			{
			get { return this.purchasingToolStrip; }
			}

		#endregion

		protected override void ApplyMetadata()
			{
			// The IsMetadataApplied flag makes repeat calls do nothing. Only the menu item gets
			// its id here, because the other items received theirs through the metadata leaves in
			// InitializeComponent.
			if (!IsMetadataApplied)
				{
				// Set regular controls
				this._purchasingExplorer.Form.ApplyMetadata(this.newOrderToolStripMenuItem, UiConstants.NewMetadataId);

				// Metadata get applied
				IsMetadataApplied = true;
				}
			}

		/// <summary>
		/// Clean up any resources being used or the service.
		/// </summary>
		public void Dispose()
			{
			// Clean Panels Resources
			CleanupPanelResources();

			// Detaching must happen while _purchasingExplorer is still set. If the nulling below
			// came first, these calls would throw NullReferenceException.
			SetUpCommands(false);
			SetUpEventHandlers(false);

			this._purchasingExplorer = null;
			// This method hides the base Dispose rather than overriding it, so the detaching steps
			// run only when it is called through this class's type. The base call then reaches
			// Dispose(bool) below.
			base.Dispose();
			}

		protected override void Dispose(bool disposing)
			{
			// The components container is released only on an explicit dispose, not during
			// finalization.
			if (disposing && (this.components != null))
				{
				this.components.Dispose();
				}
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
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.newToolStripSplitButton = new BrariVanToolStripSplitButton();
			this.newOrderToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.openToolStripButton = new BrariVanToolStripButton();
			this.printToolStripButton = new BrariVanToolStripButton();
            this.printReportToolStripButton = new BrariVanToolStripButton();
			this.copyToolStripButton = new BrariVanToolStripButton();
			this.deleteToolStripButton = new BrariVanToolStripButton();
			this.helpToolStripButton = new BrariVanToolStripButton();
			this.purchasingToolStrip = new BrariVanToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.purchasingToolStrip)).BeginInit();
			this.purchasingToolStrip.SuspendLayout();
			base.SuspendLayout();
			// 
			// newToolStripSplitButton
			// 
			this.newToolStripSplitButton.DefaultItem = this.newOrderToolStripMenuItem;
			this.newToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newOrderToolStripMenuItem});
			this.newToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripSplitButton.Name = "newToolStripSplitButton";
			this.newToolStripSplitButton.SettingsKey = "PurchasingExplorerStandardToolStripPanel.newToolStripSplitButton";
			this.newToolStripSplitButton.Size = new System.Drawing.Size(97, 22);
			this.newToolStripSplitButton.Text = "Purchase Order";
			// 
			// newOrderToolStripMenuItem
			// 
			this.newOrderToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.NewPurchaseOrder_16x16;
			this.newOrderToolStripMenuItem.Name = "newOrderToolStripMenuItem";
			this.newOrderToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.newOrderToolStripMenuItem.Text = "Purchase Order";
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.Open_16x16;
			this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.openToolStripButton.Text = "Edit Purchase Order";
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_print;
			this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.printToolStripButton.Text = "Print Purchase Order";
            // 
            // printReportToolStripButton
            // 
            this.printReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.printerreport_16;
            this.printReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printReportToolStripButton.Name = "printReportToolStripButton";
            this.printReportToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printReportToolStripButton.Text = "Print Report...";
			// 
			// copyToolStripButton
			// 
			this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_copy;
			this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.copyToolStripButton.Text = "Copy Purchase Order";
			// 
			// deleteToolStripButton
			// 
			this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.purchasing_detail_delete;
			this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteToolStripButton.Name = "deleteToolStripButton";
			this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.deleteToolStripButton.Text = "Delete Purchase Order";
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
			// purchasingToolStrip
			// 
			this.purchasingToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.purchasingToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripSplitButton,
            this.openToolStripButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.printReportToolStripButton,
            this.copyToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton});
			this.purchasingToolStrip.Location = new System.Drawing.Point(0, 0);
			metadataLeaf1.ComponentName = null;
			metadataLeaf1.Id = -1;
			metadataLeaf1.ThisComponent = this.newToolStripSplitButton;
			metadataLeaf2.ComponentName = null;
			metadataLeaf2.Id = 568;
			metadataLeaf2.ThisComponent = this.openToolStripButton;
			metadataLeaf3.ComponentName = null;
			metadataLeaf3.Id = 569;
			metadataLeaf3.ThisComponent = this.printToolStripButton;
			metadataLeaf4.ComponentName = null;
			metadataLeaf4.Id = 5026;
			metadataLeaf4.ThisComponent = this.printReportToolStripButton;
			metadataLeaf5.ComponentName = null;
			metadataLeaf5.Id = 5027;
			metadataLeaf5.ThisComponent = this.copyToolStripButton;
			metadataLeaf6.ComponentName = null;
			metadataLeaf6.Id = 571;
			metadataLeaf6.ThisComponent = this.deleteToolStripButton;
			metadataLeaf7.ComponentName = null;
			metadataLeaf7.Id = 584;
			metadataLeaf7.ThisComponent = this.helpToolStripButton;
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf1);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf2);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf3);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf4);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf5);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf6);
			this.purchasingToolStrip.MetadataIds.Add(metadataLeaf7);
			this.purchasingToolStrip.Name = "purchasingToolStrip";
			this.purchasingToolStrip.SettingsKey = "PurchasingToolBar.toolStripContainer.purchasingToolStrip";
			this.purchasingToolStrip.Size = new System.Drawing.Size(288, 25);
			this.purchasingToolStrip.TabIndex = 0;
			this.purchasingToolStrip.Text = "Standard Toolbar";
			this.purchasingToolStrip.ToolStripMetadataId = 535;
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
			// PurchasingExplorerStandardToolStripPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.purchasingToolStrip);
			metadataContainer1.ComponentName = "purchasingToolStrip";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.MetadataIds.Add(metadataLeaf3);
			metadataContainer1.MetadataIds.Add(metadataLeaf4);
			metadataContainer1.MetadataIds.Add(metadataLeaf5);
			metadataContainer1.MetadataIds.Add(metadataLeaf6);
			metadataContainer1.MetadataIds.Add(metadataLeaf7);
			metadataContainer1.ThisComponent = this.purchasingToolStrip;
			this.MetadataIds.Add(metadataContainer1);
			this.Name = "PurchasingExplorerStandardToolStripPanel";
			this.Size = new System.Drawing.Size(338, 50);
            ConsolidateMetadataIds();
			this.newToolStripSplitButton.LoadComponentSettings();
			this.purchasingToolStrip.LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.purchasingToolStrip)).EndInit();
			this.purchasingToolStrip.ResumeLayout(false);
			this.purchasingToolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();

			}

		#endregion



		#region private_fields
        /// <summary>
        /// This reference is set by the constructor and cleared in Dispose. The event handlers and
        /// observer registrations also keep the explorer and this panel linked until Dispose runs.
        /// </summary>
        private PurchasingExplorer _purchasingExplorer;
		private IContainer components;
		private BrariVanToolStrip purchasingToolStrip;
		private BrariVanToolStripSplitButton newToolStripSplitButton;
		private BrariVanToolStripButton openToolStripButton;
		private ToolStripSeparator toolStripSeparator1;
		private BrariVanToolStripButton printToolStripButton;
		private BrariVanToolStripButton copyToolStripButton;
		private BrariVanToolStripButton deleteToolStripButton;
		private BrariVanToolStripButton helpToolStripButton;
		private BrariVanToolStripMenuItem newOrderToolStripMenuItem;
		private BrariVanToolStripButton printReportToolStripButton;
		private ToolStripSeparator toolStripSeparator2;

		#endregion
		}
	}
