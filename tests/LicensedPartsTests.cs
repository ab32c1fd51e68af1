/*
 * Tests the attachment and software-licence panels of the purchase order detail window, each
 * hosted in its own form around an order that NewOrderWindow creates through the NewPurchaseOrder
 * command. The attachment test replaces the file picker with a temporary file and checks the count
 * event, the order's attachment list and the data store before and after synchronizing. The
 * licence tests add received software lines, save, and read the licence grid or the service. The
 * last test answers the line dialog through an action queued on Client.DialogActions before the
 * toolbar click that opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using Xunit;

namespace Purchasing.Tests
{
    // The licence stand-in refuses Attachments and SoftwareLicenseManagement, so the detail window
    // shows neither panel: these tests construct them on a detail window's order, in a plain form.
    public class LicensedPartsTests
    {
        /// <summary>
        /// Single throws unless exactly one detail window is open, so the test stops early rather
        /// than working on the wrong editor.
        /// </summary>
        private static PurchaseOrderDetailWindow NewOrderWindow()
        {
            Client.Start();
            Client.Module.Commands["NewPurchaseOrder"].Execute(null);
            return TDE.Editors.OfType<PurchaseOrderDetailWindow>().Single();
        }

        /// <summary>
        /// Fills the host with the panel and shows it. DoEvents then processes the messages raised
        /// while showing, so the panel is fully set up before the test calls into it. It returns
        /// the same panel so a test can host and keep it in one expression.
        /// </summary>
        private static T Host<T>(Form host, T panel) where T : Control
        {
            panel.Dock = DockStyle.Fill;
            host.Controls.Add(panel);
            host.Show();
            Application.DoEvents();
            return panel;
        }

        [Fact]
        public void AFileAttachedToASavedOrderIsCountedAndSynchronizingStoresItUnderTheOrder()
        {
            PurchaseOrderDetailWindow window = NewOrderWindow();
            // The order must be saved first so it has an Id, because the data store keys
            // attachments by that Id.
            Assert.True(window.Save());
            int id = window.PurchaseOrder.Id;
            // A random name keeps parallel or repeated runs from writing to the same file.
            string path = Path.Combine(Path.GetTempPath(), "quote-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "Quote 17");
            // The picker is static, so it is restored in the finally block; otherwise later tests
            // would also get this path instead of a choice.
            BrariVanAttachmentsControl.FilePicker = () => path;
            try
            {
                using (Form host = new Form())
                {
                    AttachmentsPanel panel = Host(host, new AttachmentsPanel(window));
                    // Starting at -1 lets the assertion tell a missing event apart from an event
                    // reporting zero.
                    int counted = -1;
                    panel.AttachmentCountChanged += (sender, e) => counted = e.AttachmentCount;
                    panel.AddAttachment();

                    Assert.Equal(1, counted);
                    Assert.Equal(Path.GetFileName(path), window.PurchaseOrder.Attachments.Single().FileName);
                    // Adding only changes the in-memory order; the store gets nothing until
                    // SynchronizeAttachments runs.
                    Assert.Empty(DataStore.Current.Attachments[id]);
                    panel.SynchronizeAttachments();
                    // WriteAllText writes UTF-8 by default, so decoding the stored bytes as UTF-8
                    // must give back the written text.
                    Assert.Equal("Quote 17", Encoding.UTF8.GetString(DataStore.Current.Attachments[id].Single().Content));
                }
            }
            finally
            {
                // The file and the picker are cleaned up even when an assertion above throws.
                BrariVanAttachmentsControl.FilePicker = null;
                File.Delete(path);
            }
        }

        [Fact]
        public void ReceivedSoftwareLinesGiveALicencePerUnitOrOneBundleAndTheLicencePanelListsThem()
        {
            PurchaseOrderDetailWindow window = NewOrderWindow();
            PurchaseOrder order = window.PurchaseOrder;
            using (Form host = new Form())
            {
                PurchasingLicensePanel panel = Host(host, new PurchasingLicensePanel(window));
                BrariVanGrid grid = (BrariVanGrid)panel.Controls.Find("licenseGrid", true).Single();
                // Three units with the default creation method, all received, should each give a
                // licence of one seat, which makes three rows.
                LineItem single = Client.Module.Service.AddLineItem(window.DBSession, order, 5);
                single.Quantity = 3;
                single.CurrentItemReceiveCount = 3;
                // Two received units with BundleLicense and a count of 25 should give one row of
                // 25 seats, not one row per unit: 3 + 1 = 4 rows in all.
                LineItem bundle = Client.Module.Service.AddLineItem(window.DBSession, order, 6);
                bundle.LicenseCreationMethod = LicenseCreationMethod.BundleLicense;
                bundle.LicenseCount = 25;
                bundle.Quantity = 2;
                bundle.CurrentItemReceiveCount = 2;
                // Licences appear only once the order is saved, so the grid starts empty.
                Assert.Equal(0, grid.ActiveView.RowCount);

                Assert.True(window.Save());

                var listed = Enumerable.Range(0, grid.ActiveView.RowCount).Select(grid.ActiveView.GetDataRow)
                    .Select(row => new { Title = (string)row["SoftwareTitle"], Seats = (int)row["Seats"] }).ToList();
                Assert.Equal(4, listed.Count);
                Assert.Equal(3, listed.Count(l => l.Title == single.ProductInformation.SoftwareTitle && l.Seats == 1));
                Assert.Contains(listed, l => l.Title == bundle.ProductInformation.SoftwareTitle && l.Seats == 25);
                // The service finds the same four licences by order number, so they are stored and
                // not only shown in the grid.
                Assert.Equal(4, Client.Module.Service.FindSoftwareLicenses(window.DBSession, order.Number).Count);
            }
        }

        [Fact]
        public void TheLicencePanelFollowsADifferentSetOfLicencesOfTheSameCount()
        {
            PurchaseOrderDetailWindow window = NewOrderWindow();
            // Another stored order with one received line of item 5 has exactly one licence, the
            // same count the window's order gets below.
            PurchaseOrder other = Client.StoreOrder((session, o) =>
            {
                LineItem line = Client.Module.Service.AddLineItem(session, o, 5);
                line.Quantity = 1;
                line.ItemsReceivedCount = 1;
            });
            using (Form host = new Form())
            {
                PurchasingLicensePanel panel = Host(host, new PurchasingLicensePanel(window));
                BrariVanGrid grid = (BrariVanGrid)panel.Controls.Find("licenseGrid", true).Single();
                LineItem line = Client.Module.Service.AddLineItem(window.DBSession, window.PurchaseOrder, 5);
                line.CurrentItemReceiveCount = 1;
                Assert.True(window.Save());
                Assert.Equal(window.PurchaseOrder.Number, grid.ActiveView.GetDataRow(0)["PurchaseOrderNumber"]);

                // Both licence sets are one row long, so only the contents of that row can show
                // that the panel followed the new order number after the line edit.
                window.PurchaseOrder.Number = other.Number;
                line.Quantity = 2;

                Assert.Equal(other.Number, grid.ActiveView.GetDataRow(0)["PurchaseOrderNumber"]);
            }
        }

        [Fact]
        public void ChoosingASingleLicenceInTheLineDialogWithABlankCountSetsOneLicence()
        {
            PurchaseOrderDetailWindow window = NewOrderWindow();
            LineItem line = Client.Module.Service.AddLineItem(window.DBSession, window.PurchaseOrder, 5);
            // The line starts as a bundle with a blank count, so the dialog opens with no count
            // filled in.
            line.LicenseCreationMethod = LicenseCreationMethod.BundleLicense;
            line.LicenseCount = null;
            Client.DialogActions.Enqueue(form =>
            {
                ((RadioButton)form.Controls.Find("singleLicenseRadioButton", true).Single()).Checked = true;
                ((Button)form.Controls.Find("okButton", true).Single()).PerformClick();
            });

            ((ToolStrip)window.Controls.Find("itemsToolStrip", true).Single()).Items["openItemButton"].PerformClick();

            // Choosing single licence and pressing OK turns the blank count into 1.
            Assert.Equal(LicenseCreationMethod.SingleLicense, line.LicenseCreationMethod);
            Assert.Equal(1, line.LicenseCount);
        }
    }
}
