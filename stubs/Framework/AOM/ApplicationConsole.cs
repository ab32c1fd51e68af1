// Stand-in for the host's technician console window: plain stand-in. Main menu, toolbar area, navigation bar, explorer area and status bar, hosting each visible module's explorer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.Framework.AOM
{
    public class ApplicationConsole : BrariVanForm
    {
        private static int _lastNumber;

        private readonly string _identifier;
        private readonly BrariVanMenuStrip _menuStrip = new BrariVanMenuStrip();
        private readonly ToolStripContainer _toolStripContainer = new ToolStripContainer();
        private readonly Panel _explorerArea = new Panel();
        private readonly BrariVanStatusStrip _statusStrip = new BrariVanStatusStrip();
        private readonly ToolStripStatusLabel _statusLabel = new ToolStripStatusLabel();
        private readonly MainMenuBar _menuBar;
        private readonly MainNavigationBar _navigationBar = new MainNavigationBar();
        private readonly CommandBarCollection _commandBars;
        private readonly Dictionary<ApplicationModule, IExplorer> _explorers = new Dictionary<ApplicationModule, IExplorer>();
        private IExplorer _activeExplorer;

        public ApplicationConsole()
        {
            _identifier = "TechnicianConsole" + (++_lastNumber);
            _commandBars = new CommandBarCollection(this);
            _menuBar = new MainMenuBar(_menuStrip);

            Text = "Technician Console";
            Size = new Size(1024, 720);
            StartPosition = FormStartPosition.CenterScreen;

            MenuBarItem file = _menuBar.Add("File", "&File");
            file.Add("File.New", "&New");
            file.AddSeparator("File.ExitSeparator");
            file.Add("File.Exit", "E&xit").Click += delegate { Close(); };
            _menuBar.Add("Edit", "&Edit");
            _menuBar.Add("View", "&View");
            _menuBar.Add("Tools", "&Tools");
            _menuBar.Add("Help", "&Help").Add("Help.About", "&About").Click += delegate { TDE.Integration.ShowHelpAboutDialog(); };

            _explorerArea.Dock = DockStyle.Fill;
            _navigationBar.Dock = DockStyle.Left;
            _navigationBar.Width = 210;
            _navigationBar.ItemClicked += NavigationBar_ItemClicked;
            Splitter splitter = new Splitter();
            splitter.Dock = DockStyle.Left;
            _toolStripContainer.Dock = DockStyle.Fill;
            _toolStripContainer.ContentPanel.Controls.Add(_explorerArea);
            _toolStripContainer.ContentPanel.Controls.Add(splitter);
            _toolStripContainer.ContentPanel.Controls.Add(_navigationBar);

            _statusLabel.Spring = true;
            _statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            _statusStrip.Items.Add(_statusLabel);

            _menuStrip.Dock = DockStyle.Top;
            Controls.Add(_toolStripContainer);
            Controls.Add(_statusStrip);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;
        }

        public string Identifier
        {
            get { return _identifier; }
        }

        public CommandBarCollection CommandBars
        {
            get { return _commandBars; }
        }

        public MainMenuBar MenuBar
        {
            get { return _menuBar; }
        }

        public MainNavigationBar NavigationBar
        {
            get { return _navigationBar; }
        }

        // The explorers' tool strips go into its top panel.
        public ToolStripContainer ToolStripContainer
        {
            get { return _toolStripContainer; }
        }

        public string StatusText
        {
            get { return _statusLabel.Text; }
            set { _statusLabel.Text = value; }
        }

        // Puts the visible modules in the window: their common menu items, navigation items and
        // explorers; the first explorer is activated.
        internal void LoadModules(IList<ApplicationModule> modules)
        {
            foreach (ApplicationModule module in modules)
            {
                module.AddCommonMenuItems(_commandBars);
            }
            foreach (ApplicationModule module in modules)
            {
                NavigationBarItem item = module.CreateNavigationBarItem();
                if (item != null)
                {
                    _navigationBar.Add(item);
                }
            }
            IExplorer first = null;
            foreach (ApplicationModule module in modules)
            {
                IExplorer explorer = module.CreateExplorer(_commandBars);
                if (explorer != null)
                {
                    _explorers[module] = explorer;
                    explorer.Initialize();
                    if (first == null)
                    {
                        first = explorer;
                    }
                }
            }
            if (first != null)
            {
                ActivateExplorer(first);
            }
        }

        public void ActivateExplorer(IExplorer explorer)
        {
            if (explorer == _activeExplorer)
            {
                return;
            }
            PrepareActivation(explorer);
            explorer.Activate();
            // A BrariVanApplicationExplorer reports itself through ShowExplorer; others do not.
            if (_activeExplorer != explorer)
            {
                ShowExplorer(explorer);
            }
        }

        // Called before an explorer of this window activates: the current one steps down.
        internal void PrepareActivation(IExplorer explorer)
        {
            if (_activeExplorer != null && _activeExplorer != explorer)
            {
                IExplorer previous = _activeExplorer;
                previous.Deactivate();
                HideExplorer(previous);
            }
        }

        internal void ShowExplorer(IExplorer explorer)
        {
            _activeExplorer = explorer;
            TDE.ActiveExplorer = explorer;
            _explorerArea.Controls.Clear();
            if (explorer.BrowseControl != null)
            {
                explorer.BrowseControl.Dock = DockStyle.Fill;
                _explorerArea.Controls.Add(explorer.BrowseControl);
            }
            foreach (KeyValuePair<ApplicationModule, IExplorer> pair in _explorers)
            {
                if (pair.Value == explorer && _navigationBar[pair.Key.Name] != null)
                {
                    _navigationBar.SelectItem(_navigationBar[pair.Key.Name]);
                }
            }
        }

        internal void HideExplorer(IExplorer explorer)
        {
            if (_activeExplorer != explorer)
            {
                return;
            }
            _activeExplorer = null;
            _explorerArea.Controls.Clear();
            if (TDE.ActiveExplorer == explorer)
            {
                TDE.ActiveExplorer = null;
            }
        }

        private void NavigationBar_ItemClicked(object sender, EventArgs e)
        {
            NavigationBarItem item = (NavigationBarItem)sender;
            IExplorer explorer;
            if (_explorers.TryGetValue(item.Module, out explorer))
            {
                ActivateExplorer(explorer);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            TDE.OnConsoleActivated(this);
        }

        // Open editors close first; one that stays open keeps the console open.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }
            foreach (IEditor editor in TDE.Editors)
            {
                editor.Close();
                if (TDE.Editors.Contains(editor))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            CloseExplorers();
            TDE.OnConsoleClosed(this);
        }

        internal void CloseExplorers()
        {
            if (_activeExplorer != null)
            {
                IExplorer active = _activeExplorer;
                active.Deactivate();
                HideExplorer(active);
            }
            foreach (IExplorer explorer in _explorers.Values)
            {
                IDisposable disposable = explorer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            _explorers.Clear();
        }
    }
}
