// Stand-in for the host's explorer base class (BrariVan.Application.Framework.WinForms): plain stand-in. Binds a module's browse panel, menu items, tool strips and navigation panel to the console.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.Framework.WinForms
{
    public abstract class BrariVanApplicationExplorer : IExplorer, IDisposable
    {
        private readonly ApplicationModule _module;
        private readonly CommandBarCollection _commandBars;
        private readonly CommandCollection _explorerCommands = new CommandCollection();
        private readonly Dictionary<string, CommandObserver> _explorerCommandObservers = new Dictionary<string, CommandObserver>();
        private readonly Dictionary<MenuBarItem, EventHandler> _menuItemHandlers = new Dictionary<MenuBarItem, EventHandler>();
        private bool _initialized;
        private bool _active;
        private bool _disposed;

        // Places this explorer's tool strips in the console's tool strip container.
        protected ToolbarManager _toolbarManager;

        protected BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars)
        {
            _module = module;
            _commandBars = commandBars;
            ApplicationConsole console = Console;
            _toolbarManager = new ToolbarManager(console != null ? console.ToolStripContainer : new ToolStripContainer());
        }

        public ApplicationModule Module
        {
            get { return _module; }
        }

        public CommandBarCollection CommandBars
        {
            get { return _commandBars; }
        }

        // The console window hosting the explorer.
        public Form ParentForm
        {
            get { return _commandBars != null ? _commandBars.ParentForm : null; }
        }

        public BrariVanForm Form
        {
            get { return ParentForm as BrariVanForm; }
        }

        public int HelpContextId { get; set; }

        public NavigationBarItem NavigationBarItem { get; set; }

        // The commands this explorer bound to itself: [name] gives the instance added.
        public CommandCollection ExplorerCommands
        {
            get { return _explorerCommands; }
        }

        public Dictionary<string, CommandObserver> ExplorerCommandObservers
        {
            get { return _explorerCommandObservers; }
        }

        public abstract UserControl BrowseControl { get; }

        public abstract UserControl NavigationBarPanel { get; }

        public virtual object BrowseGrid
        {
            get { return null; }
        }

        public virtual EntityCollection Entities
        {
            get { return new EntityCollection(); }
        }

        public virtual EntityCollection SelectedEntities
        {
            get { return new EntityCollection(); }
        }

        public virtual ExplorerViewCollection Views
        {
            get { return new ExplorerViewCollection(); }
        }

        private ApplicationConsole Console
        {
            get { return ParentForm as ApplicationConsole; }
        }

        public void Initialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                InitializeCore();
            }
        }

        // Steps the console's current explorer down, then activates this one and shows its browse panel.
        public void Activate()
        {
            if (_active || _disposed)
            {
                return;
            }
            ApplicationConsole console = Console;
            if (console != null)
            {
                console.PrepareActivation(this);
            }
            ActivateCore();
            _active = true;
            if (console != null)
            {
                console.ShowExplorer(this);
            }
            else
            {
                TDE.ActiveExplorer = this;
            }
        }

        public void Deactivate()
        {
            if (!_active)
            {
                return;
            }
            _active = false;
            DeactivateCore();
            ApplicationConsole console = Console;
            if (console != null)
            {
                console.HideExplorer(this);
            }
            else if (TDE.ActiveExplorer == this)
            {
                TDE.ActiveExplorer = null;
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            Deactivate();
            _disposed = true;
            DisposeCore();
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void ActivateCore()
        {
        }

        protected virtual void DeactivateCore()
        {
        }

        protected virtual void CloseCore()
        {
            Dispose();
        }

        protected virtual void DisposeCore()
        {
            if (_toolbarManager != null)
            {
                _toolbarManager.Dispose();
            }
        }

        // Adds a menu item under menuBarItem at position order (-1: at the end), runs handler on
        // click, and lets the observer of commandName keep it enabled.
        public void RegisterMenuItem(MenuBarItem menuBarItem, string key, int metadataId, Image image,
                                     string commandName, ItemEventHandler handler, Keys shortcutKeys, int order)
        {
            MenuBarItem item = menuBarItem.Add(key, metadataId, image, order);
            item.ShortcutKeys = shortcutKeys;
            if (handler != null)
            {
                EventHandler clickHandler = delegate(object sender, EventArgs e) { handler(sender, new ItemEventArgs()); };
                item.Click += clickHandler;
                _menuItemHandlers[item] = clickHandler;
            }
            CommandObserver observer;
            if (commandName != null && _explorerCommandObservers.TryGetValue(commandName, out observer))
            {
                observer.Add(item.CommandObserver);
            }
        }

        public void UnRegisterMenuItem(MenuBarItem menuBarItem, string key, string commandName, ItemEventHandler handler)
        {
            MenuBarItem item = menuBarItem[key];
            if (item == null)
            {
                return;
            }
            CommandObserver observer;
            if (commandName != null && _explorerCommandObservers.TryGetValue(commandName, out observer))
            {
                observer.Remove(item.CommandObserver);
            }
            EventHandler clickHandler;
            if (_menuItemHandlers.TryGetValue(item, out clickHandler))
            {
                item.Click -= clickHandler;
                _menuItemHandlers.Remove(item);
            }
            menuBarItem.Remove(key);
        }

        public void ExecuteCommand(string commandName)
        {
            ApplicationCommand command = _explorerCommands[commandName];
            if (command == null)
            {
                throw new InvalidOperationException("The explorer has no command named " + commandName + ".");
            }
            command.Execute(this);
        }

        public void ValidateCommandsState(int selectedCount)
        {
            _explorerCommands.ValidateCommandsState();
        }

        public void OnHelp(object sender, EventArgs e)
        {
            TDE.ShowDialog("Help topic " + HelpContextId + " is not available in this client.", "Help",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
