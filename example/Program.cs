// The host's part of the start: signs in a technician, registers the Administration, Inventory and
// Purchasing add-ins with the host stand-in, loads them and runs the technician console.
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            TDE.SignIn(new Credentials("admin", "Administrator", true));
            TDE.RegisterAddIn(new AdministrationAddIn());
            TDE.RegisterAddIn(new InventoryAddIn());
            TDE.RegisterAddIn(new PurchasingAddIn());
            TDE.LoadAddIns();
            TDE.Run();
        }
    }
}
