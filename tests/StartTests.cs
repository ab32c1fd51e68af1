using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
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
        public void ATechnicianWithoutViewPurchaseOrderGetsNoExplorer()
        {
            Client.Start();
            try
            {
                TDE.SignIn(new Credentials("tech", "Field Technician", false, "AddPurchaseOrder"));
                PurchasingModule module = new PurchasingModule(PurchasingAddIn.Instance);
                module.Initialize();

                Assert.False(module.IsVisible);
                Assert.Null(module.CreateExplorer(TDE.ActiveApplicationConsole.CommandBars));
                module.Dispose();
            }
            finally
            {
                TDE.SignIn(Client.Administrator);
            }
        }
    }
}
