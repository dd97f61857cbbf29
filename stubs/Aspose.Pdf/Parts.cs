// Stand-in for Aspose.Pdf (Text, Annotations, Forms, Devices): only the members ObreVel calls,
// written from its calls, working over PDFsharp through StubPdf.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using StubPdf;

namespace Aspose.Pdf.Text
{
    public class TextFragment : BaseParagraph
    {
        public TextFragment(string text) { Text = text ?? ""; TextState = new TextFragmentState(); }
        public string Text { get; set; }
        public TextFragmentState TextState { get; private set; }
    }

    public class TextFragmentState
    {
        public Font Font { get; set; }
        public float FontSize { get; set; } = 12;
    }

    public sealed class Font
    {
        internal Font(string name) { FontName = name; }
        public string FontName { get; private set; }
    }

    public class FontNotFoundException : Exception
    {
        public FontNotFoundException(string message) : base(message) { }
    }

    public static class FontRepository
    {
        static readonly string[] Standard = { "Courier", "Courier-Bold", "Courier-Oblique", "Courier-BoldOblique", "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique", "Times-Roman", "Times-Bold", "Times-Italic", "Times-BoldItalic", "Symbol", "ZapfDingbats" };

        /// <summary>A PDF standard font or a font installed on this machine; throws when there is none of that name.</summary>
        public static Font FindFont(string fontName)
        {
            if (string.IsNullOrEmpty(fontName)) throw new FontNotFoundException("Font name is empty");
            string std = Standard.FirstOrDefault(s => string.Equals(s, fontName, StringComparison.OrdinalIgnoreCase));
            if (std != null) return new Font(std);
            try
            {
                using (var family = new FontFamily(fontName))
                {
                    if (string.Equals(family.Name, fontName, StringComparison.OrdinalIgnoreCase)) return new Font(family.Name);
                }
            }
            catch (ArgumentException) { }
            throw new FontNotFoundException("Font " + fontName + " was not found");
        }
    }
}

namespace Aspose.Pdf.Annotations
{
    public interface IAppointment { }

    public abstract class Annotation
    {
        internal readonly PdfDictionary Dict;
        internal Annotation(PdfDictionary dict) { Dict = dict; }
    }

    sealed class OtherAnnotation : Annotation
    {
        internal OtherAnnotation(PdfDictionary dict) : base(dict) { }
    }

    public sealed class FileAttachmentAnnotation : Annotation
    {
        internal FileAttachmentAnnotation(PdfDictionary dict) : base(dict) { }

        public FileSpecification File
        {
            get
            {
                var spec = Dict.Elements.GetDictionary("/FS");
                return spec == null ? null : new FileSpecification(spec);
            }
        }
    }

    public abstract class ExplicitDestination
    {
        internal abstract PdfArray ToPdf(Document doc, Page page);
    }

    public sealed class XYZExplicitDestination : ExplicitDestination
    {
        readonly double left, top, zoom;
        public XYZExplicitDestination(Page page, double left, double top, double zoom) { this.left = left; this.top = top; this.zoom = zoom; }

        internal override PdfArray ToPdf(Document doc, Page page)
        {
            return new PdfArray(doc.Pdf, page.PdfPage.Reference, new PdfName("/XYZ"), new PdfReal(left), new PdfReal(top), new PdfReal(zoom));
        }
    }

    public sealed class GoToAction : IAppointment
    {
        public GoToAction(Page page) { Page = page; }
        internal Page Page { get; private set; }
        public ExplicitDestination Destination { get; set; }

        internal PdfDictionary ToPdf(Document doc)
        {
            var action = new PdfDictionary(doc.Pdf);
            action.Elements["/S"] = new PdfName("/GoTo");
            action.Elements["/D"] = Destination != null ? Destination.ToPdf(doc, Page) : new PdfArray(doc.Pdf, Page.PdfPage.Reference, new PdfName("/Fit"));
            return action;
        }
    }
}

namespace Aspose.Pdf.Forms
{
    public enum FormType { Standard, Static, Dynamic }

    public sealed class XFA { }

    public sealed class Form
    {
        readonly Document doc;
        internal Form(Document doc) { this.doc = doc; }

        PdfDictionary AcroForm { get { return doc.Pdf.Internals.Catalog.Elements.GetDictionary("/AcroForm"); } }

        public XFA XFA { get { return AcroForm != null && AcroForm.Elements.ContainsKey("/XFA") ? new XFA() : null; } }

        public int Count
        {
            get
            {
                var fields = AcroForm == null ? null : AcroForm.Elements.GetArray("/Fields");
                return fields == null ? 0 : fields.Elements.Count;
            }
        }

        /// <summary>Dynamic: XFA that needs rendering; Static: XFA over AcroForm fields; else Standard.
        /// Set to Static, the XFA is dropped and the AcroForm fields stay.</summary>
        public FormType Type
        {
            get
            {
                if (XFA == null) return FormType.Standard;
                return doc.Pdf.Internals.Catalog.Elements.GetBoolean("/NeedsRendering") ? FormType.Dynamic : FormType.Static;
            }
            set
            {
                if (value == FormType.Dynamic) throw new NotSupportedException("A form cannot be made dynamic");
                if (AcroForm != null) AcroForm.Elements.Remove("/XFA");
                doc.Pdf.Internals.Catalog.Elements.Remove("/NeedsRendering");
                doc.Changed();
            }
        }
    }
}

namespace Aspose.Pdf.Devices
{
    public enum CompressionType { LZW, CCITT3, CCITT4, RLE, None }
    public enum ColorDepth { Default, Format8bpp, Format4bpp, Format1bpp }
    public enum ShapeType { None, Landscape, Portait }

    public class Resolution
    {
        public Resolution(int value) { X = value; Y = value; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class TiffSettings
    {
        public float Brightness { get; set; }
        public CompressionType Compression { get; set; }
        public ColorDepth Depth { get; set; }
        public ShapeType Shape { get; set; }
        public bool SkipBlankPages { get; set; }
    }

    public abstract class DocumentDevice
    {
        public abstract void Process(Document document, string outputFile);
    }

    /// <summary>Draws the text and images of each page at their places into one grey LZW TIFF page each.</summary>
    public class TiffDevice : DocumentDevice
    {
        readonly Resolution resolution;
        readonly TiffSettings settings;

        public TiffDevice(Resolution resolution, TiffSettings settings) { this.resolution = resolution; this.settings = settings; }

        public override void Process(Document document, string outputFile)
        {
            document.Flush();
            var pages = new List<LaidPage>();
            foreach (PdfPage p in document.Pdf.Pages)
            {
                var laid = new LaidPage { Width = p.Width.Point, Height = p.Height.Point };
                laid.Text.AddRange(PdfText.Read(p, laid.Pictures));
                if (settings != null && settings.SkipBlankPages && laid.Text.All(t => t.Text.Trim().Length == 0)) continue;
                pages.Add(laid);
            }
            Images.WriteTiff(outputFile, pages, resolution.X);
        }
    }
}
