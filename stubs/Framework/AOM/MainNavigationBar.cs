// Stand-in for the host's main navigation bar and its module items: plain stand-in. A left-hand panel with a button per module and the chosen module's panel above them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.Framework.AOM
{
    // A module's entry on the navigation bar.
    public class NavigationBarItem
    {
        private readonly ApplicationModule _module;
        private readonly Icon _icon;

        public NavigationBarItem(ApplicationModule module, Icon icon)
        {
            _module = module;
            _icon = icon;
        }

        public ApplicationModule Module
        {
            get { return _module; }
        }

        public Icon Icon
        {
            get { return _icon; }
        }

        // The localized module name.
        public string Caption
        {
            get
            {
                if (_module.AddIn == null)
                {
                    return _module.Name;
                }
                return _module.AddIn.Localizer.GetLabelLocalized(_module.NameMetadataId);
            }
        }

        // The module's own panel (the explorer's NavigationBarPanel), shown while the item is selected.
        public Control ContainerControl { get; internal set; }
    }

    public class MainNavigationBar : Panel
    {
        private const int ButtonHeight = 32;

        private readonly List<NavigationBarItem> _items = new List<NavigationBarItem>();
        private readonly Label _caption = new Label();
        private readonly Panel _containerPanel = new Panel();
        private readonly Panel _buttonPanel = new Panel();
        private NavigationBarItem _selectedItem;

        // Raised when the user picks an item (not when the console selects one).
        public event EventHandler ItemClicked;

        public MainNavigationBar()
        {
            _caption.Dock = DockStyle.Top;
            _caption.Height = 26;
            _caption.TextAlign = ContentAlignment.MiddleLeft;
            _caption.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            _caption.BackColor = SystemColors.ControlDark;
            _caption.ForeColor = SystemColors.ControlLightLight;
            _containerPanel.Dock = DockStyle.Fill;
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Height = 0;
            Controls.Add(_containerPanel);
            Controls.Add(_caption);
            Controls.Add(_buttonPanel);
        }

        // The item of the module with that name; null when there is none.
        public NavigationBarItem this[string moduleName]
        {
            get { return _items.Find(i => i.Module.Name == moduleName); }
        }

        public void Add(NavigationBarItem item)
        {
            _items.Add(item);
            NavigationBarButton button = new NavigationBarButton(item);
            button.Dock = DockStyle.Top;
            button.Height = ButtonHeight;
            button.Click += delegate { OnItemClicked(item); };
            _buttonPanel.Controls.Add(button);
            // Docked controls stack from the front, so this keeps the buttons in adding order.
            button.BringToFront();
            _buttonPanel.Height = _items.Count * ButtonHeight;
            if (_selectedItem == null)
            {
                SelectItem(item);
            }
        }

        public void AddContainerControl(NavigationBarItem item, UserControl control)
        {
            if (item == null)
            {
                return;
            }
            item.ContainerControl = control;
            if (item == _selectedItem)
            {
                SelectItem(item);
            }
        }

        public void SelectItem(NavigationBarItem item)
        {
            _selectedItem = item;
            _caption.Text = item != null ? item.Caption : string.Empty;
            _containerPanel.Controls.Clear();
            if (item != null && item.ContainerControl != null)
            {
                item.ContainerControl.Dock = DockStyle.Fill;
                _containerPanel.Controls.Add(item.ContainerControl);
            }
        }

        private void OnItemClicked(NavigationBarItem item)
        {
            SelectItem(item);
            EventHandler handler = ItemClicked;
            if (handler != null)
            {
                handler(item, EventArgs.Empty);
            }
        }
    }
}
