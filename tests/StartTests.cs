/*
 * Checks what starting the client sets up for purchasing: the module's visibility, its named
 * commands and search items, the New Order menu item with its shortcut, and the active explorer.
 * Further tests cover Open and Delete being enabled by grid selection, a browse panel whose form
 * has been disposed, and a module initialized for a technician without the view right. Each test
 * calls Client.Start first.
 */
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.Security;
using Xunit;

namespace Purchasing.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheClientLoadsTheModuleItsCommandsSearchItemsAndNewMenuItem()
        {
            ApplicationConsole console = Client.Start();

            Assert.True(Client.Module.IsVisible);
            // Each name is passed as the assertion message, so a failure shows which command is
            // absent.
            foreach (string name in new[] { "NewPurchaseOrder", "OpenPurchaseOrder", "DeletePurchaseOrder", "PrintPurchaseOrder",
                "EmailVendor", "EmailRequestor", "ReceiveAllPOItems", "CopyPurchaseOrderCommand", "SearchPurchasingCommand",
                "GetPurchaseOrderIdsFromDataRows", "OpenLookUpPurchaseOrder", "GetPuchaseOrderInfoFromDataRow" })
            {
                Assert.True(Client.Module.Commands.Contains(name), name);
            }
            Assert.Equal(3, Client.Module.EntitySearchItems.Count);
            MenuBarItem newOrder = console.MenuBar["File"]["File.New"]["File.NewOrder"];
            Assert.Equal(Keys.Control | Keys.Shift | Keys.P, newOrder.ShortcutKeys);
            Assert.IsType<PurchasingExplorer>(TDE.ActiveExplorer);
        }

        [Fact]
        public void SelectingStoredOrdersInTheGridEnablesTheirCommands()
        {
            ApplicationConsole console = Client.Start();
            // An order stored without changing any of its fields is enough to give the grid one
            // row.
            int id = Client.StoreOrder((session, order) => { }).Id;
            ToolStripItem open = (ToolStripItem)console.MenuBar["File"]["Edit.Open"].WindowsTag;
            ToolStripItem delete = (ToolStripItem)console.MenuBar["Edit"]["Edit.Delete"].WindowsTag;

            // Before anything is selected, the grid is expected to list just the new order's ID,
            // and Open is expected to start disabled.
            Assert.Equal(new object[] { id }, Client.Browser.PurchaseOrderGrid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value));
            Assert.False(open.Enabled);
            Client.Select(id);
            Assert.True(open.Enabled);
            Assert.True(delete.Enabled);
            // Select with no IDs clears the selection, which is expected to disable Delete again.
            Client.Select();
            Assert.False(delete.Enabled);
            ToolStripMenuItem view = (ToolStripMenuItem)console.MenuBar["View"].WindowsTag;
            // The Toolbars item is expected among the View menu's drop-down items.
            Assert.Contains(view.DropDownItems.Cast<ToolStripItem>(), item => item == console.MenuBar["View"]["View.Toolbars"].WindowsTag);
        }

        [Fact]
        public void ABrowsePanelDisposedWithItsFormNoLongerFollowsTheModulesEvents()
        {
            Client.Start();
            PurchasingBrowsePanel panel = new PurchasingBrowsePanel(Client.Explorer);
            // Disposing the form at the end of the using block disposes the panel it contains.
            using (Form form = new Form())
            {
                form.Controls.Add(panel);
            }
            PurchaseOrder order = Client.StoreOrder((session, o) => { });

            // The update event is raised directly. The disposed panel's grid is expected to stay
            // empty while the client's own browser shows the order.
            Client.Module.Events.PurchaseOrderUpdated(null, new PurchaseOrderChangeEventArgs(order, EditableObjectChangeType.AfterUpdate));
            Assert.Equal(0, panel.PurchaseOrderGrid.ActiveView.RowCount);
            Assert.Equal(1, Client.Browser.PurchaseOrderGrid.ActiveView.RowCount);
        }

        [Fact]
        public void ATechnicianWithoutViewPurchaseOrderGetsNoExplorer()
        {
            Client.Start();
            try
            {
                // Signs in with a credential that holds AddPurchaseOrder but not
                // ViewPurchaseOrder, then initializes a fresh module under it.
                TDE.SignIn(new Credentials("tech", "Field Technician", false, "AddPurchaseOrder"));
                PurchasingModule module = new PurchasingModule(PurchasingAddIn.Instance);
                module.Initialize();

                Assert.False(module.IsVisible);
                // Without the view right, CreateExplorer is expected to return null instead of an
                // explorer.
                Assert.Null(module.CreateExplorer(TDE.ActiveApplicationConsole.CommandBars));
                module.Dispose();
            }
            finally
            {
                // Restoring the administrator in finally keeps a failed assertion from leaving the
                // technician signed in for later tests.
                TDE.SignIn(Client.Administrator);
            }
        }
    }
}
