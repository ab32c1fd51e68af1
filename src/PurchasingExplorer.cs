/*
 * Hosts the purchasing module inside the application shell. It binds the module's purchase order,
 * report and search commands to this window and adds its entries to the File, Edit, View and Tools
 * menus and toolbars when it is activated. It removes them again when deactivated, and sends each
 * menu click to the command registered under the same name. Initialization registers the commands
 * and attaches the navigation panel. Activation creates the browse panel once and subscribes to
 * its selection changes, which drive command state validation. The lazily created panels are
 * released in DisposeCore.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Purchasing;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using Properties = BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Explorer window for purchase orders; it owns the browse, toolbar and navigation panels it
    /// creates and disposes them itself.
    /// </summary>
    public class PurchasingExplorer : BrariVanApplicationExplorer
    {
        /// <summary>
        /// Passed to the search toolstrip panel's constructor when that panel is first built in
        /// SetupToolbarItems.
        /// </summary>
        private const string SearchToolStripSettingsKey = "PurchasingExplorerSearchToolStrip";
        private const string ToolsSeparatorName = "ToolsSeparator";
        private const string SearchSeparatorName = "SearchSeparator";
        private const string CustomizeToolbarSeparatorName = "CustomizeToolbarSeparator";
        private const string ToolbarsSeparatorName = "ToolbarsSeparator";
        private const string PrintOrderSeparatorName = "PrintOrderSeparator";
        /// <summary>
        /// Assigned to HelpContextId in the constructor.
        /// </summary>
        private const Int32 ExplorerHelpContextId = 4502;

        /// <summary>
        /// Created on first activation, not at construction, so it stays null until ActivateCore
        /// has run once.
        /// </summary>
        private PurchasingBrowsePanel _purchasingBrowser;
        private PurchasingExplorerStandardToolStripPanel _standardToolStripPanel;
        private BrariVanSearchToolStripPanel _searchToolStripPanel;
        /// <summary>
        /// Backing field for NavigationBarPanel; filled on first read of the property and cleared
        /// in DisposeCore.
        /// </summary>
        private UserControl _navigationBarPanel;
        /// <summary>
        /// Holds the View &gt; Toolbars entry created on each View menu rebuild, so metadata can be
        /// applied to it afterwards.
        /// </summary>
        private MenuBarItem _toolbarsMenuItem;

        #region BrariVan Explorer Properties and Methods
        public override UserControl NavigationBarPanel
        {
            get
            {
                // The panel is built once and reused, so InitializeCore and later callers all get
                // the same instance.
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new PurchasingNavigationBar(this);
                }
                return _navigationBarPanel;
            }
        }

        #endregion

        internal PurchasingExplorer(ApplicationModule module, CommandBarCollection commandBars)
            : base(module, commandBars)
        {
            this.HelpContextId = ExplorerHelpContextId;
        }

        #region Explorer Initialization and Activation

        protected override void InitializeCore()
        {
            // Commands are registered before the navigation bar is attached.
            SetUpCommands();

            //navigation bar
            MainNavigationBar navigationBar = (MainNavigationBar)CommandBars[CommandBarName.NavigationBar];
            // The navigation bar item is looked up by the module's name, so an item with that name
            // must already exist on the main navigation bar.
            NavigationBarItem = navigationBar[Module.Name];

            // Reading NavigationBarPanel here creates the PurchasingNavigationBar on its first
            // use.
            navigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);
        }

        private void SetUpCommands()
        {
            // Unlike the other commands, which are found in Module.Commands by plain name,
            // NewPurchaseOrder comes from the menu item commands through a key built from the
            // console identifier.
            string commandKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewPurchaseOrder");
            ApplicationCommand newOrderCommand = Module.MenuItemsCommands[commandKey];
            newOrderCommand.ApplicationWindow = this;
            // The same pattern repeats for every command: point it at this window, add it to
            // ExplorerCommands and add an observer keyed by the command's name, which is the name
            // the menu handlers later pass to ExecuteCommand.
            CommandObserver newOrderObserver = new CommandObserver(newOrderCommand);
            ExplorerCommands.Add(newOrderCommand);
            ExplorerCommandObservers.Add("NewPurchaseOrder", newOrderObserver);

            ApplicationCommand openOrderCommand = Module.Commands["OpenPurchaseOrder"];
            openOrderCommand.ApplicationWindow = this;
            CommandObserver openOrderObserver = new CommandObserver(openOrderCommand);
            ExplorerCommands.Add(openOrderCommand);
            ExplorerCommandObservers.Add("OpenPurchaseOrder", openOrderObserver);

            ApplicationCommand deleteOrderCommand = Module.Commands["DeletePurchaseOrder"];
            deleteOrderCommand.ApplicationWindow = this;
            CommandObserver deleteOrderObserver = new CommandObserver(deleteOrderCommand);
            ExplorerCommands.Add(deleteOrderCommand);
            ExplorerCommandObservers.Add("DeletePurchaseOrder", deleteOrderObserver);

            ApplicationCommand printOrderCommand = Module.Commands["PrintPurchaseOrder"];
            printOrderCommand.ApplicationWindow = this;
            CommandObserver printOrderObserver = new CommandObserver(printOrderCommand);
            ExplorerCommands.Add(printOrderCommand);
            ExplorerCommandObservers.Add("PrintPurchaseOrder", printOrderObserver);

            // The report selection command belongs to the administration add-in's reporting module
            // and is cast to ReportingCommand; it is still bound to this window while the explorer
            // uses it.
            ReportingCommand reportingCommand = (ReportingCommand)AdministrationAddIn.Instance.ReportingModule.Commands["SelectReport"];
            reportingCommand.ApplicationWindow = this;
            CommandObserver reportingExplorerObserver = new CommandObserver(reportingCommand);
            ExplorerCommands.Add(reportingCommand);
            ExplorerCommandObservers.Add("SelectReport", reportingExplorerObserver);

            ApplicationCommand copyOrderCommand = Module.Commands["CopyPurchaseOrderCommand"];
            copyOrderCommand.ApplicationWindow = this;
            CommandObserver copyOrderObserver = new CommandObserver(copyOrderCommand);
            ExplorerCommands.Add(copyOrderCommand);
            ExplorerCommandObservers.Add("CopyPurchaseOrderCommand", copyOrderObserver);

            ApplicationCommand searchPurchasingExplorerCommand = this.Module.Commands["SearchPurchasingCommand"];
            searchPurchasingExplorerCommand.ApplicationWindow = this;
            CommandObserver searchPurchasingExplorerObserver = new CommandObserver(searchPurchasingExplorerCommand);
            ExplorerCommands.Add(searchPurchasingExplorerCommand);
            ExplorerCommandObservers.Add("SearchPurchasingCommand", searchPurchasingExplorerObserver);
        }

        protected override void ActivateCore()
        {
            // File, Edit and Tools entries can be added before the browse panel exists. The View
            // menu waits until after it is created because it copies the grid's view items.
            SetupFileMenuItems(true);
            SetupEditMenuItems(true);
            SetupToolsMenuItems(true);
            // The browser and its selection handler are created together only once, so repeated
            // activations do not stack extra subscriptions.
            if (_purchasingBrowser == null)
            {
                _purchasingBrowser = new PurchasingBrowsePanel(this);
                _purchasingBrowser.PurchaseOrderSelectionChange += new EventHandler<EditableObjectSelectionChangeEventArgs>(_purchasingBrowser_SelectionChange);
            }
            SetupViewMenuItems(true);
            SetupToolbarItems(true);

            // Command enabled states are checked once the menus and toolbars are in place, so the
            // new entries start in the right state.
            ExplorerCommands.ValidateCommandsState();
        }

        protected override void DeactivateCore()
        {
            // Mirrors ActivateCore, removing each group of entries. The browse panel is kept so
            // the next activation reuses it.
            SetupFileMenuItems(false);
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);
        }
        #endregion

        #region Menu and Toolbar Creation Methods
        private void SetupFileMenuItems(Boolean doAdd)
        {
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
            MenuBarItem mainMenuFile = menu["File"];

            if (doAdd)
            {
                // The trailing numbers place the entries in order: Open at 1, the print separator
                // at 2, Print at 3 and report selection at 4.
                RegisterMenuItem(mainMenuFile, "Edit.Open", PurchasingModuleMenuBarKeys.OpenId,
                                 Properties.Resources.Open_16x16, "OpenPurchaseOrder",
                                 OnOpen, Keys.Control | Keys.O, 1);

                mainMenuFile.AddSeparator(PrintOrderSeparatorName, 2);

                RegisterMenuItem(mainMenuFile, "File.Print", PurchasingModuleMenuBarKeys.PrintId,
                                 Properties.Resources.purchasing_detail_print, "PrintPurchaseOrder",
                                 OnPrint, Keys.Control | Keys.P, 3);

                RegisterMenuItem(mainMenuFile, "File.PrintReport", PurchasingModuleMenuBarKeys.PrintReportId,
                                 Properties.Resources.printerreport_16, "SelectReport",
                                 OnSelectReport, Keys.None, 4);
            }
            else
            {
                // Removal uses the same key, command name and handler that were used to register
                // each item, and removes the separator by name.
                UnRegisterMenuItem(mainMenuFile, "Edit.Open", "OpenPurchaseOrder", OnOpen);
                mainMenuFile.Remove(PrintOrderSeparatorName);
                UnRegisterMenuItem(mainMenuFile, "File.Print", "PrintPurchaseOrder", OnPrint);
                UnRegisterMenuItem(mainMenuFile, "File.PrintReport", "SelectReport", OnSelectReport);
            }
        }

        private void SetupEditMenuItems(Boolean doAdd)
        {
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
            MenuBarItem mainMenuEdit = menu["Edit"];

            if (doAdd)
            {
                // Delete is bound to the Delete key and given -1 as its position, while Copy goes
                // in at 1. Copy lives in the Edit menu under the "Tools.Copy" key.
                RegisterMenuItem(mainMenuEdit, "Edit.Delete", PurchasingModuleMenuBarKeys.DeleteId,
                                 Properties.Resources.purchasing_detail_delete, "DeletePurchaseOrder",
                                 OnDelete, Keys.Delete, -1);

                RegisterMenuItem(mainMenuEdit, "Tools.Copy", PurchasingModuleMenuBarKeys.CopyPurchaseOrderId,
                                 Properties.Resources.purchasing_copy, "CopyPurchaseOrderCommand",
                                 OnCopy, Keys.None, 1);
            }
            else
            {
                UnRegisterMenuItem(mainMenuEdit, "Edit.Delete", "DeletePurchaseOrder", OnDelete);
                UnRegisterMenuItem(mainMenuEdit, "Tools.Copy", "CopyPurchaseOrderCommand", OnCopy);
            }
        }

        private void SetupViewMenuItems(Boolean doAdd)
        {
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
            MenuBarItem mainMenuView = menu["View"];
            // The View menu is wiped on every call, both its items and its drop-down, and the
            // opening handler is detached. The menu is therefore rebuilt from scratch, the handler
            // is subscribed at most once, and with doAdd false the menu is left empty.
            mainMenuView.Items.Clear();
            ((BrariVanToolStripMenuItem)mainMenuView.WindowsTag).DropDownItems.Clear();

            ((BrariVanToolStripMenuItem)mainMenuView.WindowsTag).DropDownOpening -= new EventHandler(ViewMenu_DropDownOpening);

            if (doAdd)
            {
                // On activation the browser already exists at this point. The guard only matters
                // if the menu is rebuilt before any activation has created it.
                if (_purchasingBrowser != null)
                {
                    ((BrariVanToolStripMenuItem)mainMenuView.WindowsTag).DropDownItems.AddRange(_purchasingBrowser.PurchaseOrderGrid.ViewMenuItems);
                }

                mainMenuView.AddSeparator("ViewToolbarsSeparator");
                _toolbarsMenuItem = mainMenuView.Add("View.Toolbars", 534);
                // The toolbar manager fills the Toolbars submenu from the toolbars it manages.
                _toolbarManager.BuildViewToolbarsMenu((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag);

                ((BrariVanToolStripMenuItem)mainMenuView.WindowsTag).DropDownOpening += new EventHandler(ViewMenu_DropDownOpening);
                // If the parent form is not a BrariVanForm, metadata and automatic mnemonics are
                // skipped but the menu items still appear.
                BrariVanForm parentForm = CommandBars.ParentForm as BrariVanForm;
                if (parentForm != null)
                {
                    parentForm.ApplyMetadata((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag, _toolbarsMenuItem.MetadataId);
                    ((BrariVanToolStripMenuItem)mainMenuView.WindowsTag).AutomaticallyAssignReusableMnemonics(parentForm.AutomaticMnemonics);
                }
            }
        }

        private void SetupToolsMenuItems(Boolean doAdd)
        {
            MainMenuBar menu = (MainMenuBar)CommandBars[CommandBarName.MenuBar];
            MenuBarItem mainMenuTools = menu["Tools"];

            if (doAdd)
            {
                // Adds a separator and then the Search entry, with Ctrl+F as its shortcut;
                // deactivation removes both by the same names.
                mainMenuTools.AddSeparator(SearchSeparatorName);
                RegisterMenuItem(mainMenuTools, "Tools.Search", PurchasingModuleMenuBarKeys.SearchPurchasingId,
                    Properties.Resources.search_16x16, "SearchPurchasingCommand",
                    searchPurchasing_Click, Keys.Control | Keys.F, -1);
            }
            else
            {
                mainMenuTools.Remove(SearchSeparatorName);
                UnRegisterMenuItem(mainMenuTools, "Tools.Search", "SearchPurchasingCommand",
                    searchPurchasing_Click);
            }
        }

        private void SetupToolbarItems(Boolean doAdd)
        {
            if (doAdd)
            {
                // Both toolstrip panels are built once and reused across activations; deactivation
                // only cleans up the toolbar manager and does not dispose them.
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new PurchasingExplorerStandardToolStripPanel(this);
                }

                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    // The search panel opens with the purchasing search item already selected, the
                    // same item the search dialog uses.
                    _searchToolStripPanel.SelectedEntitySearchItem = PurchasingSearchItems.PurchasingSearchItem;
                }

                _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
            }
            else
            {
                // Reverses BuildToolbar; the panel instances survive until DisposeCore.
                _toolbarManager.CleanUp();
            }
        }
        #endregion

        #region BrariVanApplicationExplorer Overrides

        /// <summary>
        /// Closes the hosting form when there is one, then disposes this explorer either way.
        /// </summary>
        protected override void CloseCore()
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
            this.Dispose();
        }

        protected override void DisposeCore()
        {
            // The base class is disposed first, then each owned panel. Every field is set to null
            // after disposal, so a second DisposeCore call skips them.
            base.DisposeCore();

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

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_purchasingBrowser != null)
            {
                // The selection handler is detached before the browser is disposed, so the
                // disposed panel keeps no reference back to this explorer.
                _purchasingBrowser.PurchaseOrderSelectionChange -= new EventHandler<EditableObjectSelectionChangeEventArgs>(_purchasingBrowser_SelectionChange);
                _purchasingBrowser.Dispose();
                _purchasingBrowser = null;
            }

        }
        #endregion Public Overrides

        #region BrariVanExplorer Properties and Methods

        public override UserControl BrowseControl
        {
            // Returns null until the first activation creates the browse panel.
            get { return _purchasingBrowser; }
        }

        public override object BrowseGrid
        {
            // Requires a prior activation, because _purchasingBrowser is only created in
            // ActivateCore.
            get { return _purchasingBrowser.PurchaseOrderGrid; }
        }

        public override EntityCollection Entities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override EntityCollection SelectedEntities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override ExplorerViewCollection Views
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }


        /// <summary>
        /// The View menu is rebuilt each time it opens, so its grid view items and Toolbars submenu
        /// reflect the current state. The rebuild detaches and reattaches this same handler.
        /// </summary>
        private void ViewMenu_DropDownOpening(Object sender, EventArgs e)
        {
            SetupViewMenuItems(true);
        }

        #endregion

        #region Menu and ToolStrip Event Handlers

        /// <summary>
        /// Each of these handlers runs the command registered under the matching name in
        /// SetUpCommands.
        /// </summary>
        internal void OnOpen(Object sender, EventArgs e)
        {
            ExecuteCommand("OpenPurchaseOrder");
        }

        internal void OnPrint(object sender, EventArgs e)
        {
            ExecuteCommand("PrintPurchaseOrder");
        }

        internal void OnSelectReport(object sender, EventArgs e)
        {
            ExecuteCommand("SelectReport");
        }

        internal void OnDelete(Object sender, EventArgs e)
        {
            ExecuteCommand("DeletePurchaseOrder");
        }

        internal void OnCopy(Object sender, EventArgs e)
        {
            ExecuteCommand("CopyPurchaseOrderCommand");
        }

        /// <summary>
        /// Public, unlike the other handlers, so it can be called from outside the assembly.
        /// </summary>
        public void OnNew(object sender, EventArgs e)
        {
            ExecuteCommand("NewPurchaseOrder");
        }
       
        /// <summary>
        /// Opens the search dialog non-modally with the purchasing search item preset. Any failure
        /// is wrapped in an ApplicationErrorException carrying the SearchPurchasing error code.
        /// </summary>
        private void searchPurchasing_Click(object sender, ItemEventArgs e)
        {
            try
            {
                ModuleSearchDialog moduleSearchDialog = new ModuleSearchDialog();
                moduleSearchDialog.EntitySearchItem = PurchasingSearchItems.PurchasingSearchItem;
                moduleSearchDialog.Show();
            }
            catch (Exception exception)
            {
                throw new ApplicationErrorException(exception, PurchasingModuleErrorCode.SearchPurchasing);
            }
        }

        /// <summary>
        /// Looks the command up directly in ExplorerCommands and executes it with a null argument,
        /// rather than going through ExecuteCommand.
        /// </summary>
        private void PurchasingMenu_NewPurchaseOrderClicked(object sender, EventArgs e)
        {
            ExplorerCommands["NewPurchaseOrder"].Execute(null);
        }

        #endregion

        /// <summary>
        /// Passes the number of selected purchase order ids to command validation, so command
        /// availability follows the selection; for example, a cleared selection passes 0.
        /// </summary>
        private void _purchasingBrowser_SelectionChange(object sender, EditableObjectSelectionChangeEventArgs e)
        {
            ValidateCommandsState(e.SelectedObjectIds.Count);
        }
    }
}
