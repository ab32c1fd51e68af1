// Stand-in for the host's add-in base class and the registry of add-ins: plain stand-in. An add-in adds its modules and shows dialogs by message ids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.AOM
{
    public abstract class ApplicationAddIn : IDisposable
    {
        private readonly List<ApplicationModule> _modules = new List<ApplicationModule>();
        private readonly Localizer _localizer = new Localizer();
        private bool _disposed;

        // The add-in registry key: the full name of the add-in's type.
        public string AddInKey
        {
            get { return GetType().FullName; }
        }

        public virtual int NameMetadataId
        {
            get { return 0; }
        }

        public ILocalizer Localizer
        {
            get { return _localizer; }
        }

        public ReadOnlyCollection<ApplicationModule> Modules
        {
            get { return _modules.AsReadOnly(); }
        }

        internal bool IsLoaded { get; private set; }

        public virtual void LoadModules()
        {
        }

        protected virtual void InitializeCore()
        {
        }

        protected virtual void DisposeCore()
        {
        }

        protected ApplicationModule AddModule(ApplicationModule module)
        {
            if (!_modules.Contains(module))
            {
                _modules.Add(module);
            }
            return module;
        }

        // Shows a dialog whose text and caption are message ids; the arguments follow the text.
        public DialogResult ShowDialog(int messageId, int captionId, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            string text = BrariVan.Core.Localization.Localizer.FormatMessage(messageId, args ?? new object[0]);
            return TDE.ShowDialog(text, "#" + captionId, buttons, icon);
        }

        internal void Load()
        {
            if (!IsLoaded)
            {
                IsLoaded = true;
                InitializeCore();
                LoadModules();
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            for (int i = _modules.Count - 1; i >= 0; i--)
            {
                _modules[i].Dispose();
            }
            DisposeCore();
        }
    }

    public class ApplicationAddInCollection : IEnumerable<ApplicationAddIn>
    {
        private readonly List<ApplicationAddIn> _addIns = new List<ApplicationAddIn>();

        // Null when no add-in is registered under the key.
        public ApplicationAddIn this[string key]
        {
            get { return _addIns.Find(a => a.AddInKey == key); }
        }

        internal void Add(ApplicationAddIn addIn)
        {
            ApplicationAddIn existing = this[addIn.AddInKey];
            if (existing != null)
            {
                _addIns.Remove(existing);
            }
            _addIns.Add(addIn);
        }

        internal void Clear()
        {
            _addIns.Clear();
        }

        public IEnumerator<ApplicationAddIn> GetEnumerator()
        {
            return _addIns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
