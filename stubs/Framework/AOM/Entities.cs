// Stand-in for the host's entity, editor and explorer contracts and their event args: plain stand-in. An entity opens its editor; editors and explorers are what the console hosts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.AOM
{
    public enum EditableObjectChangeType
    {
        Load,
        Create,
        NewObject = Create,
        Update,
        Existing = Update,
        AfterUpdate,
        AfterDelete,
        ObjectInserted,
        ObjectUpdated
    }

    public interface IEditor
    {
        string WindowIdentifier { get; }

        void Activate();

        void Close();

        void Show();
    }

    public interface IExplorer
    {
        UserControl BrowseControl { get; }

        UserControl NavigationBarPanel { get; }

        void Initialize();

        void Activate();

        void Deactivate();
    }

    // A business object together with the way its editor opens it.
    public abstract class ApplicationEntity
    {
        private readonly object _bomObject;
        private readonly EditableObjectChangeType _changeType;

        protected ApplicationEntity(object bomObject, EditableObjectChangeType changeType)
        {
            _bomObject = bomObject;
            _changeType = changeType;
        }

        public object BomObject
        {
            get { return _bomObject; }
        }

        public EditableObjectChangeType ChangeType
        {
            get { return _changeType; }
        }

        protected abstract IEditor CreateEditorCore();

        // Opens the editor; a detail window registers itself with TDE when shown.
        public void Activate()
        {
            IEditor editor = CreateEditorCore();
            if (editor != null)
            {
                editor.Show();
            }
        }
    }

    public class EntityCollection : Collection<ApplicationEntity>
    {
    }

    public class ExplorerViewCollection : Collection<string>
    {
    }

    public class EditableObjectChangeEventArgs : EventArgs
    {
        public EditableObjectChangeEventArgs(object editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            EditableObjectChangeType = editableObjectChangeType;
        }

        public object EditableObject { get; private set; }

        public EditableObjectChangeType EditableObjectChangeType { get; private set; }
    }

    public class EditableObjectSelectionChangeEventArgs : EventArgs
    {
        private readonly List<int> _selectedObjectIds = new List<int>();

        public List<int> SelectedObjectIds
        {
            get { return _selectedObjectIds; }
        }

        public void Add(int id)
        {
            _selectedObjectIds.Add(id);
        }
    }

    // Marks a toolbar item that shows only when the named licence item is licensed.
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class LicensableToolbarItemAttribute : Attribute
    {
        public LicensableToolbarItemAttribute(string licenseItemName)
        {
            LicenseItemName = licenseItemName;
        }

        public string LicenseItemName { get; private set; }
    }
}
