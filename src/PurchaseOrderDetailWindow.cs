using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Core.SystemNotification;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// The Purchase Order detail screen.
    /// </summary>
    public partial class PurchaseOrderDetailWindow : BrariVanDetailWindow
    {
        #region Localizer Key Constants
        private const int NewMetadataId = 3457;
        #endregion

        #region Constants
        private const string SearchToolStripSettingsKey = "PurchaseOrderDetailWindowSearchToolStrip";
        
        // Window
        private const int PurchaseOrderTitleMetadataId = 3282;
        private const int PurchaseOrderSavedStatusBarMetadataId = 4787;

        // File menu
        private const int FileMenuItemMetadataId = 513;
        private const int NewMenuItemMetadataId = 520;
        internal const int SaveMenuItemMetadataId = 549;
        internal const int SaveAndCloseMenuItemMetadataId = 550;
        private const int DeleteMenuItemMetadataId = 526;
        private const int PrintMenuItemMetadataId = 523;
        private const int CloseMenuItemMetadataId = 551;
        private const int NewPurchaseOrderMenuTextMetaDataId = PurchaseOrderTitleMetadataId;

        // View menu
        private const int ViewMenuItemMetadataId = 515;
        private const int ToolbarsMenuItemMetadataId = 534;
        private const int StandardToolbarMenuItemMetadataId = 535;
        private const int CustomizeToolbarMenuItemMetadataId = 538;

        // Actions menu
        private const int ActionsMenuItemMetadataId = 519;
        private const int SearchMenuItemMetadataId = 536;
        private const int ReceiveAllMenuItemMetadataId = 3298;
        private const int EmailRequestorMenuItemMetadataId = 3283;
        private const int EmailVendorMenuItemMetadataId = 3296;
        private const int CopyPOMenuItemMetadataId = 525;

        
        // Help menu
        private const int HelpMenuItemMetadataId = 518;
        private const int BrariVanHelpMenuItemMetadataId = 547;
        private const int AboutMenuItemMetadataId = 548;

        // Tabs
        private const int OrderInfoTabMetadataId = 2901;
        private const int VendorInfoTabMetadataId = 2939;
        private const int ShippingAndBillingTabMetadataId = 2949;
        private const int PurchaseItemsTabMetadataId = 2916;
        private const int PurchasingNotesTabMetadataId = 2947;
        private const int PurchasingLicenseTabMetadataId = 2953;

        //Confirmation
        private const int SendEmailConfirmationMsgMetadataId = 9247;
        private const int SendEmailConfirmationHeaderMetadataId = 9246;

        private const BrariVanTabControlPair.TabControlsPresent TabLocationMain = BrariVanTabControlPair.TabControlsPresent.First;
        private const BrariVanTabControlPair.TabControlsPresent TabLocationSecondary = BrariVanTabControlPair.TabControlsPresent.Second;

        private const string AttachmentsTabName = "attachmentsTab";
        private const int AttachmentsTabTitleMetadataId = 1413;

        // these names are used for "labels"
        // but take on more importance in the saving of tab names and order within user settings
        private const string OrderInfoTabName = "orderInformation";
        private const string VendorInfoTabName = "vendorInformation";
        private const string ShippingAndBillingTabName = "shippingAndBilling";
        private const string PurchaseItemsTabName = "purchaseItems";
        private const string NotesTabName = "purchaseNotes";
        private const string LicenseTabName = "softwareLicenses";

        // Email settings
        private const string PurchaseOrderExportFileName = "PO{0}.rtf";
        private const string PurchaseOrderReportKey = "PO_po.rpt";
        private const string PurchaseOrderKeyColumnName = "PURCHASE.ID";

        #endregion Constants

        #region Private Fields
        private PurchaseOrder _purchaseOrder;

        // Commands
        private ApplicationCommand _receiveAllPOItemsCommand;
        private ApplicationCommand _copyPOCommand;

        private EditableObjectChangeType _editableObjectChangeType;

        // Toolstrip Panel
        BrariVanSearchToolStripPanel _searchToolStripPanel;
        private PurchaseOrderDetailWindowStandardToolStripPanel _standardToolStripPanel;

        ToolbarManager _toolbarManager;

        // Other members
        private ILocalizer _localizer;
        private BrariVan.Business.Purchasing.Purchasing _service;
        private CommandCollection _commands;
        private PurchasingModuleEvents _events;
        private string _originalPONumber;

        // Tab panels
        PurchasingOrderInformationPanel _orderInfoPanel;
        PurchaseOrderVendorInformationPanel _vendorInfoPanel;
        PurchaseOrderShippingAndBillingPanel _shippingAndBillingPanel;
        PurchaseItemsPanel _purchaseItemsPanel;
        PurchasingNotesPanel _notesPanel;
        PurchasingLicensePanel _licensePanel;
        AttachmentsPanel _attachmentsPanel;
        BrariVanTabPage _attachmentsPage;
        #endregion Private Fields

        #region Public Fields and Properties
        /// <summary>
        /// Gets the purchase order being edited or created.
        /// </summary>
        public PurchaseOrder PurchaseOrder
        {
            get { return _purchaseOrder; }
            set { _purchaseOrder = value; }
        }

        /// <summary>
        /// True if All Purchase Items on the Purchase Order are to be received.
        /// </summary>
        public bool IsReceiveAllItems
        {
            get
            {
               // Receive All is not a separate flag. It is inferred from ReceivedDate, which
               // ReceiveAll sets to DateTime.Now. A received date loaded with the order therefore
               // also counts as "receive all" when the order is saved.
               return _purchaseOrder.ReceivedDate.HasValue;
            }
        }
        #endregion Public Fields and Properties

        #region Constructors

        /// <summary> 
        /// Creates a new instance of <see cref="PurchaseOrderDetailWindow"/>.  
        /// </summary>
        /// <param name="editableObject">The Purchase Order to be edited.</param>
        /// <param name="editableObjectChangeType">The window's action type, either Create or Modify.</param>
        public PurchaseOrderDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {               
            // Set our helper properties so we have a typed view of the incoming objects
            PurchaseOrder = editableObject as PurchaseOrder;
            // The number is captured once, before any edit, so Persist can tell whether the user
            // renamed the PO; Persist refreshes it after each save. The cast above yields null for
            // anything that is not a PurchaseOrder, and this line then throws.
            _originalPONumber = PurchaseOrder.Number;
            // hold on to editable object change type to determine the dirtiness of the purchase order
            // since the locking causes the read only flag to be set differently
            _editableObjectChangeType = editableObjectChangeType;

            // Read-only must be settled before InitializeComponent and the panels exist, because
            // the panels and the command states read ReadOnly while they are built.
            SetReadOnlyFlag(editableObjectChangeType);

            // Watches ReceivedDate so that Receive All can be disabled as soon as it has been
            // used. DisposeCore removes this handler.
            PurchaseOrder.PropertyChanged += PurchaseOrder_PropertyChanged;
            
            // allow designer to do its thing
            InitializeComponent();

            _standardToolStripPanel = new PurchaseOrderDetailWindowStandardToolStripPanel(this);
            _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);

            _searchToolStripPanel.SelectedEntitySearchItem = PurchasingSearchItems.PurchasingSearchItem;
            _toolbarManager = new ToolbarManager(toolStripContainer);
            _toolbarManager.BuildToolbar(toolbarsMenuItem, _standardToolStripPanel, _searchToolStripPanel);

            InitializeOther();

            InitializeWindow();                                  
        }

        private void PurchaseOrder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This matches the property name as a literal string, so renaming ReceivedDate on
            // PurchaseOrder silently stops the command refresh.
            if (e.PropertyName.Equals("ReceivedDate"))
            {
                EnableDisableCommands();
            }
        }

        protected override void DisposeCore()
        {
            // Make sure this object is unlocked. 
            //
            // Why unlock here? It's possible that the object was locked for a read-only view when the detail
            //   window was opened. Then, while the detail window was open, the user elected to edit the object, 
            //   which causes the detail window to reopen and lock the object. This threw a locking exception,
            //   so unlocking the object on dispose fixed that problem.
            //   
            PurchasingAddIn.Instance.PurchasingModule.Unlock(_purchaseOrder);
            // Detaches the handlers added in the constructor and in PostBindFormToData, so the
            // order object no longer calls back into a disposed window.
            _purchaseOrder.PropertyChanged -= PurchaseOrder_PropertyChanged;
            _purchaseOrder.LineItems.ListChanged -= LineItems_ListChanged;

            // these are owned by the module, so they are only released here
            if (_localizer != null)
            {
                _localizer = null;
            }

            if (_service != null)
            {
                _service = null;
            }

            if (_commands != null)
            {
                _commands = null;
            }

            if (_events != null)
            {
                _events = null;
            }

            if (_toolbarManager != null)
            {
                _toolbarManager.Dispose();
                _toolbarManager = null;
            }

            if (_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

            if (_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }

            if (_orderInfoPanel != null)
            {
                _orderInfoPanel.Dispose();
                _orderInfoPanel = null;
            }

            if (_vendorInfoPanel != null)
            {
                _vendorInfoPanel.Dispose();
                _vendorInfoPanel = null;
            }

            if (_shippingAndBillingPanel != null)
            {
                _shippingAndBillingPanel.Dispose();
                _shippingAndBillingPanel = null;
            }

            if (_purchaseItemsPanel != null)
            {
                _purchaseItemsPanel.Dispose();
                _purchaseItemsPanel = null;
            }

            if (_notesPanel != null)
            {
                _notesPanel.Dispose();
                _notesPanel = null;
            }

            if (_licensePanel != null)
            {
                _licensePanel.Dispose();
                _licensePanel = null;
            }

            if (_attachmentsPanel != null)
            {
                // The handler is detached before disposal so that a late count change cannot
                // update a label on a disposed page.
                _attachmentsPanel.AttachmentCountChanged -= _attachmentsPanel_AttachmentCountChanged;
                _attachmentsPanel.Dispose();
                _attachmentsPanel = null;
            }
        }
        #endregion Constructors

        #region Initializers
        private void InitializeWindow()
        {
            // create unique identifier 
            CreateWindowIdentifier();

            SetFormCaption();

            SetFormIcon();
        }

        /// <summary> Overridden to provide a specific window identifier for use with tracking open instances and saving instance state. </summary>
        public override void CreateWindowIdentifier()
        {
            base.WindowIdentifier = BuildWindowIdentifier(PurchaseOrder.Id);
        }

        /// <summary> Creates a window identifier based upon the given unique identifier. </summary>
        public static string BuildWindowIdentifier(int purchaseOrderId)
        {
            string windowIdentifier;

            // Use current system ticks to make a unique windowIdentifier for new purchase orders
            if (purchaseOrderId > 0)
            {
                // For example, Id 42 gives "PurchaseOrder-42", which is how an already open window
                // for that order can be matched.
                windowIdentifier = string.Format(@"PurchaseOrder-{0}", purchaseOrderId);
            }
            else
            {
                // Id 0 or below means the order is unsaved. The tick count keeps two new-order
                // windows from sharing an identifier, giving a value of the form
                // "NewPurchaseOrder-<ticks>".
                windowIdentifier = string.Format(@"{0}PurchaseOrder-{1}", 
                    "New", DateTime.Now.Ticks);
            }

            return windowIdentifier;
        }

        ///<summary>Sets the title bar caption to include po number and indicate whether the window is being viewed read-only.</summary> 
        void SetFormCaption()
        {
            string baseCaption = string.Empty;
            string readonlyCaption = string.Empty;

            baseCaption = _localizer.GetLabelLocalized(PurchaseOrderTitleMetadataId);

            string purchaseOrderNumber =  _purchaseOrder.Number;

            // The caption has the shape "<title> - <number>" with " - <read-only text>" added on
            // the end. A new order (Id 0) shows the localized "New" instead of a number and never
            // the read-only suffix.
            if (_purchaseOrder.Id != 0)
            {
                // indicate read-only only if editor is not opening a new purchase order
                if (ReadOnly)
                {
                    readonlyCaption = string.Format(@" - {0}", ReadOnlyLocalizedString);
                }                
            }
            else
            {
                purchaseOrderNumber = _localizer.GetLabelLocalized(NewMetadataId, "New");
            }

            WindowCaption = string.Format(@"{0} - {1}{2}", baseCaption, purchaseOrderNumber, readonlyCaption);

        }

        private void SetFormIcon()
        {
            Icon = BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources.PurchaseOrderWindowIcon;
        }

        /// <summary> Overridden to perform actions prior to metadata being applied to the window. </summary>
        protected override void PreApplyMetadata()
        {
            base.PreApplyMetadata();
            
            SetupMainMenu();

            SetupTabPanels();

            LoadTabPanels();
            
        }

        /// <summary> Overridden to perform actions after metadata have been applied to the window. </summary>
        protected override void PostApplyMetadata()
        {
            // The tab menu is built after metadata is applied, so it lists the localized tab
            // labels rather than the internal names.
            tabsMenuItem.DropDown = tabControlPair.GetTabMenu(components);
        }

        /// <summary> Overridden to perform actions after window is initially bound to object instance. </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Set window's status label reference
            StatusLabel = purchaseOrderDetailStatusLabel;

            // Set up commands 
            SetupCommands();

            // Adding or removing a line item can change whether Receive All is allowed. The
            // handler is attached only after binding and is detached in DisposeCore.
            _purchaseOrder.LineItems.ListChanged += LineItems_ListChanged;

            // Sets the starting count in the tab label. After this, the panel's
            // AttachmentCountChanged event keeps it current.
            UpdateAttachmentsTabLabel(PurchaseOrder.Attachments.Count);
        }

        /// <summary> Set up the main menu. </summary>
        private void SetupMainMenu()
        {
            purchaseOrderDetailMainMenu.CausesValidation = true;

            SetMetadataId(fileMenuItem, FileMenuItemMetadataId);
            SetMetadataId(newMenuItem, NewMenuItemMetadataId);
            SetMetadataId(newPOMenuItem, NewPurchaseOrderMenuTextMetaDataId);
            SetMetadataId(saveMenuItem, SaveMenuItemMetadataId);
            SetMetadataId(saveAndCloseMenuItem, SaveAndCloseMenuItemMetadataId);
            SetMetadataId(deleteMenuItem, DeleteMenuItemMetadataId);
            SetMetadataId(printMenuItem, PrintMenuItemMetadataId);
            SetMetadataId(closeMenuItem, CloseMenuItemMetadataId);
            SetMetadataId(viewMenuItem, ViewMenuItemMetadataId);
            SetMetadataId(toolbarsMenuItem, ToolbarsMenuItemMetadataId);
            SetMetadataId(tabsMenuItem, 4735);            
            SetMetadataId(actionsMenuItem, ActionsMenuItemMetadataId);
            SetMetadataId(searchMenuItem, SearchMenuItemMetadataId);
            SetMetadataId(receiveAllMenuItem, ReceiveAllMenuItemMetadataId);            
            SetMetadataId(copyPOMenuItem, CopyPOMenuItemMetadataId);            
            SetMetadataId(emailVendorMenuItem, EmailVendorMenuItemMetadataId);
            SetMetadataId(emailRequestorMenuItem, EmailRequestorMenuItemMetadataId);
        
            SetMetadataId(addAttachmentMenuItem, 6389);

            // The menu item is removed only when Attachments is unlicensed. The attachments panel
            // is still created in SetupTabPanels, but its tab page is added only when licensed.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                actionsMenuItem.DropDownItems.Remove(addAttachmentMenuItem);
            }

            SetMetadataId(helpMenuItem, HelpMenuItemMetadataId);
            SetMetadataId(brariVanHelpMenuItem, BrariVanHelpMenuItemMetadataId);
            SetMetadataId(aboutMenuItem, AboutMenuItemMetadataId);
        }

        /// <summary> Set up the command objects and bind them to appropriate controls. </summary>
        private void SetupCommands()
        {
            SetupCommand("NewPurchaseOrder", newPOMenuItem);

            SetupCommand("DeletePurchaseOrder", deleteMenuItem, _standardToolStripPanel.deleteToolStripButton);

            SetupCommand("PrintPurchaseOrder", printMenuItem, _standardToolStripPanel.printToolStripButton);

            // The returned command is kept so that EnableDisableCommands can switch it directly.
            _receiveAllPOItemsCommand = SetupCommand("ReceiveAllPOItems", receiveAllMenuItem, _standardToolStripPanel.receiveAllButton); ;

            _copyPOCommand = SetupCommand("CopyPurchaseOrderCommand", copyPOMenuItem, _standardToolStripPanel.copyPOButton);

            // synchronize read-only or  deletable status of command states
            EnableDisableCommands();
            
        }

        private ApplicationCommand SetupCommand(string commandName, params ICommandObserver[] observers)
        {
            // The name must exist in the module's command collection. It is also the key that
            // ExecuteCommand later uses with EditorCommands, so the two strings must match.
            ApplicationCommand command = _commands[commandName];

            command.ApplicationWindow = this;
            EditorCommands.Add(command);

            CommandObserver observer = new CommandObserver(command);

            foreach (ICommandObserver o in observers)
            {
                observer.Add(o);
            }

            // One observer per command keeps the menu item and the toolbar button in the same
            // enabled state.
            EditorCommandObservers.Add(commandName, observer);

            return command;
        }
        #endregion Initializers

        #region Overrides
        /// <summary> Overridden to perform the logic to persist the edited PurchaseOrder object. </summary>
        public override void Persist()
        {
            using (DBSession dbsession = DBSession.Connect())
            {
                try
                {
                    // Start transaction to build our data save
                    dbsession.BeginTransaction();

                    // Received items are written inside the same transaction as the order, before
                    // it, so a rollback undoes them together with the order.
                    CommitReceiveItems(dbsession);

                    // If the Purchase order is being updated and the PO number has been changed, use certain stored procedures to update the PO number
                    if (_editableObjectChangeType == EditableObjectChangeType.Update
                                        && _originalPONumber != PurchaseOrder.Number)
                    {
                        _service.SetPurchaseOrderNumber(dbsession, PurchaseOrder, _originalPONumber);
                    }
                    
                    _service.PersistPurchaseOrder(dbsession, PurchaseOrder);
                    // The commit happens before the lock is taken again, so the saved order stays
                    // locked for this window while editing continues.
                    dbsession.CommitTransaction();
                    _originalPONumber = PurchaseOrder.Number;
                    _service.LockPurchaseOrder(dbsession, PurchaseOrder);

                    // synchronize attachments between PO and DB. Note that this should not persist 
                    // any information about those attachments, we should have already done that above.
                    if (_attachmentsPanel != null)
                    {
                        _attachmentsPanel.SynchronizeAttachments();
                    }
                }
                catch (Exception e)
                {
                    dbsession.RollbackTransaction();

                    // Only the software-title lock failure is turned into a dialog and swallowed.
                    // Every other exception is rethrown after the rollback, so the caller sees the
                    // save as failed.
                    if (e is PurchasingException && ((PurchasingException)e).ErrorCode == PurchasingErrorCode.CouldNotLockSoftwareTitle)
                    {
                        string caption = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(4833);  // Locking Error
                        string msg = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(4832);  // Software title file is currently in use.  Please wait a few minutes then try your task again.
                        TDE.ShowDialog(caption, msg);
                    }
                    else
                    {
                        throw;
                    }
                }

               // Runs after a successful save and also after a swallowed lock failure, so the
               // items panel always redraws its software titles against what is now in the
               // database.
               _purchaseItemsPanel.DisplaySoftwareTitles(); 

              }
        }

        /// <summary> Overridden to perform logic in response to the editable object being persisted. </summary>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            PurchaseOrderChangeEventArgs e = new PurchaseOrderChangeEventArgs(PurchaseOrder, editableObjectChangeType);

            // notify module
            _events.PurchaseOrderUpdated(this, e);

            SetFormCaption(); 
         
            // This uses the change type the window was opened with, not the parameter. A window
            // opened for Create keeps ReadOnly false after its first save.
            SetReadOnlyFlag(_editableObjectChangeType);

            EnableDisableCommands();

            // Guarantee user navigation within detail window will have read only UI behaviors
            SetControlsReadOnly(this);
        }

        #endregion Overrides

        #region Command Event Handlers

        internal void OnSave(object sender, EventArgs e)
        {
            SavePurchaseOrder();
        }

        private bool SavePurchaseOrder()
        {
            bool saved = Save();

            if (saved)
            {
                this.ShowStatus(PurchaseOrderSavedStatusBarMetadataId);
            }

            return saved;
        }

        /// <summary>
        /// Displays the specified metadata ID in the editor's status bar.
        /// </summary>
        protected void ShowStatus(int metadataID)
        {
            // Ensure we have the purchasing module
            PurchasingAddIn addIn = (PurchasingAddIn)TDE.AddIns[PurchasingAddIn.Key];

            // Grab the text from the module.
            string statusBarText = addIn.Localizer[metadataID];

            // Ensure we have text before displaying
            if (statusBarText.Trim().Length == 0)
            {
                // Stops a blank localized string from replacing the current status text with
                // nothing.
                return;
            }

            // Call the base overload
            base.ShowStatus(statusBarText);
        }

        internal void OnSaveAndClose(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        internal void OnPrint(object sender, EventArgs e)
        {
            ExecuteCommand("PrintPurchaseOrder");
        }

        internal void OnDelete(object sender, EventArgs e)
        {
            ExecuteCommand("DeletePurchaseOrder");
        }

        internal void OnReceiveAll(object sender, EventArgs e)
        {
            ReceiveAll();
        }

        internal void OnHelp(object sender, EventArgs e)
        {
            Help();
        }

        #endregion Command Event Handlers

        #region Event Handlers

        private void newPOMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("NewPurchaseOrder");
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            SavePurchaseOrder();
        }

        private void saveAndCloseMenuItem_Click(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("DeletePurchaseOrder");
        }

        private void printMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PrintPurchaseOrder");
        }

        private void closeMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void searchMenuItem_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void receiveAllMenuItem_Click(object sender, EventArgs e)
        {
            ReceiveAll();
        }

        private void brariVanHelpMenuItem_Click(object sender, EventArgs e)
        {
            BrariVanHelp();
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            TDE.Integration.ShowHelpAboutDialog();
        }

        internal void OnEmailRequestor(object sender, EventArgs e)
        {
            SendEmail(GetRequestorEmailAddress());
        }

        internal void OnEmailVendor(object sender, EventArgs e)
        {
            SendEmail(GetVendorEmailAddress());
        }

        internal void OnCopyPurchaseOrder(object sender, EventArgs e)
        {
            ExecuteCommand("CopyPurchaseOrderCommand");
        }

        internal void OnAddAttachment(object sender, EventArgs e)
        {
            AddAttachment();
        }

        private void LineItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            EnableDisableCommands();
        }

        private void _attachmentsPanel_AttachmentCountChanged(object sender, AttachmentCountChangedEventArgs e)
        {
            UpdateAttachmentsTabLabel(e.AttachmentCount);
        }

        #endregion Event Handlers

        #region Private Methods

        /// <summary> Enable or disable the commands that depend on Window action types and business status state. </summary>
        private void EnableDisableCommands()
        {
            //
            // normalizes availablity of menu File:Save, Toolstrip Save and Save&Close

            bool writeable = !ReadOnly;

            // Receive All needs at least one line item, a writable window and an open order. An
            // order with zero items, or one that is closed, keeps it disabled.
            _receiveAllPOItemsCommand.Enabled = PurchaseOrder.LineItems.Count > 0 && writeable && PurchaseOrder.IsOpen;

            saveMenuItem.Enabled = writeable;
            _standardToolStripPanel.saveToolStripMenuItem.Enabled = writeable;
            _standardToolStripPanel.saveToolStripSplitButton.Enabled = writeable;
            saveAndCloseMenuItem.Enabled = writeable;
            _standardToolStripPanel.saveAndCloseToolStripMenuItem.Enabled = writeable;

            // Copy PO works out its own enabled state instead of following the writable flag.
            _copyPOCommand.ValidateCommandState();
        }       

        private void ExecuteCommand(string commandName)
        {
            // Throws for a name that SetupCommand did not register.
            ApplicationCommand command = EditorCommands[commandName];
            command.Execute(this);
        }

        private void InitializeOther()
        {
            // see if the header panel is data aware
            puchaseOrderDetailHeaderPanel.ParentBrariVanForm = this;

            // we may not be able to guarantee that the editor is for a purchase order
            _localizer = PurchasingAddIn.Instance.Localizer;
            _service = PurchasingAddIn.Instance.PurchasingModule.Service;
            _commands = PurchasingAddIn.Instance.PurchasingModule.Commands;
            _events = PurchasingAddIn.Instance.PurchasingModule.Events;
        }

        private void SetReadOnlyFlag(EditableObjectChangeType editableObjectChangeType)
        {
            // A new order has no lock to check, so it is always writable.
            if (editableObjectChangeType == EditableObjectChangeType.Create)
            {
                // for new SPOs we allow them to be updated right away
                ReadOnly = false;
            }
            else if (PurchaseOrder.WasLocked == false)
            {
                // if the SW lock obj lock failed, the SPO is read only, regardless
                // Evaluate if the PO is being viewed and the user lock is not in place, or the PO is in use by others.
                if (!string.IsNullOrEmpty(PurchaseOrder.LockedBy))                
                {
                    // Lock failed because another user has the lock
                    PurchasingAddIn.Instance.PurchasingModule.NotifyUserOfPurchaseOrderLockedByOtherUsers(PurchaseOrder);
                }
                ReadOnly = true;
            }
            else
            {
                // we can check for permissions while the SPO is locked
                // this is more efficent than checking for permissions any other time
                bool isAuthorizedToModifyPurchaseOrder = TDE.Security.IsAuthorizedForExecution(PurchasingSecurableOperations.ModifyPurchaseOrder);
                // Even authorized Tech-2 IC's cannot modify POs that were created by other ICs
                bool isEditableByCurrentInstance = PurchaseOrderCommand.IsAuthorizedToModifyPurchaseOrder(PurchaseOrder);
                // Both checks must pass: the general ModifyPurchaseOrder permission and the
                // per-order rule in PurchaseOrderCommand.
                ReadOnly = !isAuthorizedToModifyPurchaseOrder || !isEditableByCurrentInstance;
            }
        }

        /// <summary>
        /// Creates and loads/binds the tab panels.
        /// </summary>
        private void SetupTabPanels()
        {
            // would be safer to create dynamically using list of assemblies (but might require dynamic loading)
            _orderInfoPanel = new PurchasingOrderInformationPanel(this);
            _vendorInfoPanel = new PurchaseOrderVendorInformationPanel(this);
            _shippingAndBillingPanel = new PurchaseOrderShippingAndBillingPanel(this);
            _purchaseItemsPanel = new PurchaseItemsPanel(this);
            _notesPanel = new PurchasingNotesPanel(this);
            _attachmentsPanel = new AttachmentsPanel(this);
            _attachmentsPanel.AttachmentCountChanged += _attachmentsPanel_AttachmentCountChanged;

            // The license panel exists only with SoftwareLicenseManagement. LoadTabPanels repeats
            // the same check before using it, because the field is otherwise null.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
            {
                _licensePanel = new PurchasingLicensePanel(this);
            }
        }

        /// <summary>
        /// Assigns tab panels into tab control based on installation licenses.
        /// </summary>       
        private void LoadTabPanels()
        {
            // Tab layout and order are stored in user settings under the type name. This is why
            // the tab name constants must stay stable.
            tabControlPair.UserSettingsKey = typeof(PurchaseOrderDetailWindow).Name;

            // assign to main and secondary tab controls
            tabControlPair.MainTabControl.PreferredTabPageName = OrderInfoTabName;
            tabControlPair.SecondaryTabControl.PreferredTabPageName = PurchaseItemsTabName;

            BrariVanTabPage infoPage = AddTabPage(_orderInfoPanel, OrderInfoTabName, TabLocationMain);
            BrariVanTabPage vendorPage = AddTabPage(_vendorInfoPanel, VendorInfoTabName, TabLocationMain);
            BrariVanTabPage shippingAndBillingPage = AddTabPage(_shippingAndBillingPanel, ShippingAndBillingTabName, TabLocationMain);
            BrariVanTabPage purchaseItemsPage = AddTabPage(_purchaseItemsPanel, PurchaseItemsTabName, TabLocationSecondary);
            BrariVanTabPage notesPage = AddTabPage(_notesPanel, NotesTabName, TabLocationSecondary);
            

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
            {
                BrariVanTabPage licensePage = AddTabPage(_licensePanel, LicenseTabName, TabLocationSecondary);
                SetMetadataId(licensePage, PurchasingLicenseTabMetadataId);
            }

            if (TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                // The attachments page is created with version 1 while all other pages use 0.
                _attachmentsPage = AddTabPage(_attachmentsPanel, AttachmentsTabName, TabLocationMain, 1);
            }

            // wait to set metadataids until we know that we are displaying the tabs           
            if (infoPage != null)
            {
                SetMetadataId(infoPage, OrderInfoTabMetadataId);
            }

            if (vendorPage != null)
            {
                SetMetadataId(vendorPage, VendorInfoTabMetadataId);
            }

            if (shippingAndBillingPage != null)
            {
                SetMetadataId(shippingAndBillingPage, ShippingAndBillingTabMetadataId);
            }

            if (purchaseItemsPage != null)
            {
                SetMetadataId(purchaseItemsPage, PurchaseItemsTabMetadataId);
            }

            if (notesPage != null)
            {
                SetMetadataId(notesPage, PurchasingNotesTabMetadataId);
            }


            if (_attachmentsPage != null)
            {
                SetMetadataId(_attachmentsPage, AttachmentsTabTitleMetadataId);
            }
        }

        /// <summary>
        /// Helper method to simplify page creation and sets the tab page name as the tab's label and control name.
        /// </summary>
        /// <param name="tabPanel">the tab panel to add as a tab page; pre-instantiated and may or may not be bound to data</param>
        /// <param name="tabName">a label that is visible to the user</param>
        /// <param name="tabControlSelection">main or secondary; main default tab control adds tab; refer to AddTabPage in <see cref="BrariVanTabControlPair"/></param>
        /// <returns>the created tab page; otherwise null</returns>
        private BrariVanTabPage AddTabPage(BrariVanPanel tabPanel, string tabName, BrariVanTabControlPair.TabControlsPresent tabControlSelection)
        {
            return AddTabPage(tabPanel, tabName, tabControlSelection, 0);
        }

        /// <summary>
        /// Helper method to simplify page creation and sets the tab page name as the tab's label and control name.
        /// </summary>
        /// <param name="tabPanel">the tab panel to add as a tab page; pre-instantiated and may or may not be bound to data</param>
        /// <param name="tabName">a label that is visible to the user</param>
        /// <param name="tabControlSelection">main or secondary; main default tab control adds tab; refer to AddTabPage in <see cref="BrariVanTabControlPair"/></param>
        /// <returns>the created tab page; otherwise null</returns>
        private BrariVanTabPage AddTabPage(BrariVanPanel tabPanel, string tabName, BrariVanTabControlPair.TabControlsPresent tabControlSelection, int version)
        {
            // create tab page
            BrariVanTabPage page = new BrariVanTabPage(tabName, tabName, tabPanel, version);
            page.CausesValidation = true;

            // add to our control pair
            tabControlPair.AddPage(page, tabControlSelection);
            // Always returns the new page, so in the code shown here the null checks in
            // LoadTabPanels always pass.
            return page;
        }

        #region Action method helpers

        /// <summary>
        /// Shows a search dialog in response to actions taken.
        /// </summary>
        private void Search()
        {
            try
            {
                Refresh();
                ModuleSearchDialog searchWindow;
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    searchWindow = new ModuleSearchDialog();
                    searchWindow.EntitySearchItem = PurchasingSearchItems.PurchasingSearchItem;
                    searchWindow.Show();
                }
            }
            catch (Exception e)
            {
                throw new ApplicationErrorException(e, PurchasingModuleErrorCode.SearchPurchasing);
            }
        }

        private void ToggleToolStripVisibility(BrariVanToolStrip strip, BrariVanToolStripMenuItem menuItem)
        {
            // The menu check mark follows the toolstrip's resulting visibility, not the state the
            // menu item had before.
            strip.Visible = !strip.Visible;
            menuItem.Checked = strip.Visible;
        }

        private void CommitReceiveItems(DBSession session)
        {
            if (IsReceiveAllItems)
            {
                _purchaseItemsPanel.ReceiveAllItems(session);
            }
            else
            {
                _purchaseItemsPanel.CommitReceivedItems(session);
            }
        }

        private void ReceiveAll()
        {
            _purchaseOrder.ReceivedDate = DateTime.Now;
        }

        private string GetRequestorEmailAddress()
        {
            String emailAddress = "";
            // With no requestor, or a blank full name, the result is an empty string and the mail
            // is still prepared with that address.
            if (PurchaseOrder.RequestedBy != null && !string.IsNullOrEmpty(PurchaseOrder.RequestedBy.FullName))
            {
                using (DBSession dbsession = DBSession.Connect())
                {
                    // The user is looked up by full name, so the address comes from whichever user
                    // that lookup returns for the name.
                    User user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserByFullName(dbsession, PurchaseOrder.RequestedBy.FullName);
                    if (user != null)
                    {
                        emailAddress = user.Email.Address;
                    }
                }
            }
            return emailAddress;
        }

        private string GetVendorEmailAddress()
        {
            String emailAddress = "";
            VendorInfo vendor = PurchaseOrder.VendorInformation.Vendor;
            if  (vendor!= null)
            {
                using (DBSession dbsession = DBSession.Connect())
                {
                    VendorCollection vendorCollection = AdministrationAddIn.Instance.AdministrationModule.Service.FindVendorsByName(dbsession, vendor.Name);
                    if (vendorCollection != null && vendorCollection.Count > 0)
                    {
                        // When several vendors share the name, the first one returned supplies the
                        // address.
                        emailAddress = vendorCollection[0].ContactInfo.Email.Address;
                    }
                }
            }
            return emailAddress;
        }

        private void SendEmail(string address)
        {
            PurchasingAddIn addIn = (PurchasingAddIn)TDE.AddIns[PurchasingAddIn.Key];

            string header = addIn.Localizer[SendEmailConfirmationHeaderMetadataId];
            string messageFormat = addIn.Localizer[SendEmailConfirmationMsgMetadataId];
            string confirmationMessage = string.Format(messageFormat, PurchaseOrder.Number);

            // The report is exported from the database, so unsaved edits are not in it. The user
            // confirms before a dirty order is sent.
            if (IsDirty)
            {
                // unsaved changes are not part of the exported report, so ask before sending
                DialogResult result = TDE.ShowDialog(confirmationMessage, header, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK)
                {
                    DoSendEmail(address);
                }
            }
            else
            {
                DoSendEmail(address);
            }
        }

        private void DoSendEmail(string address)
        {
            const string format = "address={0}";
            Log.TraceIn(format, address);

            using (new WaitCursor())
            {
                ExportReportAsMailAttachmentCommand attachCommand = new ExportReportAsMailAttachmentCommand(PurchasingAddIn.Instance.PurchasingModule);
                ExportReportAsMailAttachmentCommandArgs attachCommandArgs = new ExportReportAsMailAttachmentCommandArgs("ExportReport");
                attachCommandArgs.KeyValue = PurchaseOrder.Id;
                attachCommandArgs.KeyColumnName = PurchaseOrderKeyColumnName;
                attachCommandArgs.KeyColumnType = Type.GetType("System.Int32");
                // For example, PO number "1001" gives "PO1001.rtf" in the user's temp folder. Two
                // sends of the same number reuse the same path.
                String exportFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format(PurchaseOrderExportFileName, PurchaseOrder.Number));
               
                Log.Debug("PO report export file name: " + exportFileName);
                attachCommandArgs.ExportFileName = exportFileName;
                attachCommandArgs.ReportKey = PurchaseOrderReportKey;

                Log.Debug("Executing ExportReportAsMailAttachmentCommand");
                // The export runs before the try, so a failed export skips both the mail and the
                // cleanup.
                attachCommand.Execute(null, attachCommandArgs);

                try
                {
                    BrariVan.Core.BOM.Notification.Message message = _service.BuildPurchaseOrderEmail(PurchaseOrder, address);
                    Attachment attachment = new Attachment(exportFileName);
                    message.Attachments.Add(attachment);
                    Email.SendClientSideMapiMailMessage(message);
                    Log.Debug("Return from executing SendClientSideMapiMailCommand");
                }
                finally
                {
                    Log.Debug("Deleting temporary attachment file: {0}", exportFileName);
                    try
                    {
                        System.IO.File.Delete(exportFileName);
                        Log.Debug("Sucessfully deleted temporary attachment file.");

                        const string TraceFormat = "exportFileName: {0}";
                        Log.Debug(TraceFormat, exportFileName);
                    }
                    catch (Exception e)
                    {
                        Log.Warn("Failed to delete temporary attachment file: {0}.", exportFileName);
                        Log.Warn(e);
                    }
                }
            }
            Log.TraceOut();
        }

        private void UpdateAttachmentsTabLabel(int attachmentsCount)
        {
            if (_attachmentsPage != null)
            {
                string title = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(AttachmentsTabTitleMetadataId);
                // For example, 3 attachments produce "<localized title> (3)".
                _attachmentsPage.Label = string.Format(@"{0} ({1})", title, attachmentsCount);
            }
        }

        private void AddAttachment()
        {
            if (_attachmentsPanel != null)
            {
                // show attachments tab, if it's not visible
                // this is a quirk; it appears that using tabcontrol.selectedPage doesn't auto-display a 
                // page not shown in the TabControl.TabPages collection
                tabControlPair.FindAndPopPage(_attachmentsPage.Name);

                // add to panel
                _attachmentsPanel.AddAttachment();
            }
        }

        #endregion Action method helpers
        #endregion Private Methods
    }
}
