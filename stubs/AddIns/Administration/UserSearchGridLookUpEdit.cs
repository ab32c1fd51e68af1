// Stand-in for the user look-up control: plain stand-in. A captioned drop-down of the store's users.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserSearchGridLookUpEdit : UserControl
    {
        private readonly Label _caption = new Label();
        private readonly ComboBox _comboBox = new ComboBox();
        private bool _settingValue;

        public UserSearchGridLookUpEdit()
        {
            _caption.Dock = DockStyle.Top;
            _caption.AutoSize = true;
            _comboBox.Dock = DockStyle.Top;
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.FormattingEnabled = true;
            _comboBox.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = DisplayText(e.ListItem as UserInfo); };
            _comboBox.SelectedIndexChanged += ComboBoxSelectedIndexChanged;
            Controls.Add(_comboBox);
            Controls.Add(_caption);
        }

        // Raised when the user picks another user (not when the value is set in code).
        public event EventHandler EditValueChanged;

        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public string ButtonAccessibleDefaultActionDescription { get; set; }
        public string ButtonAccessibleDescription { get; set; }
        public string ButtonAccessibleName { get; set; }
        public AccessibleRole ButtonAccessibleRole { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int HelpContextId { get; set; }

        public EntitySearchItem EntitySearchItem { get; set; }

        // The chosen UserInfo; setting one that matches a listed user by full name selects that user.
        public object SelectedItem
        {
            get { return _comboBox.SelectedItem; }
            set
            {
                LoadUsers();
                UserInfo user = value as UserInfo;
                int index = -1;
                for (int i = 0; user != null && i < _comboBox.Items.Count; i++)
                {
                    UserInfo listed = (UserInfo)_comboBox.Items[i];
                    if (listed == user || string.Equals(listed.FullName, user.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        index = i;
                        break;
                    }
                }
                if (user != null && index < 0)
                {
                    index = _comboBox.Items.Add(user);
                }
                SetIndex(index);
            }
        }

        public void Clear()
        {
            SetIndex(-1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadUsers();
        }

        private void LoadUsers()
        {
            if (_comboBox.Items.Count == 0)
            {
                foreach (User user in DataStore.Current.Users)
                {
                    _comboBox.Items.Add(user.ToUserInfo());
                }
            }
        }

        private void SetIndex(int index)
        {
            _settingValue = true;
            try
            {
                _comboBox.SelectedIndex = index;
            }
            finally
            {
                _settingValue = false;
            }
        }

        private string DisplayText(UserInfo user)
        {
            if (user == null)
            {
                return string.Empty;
            }
            PropertyDescriptor property = string.IsNullOrEmpty(DisplayMember) ? null : TypeDescriptor.GetProperties(user)[DisplayMember];
            object text = property != null ? property.GetValue(user) : null;
            return text != null ? text.ToString() : user.FullName;
        }

        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (!_settingValue && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
