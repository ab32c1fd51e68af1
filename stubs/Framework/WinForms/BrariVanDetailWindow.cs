// Stand-in for the BrariVan detail (editor) window: plain stand-in. Runs the metadata/bind lifecycle over its panels, tracks changes, saves through Persist and registers with the host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanDetailWindow : BrariVanForm, IEditor
    {
        private readonly ReadOnlyState _readOnlyState = new ReadOnlyState();
        private readonly CommandCollection _editorCommands = new CommandCollection();
        private readonly Dictionary<string, CommandObserver> _editorCommandObservers = new Dictionary<string, CommandObserver>();
        private readonly List<object> _watched = new List<object>();
        private bool _readOnly;
        private bool _loaded;
        private bool _closingAsked;

        public event EventHandler<EditableObjectChangeEventArgs> Saved;

        public BrariVanDetailWindow(IEditableObject editableObject, EditableObjectChangeType changeType)
        {
            EditableObject = editableObject;
            ChangeType = changeType;
            DBSession = DBSession.OpenNew(TDE.Credentials);
        }

        public EditableObjectChangeType ChangeType { get; protected set; }

        public string WindowIdentifier { get; set; }

        public string WindowCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool IsDirty { get; protected set; }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (_loaded)
                {
                    SetControlsReadOnly(this);
                }
            }
        }

        public string ReadOnlyLocalizedString
        {
            get { return "Read Only"; }
        }

        public ToolStripStatusLabel StatusLabel { get; set; }

        public CommandCollection EditorCommands
        {
            get { return _editorCommands; }
        }

        public IDictionary<string, CommandObserver> EditorCommandObservers
        {
            get { return _editorCommandObservers; }
        }

        public virtual void CreateWindowIdentifier()
        {
            WindowIdentifier = GetType().Name + "-" + DateTime.Now.Ticks;
        }

        // Writes the edited object to the store; the base has nothing to write.
        public virtual void Persist()
        {
        }

        public virtual void NotifyEditableObjectChanged(EditableObjectChangeType changeType)
        {
        }

        // Puts the input controls under the given control in the window's read-only state.
        public void SetControlsReadOnly(Control control)
        {
            _readOnlyState.Apply(control, _readOnly);
        }

        public void ShowStatus(string text)
        {
            if (StatusLabel != null)
            {
                StatusLabel.Text = text;
            }
            else
            {
                TDE.ShowStatus(text);
            }
        }

        public void BrariVanHelp()
        {
            Help();
        }

        // Validates every control, persists, then tells listeners; false (with a message) when it could not.
        public bool Save()
        {
            try
            {
                if (!ValidatorManager.ValidateForm(this))
                {
                    TDE.ShowDialog(ValidatorManager.GetFailureText(this), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                Persist();
                EditableObjectChangeType changeType = ChangeType;
                NotifyEditableObjectChanged(changeType);
                _editorCommands.ValidateCommandsState();
                IsDirty = false;
                ChangeType = EditableObjectChangeType.Update;
                CreateWindowIdentifier();
                EventHandler<EditableObjectChangeEventArgs> handler = Saved;
                if (handler != null)
                {
                    handler(this, new EditableObjectChangeEventArgs((IEditableObject)EditableObject, changeType));
                }
                return true;
            }
            catch (Exception e)
            {
                BaseException baseException = e as BaseException;
                string message = baseException != null && baseException.ErrorCode != null
                    ? ErrorCode.GetMessage(baseException.ErrorCode) + Environment.NewLine + e.Message
                    : e.Message;
                TDE.ShowDialog(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void SaveAndClose()
        {
            if (Save())
            {
                Close();
            }
        }

        protected virtual void PreApplyMetadata()
        {
        }

        protected virtual void PostApplyMetadata()
        {
        }

        protected virtual void PostBindFormToData()
        {
        }

        // Releases what the window holds; called once the window has closed.
        protected virtual void DisposeCore()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && !_loaded)
            {
                PreApplyMetadata();
                List<BrariVanPanel> panels = new List<BrariVanPanel>();
                FindPanels(this, panels);
                foreach (BrariVanPanel panel in panels)
                {
                    if (panel.ParentBrariVanForm == null)
                    {
                        panel.ParentBrariVanForm = this;
                    }
                    panel.ApplyMetadataCore();
                }
                PostApplyMetadata();
                foreach (BrariVanPanel panel in panels)
                {
                    panel.BindToData();
                }
                PostBindFormToData();
                _editorCommands.ValidateCommandsState();
                KeepNullsOnEmptyText(this);
                CreateHandles(this);
                _loaded = true;
                SetControlsReadOnly(this);
                Watch(EditableObject, 0);
            }
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            TDE.RegisterEditor(this);
            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || !IsDirty || _readOnly || _closingAsked)
            {
                return;
            }
            DialogResult answer = TDE.ShowDialog("Save changes to " + Text + "?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save()))
            {
                e.Cancel = true;
                return;
            }
            _closingAsked = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            TDE.UnregisterEditor(this);
            Unwatch();
            DisposeCore();
            if (DBSession != null)
            {
                DBSession.Close();
            }
        }

        // Bindings of controls without a window handle do not write back on some runtimes (Mono),
        // so every control of the window (also on hidden tab pages) gets its handle.
        private static void CreateHandles(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (!control.IsHandleCreated)
                {
                    IntPtr handle = control.Handle;
                }
                CreateHandles(control);
            }
        }

        private static void FindPanels(Control parent, List<BrariVanPanel> panels)
        {
            foreach (Control control in parent.Controls)
            {
                BrariVanPanel panel = control as BrariVanPanel;
                if (panel != null)
                {
                    panels.Add(panel);
                }
                FindPanels(control, panels);
            }
        }

        // Marks the window dirty on changes of the object, its child objects and its lists.
        private void Watch(object target, int depth)
        {
            if (target == null || depth > 3 || _watched.Contains(target) || target is string)
            {
                return;
            }
            INotifyPropertyChanged notifying = target as INotifyPropertyChanged;
            IBindingList list = target as IBindingList;
            if (notifying == null && list == null)
            {
                return;
            }
            _watched.Add(target);
            if (list != null)
            {
                list.ListChanged += OnWatchedListChanged;
                return;
            }
            notifying.PropertyChanged += OnWatchedPropertyChanged;
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && !property.PropertyType.IsValueType)
                {
                    object value;
                    try
                    {
                        value = property.GetValue(target, null);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    Watch(value, depth + 1);
                }
            }
        }

        private void Unwatch()
        {
            foreach (object target in _watched)
            {
                IBindingList list = target as IBindingList;
                if (list != null)
                {
                    list.ListChanged -= OnWatchedListChanged;
                }
                else
                {
                    ((INotifyPropertyChanged)target).PropertyChanged -= OnWatchedPropertyChanged;
                }
            }
            _watched.Clear();
        }

        private void OnWatchedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            ReadBindings(this, sender, e.PropertyName);
        }

        // An empty text leaves an empty (null) value as it is, so that validating an untouched
        // control changes nothing (a change would rebind, and so reset, the other controls' edits).
        private static void KeepNullsOnEmptyText(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    Binding bound = binding;
                    bound.Parse += (sender, e) =>
                    {
                        BindingManagerBase manager = bound.BindingManagerBase;
                        if (e.Value as string == string.Empty && manager != null && manager.Count > 0 && manager.Position >= 0)
                        {
                            PropertyDescriptor property = manager.GetItemProperties().Find(bound.BindingMemberInfo.BindingField, true);
                            if (property != null && property.GetValue(manager.Current) == null)
                            {
                                e.Value = null;
                            }
                        }
                    };
                }
                KeepNullsOnEmptyText(control);
            }
        }

        // Mono's bindings miss some changes an object raises itself (a vendor pick filling the
        // vendor fields): the controls bound to the changed property of that object read it again.
        private static void ReadBindings(Control parent, object source, string propertyName)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    BindingManagerBase manager = binding.BindingManagerBase;
                    if (manager != null && manager.Count > 0 && manager.Position >= 0 && manager.Current == source
                        && binding.BindingMemberInfo.BindingField == propertyName)
                    {
                        binding.ReadValue();
                    }
                }
                ReadBindings(control, source, propertyName);
            }
        }

        private void OnWatchedListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted
                || e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemMoved)
            {
                IsDirty = true;
            }
        }
    }
}
