// Stand-in for Aspose.Imaging (Image load/save, TIFF and PDF options, OpenDocument drawing
// rasterization options): only the members ObreVel calls, written from its calls. Raster images are
// read by System.Drawing; .odg drawings give their text and pictures; output through StubPdf.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StubPdf;

namespace Aspose.Imaging
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Imaging accepts no licence.");
        }
    }

    public struct Size
    {
        public Size(int width, int height) { Width = width; Height = height; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class ImageOptionsBase { }

    public abstract class Image : IDisposable
    {
        public static Image Load(string filePath)
        {
            var data = File.ReadAllBytes(filePath);
            var parts = Package.Read(data);
            if (parts != null && parts.ContainsKey("content.xml")) return new OdgImage(parts);
            return new RasterImage(data);
        }

        public abstract Size Size { get; }

        internal abstract LaidPage Page(Size? pageSize);

        public void Save(string filePath, ImageOptionsBase options)
        {
            if (options is ImageOptions.PdfOptions)
            {
                var pdf = (ImageOptions.PdfOptions)options;
                var od = pdf.VectorRasterizationOptions as ImageOptions.OdRasterizationOptions;
                PdfOut.Save(new List<LaidPage> { Page(od != null && od.PageSize.Width > 0 ? od.PageSize : (Size?)null) }, filePath);
            }
            else if (options is ImageOptions.TiffOptions)
            {
                var raster = this as RasterImage;
                if (raster != null)
                {
                    var frames = Images.Frames(raster.Data);
                    try { Images.WriteTiff(filePath, frames, true); }
                    finally { foreach (var f in frames) f.Dispose(); }
                }
                else Images.WriteTiff(filePath, new List<LaidPage> { Page(null) }, 150);
            }
            else throw new NotSupportedException("Unsupported image options " + options);
        }

        public void Dispose() { }
    }

    class RasterImage : Image
    {
        internal readonly byte[] Data;
        readonly Size size;

        public RasterImage(byte[] data)
        {
            Data = data;
            using (var img = System.Drawing.Image.FromStream(new MemoryStream(data))) size = new Size(img.Width, img.Height);
        }

        public override Size Size { get { return size; } }

        /// <summary>A page of the image's own size in points, holding the image.</summary>
        internal override LaidPage Page(Size? pageSize)
        {
            var pts = Images.SizeInPoints(Data);
            var page = new LaidPage { Width = pts.Width, Height = pts.Height };
            page.Pictures.Add(new PlacedPicture { X = 0, Y = 0, W = pts.Width, H = pts.Height, Data = Data });
            return page;
        }
    }

    /// <summary>An OpenDocument drawing: its page size, text paragraphs and pictures.</summary>
    class OdgImage : Image
    {
        readonly Dictionary<string, byte[]> parts;
        readonly Size size;

        public OdgImage(Dictionary<string, byte[]> parts)
        {
            this.parts = parts;
            double w = 21, h = 29.7;
            var styles = Package.Xml(parts, "styles.xml");
            var layout = styles == null ? null : styles.Descendants().FirstOrDefault(e => e.Name.LocalName == "page-layout-properties");
            if (layout != null)
            {
                w = Cm(layout.Attributes().FirstOrDefault(a => a.Name.LocalName == "page-width"), w);
                h = Cm(layout.Attributes().FirstOrDefault(a => a.Name.LocalName == "page-height"), h);
            }
            size = new Size((int)Math.Round(w / 2.54 * 72), (int)Math.Round(h / 2.54 * 72));
        }

        static double Cm(System.Xml.Linq.XAttribute a, double def)
        {
            if (a == null) return def;
            string v = a.Value;
            double d;
            if (v.EndsWith("cm") && double.TryParse(v.Substring(0, v.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            if (v.EndsWith("mm") && double.TryParse(v.Substring(0, v.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d / 10;
            if (v.EndsWith("in") && double.TryParse(v.Substring(0, v.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d * 2.54;
            return def;
        }

        public override Size Size { get { return size; } }

        internal override LaidPage Page(Size? pageSize)
        {
            var s = pageSize ?? size;
            var content = Package.Xml(parts, "content.xml");
            var blocks = new List<Block>();
            foreach (var t in Package.OdfParagraphs(content.Root)) blocks.Add(new Para(t, 11));
            foreach (var img in content.Descendants().Where(e => e.Name.LocalName == "image"))
            {
                var href = img.Attributes().FirstOrDefault(a => a.Name.LocalName == "href");
                byte[] data;
                if (href != null && parts.TryGetValue(href.Value, out data)) blocks.Add(new Picture { Data = data });
            }
            var pages = Layout.Run(new PageFormat { Width = s.Width, Height = s.Height, Left = 36, Right = 36, Top = 36, Bottom = 36 }, blocks);
            return pages.Count > 0 ? pages[0] : new LaidPage { Width = s.Width, Height = s.Height };
        }
    }
}

namespace Aspose.Imaging.ImageOptions
{
    public class TiffOptions : ImageOptionsBase
    {
        public TiffOptions(FileFormats.Tiff.Enums.TiffExpectedFormat expectedFormat) { }
    }

    public class VectorRasterizationOptions
    {
        public Size PageSize { get; set; }
    }

    public class OdRasterizationOptions : VectorRasterizationOptions { }

    public class PdfOptions : ImageOptionsBase
    {
        public FileFormats.Pdf.PdfDocumentInfo PdfDocumentInfo { get; set; }
        public VectorRasterizationOptions VectorRasterizationOptions { get; set; }
    }
}

namespace Aspose.Imaging.FileFormats.Tiff.Enums
{
    public enum TiffExpectedFormat { Default, TiffLzwRgb, TiffJpegRgb }
}

namespace Aspose.Imaging.FileFormats.Pdf
{
    public class PdfDocumentInfo
    {
        public string Title { get; set; }
    }
}
