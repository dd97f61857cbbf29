// Stand-in for DevExpress.XtraNavBar: an explorer-bar style list of groups and their item links,
// painted by hand. A click on an enabled link raises the item's LinkClicked (sender = the item).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public enum NavBarImage { Default, Large, Small }

    public class NavBarLinkEventArgs : EventArgs
    {
        internal NavBarLinkEventArgs(NavBarItemLink link)
        {
            _link = link;
        }

        internal readonly NavBarItemLink _link;
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        internal CustomDrawNavBarElementEventArgs(ObjectInfoArgs info, AppearanceObject appearance, string caption, Graphics graphics, Image image, Rectangle bounds)
        {
            ObjectInfo = info;
            Appearance = appearance;
            Caption = caption;
            Graphics = graphics;
            Image = image;
            RealBounds = bounds;
        }

        public ObjectInfoArgs ObjectInfo { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string Caption { get; private set; }
        public Graphics Graphics { get; private set; }
        public Image Image { get; private set; }
        public Rectangle RealBounds { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

    public class NavBarAppearances
    {
        public AppearanceObject Background { get; } = new AppearanceObject();
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl _owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups)
            {
                Add(group);
            }
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            item.NavBar = _owner;
            base.InsertItem(index, item);
            _owner.Invalidate();
        }
    }

    public class NavBarItemCollection : Collection<NavBarItem>
    {
        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem item in items)
            {
                Add(item);
            }
        }
    }

    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (NavBarItemLink link in links)
            {
                Add(link);
            }
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            item.Group = _group;
            base.InsertItem(index, item);
            _group.Changed();
        }
    }

    public class NavBarGroup : Component
    {
        private string _caption;
        private bool _expanded;
        private bool _visible = true;

        public NavBarGroup()
        {
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        internal NavBarControl NavBar { get; set; }

        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public bool Expanded { get { return _expanded; } set { _expanded = value; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public NavBarGroupStyle GroupStyle { get; set; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public NavBarItemLinkCollection ItemLinks { get; private set; }

        public NavBarImage GroupCaptionUseImage
        {
            get { return GroupStyle == NavBarGroupStyle.LargeIconsText ? NavBarImage.Large : NavBarImage.Small; }
        }

        internal void Changed()
        {
            NavBar?.Invalidate();
        }
    }

    public class NavBarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private bool _visible = true;
        internal readonly List<NavBarItemLink> Links = new List<NavBarItemLink>();

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public string Hint { get; set; }
        public string Name { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public object Tag { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
        }

        private void Changed()
        {
            foreach (NavBarItemLink link in Links)
            {
                link.Group?.Changed();
            }
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
            item.Links.Add(this);
        }

        internal NavBarItem Item { get; private set; }
        public string Caption { get { return Item.Caption; } }
        public bool Enabled { get { return Item.Enabled; } }
        public NavBarGroup Group { get; internal set; }

        /// <summary>Raises the item's LinkClicked, sender = the item; a disabled item does nothing.</summary>
        public void PerformClick()
        {
            if (Item.Enabled)
            {
                Item.RaiseLinkClicked(this);
            }
        }
    }

    public class NavBarControl : ScrollableControl, ISupportInitialize
    {
        private const int GroupHeight = 26;
        private const int LinkHeight = 22;
        private const int LargeLinkHeight = 52;
        private NavBarItemLink _selectedLink;
        private object _hot;
        private readonly ToolTip _hint = new ToolTip();
        private string _hintShown;

        public NavBarControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Groups = new NavBarGroupCollection(this);
            ViewInfo = new NavBarViewInfo(this);
            TabStop = true;
            AutoScroll = true;
        }

        public NavBarGroup ActiveGroup { get; set; }
        public bool AllowSelectedLink { get; set; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public BorderStyles BorderStyle { get; set; }
        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; } = new NavBarItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public object SmallImages { get; set; }
        public object View { get; set; }
        public NavBarViewInfo ViewInfo { get; private set; }

        public NavBarItemLink SelectedLink
        {
            get { return _selectedLink; }
            set { _selectedLink = value; Invalidate(); }
        }

        public event CustomDrawNavBarElementEventHandler CustomDrawGroupCaption;
        public event CustomDrawNavBarElementEventHandler CustomDrawLink;

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        /// <summary>Bounds (in content coordinates) of every visible group caption and link, top to bottom.</summary>
        internal List<KeyValuePair<object, Rectangle>> BuildLayout()
        {
            List<KeyValuePair<object, Rectangle>> layout = new List<KeyValuePair<object, Rectangle>>();
            int width = ClientSize.Width;
            int y = 2;
            foreach (NavBarGroup group in Groups)
            {
                if (!group.Visible)
                {
                    continue;
                }
                layout.Add(new KeyValuePair<object, Rectangle>(group, new Rectangle(4, y, width - 8, GroupHeight)));
                y += GroupHeight + 2;
                if (group.Expanded)
                {
                    int height = group.GroupCaptionUseImage == NavBarImage.Large ? LargeLinkHeight : LinkHeight;
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        if (link.Item.Visible)
                        {
                            layout.Add(new KeyValuePair<object, Rectangle>(link, new Rectangle(8, y, width - 16, height)));
                            y += height;
                        }
                    }
                    y += 6;
                }
            }
            Size min = new Size(0, y);
            if (AutoScrollMinSize != min)
            {
                AutoScrollMinSize = min;
            }
            return layout;
        }

        private object HitTest(Point client)
        {
            Point p = new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
            foreach (KeyValuePair<object, Rectangle> entry in BuildLayout())
            {
                if (entry.Value.Contains(p))
                {
                    return entry.Key;
                }
            }
            return null;
        }

        internal void ScrollTo(NavBarItemLink link)
        {
            foreach (KeyValuePair<object, Rectangle> entry in BuildLayout())
            {
                if (entry.Key == link)
                {
                    int top = -AutoScrollPosition.Y;
                    if (entry.Value.Top < top || entry.Value.Bottom > top + ClientSize.Height)
                    {
                        AutoScrollPosition = new Point(0, Math.Max(0, entry.Value.Bottom - ClientSize.Height));
                    }
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            Color back = Appearance.Background.Options.UseBackColor ? Appearance.Background.BackColor : SystemColors.Window;
            g.Clear(back);
            List<KeyValuePair<object, Rectangle>> layout = BuildLayout();
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (KeyValuePair<object, Rectangle> entry in layout)
            {
                NavBarGroup group = entry.Key as NavBarGroup;
                if (group != null)
                {
                    PaintGroup(g, group, entry.Value);
                }
                else
                {
                    PaintLink(g, (NavBarItemLink)entry.Key, entry.Value);
                }
            }
            g.ResetTransform();
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
            }
        }

        private void PaintGroup(Graphics g, NavBarGroup group, Rectangle bounds)
        {
            ObjectInfoArgs info = new ObjectInfoArgs { State = _hot == group ? ObjectState.Hot : ObjectState.Normal };
            AppearanceObject appearance = new AppearanceObject { Font = new Font(Font, FontStyle.Bold) };
            CustomDrawNavBarElementEventArgs e = new CustomDrawNavBarElementEventArgs(info, appearance, group.Caption, g, null, bounds);
            CustomDrawGroupCaption?.Invoke(this, e);
            if (!e.Handled)
            {
                g.FillRectangle(SystemBrushes.ActiveCaption, bounds);
                Rectangle text = new Rectangle(bounds.X + 6, bounds.Y, bounds.Width - 22, bounds.Height);
                TextRenderer.DrawText(g, e.Caption, e.Appearance.Font, text, SystemColors.ActiveCaptionText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(g, group.Expanded ? "-" : "+", e.Appearance.Font,
                    new Rectangle(bounds.Right - 16, bounds.Y, 14, bounds.Height), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter);
            }
        }

        private void PaintLink(Graphics g, NavBarItemLink link, Rectangle bounds)
        {
            ObjectState state = ObjectState.Normal;
            if (AllowSelectedLink && link == _selectedLink)
            {
                state = ObjectState.Pressed;
            }
            else if (link == _hot && link.Enabled)
            {
                state = ObjectState.Hot;
            }
            Image image = null;
            ImageList images = SmallImages as ImageList;
            if (images != null && link.Item.SmallImageIndex >= 0 && link.Item.SmallImageIndex < images.Images.Count)
            {
                image = images.Images[link.Item.SmallImageIndex];
            }
            AppearanceObject appearance = new AppearanceObject { Font = state == ObjectState.Pressed && link.Item.AppearancePressed.Options.UseFont ? link.Item.AppearancePressed.Font : Font };
            NavLinkInfoArgs info = new NavLinkInfoArgs(link) { State = state };
            CustomDrawNavBarElementEventArgs e = new CustomDrawNavBarElementEventArgs(info, appearance, link.Caption, g, image, bounds);
            CustomDrawLink?.Invoke(this, e);
            if (e.Handled)
            {
                return;
            }
            if (state == ObjectState.Pressed)
            {
                g.FillRectangle(SystemBrushes.Highlight, bounds);
            }
            Color fore = !link.Enabled ? SystemColors.GrayText : state == ObjectState.Pressed ? SystemColors.HighlightText : SystemColors.ControlText;
            Rectangle text;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (link.Group.GroupCaptionUseImage == NavBarImage.Large)
            {
                if (image != null)
                {
                    DrawImage(g, image, new Rectangle(bounds.X + (bounds.Width - 32) / 2, bounds.Y + 2, 32, 32), link.Enabled);
                }
                text = new Rectangle(bounds.X, bounds.Y + 34, bounds.Width, bounds.Height - 34);
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else
            {
                if (image != null)
                {
                    DrawImage(g, image, new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - 16) / 2, 16, 16), link.Enabled);
                }
                text = new Rectangle(bounds.X + 23, bounds.Y, bounds.Width - 23, bounds.Height);
            }
            Font font = state == ObjectState.Hot ? new Font(e.Appearance.Font, FontStyle.Underline) : e.Appearance.Font;
            TextRenderer.DrawText(g, e.Caption, font, text, fore, flags);
        }

        private static void DrawImage(Graphics g, Image image, Rectangle bounds, bool enabled)
        {
            if (enabled)
            {
                g.DrawImage(image, bounds);
            }
            else
            {
                ControlPaint.DrawImageDisabled(g, new Bitmap(image, bounds.Size), bounds.X, bounds.Y, Color.Transparent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object hot = HitTest(e.Location);
            if (hot != _hot)
            {
                _hot = hot;
                Cursor = hot is NavBarItemLink && ((NavBarItemLink)hot).Enabled ? Cursors.Hand : Cursors.Default;
                NavBarItemLink link = hot as NavBarItemLink;
                NavBarGroup group = hot as NavBarGroup;
                string hint = link != null ? link.Item.Hint : group != null ? group.Hint : null;
                if (hint != _hintShown)
                {
                    _hintShown = hint;
                    if (string.IsNullOrEmpty(hint))
                    {
                        _hint.Hide(this);
                    }
                    else
                    {
                        _hint.Show(hint, this, e.X + 12, e.Y + 18, 5000);
                    }
                }
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = null;
            _hintShown = null;
            _hint.Hide(this);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            object hit = HitTest(e.Location);
            NavBarGroup group = hit as NavBarGroup;
            if (group != null)
            {
                group.Expanded = !group.Expanded;
                return;
            }
            NavBarItemLink link = hit as NavBarItemLink;
            if (link != null && link.Enabled)
            {
                if (AllowSelectedLink)
                {
                    SelectedLink = link;
                }
                link.PerformClick();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _hint.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class ExplorerBarViewInfoRegistrator
    {
    }

    public class NavLinkInfoArgs : ObjectInfoArgs
    {
        internal NavLinkInfoArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarViewInfo
    {
        private readonly NavBarControl _owner;

        internal NavBarViewInfo(NavBarControl owner)
        {
            _owner = owner;
        }

        /// <summary>Scrolls the bar so that the link is in view.</summary>
        public void MakeLinkVisible(NavBarItemLink link)
        {
            _owner.ScrollTo(link);
        }
    }
}
