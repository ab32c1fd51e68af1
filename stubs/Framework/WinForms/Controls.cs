// Stand-in for the BrariVan input controls (labeled editors, plain controls, dialog button bar): plain stand-in. Windows Forms controls whose bindable properties raise their Changed events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.WinForms
{
    // A caption above an editor.
    public abstract class BrariVanLabeledControl : UserControl
    {
        private readonly Label _label = new Label();

        protected BrariVanLabeledControl(Control editor)
        {
            _label.AutoSize = true;
            _label.Dock = DockStyle.Top;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            Controls.Add(_label);
            // Bindings write null (not DBNull, which Mono's binding would try to store) for an empty value.
            DataBindings.CollectionChanged += (sender, e) =>
            {
                Binding binding = e.Element as Binding;
                if (e.Action == CollectionChangeAction.Add && binding != null)
                {
                    binding.Parse += (s, args) =>
                    {
                        if (args.Value == DBNull.Value || IsNullValue(args.Value))
                        {
                            args.Value = null;
                        }
                    };
                }
            };
        }

        protected virtual bool IsNullValue(object value)
        {
            return false;
        }

        // The caption over the editor (an auto-sized control would otherwise shrink to its caption);
        // a memo keeps the height it has.
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            Control editor = Controls[0];
            TextBox memo = editor as TextBox;
            int height = memo != null && memo.Multiline ? Math.Max(memo.Height, memo.PreferredSize.Height) : editor.PreferredSize.Height;
            return new System.Drawing.Size(Math.Max(_label.PreferredWidth, editor.PreferredSize.Width) + Padding.Horizontal,
                                           _label.PreferredHeight + height + Padding.Vertical);
        }

        public string Caption
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        public string FormKey { get; set; }

        public bool HasPaddingForErrorIcon { get; set; }

        public abstract bool ReadOnly { get; set; }
    }

    public class BrariVanLabeledTextBox : BrariVanLabeledControl
    {
        private readonly TextBox _textBox;

        public BrariVanLabeledTextBox()
            : this(new TextBox())
        {
        }

        protected BrariVanLabeledTextBox(TextBox textBox)
            : base(textBox)
        {
            _textBox = textBox;
            _textBox.TextChanged += (sender, e) => OnTextChanged(e);
        }

        public TextBox TextBox
        {
            get { return _textBox; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public override bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }
    }

    public class BrariVanLabeledMemo : BrariVanLabeledTextBox
    {
        public BrariVanLabeledMemo()
            : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical })
        {
        }

        public bool AcceptsReturn
        {
            get { return TextBox.AcceptsReturn; }
            set { TextBox.AcceptsReturn = value; }
        }
    }

    public class BrariVanLabeledNumericUpDown : BrariVanLabeledControl
    {
        private readonly NumericUpDown _upDown;

        public event EventHandler ValueChanged;

        public BrariVanLabeledNumericUpDown()
            : this(new NumericUpDown())
        {
        }

        private BrariVanLabeledNumericUpDown(NumericUpDown upDown)
            : base(upDown)
        {
            _upDown = upDown;
            // Typed text becomes the Value, brought into range, on validating (as .NET does; Mono can miss it).
            Validating += (sender, e) =>
            {
                decimal typed;
                if (decimal.TryParse(_upDown.Text, out typed) && typed != _upDown.Value)
                {
                    Value = typed;
                }
            };
            _upDown.ValueChanged += (sender, e) =>
            {
                EventHandler handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
        }

        public NumericUpDown UpDown
        {
            get { return _upDown; }
        }

        public decimal Increment
        {
            get { return _upDown.Increment; }
            set { _upDown.Increment = value; }
        }

        public decimal Minimum
        {
            get { return _upDown.Minimum; }
            set { _upDown.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return _upDown.Maximum; }
            set { _upDown.Maximum = value; }
        }

        // Values outside Minimum..Maximum are brought into the range.
        public decimal Value
        {
            get { return _upDown.Value; }
            set { _upDown.Value = Math.Max(_upDown.Minimum, Math.Min(_upDown.Maximum, value)); }
        }

        // The configured default value text; none here.
        public string DefaultValue { get; set; }

        public override bool ReadOnly
        {
            get { return !_upDown.Enabled; }
            set { _upDown.Enabled = !value; }
        }
    }

    public class BrariVanLabeledDateTimePicker : BrariVanLabeledControl
    {
        private readonly DateTimePicker _picker;
        private object _editValue;
        private bool _syncing;

        public event EventHandler EditValueChanged;

        public BrariVanLabeledDateTimePicker()
            : this(new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true })
        {
        }

        private BrariVanLabeledDateTimePicker(DateTimePicker picker)
            : base(picker)
        {
            _picker = picker;
            _picker.ValueChanged += OnPickerValueChanged;
            ShowValue();
        }

        // A DateTime, or null when there is no date.
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                object newValue = value is DateTime ? value : null;
                if (Equals(newValue, _editValue))
                {
                    return;
                }
                _editValue = newValue;
                ShowValue();
                EventHandler handler = EditValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        // The date offered when the editor has no value; an existing value is kept.
        public DateTime DateTime
        {
            get { return _editValue is DateTime ? (DateTime)_editValue : _picker.Value; }
            set
            {
                if (_editValue == null)
                {
                    _syncing = true;
                    _picker.Value = Clamp(value);
                    _syncing = false;
                }
            }
        }

        public string DisplayFormatString { get; set; }

        public string EditFormatString { get; set; }

        public string EditMask { get; set; }

        public override bool ReadOnly
        {
            get { return !_picker.Enabled; }
            set { _picker.Enabled = !value; }
        }

        private void ShowValue()
        {
            _syncing = true;
            if (_editValue is DateTime)
            {
                _picker.Value = Clamp((DateTime)_editValue);
            }
            _picker.Checked = _editValue != null;
            _syncing = false;
        }

        private void OnPickerValueChanged(object sender, EventArgs e)
        {
            if (!_syncing)
            {
                EditValue = _picker.Checked ? (object)_picker.Value : null;
            }
        }

        private static DateTime Clamp(DateTime value)
        {
            if (value < DateTimePicker.MinimumDateTime)
            {
                return DateTimePicker.MinimumDateTime;
            }
            return value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value;
        }
    }

    public class BrariVanLabeledComboBox : BrariVanLabeledControl
    {
        private readonly ComboBox _comboBox;
        private readonly NullEntry _nullListItem = new NullEntry();
        private object _dataSource;
        private bool _filling;

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectedItemChanged;

        public BrariVanLabeledComboBox()
            : this(new ComboBox())
        {
        }

        private BrariVanLabeledComboBox(ComboBox comboBox)
            : base(comboBox)
        {
            _comboBox = comboBox;
            _comboBox.SelectedIndexChanged += (sender, e) =>
            {
                if (!_filling)
                {
                    RaiseSelectionChanged();
                }
            };
            FillItems();
        }

        public CreateEntityCommand CreateEntityCommand { get; set; }

        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        public bool IsHyperLink { get; set; }

        public ComboBoxStyle DropDownStyle
        {
            get { return _comboBox.DropDownStyle; }
            set { _comboBox.DropDownStyle = value; }
        }

        public string DisplayMember
        {
            get { return _comboBox.DisplayMember; }
            set { _comboBox.DisplayMember = value; }
        }

        // The first entry of the list, standing for "no item".
        public object NullListItem
        {
            get { return _nullListItem; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                IBindingList oldList = _dataSource as IBindingList;
                if (oldList != null)
                {
                    oldList.ListChanged -= OnListChanged;
                }
                _dataSource = value;
                IBindingList newList = _dataSource as IBindingList;
                if (newList != null)
                {
                    newList.ListChanged += OnListChanged;
                }
                FillItems();
            }
        }

        public object SelectedItem
        {
            get { return _comboBox.SelectedItem; }
            set
            {
                int index = IndexOf(value);
                if (index != _comboBox.SelectedIndex)
                {
                    _comboBox.SelectedIndex = index;
                }
            }
        }

        public override bool ReadOnly
        {
            get { return !_comboBox.Enabled; }
            set { _comboBox.Enabled = !value; }
        }

        // A "SelectedItem" binding writes null for the "(none)" entry.
        protected override bool IsNullValue(object value)
        {
            return value == _nullListItem;
        }

        private int IndexOf(object item)
        {
            if (item == null || item == _nullListItem)
            {
                return 0;
            }
            int index = _comboBox.Items.IndexOf(item);
            return index >= 0 ? index : 0;
        }

        // Rebuilds the entries from the data source, keeping the selected item.
        private void FillItems()
        {
            object selected = _comboBox.SelectedItem;
            _filling = true;
            _comboBox.BeginUpdate();
            _comboBox.Items.Clear();
            _comboBox.Items.Add(_nullListItem);
            IEnumerable items = _dataSource as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    _comboBox.Items.Add(item);
                }
            }
            _comboBox.EndUpdate();
            _comboBox.SelectedIndex = IndexOf(selected);
            _filling = false;
            if (_comboBox.SelectedItem != selected && selected != null)
            {
                RaiseSelectionChanged();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            FillItems();
        }

        private void RaiseSelectionChanged()
        {
            EventHandler handler = SelectedItemChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private sealed class NullEntry
        {
            public string Name
            {
                get { return ToString(); }
            }

            public override string ToString()
            {
                return "(none)";
            }
        }
    }

    public class BrariVanLabel : Label
    {
        public bool IsRequired { get; set; }
    }

    public class BrariVanTextBox : TextBox
    {
    }

    public class BrariVanMemo : TextBox
    {
        public BrariVanMemo()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class BrariVanCheckBox : CheckBox
    {
    }

    public class BrariVanRadioButton : RadioButton
    {
    }

    public class BrariVanGroupBox : GroupBox
    {
        // A filling child gives its preferred height, as on .NET (Mono measures the child's bounds,
        // so an auto-sized box grows at every layout and covers what lies below it).
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            foreach (Control child in Controls)
            {
                if (child.Dock == DockStyle.Fill)
                {
                    return new System.Drawing.Size(Width, child.PreferredSize.Height + child.Margin.Vertical + Height - DisplayRectangle.Height);
                }
            }
            return base.GetPreferredSize(proposedSize);
        }
    }

    public class BrariVanButton : Button
    {
    }

    // OK, Cancel and Help buttons at the bottom of a dialog.
    public class DialogButtonBar : UserControl
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private readonly Button _acceptButton = new Button { Text = "OK", Name = "acceptButton" };
        private readonly Button _cancelButton = new Button { Text = "Cancel", Name = "cancelButton", CausesValidation = false };
        private readonly Button _helpButton = new Button { Text = "Help", Name = "helpButton", CausesValidation = false };

        public event EventHandler AcceptButtonClick;

        public event EventHandler CancelButtonClick;

        public event EventHandler HelpButtonClick;

        public DialogButtonBar()
        {
            CancelResult = DialogResult.Cancel;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            panel.Controls.AddRange(new Control[] { _helpButton, _cancelButton, _acceptButton });
            Controls.Add(panel);
            _acceptButton.Click += (sender, e) => Raise(AcceptButtonClick);
            _cancelButton.Click += (sender, e) =>
            {
                if (CancelButtonClick != null)
                {
                    Raise(CancelButtonClick);
                }
                else if (FindForm() != null)
                {
                    FindForm().DialogResult = CancelResult;
                }
            };
            _helpButton.Click += (sender, e) => Raise(HelpButtonClick);
        }

        public DialogResult CancelResult { get; set; }

        // When set, the buttons become the form's accept and cancel buttons.
        public bool FormDefaultButtons { get; set; }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = FindForm();
            if (FormDefaultButtons && form != null)
            {
                form.AcceptButton = _acceptButton;
                form.CancelButton = _cancelButton;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
