// Stand-in for the Inventory add-in's master item commands and search item: working replacement. Search, open and id conversion over the store's master items.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    // Registered by the example like the other add-ins; its commands are loaded by the modules that use them.
    public sealed class InventoryAddIn : ApplicationAddIn
    {
        public override int NameMetadataId
        {
            get { return 4; }
        }

        public override void LoadModules()
        {
        }

        protected override void InitializeCore()
        {
        }

        protected override void DisposeCore()
        {
        }
    }

    public static class InventorySearchItems
    {
        public const string MasterItemsTableName = "V_MasterItems";

        public static EntitySearchItem CreateMasterItemsSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            EntitySearchItem item = new EntitySearchItem();
            item.Key = typeof(MasterItem).FullName;
            item.IsVisible = isVisible;
            item.DisplayName = "Master Items";
            item.CreateCommandName = "NewMasterItem";
            item.DataRowConversionCommandName = "GetMasterItemIdsFromDataRows";
            item.EditCommandName = "OpenMasterItem";
            item.SearchCommandName = "SearchMasterItems";
            item.EntitySearchMetadata = metadata;
            item.GridTableName = MasterItemsTableName;
            item.GridViewKey = "MasterItemsSearchView";
            item.AllowPreviewing = false;
            item.ShowNewButtonOnEntitySearchDialog = false;
            item.ShowSystemViewDropDownOnEntitySearchDialog = false;
            item.ShowAllResultsOnStartupOnEntitySearchDialog = true;
            return item;
        }

        // The master item rows; those whose part number or name contain the text when text is given.
        public static DataTable FindMasterItems(string text)
        {
            DataTable items = DataStore.Current.GetTable(MasterItemsTableName);
            DataTable result = items.Clone();
            result.TableName = MasterItemsTableName;
            foreach (DataRow row in items.Rows)
            {
                if (string.IsNullOrEmpty(text) || Contains(row, "PartNumber", text) || Contains(row, "Name", text))
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }

        private static bool Contains(DataRow row, string column, string text)
        {
            return row.Table.Columns.Contains(column)
                   && Convert.ToString(row[column], CultureInfo.InvariantCulture).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

    public static class InventorySearchMetadata
    {
        private static EntitySearchMetadata _masterItemsSearchMetadataIds;

        public static EntitySearchMetadata MasterItemsSearchMetadataIds
        {
            get
            {
                if (_masterItemsSearchMetadataIds == null)
                {
                    EntitySearchMetadata metadata = new EntitySearchMetadata();
                    metadata.FormId = 5905;
                    metadata.DescriptionLabelId = 5906;
                    metadata.SearchTextBoxId = 5907;
                    metadata.SearchButtonId = 5908;
                    metadata.NewButtinId = 5909;
                    metadata.GridViewComboBoxId = -1;
                    metadata.GridLabelId = 5910;
                    metadata.HelpButtonId = 5911;
                    metadata.AcceptButtonIdForEntitySearch = 5914;
                    metadata.AcceptButtonIdForModuleSearch = 5912;
                    metadata.CancelButtonId = 5913;
                    metadata.SearchInComboBoxId = 5915;
                    _masterItemsSearchMetadataIds = metadata;
                }
                return _masterItemsSearchMetadataIds;
            }
        }
    }

    public class InventoryErrorCode : ErrorCode
    {
        [DefaultErrorMessage("The master items could not be searched.")]
        public static readonly InventoryErrorCode SearchMasterItems = new InventoryErrorCode("SearchMasterItems");

        [DefaultErrorMessage("The master item could not be opened.")]
        public static readonly InventoryErrorCode OpenMasterItem = new InventoryErrorCode("OpenMasterItem");

        [DefaultErrorMessage("The master item could not be created.")]
        public static readonly InventoryErrorCode NewMasterItem = new InventoryErrorCode("NewMasterItem");

        [DefaultErrorMessage("The master item ids could not be read from the rows.")]
        public static readonly InventoryErrorCode GetMasterItemIds = new InventoryErrorCode("GetMasterItemIdsFromDataRows");

        protected InventoryErrorCode(string name)
            : base(name)
        {
        }
    }

    // Result: a DataSet with one table "V_MasterItems" of the matching master items (all for an empty text).
    [CommandHandler("SearchMasterItems", "Master Items Search Command")]
    public sealed class SearchMasterItemsCommand : SearchCommand
    {
        public SearchMasterItemsCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryErrorCode.SearchMasterItems; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DataSet result = new DataSet();
            result.Tables.Add(InventorySearchItems.FindMasterItems(SearchString));
            Result = result;
        }

        public override object Clone()
        {
            SearchMasterItemsCommand clone = new SearchMasterItemsCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // Plain stand-in: shows the master item (Data: an id, ids or a row) in a message.
    [CommandHandler("OpenMasterItem")]
    public sealed class OpenMasterItemCommand : ApplicationCommand
    {
        public OpenMasterItemCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryErrorCode.OpenMasterItem; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            foreach (int id in GetMasterItemIdsFromDataRowsCommand.ToIds(Data))
            {
                MasterItem item = DataStore.Current.FindMasterItem(id);
                if (item == null)
                {
                    TDE.ShowDialog("Master item " + id + " was not found.", "Master Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                string text = string.Join(Environment.NewLine, "Part number: " + item.PartNumber, "Name: " + item.Name,
                                          "Price: " + item.Price.ToString("0.00", CultureInfo.InvariantCulture), "Software title: " + item.SoftwareTitle);
                TDE.ShowDialog(text, "Master Item", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public override object Clone()
        {
            OpenMasterItemCommand clone = new OpenMasterItemCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // Plain stand-in: master items are not created from this client.
    [CommandHandler("NewMasterItem")]
    public sealed class NewMasterItemCommand : ApplicationCommand
    {
        public NewMasterItemCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryErrorCode.NewMasterItem; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            TDE.ShowDialog("Adding master items is not available in this client.", "New Master Item", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override object Clone()
        {
            NewMasterItemCommand clone = new NewMasterItemCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }

    // Result: an IdCollection of the "ID" values of Data (a row or a list of rows).
    [CommandHandler("GetMasterItemIdsFromDataRows")]
    public sealed class GetMasterItemIdsFromDataRowsCommand : ApplicationCommand
    {
        public GetMasterItemIdsFromDataRowsCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryErrorCode.GetMasterItemIds; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Result = ToIds(Data);
        }

        // Ids from an int, a DataRow, or a list of either.
        internal static IdCollection ToIds(object data)
        {
            IdCollection ids = new IdCollection();
            IEnumerable list = data as IEnumerable;
            foreach (object item in list != null && !(data is string) ? list : new[] { data })
            {
                DataRow row = item as DataRow;
                if (row != null)
                {
                    ids.Add(Convert.ToInt32(row["ID"], CultureInfo.InvariantCulture));
                }
                else if (item is int)
                {
                    ids.Add((int)item);
                }
            }
            return ids;
        }

        public override object Clone()
        {
            GetMasterItemIdsFromDataRowsCommand clone = new GetMasterItemIdsFromDataRowsCommand(Module);
            CloneProperties(clone);
            return clone;
        }
    }
}
