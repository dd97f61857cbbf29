// Stand-in for Datalogics PDFL (Adobe PDF Library .NET interface): only the types and members
// ObreVel's PdfResizer calls, written from its calls. PDFL runs on its native Windows library, which
// this machine does not have: Library() fails as PDFL does when its native part cannot be loaded,
// and ObreVel then resizes with its Aspose fallback. The geometry types compute for real.
using System;
using System.IO;

namespace Datalogics.PDFL
{
    [Flags]
    public enum SaveFlags { Incremental = 0, Full = 1, Compressed = 0x100 }

    public enum PageRotation { Rotate0 = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270 }

    public sealed class Library : IDisposable
    {
        public Library()
        {
            throw new DllNotFoundException("Datalogics PDFL: the native library DL180PDFL.dll cannot be loaded on this machine.");
        }

        public void Dispose() { }
    }

    static class Native
    {
        /// <summary>Every other PDFL object needs an initialised Library, which cannot exist here.</summary>
        public static Exception Missing() { return new InvalidOperationException("Datalogics PDFL is not initialised: no Library could be created."); }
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
    }

    public class PDFObject : IDisposable
    {
        internal PDFObject() { throw Native.Missing(); }
        public int ID { get { throw Native.Missing(); } }
        public Document Document { get { throw Native.Missing(); } }
        public void Dispose() { }
    }

    public sealed class PDFReal : PDFObject
    {
        public PDFReal(double value, Document doc, bool indirect) { }
        public double Value { get { throw Native.Missing(); } }
    }

    public sealed class PDFName : PDFObject
    {
        public string Value { get { throw Native.Missing(); } }
    }

    public sealed class PDFArray : PDFObject
    {
        public int Length { get { throw Native.Missing(); } }
        public PDFObject Get(int index) { throw Native.Missing(); }
        public void Put(int index, PDFObject value) { throw Native.Missing(); }
    }

    public sealed class PDFDict : PDFObject
    {
        public bool Contains(string key) { throw Native.Missing(); }
        public PDFObject Get(string key) { throw Native.Missing(); }
        public void Put(string key, PDFObject value) { throw Native.Missing(); }
    }

    public sealed class Document : IDisposable
    {
        public Document(Stream stream) { throw Native.Missing(); }
        public int NumPages { get { throw Native.Missing(); } }
        public Page GetPage(int index) { throw Native.Missing(); }
        public Page CreatePage(int after, Rect mediaBox) { throw Native.Missing(); }
        public Bookmark BookmarkRoot { get { throw Native.Missing(); } }
        public PDFObject FindPDFObjectByID(int id) { throw Native.Missing(); }
        public PDFDict Root { get { throw Native.Missing(); } }
        public void DeletePages(int first, int last) { throw Native.Missing(); }
        public void Save(SaveFlags flags, Stream stream) { throw Native.Missing(); }
        public void Dispose() { }
    }

    public sealed class Page : IDisposable
    {
        internal Page() { throw Native.Missing(); }
        public Content Content { get { throw Native.Missing(); } }
        public Rect MediaBox { get { throw Native.Missing(); } }
        public Rect CropBox { get { throw Native.Missing(); } set { throw Native.Missing(); } }
        public PDFDict PDFDict { get { throw Native.Missing(); } }
        public PageRotation Rotation { get { throw Native.Missing(); } set { throw Native.Missing(); } }
        public int NumAnnotations { get { throw Native.Missing(); } }
        public void UpdateContent() { throw Native.Missing(); }
        public Annotation GetAnnotation(int index) { throw Native.Missing(); }
        public void AddAnnotation(int after, Annotation annotation) { throw Native.Missing(); }
        public void Dispose() { }
    }

    public sealed class Content
    {
        internal Content() { throw Native.Missing(); }
        public void AddElement(Element element) { throw Native.Missing(); }
    }

    public abstract class Element { }

    public sealed class Form : Element
    {
        public Form(Content content) { throw Native.Missing(); }
        public Matrix Matrix { get { throw Native.Missing(); } set { throw Native.Missing(); } }
    }

    public class Annotation : IDisposable
    {
        internal Annotation() { throw Native.Missing(); }
        public Rect Rect { get { throw Native.Missing(); } set { throw Native.Missing(); } }
        public void Dispose() { }
    }

    public sealed class LinkAnnotation : Annotation
    {
        public Action Action { get { throw Native.Missing(); } }
        public ViewDestination Destination { get { throw Native.Missing(); } }
    }

    public class Action : IDisposable
    {
        internal Action() { }
        public PDFDict PDFDict { get { throw Native.Missing(); } }
        public void Dispose() { }
    }

    public sealed class GoToAction : Action
    {
        public GoToAction(ViewDestination destination) { throw Native.Missing(); }
        public ViewDestination Destination { get { throw Native.Missing(); } }
    }

    public sealed class ViewDestination : IDisposable
    {
        public ViewDestination(Document doc, int pageNumber, string fitType, Rect destRect, double zoom) { throw Native.Missing(); }
        public string FitType { get { throw Native.Missing(); } }
        public Rect DestRect { get { throw Native.Missing(); } set { throw Native.Missing(); } }
        public PDFArray PDFArray { get { throw Native.Missing(); } }
        public void Dispose() { }
    }

    public sealed class Bookmark
    {
        internal Bookmark() { throw Native.Missing(); }
        public bool HasChildren() { throw Native.Missing(); }
        public Bookmark FirstChild { get { throw Native.Missing(); } }
        public Bookmark Next { get { throw Native.Missing(); } }
        public string Title { get { throw Native.Missing(); } }
        public Action Action { get { throw Native.Missing(); } }
        public ViewDestination ViewDestination { get { throw Native.Missing(); } }
    }
}
