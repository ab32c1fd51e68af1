/*
 * Shows purchase orders in a grid with a context menu and keeps that grid in step with the
 * purchasing module. The designer-built controls come first; then, only inside a running TDE, the
 * constructor does three things: it stores the explorer, registers each menu item as an observer
 * of an explorer command and subscribes to the module's purchase-order events. Those events
 * refresh or remove single rows by ID and then revalidate command state. Grid selection changes
 * are passed on as PurchaseOrderSelectionChange with the selected IDs. Dispose removes the module
 * subscriptions again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchasingBrowsePanel : BrariVanPanel
    {
        // Constants.
		private const int NoOrderSelectedId = -1;
        /// <summary>
        /// Assigned as the grid's StartUpViewName before InitializeGrid runs in SetUpGrid.
        /// </summary>
        private const string DefaultSystemView = "SystemAll Purchase Orders";
        
        // Fields.
		private PurchasingExplorer _purchasingExplorer;
        /// <summary>
        /// Cache behind LicenseFile; null means not yet fetched or the last fetch failed.
        /// </summary>
        private BrariVan.Core.Licensing.License _licenseFile = null;

        private System.ComponentModel.IContainer components;
        private BrariVanGrid _purchaseOrderGrid;
        private BrariVanContextMenuStrip purchaseOrderContextMenuStrip;
        private BrariVanToolStripMenuItem newOrderMenuItem;
        private BrariVanToolStripMenuItem openOrderMenuItem;
        private BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private BrariVanToolStripMenuItem printToolStripMenuItem;
        private BrariVanToolStripMenuItem printReportToolStripMenuItem;
        private BrariVanToolStripMenuItem copyOrderToolStripMenuItem;

        // Events.
        public event EventHandler<EditableObjectSelectionChangeEventArgs> PurchaseOrderSelectionChange;

        // Methods.
        /// <summary>
        /// Returns the BrariVanGrid control
        /// </summary>
        public BrariVanGrid PurchaseOrderGrid
        {
            get { return this._purchaseOrderGrid; }
        }

        /// <summary>
        /// Gets the Purchasing add-in.
        /// </summary>
        /// <value>The Purchasing add-in.</value>
        private PurchasingAddIn PurchasingAddIn
        {
            // Looked up in TDE.AddIns on every access, so subscribing and unsubscribing both reach
            // the module through the same registry entry.
            get { return (PurchasingAddIn)TDE.AddIns[PurchasingAddIn.Key]; }
        }

        /// <summary>
        /// Gets the license file.
        /// </summary>
        /// <value>The license file.</value>
        private BrariVan.Core.Licensing.License LicenseFile
        {
            get
            {
                // The license is fetched lazily on first access. Any exception from GetLicense is
                // swallowed and null is returned; the field stays null, so the next access tries
                // again.
                if (_licenseFile == null)
                {
                    try
                    {
                        _licenseFile = TDE.Licensing.GetLicense();
                    }
                    catch(Exception)
                    {
                    }

                }
                return _licenseFile;
            }
        }


        public int SelectedPurchaseOrderId
        {
            get
            {
                // Reads only the single SelectedDataRow. The ID column must hold a boxed int, or
                // the cast throws.
                BrariVanDataRow dr = this._purchaseOrderGrid.SelectedDataRow;
                if (dr != null)
                {
                    int selectedPurchaseOrderId = (int)dr[UiConstants.PurchaseOrderIDColumnName];
                    return selectedPurchaseOrderId;
                }
                return PurchasingBrowsePanel.NoOrderSelectedId;
            }
        }


    
        #region Class Constructors
		     
		/// <summary>
		/// Builds the controls only, with no commands or event wiring.
		/// </summary>
		public PurchasingBrowsePanel()
		{
			this.InitializeComponent();
		}

		public PurchasingBrowsePanel(PurchasingExplorer purchasingExplorer)
			: this()
		{
			// Outside a running TDE, for example while designing, no commands, events or grid
			// initialization are wired up.
			if (TDE.IsRunning)
			{
				this._purchasingExplorer = purchasingExplorer;
				// Must come after the explorer is stored, because SetUpCommands reads
				// _purchasingExplorer.
				this.SetUpCommands();

                // Subscribe to events.
                this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderChange += new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderChange);
                this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderCopy += new EventHandler<PurchaseOrderCopyEventArgs>(this.Events_PurchaseOrderCopy);
                this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderCreate += new EventHandler<PurchaseOrderCreateEventArgs>(this.Events_PurchaseOrderCreate);
                this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderUpdate += new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderUpdate);
                this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderDelete += new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderDelete);
                this.SetUpGrid();
			}
		}

		#endregion

        private void SetUpGrid()
        {
            // The Previewing hook is removed again in UnsubscribeFromEvents.
            this._purchaseOrderGrid.Previewing += new EventHandler<PreviewEventArgs>(this.purchaseOrderGrid_Previewing);
            // Runs before InitializeGrid, so any hidden-field change is already on the active view
            // definition when the grid initializes.
            SetGridViewsBasedOnLicensing();
            this._purchaseOrderGrid.AllowAutoRefresh = true;
            this._purchaseOrderGrid.StartUpViewName = PurchasingBrowsePanel.DefaultSystemView;
            this._purchaseOrderGrid.InitializeGrid(TDE.Credentials);
        }


        private void SetGridViewsBasedOnLicensing()
        {
            // Without an Attachments license, the NumberOfAttachments column is hidden from the
            // active view.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
                this._purchaseOrderGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("NumberOfAttachments"));  
        }


        private void SetUpCommands()
        {
            // Each key here must match the key that the matching Click handler executes below; a
            // mismatched key would wire the observer and the action to different commands.
            this._purchasingExplorer.ExplorerCommandObservers["NewPurchaseOrder"].Add(this.newOrderMenuItem);
            this._purchasingExplorer.ExplorerCommandObservers["OpenPurchaseOrder"].Add(this.openOrderMenuItem);
            this._purchasingExplorer.ExplorerCommandObservers["DeletePurchaseOrder"].Add(this.deleteToolStripMenuItem);
            this._purchasingExplorer.ExplorerCommandObservers["PrintPurchaseOrder"].Add(this.printToolStripMenuItem);
            this._purchasingExplorer.ExplorerCommandObservers["SelectReport"].Add(this.printReportToolStripMenuItem);
            this._purchasingExplorer.ExplorerCommandObservers["CopyPurchaseOrderCommand"].Add(this.copyOrderToolStripMenuItem);
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when target and
        /// method match. The list must mirror the constructor and SetUpGrid subscriptions.
        /// </summary>
        private void UnsubscribeFromEvents()
	    {
            // Unsubscribe from events.
			this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderChange -= new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderChange);
			this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderCopy -= new EventHandler<PurchaseOrderCopyEventArgs>(this.Events_PurchaseOrderCopy);
			this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderCreate -= new EventHandler<PurchaseOrderCreateEventArgs>(this.Events_PurchaseOrderCreate);
			this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderUpdate -= new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderUpdate);
			this.PurchasingAddIn.PurchasingModule.Events.PurchaseOrderDelete -= new EventHandler<PurchaseOrderChangeEventArgs>(this.Events_PurchaseOrderDelete);
            this._purchaseOrderGrid.Previewing -= new EventHandler<PreviewEventArgs>(this.purchaseOrderGrid_Previewing);
	    }

		#region Event Handlers
		
		private void Events_PurchaseOrderCreate(object sender, PurchaseOrderCreateEventArgs e)
		{
            // Only the created order's row is refreshed, not the whole grid. Command state is then
            // revalidated because the row set changed.
            this._purchaseOrderGrid.RefreshData(e.PurchaseOrderId);
            this._purchasingExplorer.ExplorerCommands.ValidateCommandsState();
		}

		private void Events_PurchaseOrderCopy(object sender, PurchaseOrderCopyEventArgs e)
		{
			// A copy can produce several orders, and each ID is refreshed separately. An empty
			// list only revalidates commands.
			foreach (int purchaseOrderId in e.PurchaseOrderIds)
			{
                this._purchaseOrderGrid.RefreshData(purchaseOrderId);
			}
			this._purchasingExplorer.ExplorerCommands.ValidateCommandsState();
        }

		private void Events_PurchaseOrderDelete(object sender, PurchaseOrderChangeEventArgs e)
		{
            // Rows are removed locally by ID. The selection is then cleared so that no selection
            // is left pointing at deleted orders.
            this._purchaseOrderGrid.DeleteRows(e.PurchaseOrderIds);

            this._purchaseOrderGrid.ActiveView.ClearSelection();

			this._purchasingExplorer.ExplorerCommands.ValidateCommandsState();
		}

		private void Events_PurchaseOrderChange(object sender, PurchaseOrderChangeEventArgs e)
		{
			// The single ID is wrapped in an array for RefreshData. Only inserted or updated
			// changes refresh; other change types only revalidate commands.
			int[] purchaseOrderIds = new int[]{e.PurchaseOrderId};
			if(e.EditableObjectChangeType == EditableObjectChangeType.ObjectInserted || e.EditableObjectChangeType == EditableObjectChangeType.ObjectUpdated)
			{
                this._purchaseOrderGrid.RefreshData(purchaseOrderIds);
			}

			this._purchasingExplorer.ExplorerCommands.ValidateCommandsState();
		}

		private void Events_PurchaseOrderUpdate(object sender, PurchaseOrderChangeEventArgs e)
		{
            this._purchaseOrderGrid.RefreshData(e.PurchaseOrderId);
			this._purchasingExplorer.ExplorerCommands.ValidateCommandsState();
		}
		
		#endregion

		#region Purchase Order Event Handlers

        /// <summary>
        /// Handles the SelectionChanged event of grid control BrariVanView.
        /// </summary>
        private void purchaseOrder_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.NotifyGridSelectionChanged();
        }

        /// <summary>
        /// Nothing is built when there are no subscribers. Otherwise the ID of every selected row
        /// is collected, so an empty selection raises the event with no IDs.
        /// </summary>
        private void NotifyGridSelectionChanged()
        {
            if (PurchaseOrderSelectionChange != null)
            {
                EditableObjectSelectionChangeEventArgs eventArgs = new EditableObjectSelectionChangeEventArgs();

                foreach (BrariVanDataRow brariVanDataRow in this._purchaseOrderGrid.SelectedDataRows)
                {
                    int poId = (int)brariVanDataRow[UiConstants.PurchaseOrderIDColumnName];
                    eventArgs.Add(poId);
                }

                PurchaseOrderSelectionChange(this, eventArgs);
            }
        }

        private void purchaseOrderGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // Marks every preview request handled, in line with AllowPreviewing being false in
            // InitializeComponent.
            e.Handled = true;
        }

		private void purchaseOrder_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter opens the order through the explorer's OnOpen. Setting Handled stops the key
			// from being processed further.
			if (e.KeyCode == Keys.Return)
			{
			    e.Handled = true;
			    this._purchasingExplorer.OnOpen(sender, EventArgs.Empty);
			}
		}
		#endregion

        public void RefreshData()
        {
            // Refresh the data
            this._purchaseOrderGrid.RefreshData(false);
        }
         
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Lets pending window messages be processed after the base pre-bind step and before
            // binding continues.
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // Menu texts are localized only once the panel is bound and the explorer has a
            // BrariVanForm parent; otherwise the designer texts remain.
            this.ApplyMetadata();
        }

        /// <summary>
        /// Localizes the six menu items only when the explorer's ParentForm is a BrariVanForm;
        /// otherwise it does nothing and the designer texts stay.
        /// </summary>
        public void ApplyMetadata()
        {
            //Update localization
            BrariVanForm parentForm = this._purchasingExplorer.ParentForm as BrariVanForm;

            if (parentForm != null)
            {
                parentForm.ApplyMetadata(newOrderMenuItem, UiConstants.NewMenuItemMetadataId);
                parentForm.ApplyMetadata(openOrderMenuItem, UiConstants.OpenMenuItemMetadataId);
                parentForm.ApplyMetadata(deleteToolStripMenuItem, UiConstants.DeleteMenuItemMetadataId);
                parentForm.ApplyMetadata(printToolStripMenuItem, UiConstants.PrintMenuItemMetadataId);                
                parentForm.ApplyMetadata(copyOrderToolStripMenuItem, UiConstants.CopyMenuItemMetadataId);
                parentForm.ApplyMetadata(printReportToolStripMenuItem, UiConstants.PrintReportMenuItemMetadataId);
            }
        }

        #region Control's Events
        
        private void purchaseOrder_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the OpenPurchaseOrder command, while Enter calls the
            // explorer's OnOpen directly.
            this._purchasingExplorer.ExplorerCommands["OpenPurchaseOrder"].Execute(this);
        }

        private void purchaseOrder_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            this.NotifyGridSelectionChanged();
        }

        #endregion

        private void newOrderMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu click executes the explorer command registered for that item in
            // SetUpCommands, passing this panel as the argument.
            this._purchasingExplorer.ExplorerCommands["NewPurchaseOrder"].Execute(this);
        }

        private void openOrderMenuItem_Click(object sender, EventArgs e)
        {
            this._purchasingExplorer.ExplorerCommands["OpenPurchaseOrder"].Execute(this);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._purchasingExplorer.ExplorerCommands["DeletePurchaseOrder"].Execute(this);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._purchasingExplorer.ExplorerCommands["PrintPurchaseOrder"].Execute(this);
        }

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._purchasingExplorer.ExplorerCommands["SelectReport"].Execute(this);
        }

        private void copyOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._purchasingExplorer.ExplorerCommands["CopyPurchaseOrderCommand"].Execute(this);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu strip, which was created with this container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Only a panel built for a running TDE subscribed to the module's events.
            if (disposing && this._purchasingExplorer != null)
            {
                this.UnsubscribeFromEvents();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its context menu. The grid's single view definition reads
        /// V_Purchasing$Browse, is keyed on the ID primary key and is capped at 5000 rows. All six
        /// menu items start disabled, and each is linked to a metadata container for localization.
        /// The grid's metadata is attached to the panel before ConsolidateMetadataIds. Saved grid
        /// settings are loaded last, after every property and handler is in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer gridMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer gridMenuStripLinkMetadata = new MetadataLinkableContainer();
            ViewDefinition browseViewDefinition = new ViewDefinition();
            FieldObject idKeyField = new FieldObject();
            MetadataLinkableContainer newOrderMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer openOrderMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer deleteMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer printMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer printReportMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer copyOrderMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer emptyMetadata1 = new MetadataLinkableContainer();
            MetadataLinkableContainer emptyMetadata2 = new MetadataLinkableContainer();
            MetadataContainer gridMetadata = new MetadataContainer();
            this._purchaseOrderGrid = new BrariVanGrid();
            this.newOrderMenuItem = new BrariVanToolStripMenuItem();
            this.openOrderMenuItem = new BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printReportToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.copyOrderToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.purchaseOrderContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.purchaseOrderContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _purchaseOrderGrid
            // 
            this._purchaseOrderGrid.AllowPreviewing = false;
            this._purchaseOrderGrid.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._purchaseOrderGrid.ContextMenuStrip = this.purchaseOrderContextMenuStrip;
            this._purchaseOrderGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._purchaseOrderGrid.Location = new System.Drawing.Point(0, 0);
            gridMenuStripMetadata.ComponentName = "internalMenuStrip";
            gridMenuStripLinkMetadata.ComponentName = null;
            gridMenuStripLinkMetadata.Id = -1;
            gridMenuStripMetadata.MetadataIds.Add(gridMenuStripLinkMetadata);
            this._purchaseOrderGrid.MetadataIds.Add(gridMenuStripMetadata);
            this._purchaseOrderGrid.Name = "_purchaseOrderGrid";
            this._purchaseOrderGrid.Renderer.Source = null;
            this._purchaseOrderGrid.SaveSettings = true;
            this._purchaseOrderGrid.ShowIndicator = false;
            this._purchaseOrderGrid.ShowStatus = true;
            this._purchaseOrderGrid.Size = new System.Drawing.Size(800, 615);
            this._purchaseOrderGrid.TabIndex = 1;
            idKeyField.FieldName = "ID";
            idKeyField.IsPrimaryKey = true;
            browseViewDefinition.KeyFields.Add(idKeyField);
            browseViewDefinition.MaxRows = 5000;
            browseViewDefinition.MetaDataKey = "Purchase";
            browseViewDefinition.TableName = "V_Purchasing$Browse";
            this._purchaseOrderGrid.ViewDefinitions.Add(browseViewDefinition);
            this._purchaseOrderGrid.ViewKey = "Purchasing.BrowseGrid";
            this._purchaseOrderGrid.DoubleClick += new System.EventHandler(this.purchaseOrder_DoubleClick);
            this._purchaseOrderGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.purchaseOrder_SelectionChanged);
            this._purchaseOrderGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.purchaseOrder_KeyDown);
            this._purchaseOrderGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.purchaseOrder_SelectedRowChanged);
            this._purchaseOrderGrid.ConsolidateMetadataIds();
            // 
            // newOrderMenuItem
            // 
            this.newOrderMenuItem.Enabled = false;
            this.newOrderMenuItem.Image = Properties.Resources.NewPurchaseOrder_16x16;
            this.newOrderMenuItem.Name = "newOrderMenuItem";
            this.newOrderMenuItem.Size = new System.Drawing.Size(188, 22);
            this.newOrderMenuItem.Text = "New Purchase Order";
            this.newOrderMenuItem.Click += new System.EventHandler(this.newOrderMenuItem_Click);
            // 
            // openOrderMenuItem
            // 
            this.openOrderMenuItem.Enabled = false;
            this.openOrderMenuItem.Image = Properties.Resources.Open_16x16;
            this.openOrderMenuItem.Name = "openOrderMenuItem";
            this.openOrderMenuItem.Size = new System.Drawing.Size(188, 22);
            this.openOrderMenuItem.Text = "Open";
            this.openOrderMenuItem.Click += new System.EventHandler(this.openOrderMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Image = Properties.Resources.purchasing_detail_delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = Properties.Resources.purchasing_detail_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Enabled = false;
            this.printReportToolStripMenuItem.Image = Properties.Resources.printerreport_16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.printReportToolStripMenuItem.Text = "Print Report...";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // copyOrderToolStripMenuItem
            // 
            this.copyOrderToolStripMenuItem.Enabled = false;
            this.copyOrderToolStripMenuItem.Image = Properties.Resources.purchasing_copy;
            this.copyOrderToolStripMenuItem.Name = "copyOrderToolStripMenuItem";
            this.copyOrderToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.copyOrderToolStripMenuItem.Text = "Copy Purchase Order";
            this.copyOrderToolStripMenuItem.Click += new System.EventHandler(this.copyOrderToolStripMenuItem_Click);
            // 
            // purchaseOrderContextMenuStrip
            // 
            this.purchaseOrderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newOrderMenuItem,
                this.openOrderMenuItem,
                this.deleteToolStripMenuItem,
                this.printToolStripMenuItem,
                this.printReportToolStripMenuItem,
                this.copyOrderToolStripMenuItem});
            newOrderMetadata.ComponentName = null;
            newOrderMetadata.Id = -1;
            newOrderMetadata.ThisComponent = this.newOrderMenuItem;
            openOrderMetadata.ComponentName = null;
            openOrderMetadata.Id = -1;
            openOrderMetadata.ThisComponent = this.openOrderMenuItem;
            deleteMetadata.ComponentName = null;
            deleteMetadata.Id = -1;
            deleteMetadata.ThisComponent = this.deleteToolStripMenuItem;
            printMetadata.ComponentName = null;
            printMetadata.Id = -1;
            printMetadata.ThisComponent = this.printToolStripMenuItem;
            printReportMetadata.ComponentName = null;
            printReportMetadata.Id = -1;
            printReportMetadata.ThisComponent = this.printReportToolStripMenuItem;
            copyOrderMetadata.ComponentName = null;
            copyOrderMetadata.Id = -1;
            copyOrderMetadata.ThisComponent = this.copyOrderToolStripMenuItem;
            emptyMetadata1.ComponentName = null;
            emptyMetadata1.Id = -1;
            emptyMetadata1.ThisComponent = null;
            emptyMetadata2.ComponentName = null;
            emptyMetadata2.Id = -1;
            emptyMetadata2.ThisComponent = null;
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(newOrderMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(openOrderMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(deleteMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(printMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(printReportMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(copyOrderMetadata);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(emptyMetadata1);
            this.purchaseOrderContextMenuStrip.MetadataIds.Add(emptyMetadata2);
            this.purchaseOrderContextMenuStrip.Name = "workOrderGridContextMenuStrip";
            this.purchaseOrderContextMenuStrip.Size = new System.Drawing.Size(189, 158);
            // 
            // PurchasingBrowsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._purchaseOrderGrid);
            gridMetadata.ComponentName = "BrariVanGrid";
            gridMetadata.MetadataIds.Add(gridMenuStripMetadata);
            gridMetadata.ThisComponent = this._purchaseOrderGrid;
            this.MetadataIds.Add(gridMetadata);
            this.Name = "PurchasingBrowsePanel";
            this.Size = new System.Drawing.Size(800, 615);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)this._purchaseOrderGrid).LoadComponentSettings();
            this.purchaseOrderContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
