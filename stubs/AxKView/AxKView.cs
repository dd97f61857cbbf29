// Stand-in for the KView image viewer ActiveX and its WinForms wrapper (AxKViewLib.AxKView, KViewLib enums):
// a plain control that loads an image file (every page of a multi-page TIFF, JPG, BMP, PNG; a PDF shows
// one placeholder page per page), shows the chosen page, fits it to width/height or scales it by ScaleM/ScaleN.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KViewLib;

namespace KViewLib
{
    public enum enumAction { BLANK, LOAD, DOCK_FILL, DOCK_SIZETOFIT }

    public enum enumBandingMode { AUTO, LEFTOFF }
}

namespace AxKViewLib
{
    public class AxKView : ScrollableControl, ISupportInitialize
    {
        private enumAction _action;
        private Image _document;
        private Image[] _placeholders;
        private Bitmap _page;
        private short _pageNo = 1;
        private short _pageCount;
        private bool _fitWidth = true;
        private bool _fitHeight = true;
        private float _scale = 1f;

        public AxKView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint, true);
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            ScaleM = 1;
            ScaleN = 1;
        }

        /// <summary>The ActiveX persisted state; nothing of it is used.</summary>
        public AxHost.State OcxState { get; set; }
        public enumBandingMode BandingMode { get; set; }
        public enumBandingMode BandingRight { get; set; }
        public string FileName { get; set; }
        public bool FitHeight { get; set; }
        public bool FitWidth { get; set; }
        public int ScaleM { get; set; }
        public int ScaleN { get; set; }
        public bool Gray { get; set; }

        public short MultiPageCount
        {
            get { return _pageCount; }
        }

        /// <summary>1-based page shown; outside 1..MultiPageCount the nearest page is taken.</summary>
        public short Page
        {
            get { return _pageNo; }
            set
            {
                short page = (short)Math.Max(1, Math.Min((int)value, Math.Max(1, (int)_pageCount)));
                if (page != _pageNo || _page == null)
                {
                    _pageNo = page;
                    ShowPage();
                }
            }
        }

        public enumAction Action
        {
            get { return _action; }
            set
            {
                _action = value;
                switch (value)
                {
                    case enumAction.BLANK:
                        Unload();
                        break;
                    case enumAction.LOAD:
                        Load();
                        break;
                    case enumAction.DOCK_FILL:
                        Dock = DockStyle.Fill;
                        break;
                    case enumAction.DOCK_SIZETOFIT:
                        _fitWidth = FitWidth;
                        _fitHeight = FitHeight;
                        _scale = ScaleN == 0 ? 1f : (float)ScaleM / ScaleN;
                        AutoScrollPosition = Point.Empty;
                        break;
                }
                Invalidate();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        private void Load()
        {
            Unload();
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                throw new COMException("Cannot open file " + FileName);
            }
            byte[] data = File.ReadAllBytes(FileName);
            if (".pdf".Equals(Path.GetExtension(FileName), StringComparison.OrdinalIgnoreCase))
            {
                // No PDF renderer here: one placeholder page per page object of the file.
                int pages = Math.Max(1, Regex.Matches(Encoding.GetEncoding(28591).GetString(data), @"/Type\s*/Page\b").Count);
                _placeholders = new Image[pages];
                for (int i = 0; i < pages; i++)
                {
                    _placeholders[i] = Placeholder(string.Format("{0}\npage {1} of {2}", Path.GetFileName(FileName), i + 1, pages));
                }
                _pageCount = (short)pages;
            }
            else
            {
                try
                {
                    _document = Image.FromStream(new MemoryStream(data));
                }
                catch (ArgumentException)
                {
                    throw new COMException("Cannot read image " + FileName);
                }
                Guid page = FrameDimension.Page.Guid;
                _pageCount = (short)(Array.IndexOf(_document.FrameDimensionsList, page) >= 0 ? _document.GetFrameCount(FrameDimension.Page) : 1);
            }
            _pageNo = 1;
            ShowPage();
        }

        private static Image Placeholder(string text)
        {
            Bitmap bitmap = new Bitmap(850, 1100);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 24f))
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.Gray, new RectangleF(50, 450, 750, 200),
                    new StringFormat { Alignment = StringAlignment.Center });
            }
            return bitmap;
        }

        private void ShowPage()
        {
            _page?.Dispose();
            _page = null;
            if (_placeholders != null)
            {
                _page = new Bitmap(_placeholders[_pageNo - 1]);
            }
            else if (_document != null)
            {
                if (_pageCount > 1)
                {
                    _document.SelectActiveFrame(FrameDimension.Page, _pageNo - 1);
                }
                _page = new Bitmap(_document);
            }
            Invalidate();
        }

        private void Unload()
        {
            _page?.Dispose();
            _page = null;
            _document?.Dispose();
            _document = null;
            _placeholders = null;
            _pageCount = 0;
            AutoScrollMinSize = Size.Empty;
        }

        private float Zoom
        {
            get
            {
                float width = (float)ClientSize.Width / _page.Width;
                float height = (float)ClientSize.Height / _page.Height;
                if (_fitWidth && _fitHeight)
                {
                    return Math.Min(width, height);
                }
                if (_fitWidth || _fitHeight)
                {
                    return _fitWidth ? width : height;
                }
                return _scale;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_page == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return;
            }
            float zoom = Zoom;
            Size size = new Size(Math.Max(1, (int)(_page.Width * zoom)), Math.Max(1, (int)(_page.Height * zoom)));
            Size scroll = new Size(size.Width > ClientSize.Width ? size.Width : 0, size.Height > ClientSize.Height ? size.Height : 0);
            if (AutoScrollMinSize != scroll)
            {
                AutoScrollMinSize = scroll;
            }
            Rectangle target = new Rectangle(AutoScrollPosition, size);
            if (!Gray)
            {
                e.Graphics.DrawImage(_page, target);
                return;
            }
            using (ImageAttributes attributes = new ImageAttributes())
            {
                float[] luma = { 0.299f, 0.587f, 0.114f };
                attributes.SetColorMatrix(new ColorMatrix(new[]
                {
                    new[] { luma[0], luma[0], luma[0], 0f, 0f },
                    new[] { luma[1], luma[1], luma[1], 0f, 0f },
                    new[] { luma[2], luma[2], luma[2], 0f, 0f },
                    new[] { 0f, 0f, 0f, 1f, 0f },
                    new[] { 0f, 0f, 0f, 0f, 1f },
                }));
                e.Graphics.DrawImage(_page, target, 0, 0, _page.Width, _page.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unload();
            }
            base.Dispose(disposing);
        }
    }
}
