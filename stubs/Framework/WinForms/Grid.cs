// Stand-in for the BrariVan data grid and its view definitions: plain stand-in. A read-only DataGridView over a table read from the data store (or over a list of objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using BrariVan.Core.Security;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace BrariVan.Application.Framework.WinForms
{
    public class FieldObject
    {
        public FieldObject()
        {
        }

        public FieldObject(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }

        public bool IsPrimaryKey { get; set; }
    }

    // Which table a grid shows and how.
    public class ViewDefinition
    {
        private readonly List<FieldObject> _keyFields = new List<FieldObject>();
        private readonly List<FieldObject> _hiddenFields = new List<FieldObject>();

        public List<FieldObject> KeyFields
        {
            get { return _keyFields; }
        }

        public List<FieldObject> HiddenFields
        {
            get { return _hiddenFields; }
        }

        public int MaxRows { get; set; }

        public string MetaDataKey { get; set; }

        public string TableName { get; set; }
    }

    public class PreviewEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RowChangedEventArgs : EventArgs
    {
    }

    public class GridRenderer
    {
        public object Source { get; set; }
    }

    // A table whose rows are BrariVanDataRows.
    public class BrariVanDataTable : DataTable
    {
        protected override Type GetRowType()
        {
            return typeof(BrariVanDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BrariVanDataRow(builder);
        }
    }

    public class BrariVanDataRow : DataRow
    {
        protected internal BrariVanDataRow(DataRowBuilder builder)
            : base(builder)
        {
        }
    }

    // The grid's view: row handles are row indexes in display order.
    public class BrariVanGridView : GridView
    {
        private readonly DataGridView _grid;

        internal BrariVanGridView(DataGridView grid)
        {
            _grid = grid;
        }

        public override int RowCount
        {
            get { return _grid.Rows.Count; }
        }

        public override DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _grid.Rows.Count)
            {
                return null;
            }
            DataRowView view = _grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return view != null ? view.Row : null;
        }

        // The handle of the first row whose field equals the value; -1 when none.
        public int GetRowHandleByValue(string fieldName, object value)
        {
            for (int handle = 0; handle < _grid.Rows.Count; handle++)
            {
                DataRow row = GetDataRow(handle);
                if (row != null && row.Table.Columns.Contains(fieldName) && Equals(row[fieldName], value))
                {
                    return handle;
                }
            }
            return -1;
        }

        public override int[] GetSelectedRows()
        {
            return _grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Index).ToArray();
        }

        public override void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < _grid.Rows.Count)
            {
                _grid.Rows[rowHandle].Selected = true;
            }
        }

        public override void ClearSelection()
        {
            _grid.ClearSelection();
        }
    }

    public class BrariVanGrid : UserControl, IPersistComponentSettings
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly BrariVanGridView _view;
        private readonly List<ViewDefinition> _viewDefinitions = new List<ViewDefinition>();
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private readonly GridRenderer _renderer = new GridRenderer();
        private ViewDefinition _activeViewDefinition;
        private IEnumerable _items;
        private BrariVanDataTable _table;

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler<RowChangedEventArgs> SelectedRowChanged;

        public event EventHandler<PreviewEventArgs> Previewing;

        public BrariVanGrid()
        {
            _view = new BrariVanGridView(_grid);
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = true;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            _grid.DataBindingComplete += (sender, e) => HideFields();
            _grid.SelectionChanged += (sender, e) => OnGridSelectionChanged();
            _grid.CurrentCellChanged += (sender, e) =>
            {
                EventHandler<RowChangedEventArgs> handler = SelectedRowChanged;
                if (handler != null)
                {
                    handler(this, new RowChangedEventArgs());
                }
            };
            _grid.DoubleClick += (sender, e) => OnDoubleClick(e);
            _grid.KeyDown += (sender, e) => OnKeyDown(e);
            Controls.Add(_grid);
        }

        public List<ViewDefinition> ViewDefinitions
        {
            get { return _viewDefinitions; }
        }

        public ViewDefinition ActiveViewDefinition
        {
            get { return _activeViewDefinition ?? _viewDefinitions.FirstOrDefault(); }
        }

        public string ViewKey { get; set; }

        public BrariVanGridView ActiveView
        {
            get { return _view; }
        }

        // The grid control itself (for keyboard and mouse access).
        public DataGridView GridControl
        {
            get { return _grid; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set
            {
                base.ContextMenuStrip = value;
                _grid.ContextMenuStrip = value;
            }
        }

        public int SelectedDataRowCount
        {
            get { return SelectedDataRows.Count(); }
        }

        public BrariVanDataRow SelectedDataRow
        {
            get { return SelectedDataRows.FirstOrDefault(); }
        }

        public IEnumerable<BrariVanDataRow> SelectedDataRows
        {
            get
            {
                return _view.GetSelectedRows().Select(handle => _view.GetDataRow(handle)).OfType<BrariVanDataRow>().ToList();
            }
        }

        // One check item per view definition; choosing one shows that view.
        public ToolStripItem[] ViewMenuItems
        {
            get
            {
                return _viewDefinitions.Select(definition =>
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(definition.MetaDataKey ?? definition.TableName);
                    item.Checked = definition == ActiveViewDefinition;
                    item.Click += (sender, e) =>
                    {
                        _activeViewDefinition = definition;
                        RefreshData(false);
                    };
                    return (ToolStripItem)item;
                }).ToArray();
            }
        }

        public bool AllowAutoRefresh { get; set; }

        public bool AllowPreviewing { get; set; }

        public bool AllowViewManagement { get; set; }

        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        public bool ShowIndicator
        {
            get { return _grid.RowHeadersVisible; }
            set { _grid.RowHeadersVisible = value; }
        }

        public bool ShowStatus { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowGroupPanel { get; set; }

        public string StartUpViewName { get; set; }

        public GridRenderer Renderer
        {
            get { return _renderer; }
        }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        // Shows the rows of the active view's table from the data store.
        public void InitializeGrid(Credentials credentials)
        {
            _items = null;
            RefreshData(false);
            if (AllowAutoRefresh)
            {
                DataStore.Changed -= Store_Changed;
                DataStore.Changed += Store_Changed;
            }
        }

        // An auto-refreshing grid follows the stored orders and their locks.
        private void Store_Changed(object sender, EventArgs e)
        {
            string area = ((StoreChangedEventArgs)e).Area;
            if (!IsDisposed && _items == null && (area == "PurchaseOrders" || area == "Locks" || area == "All"))
            {
                RefreshData(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            DataStore.Changed -= Store_Changed;
            base.Dispose(disposing);
        }

        // Shows the given objects, a column per public property.
        public void InitializeGrid(Credentials credentials, SoftwareLicenseCollection licenses)
        {
            _items = licenses;
            RefreshData(false);
        }

        public void RefreshData(int id)
        {
            RefreshData(false);
        }

        public void RefreshData(int[] ids)
        {
            RefreshData(false);
        }

        // Reloads the rows, keeping the selected ones selected.
        public void RefreshData(bool keepFocus)
        {
            List<object> selectedKeys = SelectedDataRows.Select(KeyOf).ToList();
            BrariVanDataTable table = _items != null ? BuildTable(_items) : ReadTable();
            Show(table);
            _grid.ClearSelection();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                if (view != null && selectedKeys.Contains(KeyOf(view.Row)))
                {
                    row.Selected = true;
                }
            }
        }

        // Removes the rows with the given key values.
        public void DeleteRows(int[] ids)
        {
            if (_table == null || ids == null)
            {
                return;
            }
            foreach (DataRow row in _table.Rows.Cast<DataRow>().Where(r => ids.Contains(KeyOf(r) is int ? (int)KeyOf(r) : int.MinValue)).ToList())
            {
                _table.Rows.Remove(row);
            }
        }

        // No settings store: the grid keeps its designer layout.
        public void LoadComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        // Loads data (hidden fields applied) into a table of BrariVanDataRows.
        internal void ShowTable(DataTable source)
        {
            _items = null;
            Show(Copy(source, 0));
        }

        private string KeyField
        {
            get
            {
                ViewDefinition definition = ActiveViewDefinition;
                FieldObject key = definition != null ? definition.KeyFields.FirstOrDefault() : null;
                return key != null && !string.IsNullOrEmpty(key.FieldName) ? key.FieldName : "ID";
            }
        }

        private object KeyOf(DataRow row)
        {
            return row.Table.Columns.Contains(KeyField) ? row[KeyField] : row.Table.Rows.IndexOf(row);
        }

        private BrariVanDataTable ReadTable()
        {
            ViewDefinition definition = ActiveViewDefinition;
            if (definition == null || string.IsNullOrEmpty(definition.TableName))
            {
                return new BrariVanDataTable();
            }
            return Copy(DataStore.Current.GetTable(definition.TableName), definition.MaxRows);
        }

        private static BrariVanDataTable Copy(DataTable source, int maxRows)
        {
            BrariVanDataTable table = new BrariVanDataTable();
            if (source == null)
            {
                return table;
            }
            table.TableName = source.TableName;
            foreach (DataColumn column in source.Columns)
            {
                table.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in source.Rows)
            {
                if (maxRows > 0 && table.Rows.Count >= maxRows)
                {
                    break;
                }
                table.Rows.Add(row.ItemArray);
            }
            table.AcceptChanges();
            return table;
        }

        private static BrariVanDataTable BuildTable(IEnumerable items)
        {
            BrariVanDataTable table = new BrariVanDataTable();
            PropertyInfo[] properties = null;
            foreach (object item in items)
            {
                if (item == null)
                {
                    continue;
                }
                if (properties == null)
                {
                    properties = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)).ToArray();
                    foreach (PropertyInfo property in properties)
                    {
                        table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                    }
                }
                table.Rows.Add(properties.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            }
            table.AcceptChanges();
            return table;
        }

        private static bool IsSimple(Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            return underlying.IsPrimitive || underlying.IsEnum || underlying == typeof(string)
                || underlying == typeof(decimal) || underlying == typeof(DateTime);
        }

        private void Show(BrariVanDataTable table)
        {
            _table = table;
            _grid.DataSource = table;
            HideFields();
        }

        private void HideFields()
        {
            ViewDefinition definition = ActiveViewDefinition;
            if (definition == null || _items != null)
            {
                return;
            }
            foreach (FieldObject field in definition.HiddenFields)
            {
                if (field.FieldName != null && _grid.Columns.Contains(field.FieldName))
                {
                    _grid.Columns[field.FieldName].Visible = false;
                }
            }
        }

        private void OnGridSelectionChanged()
        {
            SelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs());
            }
            EventHandler<PreviewEventArgs> previewing = Previewing;
            if (AllowPreviewing && previewing != null)
            {
                previewing(this, new PreviewEventArgs());
            }
        }
    }
}
