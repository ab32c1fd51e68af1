/*
 * Builds the purchasing explorer's side navigation bar. It has a "Tasks" group whose six links
 * forward clicks to the explorer's handlers, a "See Also" group of four configuration links that
 * only administrators get, and a "Search" group. The constructor runs InitializeComponent, then
 * BuildNavBarItems, then SetUpCommands, so the control exists before items are built and the items
 * exist before they are handed to the explorer's command observer lists. Every item is created
 * disabled, and only the administrator links are enabled in this class. Each group and item gets a
 * metadata id, and metadata application is wrapped in the nav bar's BeginUpdate and EndUpdate.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchasingNavigationBar : BrariVanPanel
    {
        #region fields

        /// <summary>
        /// Supplies the click handlers for the task links and the ExplorerCommandObservers lists
        /// the task items join. It is set once by the constructor and used before the constructor
        /// returns, so it must not be null.
        /// </summary>
        private PurchasingExplorer _purchasingExplorer;
        private BrariVanNavBarItem _newOrderNavBarItem;
        private BrariVanNavBarItem _openOrderNavBarItem;
        private BrariVanNavBarItem _deleteOrderNavBarItem;
        private BrariVanNavBarItem _printOrderNavBarItem;
        private BrariVanNavBarItem _printReportNavBarItem;
        private BrariVanNavBarItem _copyOrderNavBarItem;
        /// <summary>
        /// This and the next three fields stay null for non-administrators, because
        /// BuildSeeAlsoGroup assigns them only inside its administrator check.
        /// </summary>
        private BrariVanNavBarItem _masterItemsNavBarItem;
        private BrariVanNavBarItem _productTypesNavBarItem;
        private BrariVanNavBarItem _vendorsNavBarItem;
        private BrariVanNavBarItem _taxRateNavBarItem;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl orderBrowseNavBar;

        #endregion

        public PurchasingNavigationBar(PurchasingExplorer purchasingExplorer)
        {
            _purchasingExplorer = purchasingExplorer;

            InitializeComponent();
            
            // Needs orderBrowseNavBar, which InitializeComponent has just created.
            BuildNavBarItems();

            // Runs after BuildNavBarItems so that every task item field is already assigned when
            // it is added as an observer.
            SetUpCommands();
        }

        #region private methods

        /// <summary>
        /// Adds each task item to the explorer's observer list for one command, looked up by a
        /// literal string key. The keys are not checked here, so a renamed command key on the
        /// explorer side has to be renamed here too.
        /// </summary>
        private void SetUpCommands()
        {
            // new purchase order
            _purchasingExplorer.ExplorerCommandObservers["NewPurchaseOrder"].Add(_newOrderNavBarItem);

            // open purchase order
            _purchasingExplorer.ExplorerCommandObservers["OpenPurchaseOrder"].Add(_openOrderNavBarItem);

            // delete purchase order
            _purchasingExplorer.ExplorerCommandObservers["DeletePurchaseOrder"].Add(_deleteOrderNavBarItem);

            // print purchase order
            _purchasingExplorer.ExplorerCommandObservers["PrintPurchaseOrder"].Add(_printOrderNavBarItem);

            // print report
            _purchasingExplorer.ExplorerCommandObservers["SelectReport"].Add(_printReportNavBarItem);

            // Copy purchase order
            _purchasingExplorer.ExplorerCommandObservers["CopyPurchaseOrderCommand"].Add(_copyOrderNavBarItem);
        }

        /// <summary>
        /// Starts from an empty control, then builds Tasks, See Also and Search in that order, so
        /// the groups appear in that order. Groups with no links are hidden, and Tasks is made the
        /// active group.
        /// </summary>
        private void BuildNavBarItems()
        {
            // clear existing group items
            orderBrowseNavBar.Groups.Clear();

            // Items are cleared as well as groups, because BuildNavBarItem puts each item in the
            // control's Items collection and separately links it into a group.
            orderBrowseNavBar.Items.Clear();

            // build task group
            BrariVanNavBarGroup taskGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, orderBrowseNavBar);
            // BuildNavBarGroup creates every group collapsed, so Tasks and See Also are expanded
            // here explicitly.
            taskGroup.Expanded = true;

            // build new PurchaseOrder task
            _newOrderNavBarItem = BuildNavBarItem("newOrderNavBarItem", "New Purchase Order", Properties.Resources.NewPurchaseOrder_16x16, UiConstants.NewMetadataId, orderBrowseNavBar, taskGroup);
            _newOrderNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(_purchasingExplorer.OnNew);

            // build open PurchaseOrder task
            _openOrderNavBarItem = BuildNavBarItem("editOrderNavBarItem", "Open Purchase Order", Properties.Resources.Open_16x16, UiConstants.OpenMetadataId, orderBrowseNavBar, taskGroup);
            _openOrderNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(_purchasingExplorer.OnOpen);

            // build delete purchase order task
            _deleteOrderNavBarItem = BuildNavBarItem("deleteOrderNavBarItem", "Delete Purchase  Order", Properties.Resources.purchasing_detail_delete, UiConstants.DeleteMetadataId, orderBrowseNavBar, taskGroup);
            _deleteOrderNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(_purchasingExplorer.OnDelete);

            // build print purchase order task
            _printOrderNavBarItem = BuildNavBarItem("printOrderNavBarItem", "Print Purchase  Order", Properties.Resources.purchasing_detail_print, UiConstants.PrintMetadataId, orderBrowseNavBar, taskGroup);
            _printOrderNavBarItem.LinkClicked += new NavBarLinkEventHandler(_purchasingExplorer.OnPrint);

            // build print report task
            _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report", Properties.Resources.printerreport_16, UiConstants.PrintReportMetadataId, orderBrowseNavBar, taskGroup);
            _printReportNavBarItem.LinkClicked += new NavBarLinkEventHandler(_purchasingExplorer.OnSelectReport);

            // build copy order task
            _copyOrderNavBarItem = BuildNavBarItem("copyOrderNavBarItem", "Copy Purchase Order", Properties.Resources.purchasing_copy, UiConstants.CopyMetadataId, orderBrowseNavBar, taskGroup);
            _copyOrderNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(_purchasingExplorer.OnCopy);

            // build search, see also
            BrariVanNavBarGroup seeAlsoNavBarGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, orderBrowseNavBar);
            seeAlsoNavBarGroup.Expanded = true;

            // Adds nothing for non-administrators, which leaves the group with zero links and
            // triggers the hiding below.
            BuildSeeAlsoGroup(seeAlsoNavBarGroup);

            // detect if nav bar group 'See Also' is empty
            if (seeAlsoNavBarGroup.ItemLinks.Count == 0)
            {
                // set visible property of 'See Also' group to false
                seeAlsoNavBarGroup.Visible = false;
            }

            // Nothing in this method adds links to the Search group before the count check below.
            BrariVanNavBarGroup searchNavBarGroup = BuildNavBarGroup("searchNavBarGroup", "Search", -1, orderBrowseNavBar);

            if (searchNavBarGroup.ItemLinks.Count == 0)
            {
                searchNavBarGroup.Visible = false;
            }

            // select task bar group to ensure active group is not null
            orderBrowseNavBar.ActiveGroup = taskGroup;
        }

        /// <summary>
        /// Adds the Master Items, Product Types, Vendors and Tax Rate links only when
        /// Security.IsAdministrator() is true. Each link opens the administration console on a
        /// named panel. These items get no command observer, so they are enabled directly at the
        /// end of this block to undo BuildNavBarItem's disabled default.
        /// </summary>
        private void BuildSeeAlsoGroup(BrariVanNavBarGroup seeAlsoNavBarGroup)
        {
            if (Security.IsAdministrator())
            {
                _masterItemsNavBarItem = BuildNavBarItem("masterItemsNavBarItem", "Master Items", Properties.Resources.MasterItems_16x16, UiConstants.MasterItemsMetadataId, orderBrowseNavBar, seeAlsoNavBarGroup);
                _masterItemsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(masterItemsNavBarItem_LinkClicked);

                _productTypesNavBarItem = BuildNavBarItem("productTypesNavBarItem", "Product Types", Properties.Resources.ProductTypes_16x16, UiConstants.ProductTypesMetadataId, orderBrowseNavBar, seeAlsoNavBarGroup);
                _productTypesNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(productTypesNavBarItem_LinkClicked);

                _vendorsNavBarItem = BuildNavBarItem("vendorsNavBarItem", "Vendors", Properties.Resources.Vendors_16x16, UiConstants.VendorsMetadataId, orderBrowseNavBar, seeAlsoNavBarGroup);
                _vendorsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(vendorsNavBarItem_LinkClicked);

                _taxRateNavBarItem = BuildNavBarItem("taxRateNavBarItem", "Tax Rate", Properties.Resources.TaxRate_16x16, UiConstants.TaxRateMetadataId, orderBrowseNavBar, seeAlsoNavBarGroup);
                _taxRateNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(taxRateNavBarItem_LinkClicked);

                _masterItemsNavBarItem.Enabled = true;
                _productTypesNavBarItem.Enabled = true;
                _vendorsNavBarItem.Enabled = true;
                _taxRateNavBarItem.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches the "DisplayAdministrationConsole" command from the administration add-in's
        /// module. If it is absent or of another type, the click does nothing. PanelToOpenName is
        /// set before Execute so the console opens on that panel, and the value stays on the
        /// command object afterwards.
        /// </summary>
        private void OpenConfigPanel(string panelName)
        {
            object command = Administration.AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];

            if (command != null && command is BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole)
            {
                BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole displayConfigPanelCommand = command as BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole;

                displayConfigPanelCommand.PanelToOpenName = panelName;

                displayConfigPanelCommand.Execute(null);
            }
        }

        /// <summary>
        /// Creates a collapsed small-icon group, adds it to the control, then attaches its metadata
        /// id. It adds no links, so callers fill the group themselves.
        /// </summary>
        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, DevExpress.XtraNavBar.NavBarControl navBarControl)
        {
            BrariVanNavBarGroup navBarGroup = new BrariVanNavBarGroup();
            navBarGroup.Caption = caption;
            navBarGroup.Expanded = false;
            navBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            navBarGroup.Name = name;
            navBarControl.Groups.Add(navBarGroup);

            SetMetadataId(navBarGroup, metadataId);

            return navBarGroup;
        }

        /// <summary>
        /// Converts the icon with ToBitmap and delegates to the Image overload, so icon must not be
        /// null.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name, 
                                                  string caption, 
                                                  Icon icon, 
                                                  int metadataId, 
                                                  DevExpress.XtraNavBar.NavBarControl navBarControl, 
                                                  BrariVanNavBarGroup navBarGroup)
        {
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup); 
        }
        /// <summary>
        /// Creates a left-aligned, disabled item and registers it twice. The control's Items
        /// collection holds it, and a new NavBarItemLink makes it appear in navBarGroup. The
        /// metadata id is attached last, and callers enable the item and subscribe to LinkClicked.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name,
                                                string caption,
                                                Image image,
                                                int metadataId,
                                                DevExpress.XtraNavBar.NavBarControl navBarControl,
                                                BrariVanNavBarGroup navBarGroup)
        {
            BrariVanNavBarItem navBarItem = new BrariVanNavBarItem();
            navBarItem.Appearance.Options.UseTextOptions = true;
            navBarItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            navBarItem.Caption = caption;
            navBarItem.Name = name;
            navBarItem.SmallImage = image;
            navBarItem.Enabled = false;
            navBarControl.Items.Add(navBarItem);
            navBarGroup.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(navBarItem));

            SetMetadataId(navBarItem, metadataId);

            return navBarItem;
        }

        #endregion

        #region event handler

        /// <summary>
        /// This and the three handlers below only forward a fixed panel name to OpenConfigPanel,
        /// which passes it on unchanged as PanelToOpenName.
        /// </summary>
        private void masterItemsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OpenConfigPanel("MasterItemBaseDataPanel");
        }

        private void productTypesNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OpenConfigPanel("ProductTypeBaseDataPanel");
        }

        private void vendorsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OpenConfigPanel("VendorBaseDataConfigurationPanel");
        }

        private void taxRateNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OpenConfigPanel("PurchasingSalesTaxConfigurationPanel");
        }

        #endregion

        /// <summary>
        /// Suspends nav bar redrawing while metadata is applied. EndApplyMetadata resumes it, so
        /// the two must stay paired.
        /// </summary>
        protected override void BeginApplyMetadata()
        {
            orderBrowseNavBar.BeginUpdate();
        }

        protected override void EndApplyMetadata()
        {
            orderBrowseNavBar.EndUpdate();
        }

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the nav bar, docked to fill this panel with the explorer-bar view.
        /// ConsolidateMetadataIds runs before the nav bar's EndInit and before the group and item
        /// metadata ids are set by BuildNavBarItems.
        /// </summary>
        private void InitializeComponent()
        {
            orderBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
            ((System.ComponentModel.ISupportInitialize)orderBrowseNavBar).BeginInit();
            SuspendLayout();

            // orderBrowseNavBar
            orderBrowseNavBar.ActiveGroup = null;
            orderBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            orderBrowseNavBar.Location = new System.Drawing.Point(0, 0);
            orderBrowseNavBar.Name = "orderBrowseNavBar";
            orderBrowseNavBar.Size = new System.Drawing.Size(181, 439);
            orderBrowseNavBar.TabIndex = 1;
            orderBrowseNavBar.Text = "navBarControl1";
            orderBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();

            // PurchasingNavigationBar
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(orderBrowseNavBar);
            Name = "PurchasingNavigationBar";
            Size = new System.Drawing.Size(181, 439);
            ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)orderBrowseNavBar).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
