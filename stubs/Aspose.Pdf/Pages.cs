// Stand-in for Aspose.Pdf (pages, paragraphs, metadata, embedded files, outlines): only the members
// ObreVel calls, written from its calls, working over PDFsharp through StubPdf.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aspose.Pdf.Annotations;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using StubPdf;

namespace Aspose.Pdf
{
    public sealed class PageCollection : IEnumerable<Page>
    {
        readonly Document doc;
        internal PageCollection(Document doc) { this.doc = doc; }

        public int Count { get { return doc.Pdf.PageCount; } }

        /// <summary>Pages count from 1.</summary>
        public Page this[int index]
        {
            get
            {
                if (index < 1 || index > Count) throw new IndexOutOfRangeException("Invalid page index " + index);
                return doc.Pending.FirstOrDefault(p => p.Index == index - 1) ?? new Page(doc, index - 1);
            }
        }

        /// <summary>A new empty A4 page at the end, filled with its paragraphs when the document is saved.</summary>
        public Page Add()
        {
            var pdfPage = doc.Pdf.AddPage();
            pdfPage.Width = XUnit.FromPoint(595);
            pdfPage.Height = XUnit.FromPoint(842);
            var page = new Page(doc, doc.Pdf.PageCount - 1);
            doc.Pending.Add(page);
            doc.Changed();
            return page;
        }

        public Page Add(Page page)
        {
            var source = page.Owner.ImportTwin();
            doc.Pdf.AddPage(source.Pages[page.Index]);
            doc.Changed();
            return new Page(doc, doc.Pdf.PageCount - 1);
        }

        public void Add(PageCollection pages)
        {
            var source = pages.doc.ImportTwin();
            for (int i = 0; i < source.PageCount; i++) doc.Pdf.AddPage(source.Pages[i]);
            doc.Changed();
        }

        /// <summary>Removes the page at the index (from 1).</summary>
        public void Delete(int index)
        {
            doc.Flush();
            doc.Pdf.Pages.RemoveAt(index - 1);
            doc.Changed();
        }

        public IEnumerator<Page> GetEnumerator()
        {
            for (int i = 1; i <= Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Page
    {
        internal readonly Document Owner;
        internal readonly int Index;
        ParagraphCollection paragraphs;
        PageInfo info;

        internal Page(Document owner, int index) { Owner = owner; Index = index; }

        internal PdfPage PdfPage { get { return Owner.Pdf.Pages[Index]; } }

        public PageInfo PageInfo
        {
            get { return info ?? (info = new PageInfo { Width = PdfPage.Width.Point, Height = PdfPage.Height.Point }); }
            set { info = value; }
        }

        public ParagraphCollection Paragraphs { get { return paragraphs ?? (paragraphs = new ParagraphCollection()); } }

        public AnnotationCollection Annotations { get { return new AnnotationCollection(this); } }

        public Rectangle Rect
        {
            get
            {
                var box = PdfPage.MediaBox;
                return new Rectangle(box.X1, box.Y1, box.X2, box.Y2);
            }
        }

        public void SetPageSize(double width, double height)
        {
            PdfPage.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(width, height));
            if (PdfPage.HasCropBox) PdfPage.CropBox = PdfPage.MediaBox;
            Owner.Changed();
        }

        /// <summary>True when the page shows no text (nor anything but white space) and draws no image or shape.</summary>
        public bool IsBlank(double fillThresholdPercent)
        {
            Owner.Flush();
            if (PdfText.Read(PdfPage).Any(g => g.Text.Trim().Length > 0)) return false;
            var ops = PdfText.Operators(PdfPage);
            return !ops.Overlaps(new[] { "Do", "f", "F", "f*", "B", "B*", "b", "b*", "S", "s", "sh", "BI" });
        }
    }

    public class PageInfo
    {
        public double Width { get; set; } = 595;
        public double Height { get; set; } = 842;
        public bool IsLandscape { get; set; }
        public MarginInfo Margin { get; set; } = new MarginInfo(72, 72, 72, 72);
    }

    public class MarginInfo
    {
        public MarginInfo() { }
        public MarginInfo(double left, double bottom, double right, double top) { Left = left; Bottom = bottom; Right = right; Top = top; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
    }

    public class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury) { LLX = llx; LLY = lly; URX = urx; URY = ury; }
        public double LLX { get; }
        public double LLY { get; }
        public double URX { get; }
        public double URY { get; }
        public double Width { get { return URX - LLX; } }
        public double Height { get { return URY - LLY; } }
    }

    public abstract class BaseParagraph { }

    public class ParagraphCollection
    {
        internal readonly List<BaseParagraph> Items = new List<BaseParagraph>();
        public void Add(BaseParagraph paragraph) { Items.Add(paragraph); }
        public int Count { get { return Items.Count; } }
    }

    public class Image : BaseParagraph
    {
        public Stream ImageStream { get; set; }
        public string File { set { ImageStream = new MemoryStream(System.IO.File.ReadAllBytes(value)); } }
    }

    public sealed class AnnotationCollection : IEnumerable<Annotation>
    {
        readonly Page page;
        internal AnnotationCollection(Page page) { this.page = page; }

        PdfArray Array { get { return page.PdfPage.Elements.GetArray("/Annots"); } }

        public int Count { get { return Array == null ? 0 : Array.Elements.Count; } }

        /// <summary>Removes every annotation of the page.</summary>
        public void Delete()
        {
            page.PdfPage.Elements.Remove("/Annots");
            page.Owner.Changed();
        }

        /// <summary>Removes one annotation of the page.</summary>
        public void Delete(Annotation annotation)
        {
            var array = Array;
            if (array == null) return;
            foreach (var item in array.Elements.ToList())
                if (ReferenceEquals(item is PdfReference ? ((PdfReference)item).Value : item, annotation.Dict)) array.Elements.Remove(item);
            page.Owner.Changed();
        }

        public IEnumerator<Annotation> GetEnumerator()
        {
            var array = Array;
            if (array == null) yield break;
            foreach (var item in array.Elements.ToList())
            {
                var dict = (item is PdfReference ? ((PdfReference)item).Value : item) as PdfDictionary;
                if (dict == null) continue;
                if (dict.Elements.GetName("/Subtype") == "/FileAttachment") yield return new FileAttachmentAnnotation(dict);
                else yield return new OtherAnnotation(dict);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class FileSpecification
    {
        public FileSpecification(string file)
        {
            Name = Path.GetFileName(file);
            UnicodeName = Name;
            Data = File.ReadAllBytes(file);
            Params = new FileParams { CreationDate = File.GetCreationTimeUtc(file), ModDate = File.GetLastWriteTimeUtc(file) };
        }

        internal FileSpecification(PdfDictionary spec)
        {
            Name = spec.Elements.GetString("/F");
            UnicodeName = spec.Elements.GetString("/UF");
            if (string.IsNullOrEmpty(Name)) Name = UnicodeName;
            Params = new FileParams();
            var ef = spec.Elements.GetDictionary("/EF");
            var stream = ef == null ? null : (ef.Elements.GetDictionary("/F") ?? ef.Elements.GetDictionary("/UF"));
            Data = stream != null && stream.Stream != null ? stream.Stream.UnfilteredValue : new byte[0];
            var p = stream == null ? null : stream.Elements.GetDictionary("/Params");
            if (p != null)
            {
                Params.CreationDate = PdfDate(p.Elements.GetString("/CreationDate"));
                Params.ModDate = PdfDate(p.Elements.GetString("/ModDate"));
            }
        }

        static DateTime PdfDate(string s)
        {
            if (string.IsNullOrEmpty(s)) return DateTime.MinValue;
            s = s.StartsWith("D:") ? s.Substring(2) : s;
            string digits = new string(s.TakeWhile(char.IsDigit).ToArray()).PadRight(14, '0').Substring(0, 14);
            DateTime d;
            return DateTime.TryParseExact(digits, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out d) ? d : DateTime.MinValue;
        }

        internal byte[] Data;
        public string Name { get; set; }
        public string UnicodeName { get; set; }
        public Stream Contents { get { return new MemoryStream(Data); } }
        public FileParams Params { get; private set; }
    }

    public class FileParams
    {
        public DateTime CreationDate { get; set; }
        public DateTime ModDate { get; set; }
    }

    public sealed class EmbeddedFileCollection : IEnumerable
    {
        readonly Document doc;
        internal EmbeddedFileCollection(Document doc) { this.doc = doc; }

        internal static IEnumerable<FileSpecification> Read(Document doc)
        {
            var names = doc.Pdf.Internals.Catalog.Elements.GetDictionary("/Names");
            var tree = names == null ? null : names.Elements.GetDictionary("/EmbeddedFiles");
            var list = new List<FileSpecification>();
            Walk(tree, list);
            return list;
        }

        static void Walk(PdfDictionary node, List<FileSpecification> list)
        {
            if (node == null) return;
            var pairs = node.Elements.GetArray("/Names");
            if (pairs != null)
            {
                for (int i = 1; i < pairs.Elements.Count; i += 2)
                {
                    var spec = pairs.Elements.GetDictionary(i);
                    if (spec != null) list.Add(new FileSpecification(spec));
                }
            }
            var kids = node.Elements.GetArray("/Kids");
            if (kids != null) for (int i = 0; i < kids.Elements.Count; i++) Walk(kids.Elements.GetDictionary(i), list);
        }

        public int Count { get { return Read(doc).Count(); } }

        public void Add(FileSpecification file)
        {
            doc.Pdf.AddEmbeddedFile(file.Name ?? file.UnicodeName ?? "file", new MemoryStream(file.Data));
            doc.Changed();
        }

        public void Delete()
        {
            var names = doc.Pdf.Internals.Catalog.Elements.GetDictionary("/Names");
            if (names != null) names.Elements.Remove("/EmbeddedFiles");
            doc.Changed();
        }

        public IEnumerator GetEnumerator() { return Read(doc).GetEnumerator(); }
    }

    /// <summary>The files of a PDF portfolio.</summary>
    public sealed class Collection : IEnumerable<FileSpecification>
    {
        readonly Document doc;
        internal Collection(Document doc) { this.doc = doc; }

        public IList<FileSpecification> GetSortedCollection()
        {
            return EmbeddedFileCollection.Read(doc).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public IEnumerator<FileSpecification> GetEnumerator() { return EmbeddedFileCollection.Read(doc).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class OutlineCollection : IEnumerable
    {
        internal readonly Document Doc;
        internal OutlineCollection(Document doc) { Doc = doc; }

        public int Count { get { return Doc.Pdf.Outlines.Count; } }

        public void Delete()
        {
            Doc.Pdf.Outlines.Clear();
            Doc.Changed();
        }

        public void Add(OutlineItemCollection outline)
        {
            outline.Write(Doc.Pdf.Outlines);
            Doc.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return Doc.Pdf.Outlines.ToList().Select(o => new OutlineItemCollection(o)).GetEnumerator();
        }
    }

    public sealed class OutlineItemCollection : IEnumerable
    {
        readonly PdfOutline existing;
        readonly List<OutlineItemCollection> children = new List<OutlineItemCollection>();

        public OutlineItemCollection(OutlineCollection outlines) { }

        internal OutlineItemCollection(PdfOutline outline)
        {
            existing = outline;
            Title = outline.Title;
            foreach (var o in outline.Outlines) children.Add(new OutlineItemCollection(o));
        }

        public string Title { get; set; }

        public IAppointment Destination { get; set; }

        public void Add(OutlineItemCollection outline) { children.Add(outline); }

        internal void Write(PdfOutlineCollection into)
        {
            PdfPage page = null;
            var go = Destination as GoToAction;
            if (go != null) page = go.Page.PdfPage;
            else if (existing != null) page = existing.DestinationPage;
            var outline = page != null ? into.Add(Title ?? "", page, true) : into.Add(Title ?? "", null, true);
            foreach (var c in children) c.Write(outline.Outlines);
        }

        public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
    }

    public sealed class Metadata : IEnumerable<KeyValuePair<string, XmpValue>>
    {
        readonly List<KeyValuePair<string, XmpValue>> entries = new List<KeyValuePair<string, XmpValue>>();
        static readonly XNamespace Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";

        internal Metadata(string xmp)
        {
            if (string.IsNullOrEmpty(xmp)) return;
            XDocument x;
            try { x = XDocument.Parse(xmp.Substring(Math.Max(0, xmp.IndexOf('<', xmp.IndexOf("?>") + 1)))); } catch { return; }
            foreach (var d in x.Descendants(Rdf + "Description").Where(e => e.Parent != null && e.Parent.Name == Rdf + "RDF"))
            {
                foreach (var a in d.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace != Rdf))
                    entries.Add(new KeyValuePair<string, XmpValue>(Key(a.Parent, a.Name), new XmpValue(a.Value)));
                foreach (var e in d.Elements())
                    entries.Add(new KeyValuePair<string, XmpValue>(Key(e, e.Name), Value(e)));
            }
        }

        static string Key(XElement scope, XName name)
        {
            string prefix = scope.GetPrefixOfNamespace(name.Namespace);
            return string.IsNullOrEmpty(prefix) ? name.LocalName : prefix + ":" + name.LocalName;
        }

        static XmpValue Value(XElement e)
        {
            var container = e.Elements().FirstOrDefault(c => c.Name == Rdf + "Seq" || c.Name == Rdf + "Bag" || c.Name == Rdf + "Alt");
            if (container != null) return new XmpValue(container.Elements(Rdf + "li").Select(Value).ToArray());
            var inner = e.Elements(Rdf + "Description").FirstOrDefault() ?? ((string)e.Attribute(Rdf + "parseType") == "Resource" ? e : null);
            if (inner != null)
                return new XmpValue(inner.Elements().Select(c => new XmpField(Key(c, c.Name), Value(c))).ToArray());
            if (e.HasElements) return new XmpValue(e.Elements().Select(c => new XmpField(Key(c, c.Name), Value(c))).ToArray());
            return new XmpValue(e.Value);
        }

        public ICollection<XmpValue> Values { get { return entries.Select(e => e.Value).ToList(); } }
        public int Count { get { return entries.Count; } }
        public IEnumerator<KeyValuePair<string, XmpValue>> GetEnumerator() { return entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class XmpValue
    {
        readonly string text;
        readonly XmpValue[] array;
        readonly XmpField[] named;
        internal XmpValue(string text) { this.text = text; }
        internal XmpValue(XmpValue[] array) { this.array = array; }
        internal XmpValue(XmpField[] named) { this.named = named; }
        public bool IsString { get { return text != null; } }
        public bool IsArray { get { return array != null; } }
        public bool IsNamedValues { get { return named != null; } }
        public XmpValue[] ToArray() { return array ?? new XmpValue[0]; }
        public XmpField[] ToNamedValues() { return named ?? new XmpField[0]; }
        public override string ToString()
        {
            if (text != null) return text;
            if (array != null) return string.Join(", ", array.Select(a => a.ToString()));
            return string.Join(", ", named.Select(n => n.Key + "=" + n.Value));
        }
    }

    public sealed class XmpField
    {
        internal XmpField(string key, XmpValue value) { Key = key; Value = value; }
        public string Key { get; private set; }
        public XmpValue Value { get; private set; }
        public override string ToString() { return Value.ToString(); }
    }
}
