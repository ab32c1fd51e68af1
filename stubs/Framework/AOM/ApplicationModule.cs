// Stand-in for the host's module base class: plain stand-in. Initialize runs InitializeCore, LoadCommands and RegisterSecureableOperations; the console calls the rest.
using System;
using System.Collections.Generic;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.AOM
{
    public abstract class ApplicationModule : IDisposable
    {
        private readonly string _name;
        private readonly ApplicationAddIn _addIn;
        private readonly CommandCollection _commands = new CommandCollection(true);
        private readonly Dictionary<string, ApplicationCommand> _menuItemsCommands = new Dictionary<string, ApplicationCommand>();
        private readonly Dictionary<string, CommandObserver> _menuItemsCommandObservers = new Dictionary<string, CommandObserver>();
        private readonly List<EntitySearchItem> _entitySearchItems = new List<EntitySearchItem>();
        private bool _initialized;
        private bool _disposed;

        protected ApplicationModule(string key, ApplicationAddIn addIn)
        {
            _name = key;
            _addIn = addIn;
            IsVisible = true;
        }

        public string Name
        {
            get { return _name; }
        }

        public ApplicationAddIn AddIn
        {
            get { return _addIn; }
        }

        public bool IsVisible { get; set; }

        public virtual int NameMetadataId
        {
            get { return 0; }
        }

        public virtual int MenuNameMetadataId
        {
            get { return 0; }
        }

        // [name] gives a clone of the registered command, so each window binds its own.
        public CommandCollection Commands
        {
            get { return _commands; }
        }

        // Commands behind the console's common menu items, by FormatMenuCommandKey.
        public Dictionary<string, ApplicationCommand> MenuItemsCommands
        {
            get { return _menuItemsCommands; }
        }

        public Dictionary<string, CommandObserver> MenuItemsCommandObservers
        {
            get { return _menuItemsCommandObservers; }
        }

        public List<EntitySearchItem> EntitySearchItems
        {
            get { return _entitySearchItems; }
        }

        public SecurableOperationCollection SecureableOperations { get; set; }

        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            InitializeCore();
            LoadCommands();
            RegisterSecureableOperations();
        }

        public string FormatMenuCommandKey(string consoleIdentifier, string commandName)
        {
            return consoleIdentifier + "." + commandName;
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void LoadCommands()
        {
        }

        public virtual void RegisterSecureableOperations()
        {
        }

        public virtual void AddCommonMenuItems(CommandBarCollection commandBars)
        {
        }

        public virtual IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            return null;
        }

        public virtual NavigationBarItem CreateNavigationBarItem()
        {
            return null;
        }

        protected virtual void DisposeCore()
        {
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            DisposeCore();
        }
    }
}
