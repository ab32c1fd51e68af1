/*
 * Drives line items of the purchase order detail window end to end: adding master items through
 * the search dialog, receiving through the line dialog, the Receive All menu item or the
 * ReceiveAllPOItems command, and checking what the data store holds after saving. Dialogs are
 * answered by actions queued on Client.DialogActions before the click that opens them, and each
 * action gets the form that was shown. StoreOrder sets up a stored order with one toner line per
 * given quantity, and Window returns the newest editor after the module opens one. The helpers at
 * the end find controls by name anywhere in a window's control tree.
 */
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using Xunit;

namespace Purchasing.Tests
{
    public class LineItemTests
    {
        /// <summary>
        /// Master item ids: every line StoreOrder creates uses the first, and the search test
        /// selects both, expecting the second to carry a software title.
        /// </summary>
        private const int TonerId = 2;
        private const int OfficeSuiteId = 5;

        [Fact]
        public void AddPicksMasterItemsThroughTheSearchDialogAndEachBecomesALine()
        {
            Client.Start();
            Client.Module.NewPurchaseOrder();
            PurchaseOrderDetailWindow window = Window();
            Client.DialogActions.Enqueue(form =>
            {
                ModuleSearchDialog search = (ModuleSearchDialog)form;
                BrariVanGrid grid = search.ResultsGrid;
                // Clearing first stops a row that is already selected from adding a third line.
                grid.ActiveView.ClearSelection();
                grid.ActiveView.SelectRow(grid.ActiveView.GetRowHandleByValue("ID", TonerId));
                grid.ActiveView.SelectRow(grid.ActiveView.GetRowHandleByValue("ID", OfficeSuiteId));
                search.OpenSelected();
            });

            Click(window, "addItemButton");

            LineItemCollection lines = window.PurchaseOrder.LineItems;
            // Lines follow the order the rows were selected in, so toner comes before the office
            // suite.
            Assert.Equal(new[] { "TON-220", "SW-OFF" }, lines.Select(line => line.ProductInformation.PartNumber).ToArray());
            // The total is the two items' prices, 89.99 + 149 = 238.99, so each added line counts
            // once.
            Assert.Equal(89.99m + 149m, lines.Total);
            Assert.Equal(lines[1].ProductInformation.SoftwareTitle, ((DataGridView)Find(window, "lineItemsGrid")).Rows[1].Cells["softwareTitleColumn"].FormattedValue);
            // Once the order has lines, Receive All becomes available.
            Assert.True(ReceiveAllItem(window).Enabled);
        }

        [Fact]
        public void ReceivingTwoOfFiveAndSavingStoresTwoReceivedAndTheOrderStaysOpen()
        {
            Client.Start();
            // One line of five units.
            int id = StoreOrder(5);
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            Client.DialogActions.Enqueue(form =>
            {
                UpDown(form, "quantityReceivedUpDown").Value = 2;
                ((PurchasingLineItemDialog)form).SaveAndClose();
            });

            Click(window, "openItemButton");
            // Before saving, the dialog's count is only pending in CurrentItemReceiveCount.
            Assert.Equal(2, window.PurchaseOrder.LineItems[0].CurrentItemReceiveCount);
            Assert.True(window.Save());

            PurchaseOrder stored = DataStore.Current.FindPurchaseOrder(id);
            // Saving moves the pending 2 into ItemsReceivedCount and resets the pending count to
            // 0; with 2 of 5 received, the order stays open.
            Assert.Equal(2, stored.LineItems[0].ItemsReceivedCount);
            Assert.Equal(0, stored.LineItems[0].CurrentItemReceiveCount);
            Assert.True(stored.IsOpen);
            // The window's order also shows the stored count after saving.
            Assert.Equal(2, window.PurchaseOrder.LineItems[0].ItemsReceivedCount);
        }

        [Fact]
        public void ReceiveAllThenSaveStoresEveryLineReceivedClosesTheOrderAndDisablesReceiveAll()
        {
            Client.Start();
            // Two lines of 5 and 3 units.
            int id = StoreOrder(5, 3);
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            ToolStripMenuItem receiveAll = ReceiveAllItem(window);
            Assert.True(receiveAll.Enabled);

            receiveAll.PerformClick();
            // Receive All sets the received date at once, before anything is saved.
            Assert.NotNull(window.PurchaseOrder.ReceivedDate);
            Assert.True(window.Save());

            PurchaseOrder stored = DataStore.Current.FindPurchaseOrder(id);
            // Every line is stored as fully received (5 and 3), which closes the order and leaves
            // nothing for Receive All to do.
            Assert.Equal(new int?[] { 5, 3 }, stored.LineItems.Select(line => line.ItemsReceivedCount).ToArray());
            Assert.False(stored.IsOpen);
            Assert.False(receiveAll.Enabled);
        }

        [Fact]
        public void ReceiveAllAndAddAreDisabledForAnOrderWithoutLinesOrInAReadOnlyWindow()
        {
            Client.Start();
            Client.Module.NewPurchaseOrder();
            // A new order has no lines, so Receive All is disabled.
            Assert.False(ReceiveAllItem(Window()).Enabled);

            int id = StoreOrder(5);
            // A lock held under another name before opening makes the window read-only.
            DataStore.Current.Locks[id] = "someone";
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            Assert.True(window.ReadOnly);
            Assert.False(ReceiveAllItem(window).Enabled);
            // ToolStripItem.PerformClick does nothing on a disabled item, so the single line
            // surviving both clicks shows that add and delete were disabled.
            Click(window, "addItemButton");
            Click(window, "deleteItemButton");
            Assert.Single(window.PurchaseOrder.LineItems);
        }

        [Fact]
        public void TheDialogRefusesMoreReceivedThanOrderedAndLessOrderedThanReceivedAndCancelUndoes()
        {
            Client.Start();
            int id = StoreOrder(5);
            Client.Module.OpenPurchaseOrder(id);
            PurchaseOrderDetailWindow window = Window();
            LineItem line = window.PurchaseOrder.LineItems[0];
            int refusedReceived = -1, refusedOrdered = -1;
            Client.DialogActions.Enqueue(form =>
            {
                // Seven is typed past the ordered five; after validation the dialog holds 5, so
                // the value is clamped to the ordered quantity.
                UpDown(form, "quantityReceivedUpDown").UpDown.Text = "7";
                form.ValidateChildren();
                refusedReceived = ((PurchasingLineItemDialog)form).NumberOfItemsReceived;
                // Ordering 3 would fall below the 5 now received, so the line keeps 5. Raising it
                // to 6 is allowed, and cancelling must undo it.
                UpDown(form, "quantityOrderedUpDown").Value = 3;
                refusedOrdered = line.Quantity;
                UpDown(form, "quantityOrderedUpDown").Value = 6;
                ((PurchasingLineItemDialog)form).CancelAndClose();
            });

            Click(window, "openItemButton");

            Assert.Equal(5, refusedReceived);
            Assert.Equal(5, refusedOrdered);
            // Cancel restores the ordered 5 and drops the pending received count back to 0.
            Assert.Equal(5, line.Quantity);
            Assert.Equal(0, line.CurrentItemReceiveCount);
        }

        [Fact]
        public void TheReceiveAllCommandReceivesAStoredOrderGivenByItsIdAndTellsTheModule()
        {
            Client.Start();
            int id = StoreOrder(4, 2);
            int updated = 0;
            // Records the Id the module reports, to check the command told the module which order
            // changed.
            Client.Module.Events.PurchaseOrderUpdate += (sender, e) => updated = e.PurchaseOrder.Id;

            ApplicationCommand command = Client.Module.Commands["ReceiveAllPOItems"];
            // The command is given only the stored order's Id and works without any window open.
            command.Execute(null, null, id);

            Assert.Null(command.LastError);
            PurchaseOrder stored = DataStore.Current.FindPurchaseOrder(id);
            Assert.True(stored.LineItems.All(line => line.IsFullyReceived));
            Assert.False(stored.IsOpen);
            Assert.NotNull(stored.ReceivedDate);
            Assert.Equal(id, updated);

            // An order locked under another name must make the command report an error and leave
            // the order open.
            int locked = StoreOrder(1);
            DataStore.Current.Locks[locked] = "someone";
            command.Execute(null, null, locked);
            Assert.NotNull(command.LastError);
            Assert.True(DataStore.Current.FindPurchaseOrder(locked).IsOpen);
        }

        /// <summary>
        /// With no quantities this stores an order without lines; it returns the new order's Id.
        /// </summary>
        private static int StoreOrder(params int[] quantities)
        {
            return Client.StoreOrder((session, order) =>
            {
                foreach (int quantity in quantities)
                {
                    Client.Module.Service.AddLineItem(session, order, TonerId).Quantity = quantity;
                }
            }).Id;
        }

        private static PurchaseOrderDetailWindow Window()
        {
            // DoEvents lets the editor opened by the previous call register; Last picks the
            // newest, because the read-only test opens a second window.
            Application.DoEvents();
            return TDE.Editors.OfType<PurchaseOrderDetailWindow>().Last();
        }

        /// <summary>
        /// Single throws when the name matches no control or several, so a renamed control fails
        /// the test clearly.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        private static void Click(PurchaseOrderDetailWindow window, string button)
        {
            ((ToolStrip)Find(window, "itemsToolStrip")).Items[button].PerformClick();
        }

        private static BrariVanLabeledNumericUpDown UpDown(Form dialog, string name)
        {
            return (BrariVanLabeledNumericUpDown)Find(dialog, name);
        }

        private static ToolStripMenuItem ReceiveAllItem(PurchaseOrderDetailWindow window)
        {
            // Receive All sits in the drop-down of the Actions menu item, not on the items tool
            // strip.
            return (ToolStripMenuItem)((ToolStripMenuItem)window.MainMenuStrip.Items["actionsMenuItem"]).DropDownItems["receiveAllMenuItem"];
        }
    }
}
