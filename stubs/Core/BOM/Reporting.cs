// Stand-in for the report definitions: working replacement. The reports the store can render, each a view of the store printed as plain text for a set of ids.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Reporting
{
    public class ReportDefinition
    {
        private static readonly List<ReportDefinition> Known = new List<ReportDefinition>
        {
            new ReportDefinition("PO_po.rpt", "Purchase Order", "Purchase", "ID"),
            new ReportDefinition("PO_list.rpt", "Purchase Order List", "V_Purchasing$Browse", "ID")
        };

        public ReportDefinition(string key, string title, string tableName, string keyColumn)
        {
            Key = key;
            Title = title;
            TableName = tableName;
            KeyColumn = keyColumn;
        }

        public string Key { get; private set; }

        public string Title { get; private set; }

        public string TableName { get; private set; }

        public string KeyColumn { get; private set; }

        public static IList<ReportDefinition> All
        {
            get { return Known.AsReadOnly(); }
        }

        public static ReportDefinition Find(string key)
        {
            return Known.FirstOrDefault(report => string.Equals(report.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        // The report's rows for the ids (all rows when ids is null), one "column: value" block per row.
        public string Render(DataStore store, IEnumerable<int> ids)
        {
            DataTable table = store.GetTable(TableName);
            HashSet<int> wanted = ids == null ? null : new HashSet<int>(ids);
            StringBuilder text = new StringBuilder();
            text.AppendLine(Title);
            text.AppendLine(new string('=', Title.Length));
            foreach (DataRow row in table.Rows)
            {
                if (wanted != null && !wanted.Contains(Convert.ToInt32(row[KeyColumn], CultureInfo.InvariantCulture)))
                {
                    continue;
                }
                text.AppendLine();
                foreach (DataColumn column in table.Columns)
                {
                    text.AppendLine(column.ColumnName + ": " + Convert.ToString(row[column], CultureInfo.CurrentCulture));
                }
                if (TableName == "Purchase")
                {
                    AppendLineItems(text, store.FindPurchaseOrder((int)row["ID"]));
                }
            }
            return text.ToString();
        }

        private static void AppendLineItems(StringBuilder text, PurchaseOrder order)
        {
            if (order == null)
            {
                return;
            }
            foreach (LineItem item in order.LineItems)
            {
                text.AppendLine(string.Format(CultureInfo.CurrentCulture, "  {0} {1}: {2} x {3:N2} = {4:N2} (received {5})",
                    item.ProductInformation.PartNumber, item.ProductInformation.Name, item.Quantity, item.Price, item.Total,
                    item.ItemsReceivedCount ?? 0));
            }
            text.AppendLine(string.Format(CultureInfo.CurrentCulture, "  Subtotal {0:N2}  Tax {1:N2}  Total {2:N2}", order.SubTotal, order.Tax, order.Total));
        }
    }
}
