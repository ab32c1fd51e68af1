// Stand-in for the reporting module: working replacement. Renders a report's rows for given ids as plain text into a file (print, mail attachment).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class ReportingModule : ApplicationModule
    {
        public static readonly string Key = typeof(ReportingModule).FullName;
        public const string PurchaseOrderReportKey = "PO_po.rpt";
        public const string PurchaseOrderListReportKey = "PO_list.rpt";
        public const string PurchaseOrderKeyColumn = "PURCHASE.ID";
        public const string OutputFolderVariable = "BRARIVAN_REPORT_FOLDER";

        // The reports this module knows: key → title.
        public static readonly IDictionary<string, string> Reports = new Dictionary<string, string>
        {
            { PurchaseOrderReportKey, "Purchase Order" },
            { PurchaseOrderListReportKey, "Purchase Order List" }
        };

        public ReportingModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }

        // The file the last PrintEntityReport wrote.
        public string LastReportPath { get; private set; }

        public override int NameMetadataId
        {
            get { return 3; }
        }

        public override int MenuNameMetadataId
        {
            get { return 3; }
        }

        protected override void InitializeCore()
        {
            IsVisible = false;
        }

        protected override void LoadCommands()
        {
            Commands.Add(new ReportingCommand(this));
        }

        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
        }

        public override void RegisterSecureableOperations()
        {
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

        // Writes the report for the ids into the output folder, shows the path and returns it.
        public string PrintEntityReport(string reportKey, string keyColumn, IdCollection ids)
        {
            List<int> idList = new List<int>();
            foreach (int id in ids)
            {
                idList.Add(id);
            }
            string folder = GetOutputFolder(reportKey);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Path.GetFileNameWithoutExtension(reportKey) + "_"
                                               + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + ".txt");
            File.WriteAllText(path, Render(reportKey, keyColumn, idList));
            LastReportPath = path;
            TDE.ShowStatus("Report " + reportKey + " printed to " + path);
            return path;
        }

        public static string GetConfiguredOutputFolder(string reportKey)
        {
            return DataStore.Current.GetSetting("PrintOutput." + reportKey, string.Empty);
        }

        public static void SetConfiguredOutputFolder(string reportKey, string folder)
        {
            DataStore.Current.Settings["PrintOutput." + reportKey] = folder;
            DataStore.Current.NotifyChanged("Settings");
        }

        // The configured folder, else BRARIVAN_REPORT_FOLDER, else the temp folder.
        public static string GetOutputFolder(string reportKey)
        {
            string folder = GetConfiguredOutputFolder(reportKey);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Environment.GetEnvironmentVariable(OutputFolderVariable);
            }
            return string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder;
        }

        // The plain-text rendering of the report's rows for the ids, read from the store.
        public static string Render(string reportKey, string keyColumn, IList<int> ids)
        {
            if (!Reports.ContainsKey(reportKey))
            {
                throw new ArgumentException("Unknown report: " + reportKey, "reportKey");
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine(Reports[reportKey] + " (" + reportKey + ")");
            text.AppendLine(keyColumn + " in (" + string.Join(", ", ids) + ")");
            text.AppendLine("Printed " + DateTime.Now.ToString("g", CultureInfo.InvariantCulture));

            List<PurchaseOrder> orders = new List<PurchaseOrder>();
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            BrariVan.Business.Purchasing.Purchasing service = BrariVan.Business.Purchasing.PurchasingFactory.GetInstance(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    foreach (int id in ids)
                    {
                        orders.Add(service.GetPurchaseOrder(session, id, false));
                    }
                }
            }
            finally
            {
                service.Dispose();
                session.Close();
            }

            decimal grandTotal = 0m;
            int found = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                PurchaseOrder order = orders[i];
                text.AppendLine();
                if (order == null)
                {
                    text.AppendLine("Purchase order " + ids[i] + ": not found");
                    continue;
                }
                found++;
                grandTotal += order.Total;
                if (reportKey == PurchaseOrderListReportKey)
                {
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,-12} {1,-30} {2,-12} {3,12:0.00}",
                                                  order.Number, VendorName(order), Date(order.CreatedDate), order.Total));
                }
                else
                {
                    RenderOrder(text, order);
                }
            }
            text.AppendLine();
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "Orders: {0}  Total: {1:0.00}", found, grandTotal));
            return text.ToString();
        }

        private static void RenderOrder(StringBuilder text, PurchaseOrder order)
        {
            text.AppendLine("Purchase Order " + order.Number + (order.IsOpen ? "" : " (closed)"));
            text.AppendLine("Vendor: " + VendorName(order));
            text.AppendLine("Requested by: " + (order.RequestedBy != null ? order.RequestedBy.FullName : ""));
            text.AppendLine("Created: " + Date(order.CreatedDate) + "  Required by: " + Date(order.RequiredByDate)
                            + "  Received: " + Date(order.ReceivedDate));
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0,-15} {1,-30} {2,8} {3,8} {4,10} {5,12}",
                                          "Part", "Name", "Ordered", "Received", "Price", "Total"));
            foreach (LineItem item in order.LineItems)
            {
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0,-15} {1,-30} {2,8} {3,8} {4,10:0.00} {5,12:0.00}",
                                              item.ProductInformation.PartNumber, item.ProductInformation.Name, item.Quantity,
                                              item.ItemsReceivedCount ?? 0, item.Price, item.Total));
            }
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "Subtotal: {0:0.00}  Shipping: {1:0.00}  Tax: {2:0.00}  Total: {3:0.00}",
                                          order.SubTotal, order.Shipping, order.Tax, order.Total));
        }

        private static string VendorName(PurchaseOrder order)
        {
            return order.VendorInformation.Vendor != null ? order.VendorInformation.Vendor.Name : "";
        }

        private static string Date(DateTime? value)
        {
            return value.HasValue ? value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "";
        }
    }

    // "Print Report": lets the user choose one of the module's reports and prints it for the explorer's selection.
    [CommandHandler("SelectReport")]
    public sealed class ReportingCommand : ApplicationCommand
    {
        public ReportingCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.PrintReport; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            IdCollection ids = SelectedIds();
            if (ids.Count == 0)
            {
                TDE.ShowStatus("Select the rows to report on first.");
                return;
            }
            using (ReportChooserDialog dialog = new ReportChooserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedReportKey != null)
                {
                    ((ReportingModule)Module).PrintEntityReport(dialog.SelectedReportKey, ReportingModule.PurchaseOrderKeyColumn, ids);
                }
            }
        }

        // The "ID" values of the rows selected in the explorer's grid.
        private IdCollection SelectedIds()
        {
            IdCollection ids = new IdCollection();
            BrariVanApplicationExplorer explorer = ApplicationWindow as BrariVanApplicationExplorer;
            BrariVanGrid grid = explorer != null ? explorer.BrowseGrid as BrariVanGrid : null;
            if (grid != null)
            {
                foreach (DataRow row in grid.SelectedDataRows)
                {
                    ids.Add(Convert.ToInt32(row["ID"], CultureInfo.InvariantCulture));
                }
            }
            return ids;
        }

        public override object Clone()
        {
            ReportingCommand clone = new ReportingCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // The list of the module's reports; SaveAndClose (Print) prints the chosen one.
    public sealed class ReportChooserDialog : BrariVanDialog
    {
        private readonly ListBox _list = new ListBox();
        private readonly List<string> _keys = new List<string>(ReportingModule.Reports.Keys);

        public ReportChooserDialog()
        {
            Text = "Print Report";
            Width = 350;
            Height = 250;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            _list.Dock = DockStyle.Fill;
            foreach (string key in _keys)
            {
                _list.Items.Add(ReportingModule.Reports[key] + " (" + key + ")");
            }
            _list.SelectedIndex = 0;
            _list.DoubleClick += delegate { SaveAndClose(); };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button printButton = new Button { Text = "Print" };
            printButton.Click += delegate { SaveAndClose(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(printButton);
            Controls.Add(_list);
            Controls.Add(buttons);
            AcceptButton = printButton;
            CancelButton = cancelButton;
        }

        public string SelectedReportKey
        {
            get { return _list.SelectedIndex >= 0 ? _keys[_list.SelectedIndex] : null; }
            set { _list.SelectedIndex = _keys.IndexOf(value); }
        }
    }

    // Writes a report's rendering for one key value to ExportFileName (the mail attachment).
    [CommandHandler("ExportReportAsMailAttachment")]
    public sealed class ExportReportAsMailAttachmentCommand : ApplicationCommand
    {
        public ExportReportAsMailAttachmentCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.ExportReport; }
        }

        public void Execute(object sender, ExportReportAsMailAttachmentCommandArgs args)
        {
            Execute(sender, (object)args);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            ExportReportAsMailAttachmentCommandArgs export = (ExportReportAsMailAttachmentCommandArgs)Data;
            int id = Convert.ToInt32(export.KeyValue, CultureInfo.InvariantCulture);
            File.WriteAllText(export.ExportFileName, ReportingModule.Render(export.ReportKey, export.KeyColumnName, new[] { id }));
        }

        public override object Clone()
        {
            ExportReportAsMailAttachmentCommand clone = new ExportReportAsMailAttachmentCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    public sealed class ExportReportAsMailAttachmentCommandArgs
    {
        public ExportReportAsMailAttachmentCommandArgs(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string ReportKey { get; set; }
        public object KeyValue { get; set; }
        public string KeyColumnName { get; set; }
        public Type KeyColumnType { get; set; }
        public string ExportFileName { get; set; }
    }
}
