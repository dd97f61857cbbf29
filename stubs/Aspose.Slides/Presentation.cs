// Stand-in for Aspose.Slides (Presentation, slides, shapes, OLE frames, text frames, export): only
// the members ObreVel calls, written from its calls. Reads pptx-family packages and odp (and the text
// found in a binary ppt); writes one PDF/TIFF page per slide through StubPdf, and pptx.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Aspose.Slides.Export;
using StubPdf;

namespace Aspose.Slides
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Slides accepts no licence.");
        }
    }

    public interface IPortion { string Text { get; } }

    public class Portion : IPortion
    {
        internal Portion(string text) { Text = text; }
        public string Text { get; set; }
    }

    public interface IParagraph { IEnumerable<IPortion> Portions { get; } }

    class Paragraph : IParagraph
    {
        internal readonly List<IPortion> List = new List<IPortion>();
        public IEnumerable<IPortion> Portions { get { return List; } }
    }

    public interface ITextFrame { IEnumerable<IParagraph> Paragraphs { get; } }

    class TextFrame : ITextFrame
    {
        internal readonly List<IParagraph> List = new List<IParagraph>();
        public IEnumerable<IParagraph> Paragraphs { get { return List; } }
    }

    public interface IShape { }

    class Shape : IShape
    {
        internal XElement Xml;
        internal TextFrame Text;
        internal byte[] Picture;
    }

    public interface IOleEmbeddedDataInfo
    {
        byte[] EmbeddedFileData { get; }
        string EmbeddedFileExtension { get; }
    }

    public interface IOleObjectFrame : IShape
    {
        IOleEmbeddedDataInfo EmbeddedData { get; }
    }

    class OleObjectFrame : Shape, IOleObjectFrame, IOleEmbeddedDataInfo
    {
        public IOleEmbeddedDataInfo EmbeddedData { get { return this; } }
        public byte[] EmbeddedFileData { get; internal set; }
        public string EmbeddedFileExtension { get; internal set; }
    }

    public interface IShapeCollection : IEnumerable<IShape>
    {
        int Count { get; }
        IShape this[int index] { get; }
        void Remove(IShape shape);
    }

    class ShapeCollection : IShapeCollection
    {
        internal readonly List<IShape> List = new List<IShape>();
        public int Count { get { return List.Count; } }
        public IShape this[int index] { get { return List[index]; } }

        public void Remove(IShape shape)
        {
            List.Remove(shape);
            var s = shape as Shape;
            if (s != null && s.Xml != null) s.Xml.Remove();
        }

        public IEnumerator<IShape> GetEnumerator() { return List.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public interface ISlide
    {
        IShapeCollection Shapes { get; }
    }

    class Slide : ISlide
    {
        internal string PartName;
        internal XDocument Xml;
        internal readonly ShapeCollection List = new ShapeCollection();
        public IShapeCollection Shapes { get { return List; } }
    }

    public interface ISlideCollection : IEnumerable<ISlide>
    {
        int Count { get; }
        ISlide this[int index] { get; }
    }

    class SlideCollection : ISlideCollection
    {
        internal readonly List<ISlide> List = new List<ISlide>();
        public int Count { get { return List.Count; } }
        public ISlide this[int index] { get { return List[index]; } }
        public IEnumerator<ISlide> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Presentation : IDisposable
    {
        readonly SlideCollection slides = new SlideCollection();
        readonly Dictionary<string, byte[]> parts;
        double width = 720, height = 540;

        public Presentation(string file)
        {
            var data = File.ReadAllBytes(file);
            parts = Package.Read(data);
            if (parts != null && parts.ContainsKey("ppt/presentation.xml")) ReadPptx();
            else if (parts != null && parts.ContainsKey("content.xml")) ReadOdp();
            else if (!Binary.IsCompound(data)) throw new InvalidDataException("The file is not a presentation: " + file);
            else
            {
                List<List<string>> texts = null;
                try { texts = Binary.PowerPointSlides(data); } catch (Exception) { }
                if (texts == null || texts.Count == 0) texts = new List<List<string>> { TextScan.Find(data) };
                foreach (var slideTexts in texts)
                {
                    var slide = new Slide();
                    var frame = new TextFrame();
                    foreach (var t in slideTexts)
                    {
                        var p = new Paragraph();
                        p.List.Add(new Portion(t));
                        frame.List.Add(p);
                    }
                    slide.List.List.Add(new Shape { Text = frame });
                    slides.List.Add(slide);
                }
            }
        }

        public ISlideCollection Slides { get { return slides; } }

        static string Attr(XElement e, string local)
        {
            var a = e.Attributes().Where(x => x.Name.LocalName == local).OrderBy(x => x.Name.Namespace == XNamespace.None ? 1 : 0).FirstOrDefault();
            return a == null ? null : a.Value;
        }

        static Dictionary<string, string> Rels(Dictionary<string, byte[]> parts, string part)
        {
            int slash = part.LastIndexOf('/');
            var x = Package.Xml(parts, part.Substring(0, slash) + "/_rels/" + part.Substring(slash + 1) + ".rels");
            var rels = new Dictionary<string, string>();
            if (x == null) return rels;
            string dir = part.Substring(0, slash);
            foreach (var e in x.Root.Elements())
            {
                string target = Attr(e, "Target") ?? "";
                var stack = dir.Split('/').ToList();
                foreach (var seg in target.Split('/')) { if (seg == "..") stack.RemoveAt(stack.Count - 1); else if (seg != ".") stack.Add(seg); }
                rels[Attr(e, "Id")] = target.StartsWith("/") ? target.Substring(1) : string.Join("/", stack);
            }
            return rels;
        }

        void ReadPptx()
        {
            var pres = Package.Xml(parts, "ppt/presentation.xml");
            var size = pres.Descendants().FirstOrDefault(e => e.Name.LocalName == "sldSz");
            double v;
            if (size != null && double.TryParse(Attr(size, "cx"), out v)) width = v / 12700;
            if (size != null && double.TryParse(Attr(size, "cy"), out v)) height = v / 12700;
            var rels = Rels(parts, "ppt/presentation.xml");
            foreach (var id in pres.Descendants().Where(e => e.Name.LocalName == "sldId"))
            {
                string name;
                if (!rels.TryGetValue(Attr(id, "id") ?? "", out name) || !parts.ContainsKey(name)) continue;
                var slide = new Slide { PartName = name, Xml = Package.Xml(parts, name) };
                var slideRels = Rels(parts, name);
                foreach (var e in slide.Xml.Descendants().Where(x => x.Name.LocalName == "sp" || x.Name.LocalName == "graphicFrame" || x.Name.LocalName == "pic").ToList())
                {
                    if (e.Name.LocalName == "graphicFrame")
                    {
                        var ole = e.Descendants().FirstOrDefault(x => x.Name.LocalName == "oleObj");
                        if (ole == null) continue;
                        string target;
                        slideRels.TryGetValue(Attr(ole, "id") ?? "", out target);
                        byte[] data = null;
                        if (target != null) parts.TryGetValue(target, out data);
                        slide.List.List.Add(new OleObjectFrame { Xml = e, EmbeddedFileData = data ?? new byte[0], EmbeddedFileExtension = target == null ? "" : Path.GetExtension(target) });
                    }
                    else if (e.Name.LocalName == "pic")
                    {
                        var blip = e.Descendants().FirstOrDefault(x => x.Name.LocalName == "blip");
                        string target;
                        byte[] data = null;
                        if (blip != null && slideRels.TryGetValue(Attr(blip, "embed") ?? "", out target)) parts.TryGetValue(target, out data);
                        slide.List.List.Add(new Shape { Xml = e, Picture = data });
                    }
                    else
                    {
                        var body = e.Elements().FirstOrDefault(x => x.Name.LocalName == "txBody");
                        var frame = new TextFrame();
                        if (body != null)
                        {
                            foreach (var p in body.Elements().Where(x => x.Name.LocalName == "p"))
                            {
                                var para = new Paragraph();
                                foreach (var r in p.Elements().Where(x => x.Name.LocalName == "r" || x.Name.LocalName == "fld" || x.Name.LocalName == "br"))
                                    para.List.Add(new Portion(r.Name.LocalName == "br" ? "\v" : string.Concat(r.Elements().Where(x => x.Name.LocalName == "t").Select(x => x.Value))));
                                frame.List.Add(para);
                            }
                        }
                        slide.List.List.Add(new Shape { Xml = e, Text = body != null ? frame : null });
                    }
                }
                slides.List.Add(slide);
            }
        }

        void ReadOdp()
        {
            var content = Package.Xml(parts, "content.xml");
            foreach (var page in content.Descendants().Where(e => e.Name.LocalName == "page"))
            {
                var slide = new Slide();
                var frame = new TextFrame();
                foreach (var t in Package.OdfParagraphs(page))
                {
                    var p = new Paragraph();
                    p.List.Add(new Portion(t));
                    frame.List.Add(p);
                }
                slide.List.List.Add(new Shape { Text = frame });
                slides.List.Add(slide);
            }
        }

        internal List<LaidPage> Pages()
        {
            var sections = new List<KeyValuePair<PageFormat, List<Block>>>();
            foreach (Slide slide in slides.List)
            {
                var blocks = new List<Block>();
                bool first = true;
                foreach (Shape shape in slide.List.List)
                {
                    if (shape.Text != null)
                    {
                        foreach (Paragraph p in shape.Text.List)
                        {
                            blocks.Add(new Para(string.Concat(p.List.Select(x => x.Text)), first ? 24 : 14));
                        }
                        first = false;
                    }
                    else if (shape.Picture != null) blocks.Add(new Picture { Data = shape.Picture });
                }
                sections.Add(new KeyValuePair<PageFormat, List<Block>>(new PageFormat { Width = width, Height = height, Left = 36, Right = 36, Top = 36, Bottom = 36 }, blocks));
            }
            return Layout.Run(sections);
        }

        public void Save(string fname, SaveFormat format)
        {
            Save(fname, format, new PdfOptions());
        }

        public void Save(string fname, SaveFormat format, PdfOptions options)
        {
            switch (format)
            {
                case SaveFormat.Pdf:
                    using (var pdf = new PdfSharp.Pdf.PdfDocument())
                    {
                        var pages = Pages();
                        if (pages.Count == 0) pages.Add(new LaidPage { Width = width, Height = height });
                        PdfOut.Write(pdf, pages);
                        if (options != null && options.Compliance == PdfCompliance.PdfA1b) PdfOut.MarkPdfA(pdf, 1, "B");
                        else pdf.Version = 15;
                        File.WriteAllBytes(fname, PdfOut.Save(pdf));
                    }
                    break;
                case SaveFormat.Tiff:
                    Images.WriteTiff(fname, Pages(), 150);
                    break;
                default:
                    if (parts == null || !parts.ContainsKey("ppt/presentation.xml")) throw new NotSupportedException("Only a presentation read from a pptx package is written as pptx.");
                    var output = parts.ToDictionary(p => p.Key, p => p.Value);
                    foreach (Slide s in slides.List.Where(x => ((Slide)x).PartName != null))
                        output[s.PartName] = Encoding.UTF8.GetBytes(s.Xml.Declaration + s.Xml.ToString(SaveOptions.DisableFormatting));
                    Package.Write(fname, output);
                    break;
            }
        }

        public void Dispose() { }
    }
}

namespace Aspose.Slides.Util
{
    public static class SlideUtil
    {
        public static ITextFrame[] GetAllTextBoxes(ISlide slide)
        {
            return ((Slide)slide).List.List.OfType<Shape>().Where(s => s.Text != null).Select(s => (ITextFrame)s.Text).ToArray();
        }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Ppt, Pdf, Xps, Pptx, Ppsx, Tiff, Odp, Html }
    public enum PdfCompliance { Pdf15, PdfA1b, PdfA1a, Pdf16, Pdf17 }

    public class PdfOptions
    {
        public PdfCompliance Compliance { get; set; }
    }
}
