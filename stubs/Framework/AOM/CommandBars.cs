// Stand-in for the host's command bars (main menu bar and its items): plain stand-in. Wraps the console's menu strip so modules and explorers add and remove items by key.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.Framework.AOM
{
    public enum CommandBarName
    {
        MenuBar,
        MainMenu = MenuBar,
        NavigationBar
    }

    public class ItemEventArgs : EventArgs
    {
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    // The command bars of one console window.
    public class CommandBarCollection
    {
        private readonly ApplicationConsole _console;

        internal CommandBarCollection(ApplicationConsole console)
        {
            _console = console;
        }

        // A MainMenuBar or a MainNavigationBar.
        public object this[CommandBarName name]
        {
            get
            {
                if (name == CommandBarName.NavigationBar)
                {
                    return _console.NavigationBar;
                }
                return _console.MenuBar;
            }
        }

        public string ConsoleIdentifier
        {
            get { return _console.Identifier; }
        }

        public Form ParentForm
        {
            get { return _console; }
        }
    }

    public class MainMenuBar
    {
        private readonly MenuStrip _menuStrip;
        private readonly List<MenuBarItem> _items = new List<MenuBarItem>();

        internal MainMenuBar(MenuStrip menuStrip)
        {
            _menuStrip = menuStrip;
        }

        // Null for an unknown key.
        public MenuBarItem this[string key]
        {
            get { return _items.Find(i => i.Key == key); }
        }

        internal MenuBarItem Add(string key, string text)
        {
            BrariVanToolStripMenuItem menuItem = new BrariVanToolStripMenuItem();
            menuItem.Name = key;
            menuItem.Text = text;
            _menuStrip.Items.Add(menuItem);
            MenuBarItem item = new MenuBarItem(key, 0, menuItem);
            _items.Add(item);
            return item;
        }
    }

    // One menu entry; WindowsTag is the tool strip item it wraps (a BrariVanToolStripMenuItem,
    // or a ToolStripSeparator for separators).
    public class MenuBarItem
    {
        private readonly string _key;
        private readonly int _metadataId;
        private readonly ToolStripItem _toolStripItem;
        private readonly List<MenuBarItem> _items = new List<MenuBarItem>();

        public event EventHandler Click;

        internal MenuBarItem(string key, int metadataId, ToolStripItem toolStripItem)
        {
            _key = key;
            _metadataId = metadataId;
            _toolStripItem = toolStripItem;
            _toolStripItem.Click += OnToolStripItemClick;
        }

        public string Key
        {
            get { return _key; }
        }

        public int MetadataId
        {
            get { return _metadataId; }
        }

        public object WindowsTag
        {
            get { return _toolStripItem; }
        }

        // The child entries (the wrapped item's drop-down is cleared separately).
        public List<MenuBarItem> Items
        {
            get { return _items; }
        }

        public ICommandObserver CommandObserver
        {
            get { return _toolStripItem as ICommandObserver; }
        }

        public Keys ShortcutKeys
        {
            get
            {
                ToolStripMenuItem menuItem = _toolStripItem as ToolStripMenuItem;
                return menuItem != null ? menuItem.ShortcutKeys : Keys.None;
            }
            set
            {
                ToolStripMenuItem menuItem = _toolStripItem as ToolStripMenuItem;
                if (menuItem != null)
                {
                    menuItem.ShortcutKeys = value;
                    // Mono takes up an item's shortcut only when the item is added with it set.
                    ToolStrip owner = menuItem.Owner;
                    if (owner != null)
                    {
                        int index = owner.Items.IndexOf(menuItem);
                        owner.Items.Remove(menuItem);
                        owner.Items.Insert(index, menuItem);
                    }
                }
            }
        }

        // Null for an unknown key.
        public MenuBarItem this[string key]
        {
            get { return _items.Find(i => i.Key == key); }
        }

        public MenuBarItem Add(string key, int metadataId)
        {
            return Add(key, metadataId, null, -1);
        }

        public MenuBarItem Add(string key, int metadataId, Image image)
        {
            return Add(key, metadataId, image, -1);
        }

        // Adds a child at the given position of the drop-down (-1: at the end); its text is the
        // localized label of metadataId.
        internal MenuBarItem Add(string key, int metadataId, Image image, int order)
        {
            BrariVanToolStripMenuItem menuItem = new BrariVanToolStripMenuItem();
            menuItem.Name = key;
            menuItem.Text = TDE.HostLocalizer.GetLabelLocalized(metadataId);
            menuItem.Image = image;
            return Insert(new MenuBarItem(key, metadataId, menuItem), order);
        }

        internal MenuBarItem Add(string key, string text)
        {
            BrariVanToolStripMenuItem menuItem = new BrariVanToolStripMenuItem();
            menuItem.Name = key;
            menuItem.Text = text;
            return Insert(new MenuBarItem(key, 0, menuItem), -1);
        }

        public MenuBarItem AddSeparator(string key)
        {
            return AddSeparator(key, -1);
        }

        public MenuBarItem AddSeparator(string key, int order)
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Name = key;
            return Insert(new MenuBarItem(key, 0, separator), order);
        }

        public void Remove(string key)
        {
            MenuBarItem item = this[key];
            if (item == null)
            {
                return;
            }
            _items.Remove(item);
            ToolStripMenuItem menuItem = _toolStripItem as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.DropDownItems.Remove(item._toolStripItem);
            }
            item._toolStripItem.Dispose();
        }

        private MenuBarItem Insert(MenuBarItem item, int order)
        {
            // A key used twice replaces the earlier entry.
            Remove(item.Key);
            _items.Add(item);
            ToolStripMenuItem menuItem = _toolStripItem as ToolStripMenuItem;
            if (menuItem != null)
            {
                ToolStripItemCollection dropDownItems = menuItem.DropDownItems;
                if (order < 0 || order > dropDownItems.Count)
                {
                    dropDownItems.Add(item._toolStripItem);
                }
                else
                {
                    dropDownItems.Insert(order, item._toolStripItem);
                }
            }
            return item;
        }

        private void OnToolStripItemClick(object sender, EventArgs e)
        {
            EventHandler handler = Click;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
