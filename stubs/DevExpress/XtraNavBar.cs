// Stand-in for DevExpress.XtraNavBar (NavBarControl, groups, items, links): working replacement. A scrolling panel that lists each group's caption and its item links as link labels.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Only Default and Near are defined in this stub, unlike DevExpress, which also has Center and
    /// Far.
    /// </summary>
    public enum HorzAlignment
    {
        Default,
        Near
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    // The look of the control; the stand-in draws every view the same way.
    public class BaseViewInfoRegistrator
    {
    }

    public class XPExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
    {
    }
}

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Only Default and SmallIconsText are defined in this stub, unlike DevExpress, which also has
    /// styles such as LargeIconsText and ControlContainer.
    /// </summary>
    public enum NavBarGroupStyle
    {
        Default,
        SmallIconsText
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarAppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class NavBarTextOptions
    {
        public DevExpress.Utils.HorzAlignment HAlignment { get; set; }
    }

    public class NavBarAppearance
    {
        private readonly NavBarAppearanceOptions _options = new NavBarAppearanceOptions();
        private readonly NavBarTextOptions _textOptions = new NavBarTextOptions();

        public NavBarAppearanceOptions Options
        {
            get { return _options; }
        }

        public NavBarTextOptions TextOptions
        {
            get { return _textOptions; }
        }
    }

    // Common base of groups and items: a change asks the owning control to lay itself out again.
    public abstract class NavBarElement : Component
    {
        private string _caption = string.Empty;

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? string.Empty;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            if (NavBar != null)
            {
                NavBar.OnElementChanged(this);
            }
        }
    }

    public class NavBarItem : NavBarElement
    {
        private readonly NavBarAppearance _appearance = new NavBarAppearance();
        private bool _enabled = true;
        private Image _smallImage;

        public event NavBarLinkEventHandler LinkClicked;

        /// <summary>
        /// UseTextOptions and HAlignment are stored but never read by the layout in this stub,
        /// unlike DevExpress, where they set the horizontal alignment of the item's caption.
        /// </summary>
        public NavBarAppearance Appearance
        {
            get { return _appearance; }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set
            {
                _smallImage = value;
                OnChanged();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    OnChanged();
                }
            }
        }

        // What a click on one of the item's links does; ignored while the item is disabled.
        public void PerformClick()
        {
            PerformClick(new NavBarItemLink(this));
        }

        internal void PerformClick(NavBarItemLink link)
        {
            if (_enabled && LinkClicked != null)
            {
                LinkClicked(this, new NavBarLinkEventArgs(link));
            }
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; private set; }
    }

    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            base.InsertItem(index, item);
            _group.OnLinksChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _group.OnLinksChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _group.OnLinksChanged();
        }
    }

    public class NavBarGroup : NavBarElement
    {
        private readonly NavBarItemLinkCollection _itemLinks;
        private bool _expanded;
        private bool _visible = true;

        public NavBarGroup()
        {
            _itemLinks = new NavBarItemLinkCollection(this);
        }

        public NavBarItemLinkCollection ItemLinks
        {
            get { return _itemLinks; }
        }

        /// <summary>
        /// GroupStyle is stored but never read in this stub, so every link is drawn with its small
        /// image and caption; in DevExpress, it chooses how the group's links are drawn.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                OnChanged();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnChanged();
            }
        }

        internal void OnLinksChanged()
        {
            OnChanged();
        }
    }

    public class NavBarElementCollection<T> : Collection<T> where T : NavBarElement
    {
        private readonly NavBarControl _owner;

        internal NavBarElementCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.NavBar = _owner;
            _owner.OnElementChanged(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            item.NavBar = null;
            _owner.OnElementChanged(item);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                item.NavBar = null;
            }
            base.ClearItems();
            _owner.OnElementChanged(null);
        }
    }

    public class NavBarGroupCollection : NavBarElementCollection<NavBarGroup>
    {
        internal NavBarGroupCollection(NavBarControl owner)
            : base(owner)
        {
        }
    }

    public class NavBarItemCollection : NavBarElementCollection<NavBarItem>
    {
        internal NavBarItemCollection(NavBarControl owner)
            : base(owner)
        {
        }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        private const int GroupHeight = 24;
        private const int LinkHeight = 22;
        private const int LinkIndent = 10;
        private const int GroupSpacing = 6;

        private readonly NavBarGroupCollection _groups;
        private readonly NavBarItemCollection _items;
        // One caption label per group and one link label per item link, reused between layouts.
        private readonly Dictionary<object, Control> _controls = new Dictionary<object, Control>();
        private int _updateCount;

        public NavBarControl()
        {
            _groups = new NavBarGroupCollection(this);
            _items = new NavBarItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups
        {
            get { return _groups; }
        }

        public NavBarItemCollection Items
        {
            get { return _items; }
        }

        /// <summary>
        /// ActiveGroup is a plain value in this stub that nothing in the layout reads, unlike
        /// DevExpress, where the active group changes which group the control shows.
        /// </summary>
        public NavBarGroup ActiveGroup { get; set; }

        /// <summary>
        /// Assigning a view changes nothing in this stub, unlike DevExpress, where the registrator
        /// chosen here sets how the control is painted.
        /// </summary>
        public DevExpress.XtraNavBar.ViewInfo.BaseViewInfoRegistrator View { get; set; }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
            {
                _updateCount--;
            }
            UpdateLinks();
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        internal void OnElementChanged(NavBarElement element)
        {
            UpdateLinks();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            UpdateLinks();
        }

        // Brings the labels in line with the groups and links, then stacks them top to bottom.
        private void UpdateLinks()
        {
            if (_updateCount > 0 || IsDisposed)
            {
                return;
            }

            HashSet<object> wanted = new HashSet<object>();
            foreach (NavBarGroup group in _groups)
            {
                wanted.Add(group);
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    wanted.Add(link);
                }
            }
            foreach (object key in new List<object>(_controls.Keys))
            {
                if (!wanted.Contains(key))
                {
                    Control stale = _controls[key];
                    _controls.Remove(key);
                    Controls.Remove(stale);
                    stale.Dispose();
                }
            }

            SuspendLayout();
            int width = Math.Max(ClientSize.Width - 2, 40);
            int y = AutoScrollPosition.Y;
            foreach (NavBarGroup group in _groups)
            {
                Label header = (Label)GetControl(group);
                header.Text = group.Caption;
                header.Visible = group.Visible;
                if (group.Visible)
                {
                    header.SetBounds(0, y, width, GroupHeight);
                    y += GroupHeight;
                }
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    NavBarLinkRow label = (NavBarLinkRow)GetControl(link);
                    label.Text = link.Item.Caption;
                    label.Icon = link.Item.SmallImage;
                    label.Enabled = link.Item.Enabled;
                    label.Visible = group.Visible && group.Expanded;
                    if (label.Visible)
                    {
                        label.SetBounds(LinkIndent, y, width - LinkIndent, LinkHeight);
                        y += LinkHeight;
                    }
                }
                if (group.Visible)
                {
                    y += GroupSpacing;
                }
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            ResumeLayout(false);
            Invalidate();
        }

        private Control GetControl(object key)
        {
            Control control;
            if (!_controls.TryGetValue(key, out control))
            {
                NavBarGroup group = key as NavBarGroup;
                if (group != null)
                {
                    Label header = new Label();
                    header.Font = new Font(Font, FontStyle.Bold);
                    header.TextAlign = ContentAlignment.MiddleLeft;
                    header.BackColor = SystemColors.Control;
                    header.Cursor = Cursors.Hand;
                    header.Click += delegate { group.Expanded = !group.Expanded; };
                    control = header;
                }
                else
                {
                    NavBarItemLink link = (NavBarItemLink)key;
                    NavBarLinkRow label = new NavBarLinkRow();
                    label.LinkClicked += delegate { link.Item.PerformClick(link); };
                    control = label;
                }
                _controls.Add(key, control);
                Controls.Add(control);
            }
            return control;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _controls.Clear();
            }
            base.Dispose(disposing);
        }

        // One item link: the item's small image and a link label with its caption.
        private sealed class NavBarLinkRow : Panel
        {
            private readonly PictureBox _picture = new PictureBox();
            private readonly LinkLabel _label = new LinkLabel();

            public event EventHandler LinkClicked;

            public NavBarLinkRow()
            {
                _picture.Dock = DockStyle.Left;
                _picture.Width = 22;
                _picture.SizeMode = PictureBoxSizeMode.CenterImage;
                _label.Dock = DockStyle.Fill;
                _label.TextAlign = ContentAlignment.MiddleLeft;
                _label.LinkBehavior = LinkBehavior.HoverUnderline;
                _label.LinkClicked += delegate
                {
                    if (LinkClicked != null)
                    {
                        LinkClicked(this, EventArgs.Empty);
                    }
                };
                Controls.Add(_label);
                Controls.Add(_picture);
            }

            public override string Text
            {
                get { return _label.Text; }
                set { _label.Text = value; }
            }

            public Image Icon
            {
                get { return _picture.Image; }
                set { _picture.Image = value; }
            }
        }
    }
}
