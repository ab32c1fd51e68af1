// Stand-in for the Administration add-in: working replacement. Loads the administration and reporting modules and keeps the configuration panel registry and data cache.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class AdministrationAddIn : ApplicationAddIn
    {
        public static readonly string Key = typeof(AdministrationAddIn).FullName;

        private readonly Dictionary<string, ConfigurationPanelDescriptor> _descriptors = new Dictionary<string, ConfigurationPanelDescriptor>();
        private readonly List<ConfigurationPanelDescriptor> _rootDescriptors = new List<ConfigurationPanelDescriptor>();
        private readonly BOMEntityDataCache _dataCache = new BOMEntityDataCache();

        public AdministrationAddIn()
        {
            AdministrationConfigurationPanelFactory factory = new AdministrationConfigurationPanelFactory();
            ConfigurationPanelDescriptor moduleRoot = new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.ModuleRoot, -1, null);
            ConfigurationPanelDescriptor baseDataRoot = new ConfigurationPanelDescriptor(factory, AdministrationConfigurationPanelFactory.BaseDataRoot, -1, null);
            foreach (string name in new[] { AdministrationConfigurationPanelFactory.MasterItems, AdministrationConfigurationPanelFactory.ProductTypes, AdministrationConfigurationPanelFactory.Vendors })
            {
                ConfigurationPanelDescriptor descriptor = new ConfigurationPanelDescriptor(factory, name, -1, null);
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(descriptor);
                _descriptors.Add(name, descriptor);
            }
            _descriptors.Add(moduleRoot.PanelName, moduleRoot);
            _descriptors.Add(baseDataRoot.PanelName, baseDataRoot);
            _rootDescriptors.Add(moduleRoot);
            _rootDescriptors.Add(baseDataRoot);
        }

        public static AdministrationAddIn Instance
        {
            get { return TDE.AddIns[Key] as AdministrationAddIn; }
        }

        public override int NameMetadataId
        {
            get { return 1; }
        }

        public AdministrationModule AdministrationModule { get; private set; }
        public ReportingModule ReportingModule { get; private set; }

        public BOMEntityDataCache DataCache
        {
            get { return _dataCache; }
        }

        public Dictionary<string, ConfigurationPanelDescriptor> ConfigurationPanelDescriptors
        {
            get { return _descriptors; }
        }

        // The tops of the administration console's tree.
        public IList<ConfigurationPanelDescriptor> RootConfigurationPanelDescriptors
        {
            get { return _rootDescriptors; }
        }

        public override void LoadModules()
        {
            AdministrationModule = (AdministrationModule)AddModule(new AdministrationModule(this));
            ReportingModule = (ReportingModule)AddModule(new ReportingModule(this));
        }

        protected override void InitializeCore()
        {
        }

        protected override void DisposeCore()
        {
            AdministrationConsoleForm.CloseCurrent();
        }
    }

    // Entity lists read from the store on every access, so they show other sessions' changes.
    public sealed class BOMEntityDataCache
    {
        public VendorInfoCollection VendorInfos
        {
            get
            {
                VendorInfoCollection infos = new VendorInfoCollection();
                foreach (Vendor vendor in DataStore.Current.Vendors)
                {
                    infos.Add(vendor.ToVendorInfo());
                }
                return infos;
            }
        }
    }

    public class AdministrationSecurableOperations
    {
        public static readonly SecurableOperation AddOnTheFlyVendor = new SecurableOperation("AddOnTheFlyVendor", 2401);

        public static SecurableOperationCollection Operations
        {
            get { return new SecurableOperationCollection { AddOnTheFlyVendor }; }
        }
    }

    public static class AdministrationSearchItems
    {
        private static EntitySearchItem _requestorEntitySearchItem;

        public static EntitySearchItem RequestorEntitySearchItem
        {
            get
            {
                if (_requestorEntitySearchItem == null)
                {
                    EntitySearchItem item = new EntitySearchItem();
                    item.Key = typeof(UserInfo).FullName;
                    item.DisplayName = "Users";
                    item.IsVisible = false;
                    item.MultiSelectOnEntitySearchDialog = false;
                    item.ShowNewButtonOnEntitySearchDialog = false;
                    item.ShowAllResultsOnStartupOnEntitySearchDialog = true;
                    _requestorEntitySearchItem = item;
                }
                return _requestorEntitySearchItem;
            }
        }
    }

    public class AdministrationErrorCode : ErrorCode
    {
        [DefaultErrorMessage("The administration console could not be opened.")]
        public static readonly AdministrationErrorCode DisplayAdministrationConsole = new AdministrationErrorCode("DisplayAdministrationConsole");

        [DefaultErrorMessage("The vendor could not be opened.")]
        public static readonly AdministrationErrorCode OpenVendor = new AdministrationErrorCode("OpenVendor");

        [DefaultErrorMessage("The vendor could not be created.")]
        public static readonly AdministrationErrorCode NewVendor = new AdministrationErrorCode("NewVendor");

        [DefaultErrorMessage("The report could not be printed.")]
        public static readonly AdministrationErrorCode PrintReport = new AdministrationErrorCode("PrintReport");

        [DefaultErrorMessage("The report could not be exported.")]
        public static readonly AdministrationErrorCode ExportReport = new AdministrationErrorCode("ExportReport");

        protected AdministrationErrorCode(string name)
            : base(name)
        {
        }
    }

    // The administration's own panels: two landing panels and read-only lists of base data.
    internal sealed class AdministrationConfigurationPanelFactory : ConfigurationPanelFactory
    {
        public const string ModuleRoot = "ModuleRootConfigurationPanel";
        public const string BaseDataRoot = "BaseDataRootConfigurationPanel";
        public const string MasterItems = "MasterItemBaseDataPanel";
        public const string ProductTypes = "ProductTypeBaseDataPanel";
        public const string Vendors = "VendorBaseDataConfigurationPanel";

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor descriptor)
        {
            switch (descriptor.PanelName)
            {
                case ModuleRoot:
                    return new LandingConfigurationPanel(descriptor.PanelName, "Modules", -1, "Settings of the client's modules.", "",
                                                         null, null, descriptor.ChildConfigurationPanelDescriptors);
                case BaseDataRoot:
                    return new LandingConfigurationPanel(descriptor.PanelName, "Base Data", -1, "Lists shared by the modules.", "",
                                                         null, null, descriptor.ChildConfigurationPanelDescriptors);
                case MasterItems:
                    return new BaseDataListPanel(descriptor.PanelName, DataStore.Current.GetTable("V_MasterItems"));
                case ProductTypes:
                    return new LandingConfigurationPanel(descriptor.PanelName, "Product Types", -1, "This client keeps no product types.", "",
                                                         null, null, null);
                case Vendors:
                    return new BaseDataListPanel(descriptor.PanelName, DataStore.Current.GetTable("V_Vendors"));
                default:
                    return null;
            }
        }
    }

    // Plain stand-in: shows a base data list read-only; nothing to save.
    public sealed class BaseDataListPanel : UserControl, IConfigurationPanel
    {
        public BaseDataListPanel(string panelName, DataTable table)
        {
            Name = panelName;
            Table = table;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.DataSource = table;
            Controls.Add(grid);
        }

        public DataTable Table { get; private set; }

        public void Save()
        {
        }

        public void Cancel()
        {
        }
    }
}
