/*
 * Tests of the purchase order detail window: creating orders, opening stored ones from every entry
 * point, record locks, read-only opening when another user holds the lock or rights are missing,
 * refused duplicate numbers, and the prompt on closing unsaved changes. The helpers find windows
 * in TDE.Editors, controls by name, menu items by name path and tool strip items by a recursive
 * search, and they raise protected control events through reflection. Orders are stored through
 * Client.StoreOrder as another session would store them; DataStore.Current is read to see stored
 * values and lock holders directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using Xunit;

namespace Purchasing.Tests
{
    public class DetailWindowTests
    {
        private static PurchaseOrderDetailWindow Window(int index = 0)
        {
            // DoEvents first, so windows opened by queued messages are in TDE.Editors; index
            // counts detail windows in editor order.
            Application.DoEvents();
            return TDE.Editors.OfType<PurchaseOrderDetailWindow>().ElementAt(index);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static ToolStripMenuItem MenuItem(Form form, params string[] path)
        {
            // The path walks down from the form's main menu, for example "fileMenuItem",
            // "newMenuItem", "newPOMenuItem"; the name indexer gives null for an unknown name, so
            // a wrong path throws at the next step.
            ToolStripItem item = form.MainMenuStrip.Items[path[0]];
            foreach (string name in path.Skip(1))
            {
                item = ((ToolStripMenuItem)item).DropDownItems[name];
            }
            return (ToolStripMenuItem)item;
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Finds the non-public instance method taking exactly the argument's runtime type, for
            // example OnKeyDown(KeyEventArgs), and calls it as the control's own event would; a
            // missing method leaves GetMethod null and throws.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        // Stores an order through the service as another session would; returns its id.
        private static int StoreOrder(string number)
        {
            // Returns the id the order was given when it was persisted.
            return Client.StoreOrder((session, order) => order.Number = number).Id;
        }

        private static ToolStripItem ToolItem(Control root, string name)
        {
            // Depth-first: a tool strip is searched only through its own items, and any other
            // control is searched through its children; the first match is returned, and null when
            // none is found.
            foreach (Control control in root.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                ToolStripItem item = strip != null ? strip.Items[name] : ToolItem(control, name);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        private static DevExpress.XtraNavBar.NavBarItem NavItem(string name)
        {
            // The item must exist exactly once on the orderBrowseNavBar, or Single throws.
            return Find<DevExpress.XtraNavBar.NavBarControl>(Client.Explorer.NavigationBarPanel, "orderBrowseNavBar").Items.Cast<DevExpress.XtraNavBar.NavBarItem>().Single(i => i.Name == name);
        }

        private static string GridNumber(int id)
        {
            BrariVanGridView view = Client.Browser.PurchaseOrderGrid.ActiveView;
            int handle = view.GetRowHandleByValue("ID", id);
            // A negative handle is taken to mean the order is not in the grid, which returns null.
            return handle < 0 ? null : (string)view.GetDataRow(handle)["Number"];
        }

        private static PurchaseOrder Stored(int id)
        {
            // Reads the order as the store holds it, apart from the window's own object.
            return DataStore.Current.FindPurchaseOrder(id);
        }

        [Fact]
        public void ANewOrderTakesAVendorsDetailsAndIsStoredAndListedOnSave()
        {
            Client.Start();
            Client.Explorer.ExecuteCommand("NewPurchaseOrder");
            PurchaseOrderDetailWindow window = Window();
            PurchaseOrder order = window.PurchaseOrder;
            // The header panel's metadata must include the requestorSearchControl leaf with the id
            // this test expects.
            Assert.Equal(2897, Find<PurchaseOrderDetailHeaderPanel>(window, "puchaseOrderDetailHeaderPanel").MetadataIds.Single(leaf => leaf.ComponentName == "requestorSearchControl").Id);
            Assert.EndsWith(" - New", window.Text);
            // A new window is titled with " - New", and the first order after the reset gets the
            // number 1001.
            Assert.Equal("1001", order.Number);

            BrariVanLabeledComboBox vendors = Find<BrariVanLabeledComboBox>(window, "vendorComboBox");
            vendors.SelectedItem = AdministrationAddIn.Instance.DataCache.VendorInfos.First(v => v.Name == "Northwind Computers");
            // Going back to the null item clears the vendor and empties the address line and
            // payment terms to "", not null.
            vendors.SelectedItem = vendors.NullListItem;
            Assert.Null(order.VendorInformation.Vendor);
            Assert.Equal("", order.VendorInformation.Address.Line1);
            Assert.Equal("", order.BillingInformation.PaymentTerms);
            // Choosing a vendor copies its address, contact, phone, fax and terms from the data
            // cache into the window and the order.
            vendors.SelectedItem = AdministrationAddIn.Instance.DataCache.VendorInfos.First(v => v.Name == "Acme Office Supply");
            Assert.Equal("120 Market Street", Find<BrariVanLabeledTextBox>(window, "addressTextBox1").Text);
            Assert.Equal("Dana Fuller", Find<BrariVanLabeledTextBox>(window, "contactTextBox").Text);
            Assert.Equal("217-555-0134", Find<BrariVanLabeledTextBox>(window, "phoneTextBox").Text);
            Assert.Equal("217-555-0135", order.VendorInformation.Fax.Number);
            Assert.Equal("Net 30", Find<BrariVanLabeledTextBox>(window, "paymentTerms").Text);
            Assert.True(window.IsDirty);

            ((ToolStripSplitButton)ToolItem(window, "saveToolStripSplitButton")).PerformButtonClick();
            Application.DoEvents();

            Assert.False(window.IsDirty);
            Assert.True(order.Id > 0);
            Assert.Equal("Acme Office Supply", Stored(order.Id).VendorInformation.Vendor.Name);
            Assert.Equal("1001", GridNumber(order.Id));
            Assert.Equal("admin", DataStore.Current.GetLockHolder(order.Id));
            Assert.EndsWith(" - 1001", window.Text);
            Assert.Equal("#4787", Find<StatusStrip>(window, "statusStrip").Items[0].Text);
            Assert.Same(window, TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(order.Id)));
        }

        [Fact]
        public void EveryNewEntryPointOpensANewOrderWindow()
        {
            ApplicationConsole console = Client.Start();
            // Six windows in all: one from the module call, then one each from the window's File
            // menu, the console's File > New menu, the console's new button, the navigation bar
            // and the grid's context menu.
            Client.Module.NewPurchaseOrder();
            Assert.False(Window(0).ReadOnly);
            MenuItem(Window(0), "fileMenuItem", "newMenuItem", "newPOMenuItem").PerformClick();
            ((ToolStripMenuItem)console.MenuBar["File"]["File.New"]["File.NewOrder"].WindowsTag).PerformClick();
            ((ToolStripSplitButton)ToolItem(console, "newToolStripSplitButton")).PerformButtonClick();
            NavItem("newOrderNavBarItem").PerformClick();
            Client.Browser.PurchaseOrderGrid.ContextMenuStrip.Items["newOrderMenuItem"].PerformClick();
            Application.DoEvents();

            Assert.Equal(6, TDE.Editors.Count);
            // None is saved, so every id is 0; in editor order, the five windows after the first
            // carry 1001 to 1005, and the first one's number is not checked.
            Assert.All(TDE.Editors.Cast<PurchaseOrderDetailWindow>(), w => Assert.Equal(0, w.PurchaseOrder.Id));
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, TDE.Editors.Cast<PurchaseOrderDetailWindow>().Skip(1).Select(w => w.PurchaseOrder.Number));
        }

        [Fact]
        public void EachOpenEntryPointOpensTheSelectedOrderLockedAndClosingUnlocksIt()
        {
            ApplicationConsole console = Client.Start();
            // Stored as another session; the grid is refreshed so it lists the order and selected
            // so the open commands act on it.
            int id = StoreOrder("2001");
            Client.Browser.RefreshData();
            Client.Select(id);
            Control grid = Client.Browser.PurchaseOrderGrid.GridControl;
            // Six ways to open the selection: the console menu, the open button, the navigation
            // item, a grid double-click, Enter in the grid and the grid's context menu.
            Action[] entryPoints =
            {
                () => ((ToolStripMenuItem)console.MenuBar["File"]["Edit.Open"].WindowsTag).PerformClick(),
                () => ToolItem(console, "openToolStripButton").PerformClick(),
                () => NavItem("editOrderNavBarItem").PerformClick(),
                () => Raise(grid, "OnDoubleClick", EventArgs.Empty),
                () => Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Return)),
                () => Client.Browser.PurchaseOrderGrid.ContextMenuStrip.Items["openOrderMenuItem"].PerformClick(),
            };
            // Each entry point opens the order writable and locked by the administrator; opening
            // again adds no second editor; closing removes the editor and the lock, so the next
            // entry point starts clean.
            foreach (Action open in entryPoints)
            {
                open();
                PurchaseOrderDetailWindow window = Window();
                Assert.Equal(id, window.PurchaseOrder.Id);
                Assert.False(window.ReadOnly);
                Assert.EndsWith(" - 2001", window.Text);
                Assert.Equal("admin", DataStore.Current.GetLockHolder(id));

                open();
                Assert.Single(TDE.Editors);
                window.Close();
                Application.DoEvents();
                Assert.Empty(TDE.Editors);
                Assert.Null(DataStore.Current.GetLockHolder(id));
            }

            // The overload taking a fetched order also opens it.
            Client.Module.OpenPurchaseOrder(PurchasingModule.FetchPurchaseOrder(id));
            Assert.Equal(id, Window().PurchaseOrder.Id);
        }

        [Fact]
        public void AnOrderHeldByAnotherUserOpensReadOnlyWithTheWarningAndKeepsTheirLock()
        {
            Client.Start();
            int id = StoreOrder("2001");
            // Writing the lock straight into the store makes the order look held by another user.
            DataStore.Current.Locks[id] = "jdoe";

            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();

            Assert.True(window.ReadOnly);
            Assert.EndsWith(" - 2001 - Read Only", window.Text);
            // The warning names both the order number and the user holding the lock.
            Assert.Contains(Client.Messages, m => m.Contains("2001") && m.Contains("jdoe"));
            Assert.True(Find<BrariVanLabeledTextBox>(window, "poNumberTextBox").ReadOnly);
            Assert.False(MenuItem(window, "fileMenuItem", "saveMenuItem").Enabled);
            window.Close();
            Application.DoEvents();
            // Closing a read-only window leaves the other user's lock in place.
            Assert.Equal("jdoe", DataStore.Current.GetLockHolder(id));
        }

        [Fact]
        public void OpeningMoreThanFiveOrdersAsksFirst()
        {
            Client.Start();
            // Six orders numbered "300" + n for n from 1 to 6, so "3001" to "3006".
            int[] ids = Enumerable.Range(1, 6).Select(n => StoreOrder("300" + n)).ToArray();
            Client.Browser.RefreshData();
            Client.Select(ids);

            // With six orders selected, opening asks first; answering No opens none.
            Client.Answers.Enqueue(DialogResult.No);
            Client.Explorer.ExecuteCommand("OpenPurchaseOrder");
            Assert.Single(Client.Messages);
            Assert.Empty(TDE.Editors);

            Client.Select(ids.Take(5).ToArray());
            Client.Explorer.ExecuteCommand("OpenPurchaseOrder");
            // With five selected, no new question is asked (still one message in all) and all five
            // open, so only more than five asks.
            Assert.Single(Client.Messages);
            Assert.Equal(5, TDE.Editors.Count);
        }

        [Fact]
        public void ANumberAnotherOrderHasIsRefusedAndRenumberingAStoredOrderWorks()
        {
            Client.Start();
            StoreOrder("2001");
            int id = StoreOrder("2002");
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            BrariVanLabeledTextBox number = Find<BrariVanLabeledTextBox>(window, "poNumberTextBox");

            // 2001 belongs to another order, so Save returns false, the message carries "#3882",
            // and the stored number stays 2002.
            number.Text = "2001";
            Assert.False(window.Save());
            Assert.Contains("#3882", Client.Messages.Single());
            Assert.Equal("2002", Stored(id).Number);

            // An unused number saves through the menu; store, grid and title all follow, and the
            // lock stays with the administrator.
            number.Text = "2009";
            MenuItem(window, "fileMenuItem", "saveMenuItem").PerformClick();
            Application.DoEvents();
            Assert.Equal("2009", Stored(id).Number);
            Assert.Equal("2009", GridNumber(id));
            Assert.EndsWith(" - 2009", window.Text);
            Assert.Equal("admin", DataStore.Current.GetLockHolder(id));
        }

        [Fact]
        public void ClosingADirtyWindowAsksFirstAndSaveAndCloseStores()
        {
            Client.Start();
            int id = StoreOrder("2001");
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            // Editing the comment makes the window dirty, so closing asks; answering Cancel keeps
            // it open.
            Find<Control>(window, "comments").Text = "Rush";

            Client.Answers.Enqueue(DialogResult.Cancel);
            window.Close();
            Application.DoEvents();
            Assert.Single(TDE.Editors);

            // Save and Close stores the comment, closes the window and releases its lock.
            MenuItem(window, "fileMenuItem", "saveAndCloseMenuItem").PerformClick();
            Application.DoEvents();
            Assert.Empty(TDE.Editors);
            Assert.Equal("Rush", Stored(id).Comment);
            Assert.Null(DataStore.Current.GetLockHolder(id));
        }

        [Fact]
        public void WithoutModifyAnOrderOpensReadOnlyAndWithoutAddNewIsRefused()
        {
            Client.Start();
            int id = StoreOrder("2001");
            try
            {
                // With only ViewPurchaseOrder, opening gives a read-only window without any
                // warning, unlike a locked order. A new order is refused with one message naming
                // AddPurchaseOrder, so only the first window stays open.
                TDE.SignIn(new Credentials("tech", "Field Technician", false, "ViewPurchaseOrder"));
                Client.Module.OpenPurchaseOrder(id);
                Assert.True(Window().ReadOnly);
                Assert.Empty(Client.Messages);

                Client.Explorer.ExecuteCommand("NewPurchaseOrder");
                Assert.Single(TDE.Editors);
                Assert.Contains("AddPurchaseOrder", Client.Messages.Single());
            }
            finally
            {
                // The administrator is signed back in even when an assertion fails.
                TDE.SignIn(Client.Administrator);
            }
        }
    }
}
