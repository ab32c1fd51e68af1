/*
 * Tests the order-level commands, run from the explorer or a detail window: delete, copy, print,
 * report selection, email to the vendor, and the removed email commands. Store puts orders
 * straight into the data store, and HoldAsOtherUser locks one from a second session so commands
 * meet an order they may not change. Explorer commands act on the browser's selection, so tests
 * refresh the browser and select Ids before Run. Results are read back from the data store, the
 * browser grid, the messages and answers the client records, and files written to temporary
 * folders named by environment variables.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using Xunit;

namespace Purchasing.Tests
{
    public class OrderCommandTests
    {
        /// <summary>
        /// A second user's credentials, used only to take locks so the client's own session meets
        /// orders held by someone else.
        /// </summary>
        private static readonly Credentials Other = new Credentials("jsmith", "John Smith", false, "ViewPurchaseOrder");

        // Stores an order through the service (vendor Acme, with one line of master item 1 when asked).
        private static PurchaseOrder Store(bool withItem)
        {
            return Client.StoreOrder((session, order) =>
            {
                order.VendorInformation.Vendor = new VendorInfo(1, "Acme Office Supply");
                if (withItem)
                {
                    Client.Module.Service.AddLineItem(session, order, 1).Quantity = 3;
                }
            });
        }

        private static void HoldAsOtherUser(int id)
        {
            // A separate session asks the service for the order with locking on and asserts it got
            // the lock. Closing the session afterwards leaves the lock in the store, as the copy
            // test's lock-holder check relies on.
            DBSession session = DBSession.OpenNew(Other);
            using (session.Connect())
            {
                Assert.True(Client.Module.Service.GetPurchaseOrder(session, id, true).WasLocked);
            }
            session.Close();
        }

        private static void Run(string command)
        {
            // Runs against the explorer, so the command works on the browser's current selection;
            // DoEvents then lets any windows and refreshes it started finish.
            Client.Explorer.ExplorerCommands[command].Execute(Client.Explorer);
            Application.DoEvents();
        }

        private static PurchaseOrderDetailWindow Open(int id)
        {
            Client.Module.OpenPurchaseOrder(id);
            Application.DoEvents();
            // Looks up the editor by the identifier built from the order Id, so only that order's
            // window matches.
            return (PurchaseOrderDetailWindow)TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(id));
        }

        private static int[] GridIds()
        {
            BrariVanGridView view = Client.Browser.PurchaseOrderGrid.ActiveView;
            // Reads the ID column of every grid row, in view order.
            return Enumerable.Range(0, view.RowCount).Select(handle => (int)view.GetDataRow(handle)["ID"]).ToArray();
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        // A tool strip item of the window's menus and tool strips, as a user's click would reach it.
        private static ToolStripItem FindItem(Control root, string name)
        {
            // Searches a tool strip's items, including drop-downs, then recurses depth-first into
            // child controls; returns the first match, or null if none is found.
            ToolStrip strip = root as ToolStrip;
            ToolStripItem item = strip == null ? null : strip.Items.Find(name, true).FirstOrDefault();
            return item ?? root.Controls.Cast<Control>().Select(child => FindItem(child, name)).FirstOrDefault(found => found != null);
        }

        private static string TempFolder()
        {
            // A random folder name keeps each test's output files apart.
            string folder = Path.Combine(Path.GetTempPath(), "po-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void DeletingTwoOrdersDeletesTheFreeOneAndReportsTheOneAnotherUserHolds()
        {
            Client.Start();
            PurchaseOrder free = Store(false), held = Store(false);
            // The held order is locked before the refresh so the grid lists both orders with their
            // current state.
            HoldAsOtherUser(held.Id);
            Client.Browser.RefreshData();
            Client.Select(free.Id, held.Id);
            ArrayList outcomes = null;
            // The outcome dialog is read and closed inside the queued action, while the command is
            // still running.
            Client.DialogActions.Enqueue(form => { outcomes = ((ActionOutcomeDialog)form).Outcomes; form.Close(); });

            Run("DeletePurchaseOrder");

            Assert.Single(Client.Messages); // the prompt (#3305: the stand-in localizer has no {0} for the numbers)
            Assert.Null(DataStore.Current.FindPurchaseOrder(free.Id));
            Assert.NotNull(DataStore.Current.FindPurchaseOrder(held.Id));
            // Only the held order remains in the grid after the free one was deleted.
            Assert.Equal(new[] { held.Id }, GridIds());
            OutcomeSummary failed = outcomes.Cast<OutcomeSummary>().Single(o => o.Outcome == Outcome.Failed);
            Assert.Equal(held.Number, failed.Item);
            // The failure names the held order's number and the login of the user holding it.
            Assert.Contains("jsmith", failed.Detail);
        }

        [Fact]
        public void DeletingFromTheDetailWindowClosesItAndDeletesTheOrder()
        {
            Client.Start();
            PurchaseOrder order = Store(false);
            PurchaseOrderDetailWindow window = Open(order.Id);
            Client.DialogActions.Enqueue(form => form.Close()); // an outcome dialog, were one shown

            FindItem(window, "deleteToolStripButton").PerformClick();

            Assert.True(window.IsDisposed);
            Assert.Empty(TDE.Editors);
            Assert.Empty(DataStore.Current.PurchaseOrders);
            Assert.Empty(GridIds());
            // The queued action was never used, so a single successful delete showed no outcome
            // dialog.
            Assert.Single(Client.DialogActions);
        }

        [Fact]
        public void TheDetailWindowOffersDeleteOnlyForAStoredOrder()
        {
            Client.Start();
            Client.Module.NewPurchaseOrder();
            Application.DoEvents();

            // An order that was never saved cannot be deleted.
            Assert.False(FindItem((Form)TDE.Editors.Single(), "deleteToolStripButton").Enabled);
        }

        [Fact]
        public void AnErrorDuringTheDeleteRollsTheWholeBatchBack()
        {
            Client.Start();
            PurchaseOrder first = Store(false), gone = Store(false);
            Client.Browser.RefreshData();
            DataStore.Current.PurchaseOrders.RemoveAll(o => o.Id == gone.Id); // deleted elsewhere; its row is stale
            Client.Select(first.Id, gone.Id);

            Run("DeletePurchaseOrder");

            Assert.Equal(2, Client.Messages.Count); // the prompt, then the error
            // The first order could have been deleted, but it is still stored and listed because
            // the failure on the second undid the whole batch.
            Assert.NotNull(DataStore.Current.FindPurchaseOrder(first.Id));
            Assert.Contains(first.Id, GridIds());
        }

        [Fact]
        public void AnsweringNoToTheDeletePromptKeepsTheOrders()
        {
            Client.Start();
            PurchaseOrder order = Store(false);
            Client.Browser.RefreshData();
            Client.Select(order.Id);
            // Answering No to the confirmation prompt stops the command before anything is
            // deleted.
            Client.Answers.Enqueue(DialogResult.No);

            Run("DeletePurchaseOrder");

            Assert.NotNull(DataStore.Current.FindPurchaseOrder(order.Id));
            Assert.Equal(new[] { order.Id }, GridIds());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CopyingStoresTheCopiesWithTheirOwnNumbersWithOrWithoutItems(bool copyItems)
        {
            Client.Start();
            PurchaseOrder source = Store(true);
            Client.Browser.RefreshData();
            Client.Select(source.Id);
            bool boxShown = false;
            Client.DialogActions.Enqueue(form =>
            {
                Find<BrariVanLabeledNumericUpDown>(form, "numberCopies").Value = 2;
                BrariVanCheckBox box = Find<BrariVanCheckBox>(form, "copyItems");
                // Records whether the include-items box was visible; it should be, because the
                // source has a line.
                boxShown = box.Visible;
                box.Checked = copyItems;
                ((CopyPurchaseOrderDialog)form).SaveAndClose();
            });

            Run("CopyPurchaseOrderCommand");

            Assert.True(boxShown);
            PurchaseOrder[] copies = DataStore.Current.PurchaseOrders.Where(o => o.Id != source.Id).ToArray();
            Assert.Equal(2, copies.Length);
            // Two copies plus the source give three distinct numbers, so each copy got a number of
            // its own.
            Assert.Equal(3, copies.Select(o => o.Number).Concat(new[] { source.Number }).Distinct().Count());
            // Each copy has the source's one line only when items were copied, otherwise none.
            Assert.All(copies, copy => Assert.Equal(copyItems ? 1 : 0, copy.LineItems.Count));
            Assert.Equal(3, GridIds().Length);
            // Copying leaves no lock on the source order.
            Assert.Null(DataStore.Current.GetLockHolder(source.Id));
        }

        [Fact]
        public void TheIncludeItemsBoxStaysHiddenForAnOrderWithoutLinesAndAHeldOrderIsNotCopied()
        {
            Client.Start();
            PurchaseOrder source = Store(false);
            HoldAsOtherUser(source.Id);
            Client.Browser.RefreshData();
            Client.Select(source.Id);
            // Starting at true means a false result can only come from the dialog.
            bool boxShown = true;
            Client.DialogActions.Enqueue(form =>
            {
                boxShown = Find<BrariVanCheckBox>(form, "copyItems").Visible;
                ((CopyPurchaseOrderDialog)form).SaveAndClose();
            });

            Run("CopyPurchaseOrderCommand");

            Assert.False(boxShown);
            // Exactly one message is recorded, no copy is stored and the other user still holds
            // the lock.
            Assert.Equal("#3316", Client.Messages.Single());
            Assert.Single(DataStore.Current.PurchaseOrders);
            Assert.Equal("jsmith", DataStore.Current.GetLockHolder(source.Id));
        }

        [Fact]
        public void PrintingRendersTheSelectedOrdersAndPrintReportPrintsTheChosenReport()
        {
            Client.Start();
            string folder = TempFolder();
            // The report folder is named by this variable, so printed output ends up in the
            // temporary folder.
            Environment.SetEnvironmentVariable("BRARIVAN_REPORT_FOLDER", folder);
            try
            {
                PurchaseOrder first = Store(true), second = Store(false), other = Store(false);
                Client.Browser.RefreshData();
                Client.Select(first.Id, second.Id);

                Run("PrintPurchaseOrder");

                // Printing two selected orders writes one file that contains both numbers and not
                // the unselected order's number.
                string report = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("PO_po.rpt", report);
                Assert.Contains("Purchase Order " + first.Number, report);
                Assert.Contains("Purchase Order " + second.Number, report);
                Assert.DoesNotContain(other.Number, report);

                Client.DialogActions.Enqueue(form =>
                {
                    ((ReportChooserDialog)form).SelectedReportKey = "PO_list.rpt";
                    ((ReportChooserDialog)form).SaveAndClose();
                });
                Run("SelectReport");

                Assert.Equal(2, Directory.GetFiles(folder).Length);
                // The list report chosen in the dialog covers the two selected orders.
                Assert.Contains("Orders: 2", File.ReadAllText(Directory.GetFiles(folder, "PO_list*").Single()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRARIVAN_REPORT_FOLDER", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EmailingTheVendorLeavesAMessageToTheVendorWithTheReportAttached()
        {
            Client.Start();
            string folder = TempFolder();
            Environment.SetEnvironmentVariable("BRARIVAN_OUTBOX_FOLDER", folder);
            try
            {
                PurchaseOrder order = Store(false);
                PurchaseOrderDetailWindow window = Open(order.Id);
                // An unsaved change makes emailing ask first; answering Cancel writes nothing to
                // the outbox.
                window.PurchaseOrder.Comment = "unsaved";
                Client.Answers.Enqueue(DialogResult.Cancel);
                FindItem(window, "emailVendorButton").PerformClick();
                Assert.Empty(Directory.GetFiles(folder));

                // With no answer queued this time, the email goes ahead.
                FindItem(window, "emailVendorButton").PerformClick();

                string message = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.StartsWith("To: orders@acme-office.example", message);
                Assert.Contains("Subject: Purchase Order " + order.Number, message);
                Assert.Contains("Attachment: PO" + order.Number + ".rtf", message);
                // The vendor's name must appear after the Attachment line, that is in the attached
                // report text.
                Assert.Contains("Vendor: Acme Office Supply", message.Substring(message.IndexOf("Attachment:")));
                // The report file is not left behind in the temporary path after sending.
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "PO" + order.Number + ".rtf")));
                Assert.Equal(2, Client.Messages.Count); // the unsaved-changes question, asked each time
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRARIVAN_OUTBOX_FOLDER", null);
                Directory.Delete(folder, true);
            }
        }
            [Fact]
        public void CopyingFromAnEditorWithUnsavedChangesIsRefusedAndTheEditorKeepsItsLock()
        {
            Client.Start();
            PurchaseOrder source = Store(false);
            PurchaseOrderDetailWindow window = Open(source.Id);
            // The unsaved change makes the copy be refused with one message; no order is added and
            // the editor's lock on the source stays in place.
            window.PurchaseOrder.Comment = "unsaved";
            Client.DialogActions.Enqueue(form => ((CopyPurchaseOrderDialog)form).SaveAndClose());

            FindItem(window, "copyPOButton").PerformClick();

            Assert.Equal("#3314", Client.Messages.Single());
            Assert.Single(DataStore.Current.PurchaseOrders);
            Assert.Equal("admin", DataStore.Current.GetLockHolder(source.Id));
        }

        [Fact]
        public void TheEmailCommandsOnlyShowTheirRemovalNotice()
        {
            Client.Start();
            foreach (string name in new[] { "EmailVendor", "EmailRequestor" })
            {
                ApplicationCommand command = Client.Module.Commands[name];
                // Both commands report themselves disabled, but executing each still records the
                // removal notice, which gives two messages.
                Assert.False(command.IsEnabled);
                command.Execute(null);
            }
            Assert.Equal(2, Client.Messages.Count(m => m.StartsWith("This feature has been removed.")));
        }
    }
}
