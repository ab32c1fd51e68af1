/*
 * Drives purchasing search end to end through the running client. Orders are stored for seed
 * vendors, the search dialog is opened from the Tools menu or from the explorer's tool strip, and
 * the listed IDs are read back from the dialog's grid. Other tests call the module's search, row
 * and look-up commands directly and check their Result, the client's messages and the open
 * editors. Each test calls Client.Start before it stores orders or uses the module.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using Xunit;

namespace Purchasing.Tests
{
    public class SearchTests
    {
        // Stores an order for the seed vendor of that name through the service.
        private static PurchaseOrder StoreOrder(string vendorName)
        {
            return Client.StoreOrder((session, order) =>
                order.VendorInformation.Vendor = session.Store.Vendors.Single(v => v.Name == vendorName).ToVendorInfo());
        }

        /// <summary>
        /// Pumps pending window messages first, so a dialog opened by a click is registered before
        /// the lookup. It then takes the last ModuleSearchDialog in OpenForms.
        /// </summary>
        private static ModuleSearchDialog OpenedSearchDialog()
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<ModuleSearchDialog>().Last();
        }

        /// <summary>
        /// Reads the ID column of every row in the active view, in the view's row order. Callers
        /// that don't depend on that order sort the list before comparing.
        /// </summary>
        private static List<int> ListedIds(ModuleSearchDialog dialog)
        {
            BrariVanGridView view = dialog.ResultsGrid.ActiveView;
            return Enumerable.Range(0, view.RowCount).Select(i => (int)view.GetDataRow(i)["ID"]).ToList();
        }

        /// <summary>
        /// Searches the form's whole control tree for a control named searchToolStrip. Single
        /// throws unless exactly one ToolStrip has that name; the item is then taken from the strip
        /// by its name.
        /// </summary>
        private static ToolStripItem SearchStripItem(Form form, string name)
        {
            ToolStrip strip = form.Controls.Find("searchToolStrip", true).OfType<ToolStrip>().Single();
            return strip.Items[name];
        }

        [Fact]
        public void SearchListsAllOrdersOnOpeningFindsAVendorsOrdersAndOpensTheChosenOne()
        {
            ApplicationConsole console = Client.Start();
            PurchaseOrder acme1 = StoreOrder("Acme Office Supply");
            PurchaseOrder acme2 = StoreOrder("Acme Office Supply");
            PurchaseOrder northwind = StoreOrder("Northwind Computers");

            ((ToolStripMenuItem)console.MenuBar["Tools"]["Tools.Search"].WindowsTag).PerformClick();
            ModuleSearchDialog dialog = OpenedSearchDialog();
            try
            {
                // Opening the dialog is expected to list every stored order. Sorting makes the
                // check independent of the grid's row order.
                Assert.Equal(new[] { acme1.Id, acme2.Id, northwind.Id }, ListedIds(dialog).OrderBy(id => id));

                // The lower-case, two-word text is expected to match both Acme orders but not the
                // Northwind one.
                dialog.SearchText = "acme office";
                dialog.Search();
                Assert.Equal(new[] { acme1.Id, acme2.Id }, ListedIds(dialog).OrderBy(id => id));

                // An empty text is expected to list no rows, unlike the full list shown when the
                // dialog opens.
                dialog.SearchText = string.Empty;
                dialog.Search();
                Assert.Empty(ListedIds(dialog));

                dialog.SearchText = "Acme";
                dialog.Search();
                // Clearing the selection first leaves only acme2 selected, so OpenSelected is
                // expected to open exactly one editor.
                dialog.ResultsGrid.ActiveView.ClearSelection();
                dialog.ResultsGrid.ActiveView.SelectRow(dialog.ResultsGrid.ActiveView.GetRowHandleByValue("ID", acme2.Id));
                dialog.OpenSelected();
                IEditor editor = Assert.Single(TDE.Editors);
                Assert.Equal(PurchaseOrderDetailWindow.BuildWindowIdentifier(acme2.Id), editor.WindowIdentifier);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving this dialog open when
                // the tool strip search looks up the last open dialog.
                dialog.Close();
            }

            // The explorer's search tool strip searches its text box's text.
            SearchStripItem(console, "searchTextBox").Text = "Northwind";
            SearchStripItem(console, "searchButton").PerformClick();
            dialog = OpenedSearchDialog();
            try
            {
                Assert.Equal(new[] { northwind.Id }, ListedIds(dialog));
            }
            finally
            {
                dialog.Close();
            }
        }

        [Fact]
        public void TheSearchCommandGivesAnEmptyDataSetForAnEmptyTextAndRefusesANullOne()
        {
            Client.Start();
            StoreOrder("Acme Office Supply");
            ApplicationCommand search = Client.Module.Commands["SearchPurchasingCommand"];

            // With an empty string as the third argument, Result is expected to be a DataSet with
            // no tables rather than an error.
            search.Execute(null, null, string.Empty);
            Assert.Empty(Assert.IsType<DataSet>(search.Result).Tables);

            search = Client.Module.Commands["SearchPurchasingCommand"];
            // Without a search text argument, Result stays null and exactly one message beginning
            // with the search error text is expected.
            search.Execute(null);
            Assert.Null(search.Result);
            Assert.StartsWith("An unexpected error occurred while trying to search for a Purchase Order.", Assert.Single(Client.Messages));
        }

        [Fact]
        public void TheRowCommandsGiveTheIdAndTheInfoOfTheFirstRow()
        {
            Client.Start();
            PurchaseOrder first = StoreOrder("Acme Office Supply");
            PurchaseOrder second = StoreOrder("Northwind Computers");
            Client.Browser.PurchaseOrderGrid.RefreshData(false);
            Client.Select(first.Id, second.Id);
            // Sorting by ID makes rows[0] the first order and rows[1] the second, whatever order
            // the grid returns its selection in.
            BrariVanDataRow[] rows = Client.Browser.PurchaseOrderGrid.SelectedDataRows.OrderBy(row => (int)row["ID"]).ToArray();

            ApplicationCommand ids = Client.Module.Commands["GetPurchaseOrderIdsFromDataRows"];
            // Given a single row, the IDs command is expected to yield that row's ID as its
            // Result.
            ids.Execute(null, rows[1]);
            Assert.Equal(second.Id, ids.Result);

            ApplicationCommand info = Client.Module.Commands["GetPuchaseOrderInfoFromDataRow"];
            // Given the whole array, the info command is expected to use only its first element,
            // so the result describes the first order.
            info.Execute(null, rows);
            PurchaseOrderInfo result = Assert.IsType<PurchaseOrderInfo>(info.Result);
            Assert.Equal(first.Id, result.Id);
            Assert.Equal(first.Number, result.Number);
        }

        [Fact]
        public void OpenLookUpPurchaseOrderOpensAStoredOrderAndWarnsForIdZero()
        {
            Client.Start();
            PurchaseOrder order = StoreOrder("Acme Office Supply");

            // An info with ID 0 is expected to add exactly this message and open no editor.
            Client.Module.Commands["OpenLookUpPurchaseOrder"].Execute(null, null, new PurchaseOrderInfo(0, "PO-77"));
            Assert.Equal("#7094 PO-77", Assert.Single(Client.Messages));
            Assert.Empty(TDE.Editors);

            // Here the info is passed as the second argument instead of the third, and the stored
            // order's editor is expected to open.
            Client.Module.Commands["OpenLookUpPurchaseOrder"].Execute(null, new PurchaseOrderInfo(order.Id, order.Number));
            Assert.Equal(PurchaseOrderDetailWindow.BuildWindowIdentifier(order.Id), Assert.Single(TDE.Editors).WindowIdentifier);

            PurchaseOrder other = StoreOrder("Northwind Computers");
            // The info can also come from FetchPurchaseOrder. The new editor is expected last in
            // TDE.Editors, after the one that is already open.
            Client.Module.Commands["OpenLookUpPurchaseOrder"].Execute(null, null, PurchasingModule.FetchPurchaseOrder(other.Id));
            Assert.Equal(PurchaseOrderDetailWindow.BuildWindowIdentifier(other.Id), TDE.Editors.Last().WindowIdentifier);
        }
    }
}
