// Stand-in for the BrariVan search, search-wait and action-outcome dialogs: plain stand-in. Windows Forms dialogs running the module's search, conversion and edit commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

namespace BrariVan.Application.Framework.WinForms
{
    // Searches a module's entities and opens the chosen ones.
    public class ModuleSearchDialog : BrariVanForm
    {
        private readonly TextBox _searchTextBox = new TextBox { Name = "searchTextBox", Dock = DockStyle.Fill };
        private readonly BrariVanGrid _resultsGrid = new BrariVanGrid { Name = "resultsGrid", Dock = DockStyle.Fill };
        private readonly Button _openButton = new Button { Name = "openButton", Text = "Open", Dock = DockStyle.Right };

        public ModuleSearchDialog()
        {
            SelectedIds = new List<int>();
            Text = "Search";
            Size = new System.Drawing.Size(640, 420);
            Button searchButton = new Button { Name = "searchButton", Text = "Search", Dock = DockStyle.Right };
            Button closeButton = new Button { Name = "closeButton", Text = "Close", Dock = DockStyle.Right };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            top.Controls.Add(_searchTextBox);
            top.Controls.Add(searchButton);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.Add(_openButton);
            bottom.Controls.Add(closeButton);
            Controls.Add(_resultsGrid);
            Controls.Add(top);
            Controls.Add(bottom);
            AcceptButton = searchButton;
            searchButton.Click += (sender, e) => Search();
            _openButton.Click += (sender, e) => OpenSelected();
            closeButton.Click += (sender, e) => Close();
            _resultsGrid.DoubleClick += (sender, e) => OpenSelected();
        }

        public EntitySearchItem EntitySearchItem { get; set; }

        public string SearchText
        {
            get { return _searchTextBox.Text; }
            set { _searchTextBox.Text = value; }
        }

        // The ids chosen when the dialog was shown modally as a picker.
        public IList<int> SelectedIds { get; private set; }

        public BrariVanGrid ResultsGrid
        {
            get { return _resultsGrid; }
        }

        // Runs the item's search command with the text and shows the rows it returns.
        public void Search()
        {
            Search(false);
        }

        // listAllWhenNotRun (on opening with show-all): a result without tables means no search was run, so the item's whole grid table is listed.
        private void Search(bool listAllWhenNotRun)
        {
            EntitySearchItem item = EntitySearchItem;
            if (item == null || item.Module == null || string.IsNullOrEmpty(item.SearchCommandName))
            {
                return;
            }
            using (new WaitCursor())
            {
                ApplicationCommand command = item.Module.Commands[item.SearchCommandName];
                command.Execute(this, null, SearchText ?? string.Empty);
                DataSet results = command.Result as DataSet;
                DataTable table = null;
                if (results != null)
                {
                    table = !string.IsNullOrEmpty(item.GridTableName) && results.Tables.Contains(item.GridTableName)
                        ? results.Tables[item.GridTableName]
                        : results.Tables.Cast<DataTable>().FirstOrDefault();
                    if (table == null && listAllWhenNotRun && !string.IsNullOrEmpty(item.GridTableName))
                    {
                        table = DataStore.Current.GetTable(item.GridTableName);
                    }
                }
                _resultsGrid.ShowTable(table);
            }
        }

        // Converts each selected row to its id; a modal dialog returns them (OK), otherwise the edit command opens them.
        public void OpenSelected()
        {
            EntitySearchItem item = EntitySearchItem;
            List<BrariVanDataRow> rows = _resultsGrid.SelectedDataRows.ToList();
            if (item == null || item.Module == null || rows.Count == 0)
            {
                return;
            }
            List<object> ids = new List<object>();
            foreach (BrariVanDataRow row in rows)
            {
                if (string.IsNullOrEmpty(item.DataRowConversionCommandName))
                {
                    ids.Add(row["ID"]);
                    continue;
                }
                ApplicationCommand conversion = item.Module.Commands[item.DataRowConversionCommandName];
                conversion.Execute(this, row);
                // A conversion gives one id or a collection of ids (the master items' IdCollection).
                IEnumerable<int> several = conversion.Result as IEnumerable<int>;
                if (several != null)
                {
                    ids.AddRange(several.Cast<object>());
                }
                else if (conversion.Result != null)
                {
                    ids.Add(conversion.Result);
                }
            }
            if (Modal)
            {
                SelectedIds = ids.OfType<int>().ToList();
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (ids.Count > 0 && !string.IsNullOrEmpty(item.EditCommandName))
            {
                // The grid goes along as Data: commands read the chosen rows from its selection.
                item.Module.Commands[item.EditCommandName].Execute(this, _resultsGrid, ids.ToArray());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Modal)
            {
                _openButton.Text = "OK";
            }
            if (EntitySearchItem != null)
            {
                Text = EntitySearchItem.DisplayName ?? Text;
                if (!string.IsNullOrEmpty(SearchText) || EntitySearchItem.ShowAllResultsOnStartupOnEntitySearchDialog)
                {
                    Search(string.IsNullOrEmpty(SearchText));
                }
            }
        }
    }

    // Waits, with a Cancel button, until a started search completes.
    public class SearchWaitDialog : BrariVanForm
    {
        private readonly SearchEventHandler _handler;
        private readonly Timer _timer = new Timer { Interval = 100 };

        public SearchWaitDialog(Form owner, SearchEventHandler handler)
        {
            _handler = handler;
            Text = "Searching";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Size = new System.Drawing.Size(260, 110);
            StartPosition = FormStartPosition.CenterParent;
            Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Dock = DockStyle.Bottom };
            cancelButton.Click += (sender, e) => Close();
            Controls.Add(new Label { Text = "Searching...", Dock = DockStyle.Fill });
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
            _timer.Tick += (sender, e) => CloseWhenCompleted();
            if (handler != null && !handler.IsCompleted)
            {
                _timer.Start();
                ShowDialog(owner);
            }
        }

        public bool DialogCanceled { get; private set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            DialogCanceled = DialogResult != DialogResult.OK;
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CloseWhenCompleted()
        {
            if (_handler.IsCompleted)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    public enum Outcome
    {
        Deleted,
        Failed
    }

    public enum Reason
    {
        None,
        Deleted,
        InsufficientRights
    }

    // What happened to one item of a bulk action.
    public class OutcomeSummary
    {
        public OutcomeSummary(string item, Outcome outcome, Reason reason)
            : this(item, outcome, reason, null)
        {
        }

        public OutcomeSummary(string item, Outcome outcome, Reason reason, string detail)
        {
            Item = item;
            Outcome = outcome;
            Reason = reason;
            Detail = detail;
        }

        public string Item { get; private set; }

        public Outcome Outcome { get; private set; }

        public Reason Reason { get; private set; }

        public string Detail { get; private set; }
    }

    // Lists the outcomes of a bulk action.
    public class ActionOutcomeDialog : BrariVanForm
    {
        public ActionOutcomeDialog(string title, ArrayList outcomes, string header, string footer)
        {
            Text = title;
            Outcomes = outcomes ?? new ArrayList();
            Size = new System.Drawing.Size(480, 320);
            ListView list = new ListView { Name = "outcomeList", View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            list.Columns.Add("Item", 140);
            list.Columns.Add("Outcome", 80);
            list.Columns.Add("Reason", 120);
            list.Columns.Add("Detail", 120);
            foreach (OutcomeSummary outcome in Outcomes.OfType<OutcomeSummary>())
            {
                list.Items.Add(new ListViewItem(new[] { outcome.Item, outcome.Outcome.ToString(), outcome.Reason.ToString(), outcome.Detail ?? string.Empty }));
            }
            Button okButton = new Button { Name = "okButton", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(new Label { Text = header, Dock = DockStyle.Top });
            Controls.Add(new Label { Text = footer, Dock = DockStyle.Bottom });
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        public ArrayList Outcomes { get; private set; }
    }
}
