// Stand-in for Datalogics PDFL (Adobe PDF Library .NET interface): only the types and members
// ObreVel's PdfResizer calls, written from its calls, working over PDFsharp through StubPdf: pages,
// content as form XObjects, page boxes, annotations, bookmarks, destinations and low-level objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using StubPdf;

namespace Datalogics.PDFL
{
    [Flags]
    public enum SaveFlags { Incremental = 0, Full = 1, Compressed = 0x100 }

    public enum PageRotation { Rotate0 = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270 }

    /// <summary>The library session; PDFsharp needs no set-up.</summary>
    public sealed class Library : IDisposable
    {
        public Library() { }
        public void Dispose() { }
    }

    public sealed class Matrix
    {
        public Matrix(double a, double b, double c, double d, double h, double v) { A = a; B = b; C = c; D = d; H = h; V = v; }
        public double A { get; }
        public double B { get; }
        public double C { get; }
        public double D { get; }
        public double H { get; }
        public double V { get; }

        /// <summary>This matrix followed by m.</summary>
        public Matrix Concat(Matrix m)
        {
            return new Matrix(A * m.A + B * m.C, A * m.B + B * m.D, C * m.A + D * m.C, C * m.B + D * m.D, H * m.A + V * m.C + m.H, H * m.B + V * m.D + m.V);
        }

        public override bool Equals(object obj)
        {
            var m = obj as Matrix;
            return m != null && m.A == A && m.B == B && m.C == C && m.D == D && m.H == H && m.V == V;
        }

        public override int GetHashCode() { return A.GetHashCode() ^ D.GetHashCode() ^ H.GetHashCode() ^ V.GetHashCode(); }
    }

    public sealed class Point
    {
        public Point(double h, double v) { H = h; V = v; }
        public double H { get; }
        public double V { get; }
        public Point Transform(Matrix m) { return new Point(H * m.A + V * m.C + m.H, H * m.B + V * m.D + m.V); }
    }

    public sealed class Rect
    {
        public Rect() { }
        public Rect(double left, double bottom, double right, double top) { Left = left; Bottom = bottom; Right = right; Top = top; }
        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
        public double Top { get; }
        public double Width { get { return Right - Left; } }
        public double Height { get { return Top - Bottom; } }

        /// <summary>The bounding box of the transformed corners.</summary>
        public Rect Transform(Matrix m)
        {
            var a = new Point(Left, Bottom).Transform(m);
            var b = new Point(Right, Top).Transform(m);
            var c = new Point(Left, Top).Transform(m);
            var d = new Point(Right, Bottom).Transform(m);
            return new Rect(Math.Min(Math.Min(a.H, b.H), Math.Min(c.H, d.H)), Math.Min(Math.Min(a.V, b.V), Math.Min(c.V, d.V)),
                Math.Max(Math.Max(a.H, b.H), Math.Max(c.H, d.H)), Math.Max(Math.Max(a.V, b.V), Math.Max(c.V, d.V)));
        }

        public override bool Equals(object obj)
        {
            var r = obj as Rect;
            return r != null && r.Left == Left && r.Bottom == Bottom && r.Right == Right && r.Top == Top;
        }

        public override int GetHashCode() { return Left.GetHashCode() ^ Bottom.GetHashCode() ^ Right.GetHashCode() ^ Top.GetHashCode(); }

        internal static Rect From(PdfRectangle r) { return new Rect(r.X1, r.Y1, r.X2, r.Y2); }
        internal PdfRectangle ToPdf() { return new PdfRectangle(new XPoint(Left, Bottom), new XPoint(Right, Top)); }
    }

    public class PDFObject : IDisposable
    {
        internal readonly Document Owner;
        internal readonly PdfItem Item;

        internal PDFObject(Document owner, PdfItem item) { Owner = owner; Item = item; }

        internal static PDFObject Wrap(Document owner, PdfItem item)
        {
            var reference = item as PdfReference;
            var value = reference != null ? reference.Value : item;
            if (value is PdfDictionary) return new PDFDict(owner, (PdfDictionary)value, reference);
            if (value is PdfArray) return new PDFArray(owner, (PdfArray)value, item);
            if (value is PdfReal) return new PDFReal(owner, item);
            if (value is PdfInteger) return new PDFInteger(owner, item);
            if (value is PdfName) return new PDFName(owner, item);
            return new PDFObject(owner, item);
        }

        public int ID { get { var r = Item as PdfReference; return r != null ? r.ObjectNumber : 0; } }
        public Document Document { get { return Owner; } }
        public void Dispose() { }
    }

    public sealed class PDFReal : PDFObject
    {
        internal PDFReal(Document owner, PdfItem item) : base(owner, item) { }
        public PDFReal(double value, Document doc, bool indirect) : base(doc, new PdfReal(value)) { }

        public double Value
        {
            get
            {
                var v = Item is PdfReference ? ((PdfReference)Item).Value : Item;
                return v is PdfInteger ? ((PdfInteger)v).Value : ((PdfReal)v).Value;
            }
        }
    }

    public sealed class PDFInteger : PDFObject
    {
        internal PDFInteger(Document owner, PdfItem item) : base(owner, item) { }
        public int Value { get { return ((PdfInteger)(Item is PdfReference ? ((PdfReference)Item).Value : Item)).Value; } }
    }

    public sealed class PDFName : PDFObject
    {
        internal PDFName(Document owner, PdfItem item) : base(owner, item) { }
        public string Value { get { return ((PdfName)(Item is PdfReference ? ((PdfReference)Item).Value : Item)).Value.TrimStart('/'); } }
    }

    public sealed class PDFArray : PDFObject
    {
        internal readonly PdfArray Array;
        internal PDFArray(Document owner, PdfArray array, PdfItem item) : base(owner, item) { Array = array; }

        public int Length { get { return Array.Elements.Count; } }
        public PDFObject Get(int index) { return Wrap(Owner, Array.Elements[index]); }

        public void Put(int index, PDFObject value)
        {
            while (Array.Elements.Count <= index) Array.Elements.Add(PdfNull.Value);
            Array.Elements[index] = value.Item;
        }
    }

    public sealed class PDFDict : PDFObject
    {
        internal readonly PdfDictionary Dict;
        internal PDFDict(Document owner, PdfDictionary dict, PdfReference reference) : base(owner, (PdfItem)reference ?? dict) { Dict = dict; }

        public bool Contains(string key) { return Dict.Elements.ContainsKey("/" + key); }
        public PDFObject Get(string key) { return Wrap(Owner, Dict.Elements["/" + key]); }
        public void Put(string key, PDFObject value) { Dict.Elements["/" + key] = value.Item; }
    }

    public sealed class Document : IDisposable
    {
        internal PdfDocument Pdf;

        public Document(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            Pdf = PdfOut.Open(ms.ToArray());
        }

        public int NumPages { get { return Pdf.PageCount; } }
        public Page GetPage(int index) { return new Page(this, Pdf.Pages[index]); }

        /// <summary>A new page after the page at the index (-1: before the first).</summary>
        public Page CreatePage(int after, Rect mediaBox)
        {
            var page = Pdf.InsertPage(after + 1);
            page.MediaBox = mediaBox.ToPdf();
            return new Page(this, page);
        }

        public Bookmark BookmarkRoot { get { return new Bookmark(this, Pdf.Internals.Catalog.Elements.GetDictionary("/Outlines")); } }

        public PDFObject FindPDFObjectByID(int id)
        {
            foreach (PdfPage p in Pdf.Pages)
                if (p.Reference != null && p.Reference.ObjectNumber == id) return new PDFDict(this, p, p.Reference);
            throw new KeyNotFoundException("No page object " + id);
        }

        public PDFDict Root { get { return new PDFDict(this, Pdf.Internals.Catalog, Pdf.Internals.Catalog.Reference); } }

        public void DeletePages(int first, int last)
        {
            for (int i = last; i >= first; i--) Pdf.Pages.RemoveAt(i);
        }

        public void Save(SaveFlags flags, Stream stream)
        {
            var data = PdfOut.Save(Pdf);
            stream.Write(data, 0, data.Length);
            Pdf = PdfOut.Open(data);
        }

        public void Dispose() { }
    }

    public sealed class Page : IDisposable
    {
        internal readonly Document Owner;
        internal readonly PdfPage Pdf;
        readonly Content content;

        internal Page(Document owner, PdfPage page) { Owner = owner; Pdf = page; content = new Content(this); }

        public Content Content { get { return content; } }
        public Rect MediaBox { get { return Rect.From(Pdf.MediaBox); } }
        public Rect CropBox { get { return Pdf.HasCropBox ? Rect.From(Pdf.CropBox) : MediaBox; } set { Pdf.CropBox = value.ToPdf(); } }
        public PDFDict PDFDict { get { return new PDFDict(Owner, Pdf, Pdf.Reference); } }
        public PageRotation Rotation { get { return (PageRotation)(((Pdf.Rotate % 360) + 360) % 360); } set { Pdf.Rotate = (int)value; } }

        PdfArray Annots { get { return Pdf.Elements.GetArray("/Annots"); } }
        public int NumAnnotations { get { return Annots == null ? 0 : Annots.Elements.Count; } }

        public Annotation GetAnnotation(int index)
        {
            var item = Annots.Elements[index];
            var dict = (item is PdfReference ? ((PdfReference)item).Value : item) as PdfDictionary;
            return dict.Elements.GetName("/Subtype") == "/Link" ? new LinkAnnotation(Owner, dict, item) : new Annotation(Owner, dict, item);
        }

        /// <summary>Puts the annotation after the one at the index (-1: first).</summary>
        public void AddAnnotation(int after, Annotation annotation)
        {
            var annots = Annots;
            if (annots == null) { annots = new PdfArray(Owner.Pdf); Pdf.Elements["/Annots"] = annots; }
            annots.Elements.Insert(Math.Min(after + 1, annots.Elements.Count), annotation.Item);
            if (Pdf.Reference != null) annotation.Dict.Elements["/P"] = Pdf.Reference;
        }

        /// <summary>Writes the page content from its elements.</summary>
        public void UpdateContent()
        {
            var ops = new System.Text.StringBuilder();
            foreach (var form in content.Elements.OfType<Form>())
            {
                var resources = Pdf.Elements.GetDictionary("/Resources");
                if (resources == null) { resources = new PdfDictionary(Owner.Pdf); Pdf.Elements["/Resources"] = resources; }
                var xobjects = resources.Elements.GetDictionary("/XObject");
                if (xobjects == null) { xobjects = new PdfDictionary(Owner.Pdf); resources.Elements["/XObject"] = xobjects; }
                string name = "/Fm" + (xobjects.Elements.Count + 1);
                xobjects.Elements[name] = form.Dict.Reference;
                var m = form.Matrix;
                ops.Append("q " + PdfOut.Num(m.A) + " " + PdfOut.Num(m.B) + " " + PdfOut.Num(m.C) + " " + PdfOut.Num(m.D) + " " + PdfOut.Num(m.H) + " " + PdfOut.Num(m.V) + " cm " + name + " Do Q\n");
            }
            content.Elements.Clear();
            PdfOut.Append(Pdf, ops.ToString(), false);
        }

        public void Dispose() { }
    }

    public sealed class Content
    {
        internal readonly Page Page;
        internal readonly List<Element> Elements = new List<Element>();
        internal Content(Page page) { Page = page; }
        public void AddElement(Element element) { Elements.Add(element); }
    }

    public abstract class Element { }

    /// <summary>The content of a page as a form XObject (its streams, resources and box).</summary>
    public sealed class Form : Element
    {
        internal readonly PdfDictionary Dict;

        public Form(Content content)
        {
            var page = content.Page.Pdf;
            var doc = content.Page.Owner.Pdf;
            var bytes = new MemoryStream();
            foreach (var part in page.Contents)
            {
                if (part.Stream == null) continue;
                var data = part.Stream.UnfilteredValue;
                bytes.Write(data, 0, data.Length);
                bytes.WriteByte((byte)'\n');
            }
            Dict = new PdfDictionary(doc);
            Dict.Elements["/Type"] = new PdfName("/XObject");
            Dict.Elements["/Subtype"] = new PdfName("/Form");
            var box = page.MediaBox;
            Dict.Elements["/BBox"] = new PdfArray(doc, new PdfReal(box.X1), new PdfReal(box.Y1), new PdfReal(box.X2), new PdfReal(box.Y2));
            var resources = page.Elements["/Resources"];
            if (resources != null) Dict.Elements["/Resources"] = resources;
            Dict.CreateStream(bytes.ToArray());
            doc.Internals.AddObject(Dict);
            Matrix = new Matrix(1, 0, 0, 1, 0, 0);
        }

        public Matrix Matrix { get; set; }
    }

    public class Annotation : IDisposable
    {
        internal readonly Document Owner;
        internal readonly PdfDictionary Dict;
        internal readonly PdfItem Item;
        internal Annotation(Document owner, PdfDictionary dict, PdfItem item) { Owner = owner; Dict = dict; Item = item; }

        public Rect Rect
        {
            get
            {
                var a = Dict.Elements.GetArray("/Rect");
                return new Rect(a.Elements.GetReal(0), a.Elements.GetReal(1), a.Elements.GetReal(2), a.Elements.GetReal(3));
            }
            set { Dict.Elements["/Rect"] = new PdfArray(Owner.Pdf, new PdfReal(value.Left), new PdfReal(value.Bottom), new PdfReal(value.Right), new PdfReal(value.Top)); }
        }

        public void Dispose() { }
    }

    public sealed class LinkAnnotation : Annotation
    {
        internal LinkAnnotation(Document owner, PdfDictionary dict, PdfItem item) : base(owner, dict, item) { }
        public Action Action { get { return Action.Of(Owner, Dict.Elements.GetDictionary("/A")); } }
        public ViewDestination Destination { get { return ViewDestination.Of(Owner, Dict.Elements["/Dest"]); } }
    }

    public class Action : IDisposable
    {
        internal readonly Document Owner;
        internal readonly PdfDictionary Dict;
        internal Action(Document owner, PdfDictionary dict) { Owner = owner; Dict = dict; }

        internal static Action Of(Document owner, PdfDictionary dict)
        {
            if (dict == null) return null;
            return dict.Elements.GetName("/S") == "/GoTo" ? new GoToAction(owner, dict) : new Action(owner, dict);
        }

        public PDFDict PDFDict { get { return new PDFDict(Owner, Dict, Dict.Reference); } }
        public void Dispose() { }
    }

    public sealed class GoToAction : Action
    {
        internal GoToAction(Document owner, PdfDictionary dict) : base(owner, dict) { }

        public GoToAction(ViewDestination destination) : base(destination.Owner, new PdfDictionary(destination.Owner.Pdf))
        {
            Dict.Elements["/S"] = new PdfName("/GoTo");
            Dict.Elements["/D"] = destination.Array;
        }

        public ViewDestination Destination { get { return ViewDestination.Of(Owner, Dict.Elements["/D"]); } }
    }

    /// <summary>An explicit destination array: [page /FitType numbers...].</summary>
    public sealed class ViewDestination : IDisposable
    {
        internal readonly Document Owner;
        internal readonly PdfArray Array;

        ViewDestination(Document owner, PdfArray array) { Owner = owner; Array = array; }

        internal static ViewDestination Of(Document owner, PdfItem item)
        {
            var value = item is PdfReference ? ((PdfReference)item).Value : item;
            return value is PdfArray ? new ViewDestination(owner, (PdfArray)value) : null;
        }

        public ViewDestination(Document doc, int pageNumber, string fitType, Rect destRect, double zoom)
        {
            Owner = doc;
            Array = new PdfArray(doc.Pdf, doc.Pdf.Pages[pageNumber].Reference, new PdfName("/" + fitType));
            if (fitType == "XYZ") { Array.Elements.Add(new PdfReal(destRect.Left)); Array.Elements.Add(new PdfReal(destRect.Top)); Array.Elements.Add(new PdfReal(zoom)); }
            else if (fitType == "FitR") DestRect = destRect;
        }

        public string FitType { get { return Array.Elements.GetName(1).TrimStart('/'); } }

        double Num(int i) { return i < Array.Elements.Count ? Array.Elements.GetReal(i) : 0; }

        void Set(int i, double v)
        {
            while (Array.Elements.Count <= i) Array.Elements.Add(PdfNull.Value);
            Array.Elements[i] = new PdfReal(v);
        }

        /// <summary>FitR: the rectangle; XYZ: left and top are its right and top; FitH/FitBH: top; FitV/FitBV: left.</summary>
        public Rect DestRect
        {
            get
            {
                switch (FitType)
                {
                    case "FitR": return new Rect(Num(2), Num(3), Num(4), Num(5));
                    case "XYZ": return new Rect(0, 0, Num(2), Num(3));
                    case "FitH": case "FitBH": return new Rect(0, 0, 0, Num(2));
                    case "FitV": case "FitBV": return new Rect(0, 0, Num(2), 0);
                    default: return new Rect();
                }
            }
            set
            {
                switch (FitType)
                {
                    case "FitR": Set(2, value.Left); Set(3, value.Bottom); Set(4, value.Right); Set(5, value.Top); break;
                    case "XYZ": Set(2, value.Right); Set(3, value.Top); break;
                    case "FitH": case "FitBH": Set(2, value.Top); break;
                    case "FitV": case "FitBV": Set(2, value.Right); break;
                }
            }
        }

        public PDFArray PDFArray { get { return new PDFArray(Owner, Array, Array); } }
        public void Dispose() { }
    }

    public sealed class Bookmark
    {
        readonly Document owner;
        readonly PdfDictionary dict;
        internal Bookmark(Document owner, PdfDictionary dict) { this.owner = owner; this.dict = dict; }

        static Bookmark Of(Document owner, PdfDictionary dict) { return dict == null ? null : new Bookmark(owner, dict); }

        public bool HasChildren() { return dict != null && dict.Elements.GetDictionary("/First") != null; }
        public Bookmark FirstChild { get { return Of(owner, dict.Elements.GetDictionary("/First")); } }
        public Bookmark Next { get { return Of(owner, dict.Elements.GetDictionary("/Next")); } }
        public string Title { get { return dict.Elements.GetString("/Title"); } }
        public Action Action { get { return Action.Of(owner, dict.Elements.GetDictionary("/A")); } }
        public ViewDestination ViewDestination { get { return ViewDestination.Of(owner, dict.Elements["/Dest"]); } }
    }
}
