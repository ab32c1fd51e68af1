// Stand-in for the BrariVan form and dialog base classes: plain stand-in. Windows Forms forms with the bind lifecycle, metadata ids and read-only handling the add-in relies on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanForm : Form
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private readonly MetadataMap _metadataMap = new MetadataMap();
        private ToolTip _toolTip;

        // Raised when any BrariVanForm is first shown (tests drive modal dialogs through it).
        public static event EventHandler FormShown;

        public BrariVanForm()
        {
            AutomaticMnemonics = true;
            FormMetadataId = -1;
            HelpContextId = -1;
        }

        public object EditableObject { get; protected set; }

        public DBSession DBSession { get; protected set; }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public int FormMetadataId { get; set; }

        public int HelpContextId { get; set; }

        public bool AutomaticMnemonics { get; set; }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        public void SetToolTip(Control control, string text)
        {
            if (_toolTip == null)
            {
                _toolTip = new ToolTip();
            }
            _toolTip.SetToolTip(control, text);
        }

        // Records the component's metadata id; its text stays as the designer set it.
        public void ApplyMetadata(object component, int metadataId)
        {
            _metadataMap.Set(component, metadataId);
        }

        public void SetMetadataId(object component, int metadataId)
        {
            _metadataMap.Set(component, metadataId);
        }

        public virtual void Help()
        {
            TDE.ShowStatus("Help " + HelpContextId);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EventHandler handler = FormShown;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.Dispose(disposing);
        }
    }

    public class BrariVanDialog : BrariVanForm
    {
        private readonly ReadOnlyState _readOnlyState = new ReadOnlyState();
        private bool _readOnly;

        public BrariVanDialog()
        {
        }

        public BrariVanDialog(object editableObject, DBSession dbSession)
        {
            EditableObject = editableObject;
            DBSession = dbSession;
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                _readOnlyState.Apply(this, value);
            }
        }

        protected virtual ErrorCode CloseErrorCode
        {
            get { return null; }
        }

        protected virtual void PreBindFormToData()
        {
        }

        // The dialog binds nothing itself; subclasses bind their controls.
        protected virtual void BindFormToData()
        {
        }

        protected virtual void PostBindFormToData()
        {
        }

        protected virtual void PostApplyMetadata()
        {
        }

        // Validates every control (pushing bound values); false when one refuses.
        protected virtual bool IsFormValid()
        {
            return ValidatorManager.ValidateForm(this);
        }

        public void SaveAndClose()
        {
            if (IsFormValid())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void CancelAndClose()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // The dialog edits its object in one edit: OK keeps the changes, any other close undoes them.
                if (EditableObject is IEditableObject)
                {
                    ((IEditableObject)EditableObject).BeginEdit();
                }
                PreBindFormToData();
                BindFormToData();
                PostBindFormToData();
                PostApplyMetadata();
                _readOnlyState.Apply(this, _readOnly);
            }
            // Mono lays out an auto-sized dialog around a docked layout with no width; the designed minimum holds then.
            if (AutoSize && Width < MinimumSize.Width)
            {
                AutoSize = false;
                Width = MinimumSize.Width;
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (EditableObject is IEditableObject)
            {
                if (DialogResult == DialogResult.OK)
                {
                    ((IEditableObject)EditableObject).EndEdit();
                }
                else
                {
                    ((IEditableObject)EditableObject).CancelEdit();
                }
            }
        }
    }

    // Puts the input controls under a root in read-only state and restores them.
    internal sealed class ReadOnlyState
    {
        private readonly Dictionary<Control, bool> _changed = new Dictionary<Control, bool>();

        public void Apply(Control root, bool readOnly)
        {
            if (readOnly)
            {
                MakeReadOnly(root);
                return;
            }
            foreach (KeyValuePair<Control, bool> entry in _changed)
            {
                Set(entry.Key, entry.Value);
            }
            _changed.Clear();
        }

        private void MakeReadOnly(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip || control is Button || control is BrariVanGrid || control is BrariVanAttachmentsControl)
                {
                    continue;
                }
                bool input = control is TextBoxBase || control is BrariVanLabeledControl || control is ComboBox
                    || control is UpDownBase || control is DateTimePicker || control is CheckBox || control is RadioButton;
                if (!input)
                {
                    MakeReadOnly(control);
                    continue;
                }
                if (!_changed.ContainsKey(control))
                {
                    _changed[control] = Get(control);
                    Set(control, true);
                }
            }
        }

        private static bool Get(Control control)
        {
            TextBoxBase textBox = control as TextBoxBase;
            if (textBox != null)
            {
                return textBox.ReadOnly;
            }
            BrariVanLabeledControl labeled = control as BrariVanLabeledControl;
            if (labeled != null)
            {
                return labeled.ReadOnly;
            }
            return !control.Enabled;
        }

        private static void Set(Control control, bool readOnly)
        {
            TextBoxBase textBox = control as TextBoxBase;
            BrariVanLabeledControl labeled = control as BrariVanLabeledControl;
            if (textBox != null)
            {
                textBox.ReadOnly = readOnly;
            }
            else if (labeled != null)
            {
                labeled.ReadOnly = readOnly;
            }
            else
            {
                control.Enabled = !readOnly;
            }
        }
    }
}
