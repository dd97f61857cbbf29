// Stand-in for DevExpress.XtraTab: a tab control with one header per visible page; clicking a header
// shows that page and raises SelectedPageChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : Panel
    {
        private bool _pageVisible = true;

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                _pageVisible = value;
                XtraTabControl owner = Parent as XtraTabControl;
                if (owner != null)
                {
                    owner.PageVisibilityChanged(this);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Parent?.Invalidate();
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            _owner.PageAdded(item);
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private XtraTabPage _selected;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            TabPages = new XtraTabPageCollection(this);
        }

        public XtraTabPageCollection TabPages { get; private set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public XtraTabPage SelectedTabPage
        {
            get { return _selected; }
            set
            {
                if (value == _selected)
                {
                    return;
                }
                XtraTabPage previous = _selected;
                _selected = value;
                foreach (XtraTabPage page in TabPages)
                {
                    page.Visible = page == _selected;
                }
                Invalidate();
                if (TabPages.Contains(value))
                {
                    SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, value));
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(_selected); }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 1)); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal void PageAdded(XtraTabPage page)
        {
            page.Dock = DockStyle.Fill;
            if (_selected == null && page.PageVisible)
            {
                _selected = page;
            }
            page.Visible = page == _selected;
            Controls.Add(page);
            Invalidate();
        }

        internal void PageVisibilityChanged(XtraTabPage page)
        {
            if (!page.PageVisible && page == _selected)
            {
                foreach (XtraTabPage other in TabPages)
                {
                    if (other.PageVisible)
                    {
                        SelectedTabPage = other;
                        break;
                    }
                }
            }
            Invalidate();
        }

        private Rectangle[] HeaderBounds(Graphics g)
        {
            Rectangle[] bounds = new Rectangle[TabPages.Count];
            int x = 2;
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabPages[i].PageVisible)
                {
                    int width = TextRenderer.MeasureText(g, TabPages[i].Text ?? "", Font).Width + 16;
                    bounds[i] = new Rectangle(x, 2, width, HeaderHeight - 2);
                    x += width;
                }
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            Rectangle[] headers = HeaderBounds(g);
            for (int i = 0; i < headers.Length; i++)
            {
                if (headers[i].IsEmpty)
                {
                    continue;
                }
                bool selected = TabPages[i] == _selected;
                Rectangle r = selected ? headers[i] : new Rectangle(headers[i].X, headers[i].Y + 2, headers[i].Width, headers[i].Height - 2);
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                g.DrawRectangle(SystemPens.ControlDark, r);
                TextRenderer.DrawText(g, TabPages[i].Text, Font, r, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (selected && Focused && ShowHeaderFocus != DefaultBoolean.False)
                {
                    Rectangle focus = r;
                    focus.Inflate(-3, -3);
                    ControlPaint.DrawFocusRectangle(g, focus);
                }
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight - 1, Width - 1, Height - HeaderHeight);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] headers = HeaderBounds(g);
                for (int i = 0; i < headers.Length; i++)
                {
                    if (headers[i].Contains(e.Location))
                    {
                        Focus();
                        SelectedTabPage = TabPages[i];
                        return;
                    }
                }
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
    }
}
