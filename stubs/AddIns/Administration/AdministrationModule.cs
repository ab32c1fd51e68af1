// Stand-in for the administration module: working replacement. Vendor and user services over the store, the console command and the vendor commands.
using System;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class AdministrationModule : ApplicationModule
    {
        public static readonly string Key = typeof(AdministrationModule).FullName;

        private readonly AdministrationService _service = new AdministrationService();
        private readonly AdministrationModuleEvents _events = new AdministrationModuleEvents();

        public AdministrationModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }

        public AdministrationService Service
        {
            get { return _service; }
        }

        public AdministrationModuleEvents Events
        {
            get { return _events; }
        }

        public override int NameMetadataId
        {
            get { return 2; }
        }

        public override int MenuNameMetadataId
        {
            get { return 2; }
        }

        // The module has no explorer of its own; its console opens through DisplayAdministrationConsole.
        protected override void InitializeCore()
        {
            IsVisible = false;
        }

        protected override void LoadCommands()
        {
            Commands.Add(new DisplayAdministrationConsole(this));
            Commands.Add(new NewVendorCommand(this));
            Commands.Add(new OpenVendorCommand(this));
        }

        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
        }

        public override void RegisterSecureableOperations()
        {
            SecureableOperations = AdministrationSecurableOperations.Operations;
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
        }

        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            return null;
        }

        public override NavigationBarItem CreateNavigationBarItem()
        {
            return null;
        }

        protected override void DisposeCore()
        {
        }
    }

    public sealed class AdministrationModuleEvents
    {
        public event EventHandler<EventArgs> AdministrationConsoleLoad;

        public void OnAdministrationConsoleLoad(object sender)
        {
            EventHandler<EventArgs> handler = AdministrationConsoleLoad;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }
    }

    // Users and vendors, read from the session's store.
    public sealed class AdministrationService
    {
        public User GetUserByFullName(DBSession session, string fullName)
        {
            foreach (User user in session.Store.Users)
            {
                if (string.Equals(user.FullName, fullName, StringComparison.OrdinalIgnoreCase))
                {
                    return user;
                }
            }
            return null;
        }

        public VendorCollection FindVendorsByName(DBSession session, string name)
        {
            VendorCollection vendors = new VendorCollection();
            foreach (Vendor vendor in session.Store.Vendors)
            {
                if (string.Equals(vendor.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    vendors.Add(vendor);
                }
            }
            return vendors;
        }

        public Vendor GetVendor(DBSession session, int id)
        {
            foreach (Vendor vendor in session.Store.Vendors)
            {
                if (vendor.Id == id)
                {
                    return vendor;
                }
            }
            return null;
        }
    }

    // Opens the administration console, at PanelToOpenName when set.
    [CommandHandler("DisplayAdministrationConsole")]
    public sealed class DisplayAdministrationConsole : ApplicationCommand
    {
        public DisplayAdministrationConsole(ApplicationModule module)
            : base(module)
        {
        }

        public string PanelToOpenName { get; set; }

        // The console this command showed (tests read it).
        public AdministrationConsoleForm Console { get; private set; }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.DisplayAdministrationConsole; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Console = AdministrationConsoleForm.Display(PanelToOpenName);
        }

        public override object Clone()
        {
            DisplayAdministrationConsole clone = new DisplayAdministrationConsole(Module);
            CloneProperties(clone);
            clone.PanelToOpenName = PanelToOpenName;
            return clone;
        }
    }

    // Plain stand-in: vendors are not created from the client here.
    [CommandHandler("NewVendor")]
    public sealed class NewVendorCommand : CreateEntityCommand
    {
        public NewVendorCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.NewVendor; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            TDE.ShowDialog("Adding vendors is not available in this client.", "New Vendor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override object Clone()
        {
            NewVendorCommand clone = new NewVendorCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // Plain stand-in: shows the vendor (Data: a VendorInfo, a Vendor or an id) in a message.
    [CommandHandler("OpenVendor")]
    public sealed class OpenVendorCommand : OpenLookupTableEntityCommand
    {
        public OpenVendorCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.OpenVendor; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Vendor vendor = Data as Vendor;
            if (vendor == null)
            {
                VendorInfo info = Data as VendorInfo;
                int id = info != null ? info.Id : (Data is int ? (int)Data : 0);
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    vendor = AdministrationAddIn.Instance.AdministrationModule.Service.GetVendor(session, id);
                }
            }
            if (vendor == null)
            {
                TDE.ShowDialog("The vendor was not found.", "Vendor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine(vendor.Name);
            text.AppendLine(vendor.ContactInfo.Address.Line1);
            text.AppendLine(vendor.ContactInfo.Address.Line2);
            text.AppendLine(vendor.ContactInfo.Address.Line3);
            text.AppendLine("Contact: " + vendor.ContactInfo.ContactName);
            text.AppendLine("Phone: " + vendor.ContactInfo.Phone.Number + "  Fax: " + vendor.ContactInfo.Fax.Number);
            text.AppendLine("E-mail: " + vendor.ContactInfo.Email.Address);
            text.Append("Terms: " + vendor.Terms);
            TDE.ShowDialog(text.ToString(), "Vendor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override object Clone()
        {
            OpenVendorCommand clone = new OpenVendorCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }
}
