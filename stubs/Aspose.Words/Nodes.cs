// Stand-in for Aspose.Words (document nodes: sections, paragraphs, runs, tables, shapes, comments):
// only the members ObreVel calls, written from its calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
    public enum NodeType { Any, Document, Section, Body, HeaderFooter, Paragraph, Run, Table, Row, Cell, Shape, Comment }
    public enum Orientation { Portrait, Landscape }
    public enum PaperSize { A3, A4, A5, B4, B5, Executive, Folio, Ledger, Legal, Letter, EnvelopeDL, Quarto, Statement, Tabloid, Paper10x14, Paper11x17, Custom }
    public enum HeaderFooterType { HeaderEven, HeaderPrimary, FooterEven, FooterPrimary, HeaderFirst, FooterFirst }
    public enum ParagraphAlignment { Left, Center, Right, Justify }
    public enum LineSpacingRule { AtLeast, Exactly, Multiple }
    public enum Underline { None, Single, Words, Double }
    public enum VisitorAction { Continue, SkipThisNode, Stop }

    public static class ControlChar
    {
        public const string PageBreak = "\f";
        public const string Tab = "\t";
    }

    public static class ConvertUtil
    {
        public static double MillimeterToPoint(double millimeters) { return millimeters * 72.0 / 25.4; }
    }

    public abstract class Node
    {
        public abstract NodeType NodeType { get; }
        public CompositeNode ParentNode { get; internal set; }

        public Node NextSibling
        {
            get
            {
                if (ParentNode == null) return null;
                int i = ParentNode.Children.IndexOf(this);
                return i + 1 < ParentNode.Children.Count ? ParentNode.Children[i + 1] : null;
            }
        }

        public Node PreviousSibling
        {
            get
            {
                if (ParentNode == null) return null;
                int i = ParentNode.Children.IndexOf(this);
                return i > 0 ? ParentNode.Children[i - 1] : null;
            }
        }

        public Document Document
        {
            get
            {
                Node n = this;
                while (n.ParentNode != null) n = n.ParentNode;
                return n as Document;
            }
        }

        public Node GetAncestor(NodeType type)
        {
            for (var n = ParentNode; n != null; n = n.ParentNode) if (n.NodeType == type) return n;
            return null;
        }

        public void Remove()
        {
            if (ParentNode != null) ParentNode.Children.Remove(this);
            ParentNode = null;
        }

        /// <summary>Text of the node with the control characters Aspose.Words uses (\r after a paragraph, \a after a cell).</summary>
        public virtual string GetText() { return ""; }

        public string ToString(SaveFormat format)
        {
            if (format == SaveFormat.Text) return GetText().Replace("\a", "\t").Replace("\r", "\r\n").Replace("\f", "");
            return GetText();
        }

        public Node Clone(bool isCloneChildren)
        {
            var copy = (Node)MemberwiseClone();
            copy.ParentNode = null;
            copy.CloneParts(isCloneChildren);
            return copy;
        }

        internal virtual void CloneParts(bool deep) { }
    }

    public abstract class CompositeNode : Node, IEnumerable
    {
        internal List<Node> Children = new List<Node>();

        internal override void CloneParts(bool deep)
        {
            var old = Children;
            Children = new List<Node>();
            if (deep) foreach (var c in old) AppendChild(c.Clone(true));
        }

        public Node FirstChild { get { return Children.FirstOrDefault(); } }
        public Node LastChild { get { return Children.LastOrDefault(); } }
        public bool HasChildNodes { get { return Children.Count > 0; } }

        public Node AppendChild(Node node)
        {
            node.Remove();
            Children.Add(node);
            node.ParentNode = this;
            return node;
        }

        public Node InsertAfter(Node newChild, Node refChild)
        {
            newChild.Remove();
            int i = refChild == null ? -1 : Children.IndexOf(refChild);
            Children.Insert(i + 1, newChild);
            newChild.ParentNode = this;
            return newChild;
        }

        public Node InsertBefore(Node newChild, Node refChild)
        {
            newChild.Remove();
            int i = refChild == null ? Children.Count : Children.IndexOf(refChild);
            Children.Insert(Math.Max(0, i), newChild);
            newChild.ParentNode = this;
            return newChild;
        }

        internal IEnumerable<Node> Descendants()
        {
            foreach (var c in Children.ToList())
            {
                yield return c;
                var comp = c as CompositeNode;
                if (comp != null) foreach (var d in comp.Descendants()) yield return d;
            }
        }

        public NodeCollection GetChildNodes(NodeType type, bool isDeep)
        {
            var nodes = isDeep ? Descendants() : Children;
            return new NodeCollection(nodes.Where(n => type == NodeType.Any || n.NodeType == type));
        }

        public override string GetText() { return string.Concat(Children.Select(c => c.GetText())); }

        public IEnumerator GetEnumerator() { return Children.ToList().GetEnumerator(); }
    }

    /// <summary>The nodes found; removing through it removes them from the document.</summary>
    public class NodeCollection : IEnumerable
    {
        internal readonly List<Node> Items;
        internal NodeCollection(IEnumerable<Node> nodes) { Items = nodes.ToList(); }

        public int Count { get { return Items.Count; } }
        public Node this[int index] { get { return Items[index]; } }

        public void Remove(Node node)
        {
            node.Remove();
            Items.Remove(node);
        }

        public void Clear()
        {
            foreach (var n in Items) n.Remove();
            Items.Clear();
        }

        public Node[] ToArray() { return Items.ToArray(); }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
    }

    public class RunCollection : NodeCollection, IEnumerable<Run>
    {
        internal RunCollection(IEnumerable<Node> nodes) : base(nodes) { }
        public new Run this[int index] { get { return (Run)Items[index]; } }
        IEnumerator<Run> IEnumerable<Run>.GetEnumerator() { return Items.Cast<Run>().ToList().GetEnumerator(); }
    }

    public class SectionCollection : IEnumerable
    {
        readonly Document doc;
        internal SectionCollection(Document doc) { this.doc = doc; }
        public int Count { get { return doc.Children.OfType<Section>().Count(); } }
        public Section this[int index] { get { return doc.Children.OfType<Section>().ElementAt(index); } }
        public IEnumerator GetEnumerator() { return doc.Children.OfType<Section>().ToList().GetEnumerator(); }
    }

    public class Section : CompositeNode
    {
        public Section() { PageSetup = new PageSetup(); AppendChild(new Body()); }
        public override NodeType NodeType { get { return NodeType.Section; } }
        public PageSetup PageSetup { get; private set; }
        public Body Body { get { return Children.OfType<Body>().FirstOrDefault(); } }
        internal HeaderFooter Header
        {
            get
            {
                var h = Children.OfType<HeaderFooter>().FirstOrDefault();
                if (h == null) { h = new HeaderFooter(); InsertBefore(h, Body); }
                return h;
            }
        }

        internal override void CloneParts(bool deep)
        {
            PageSetup = PageSetup.Copy();
            base.CloneParts(deep);
        }

        public override string GetText() { return Body == null ? "" : Body.GetText(); }
    }

    public class Body : CompositeNode
    {
        public override NodeType NodeType { get { return NodeType.Body; } }
        public Paragraph FirstParagraph { get { return Children.OfType<Paragraph>().FirstOrDefault(); } }
        public Paragraph LastParagraph { get { return Children.OfType<Paragraph>().LastOrDefault(); } }
    }

    public class HeaderFooter : CompositeNode
    {
        public override NodeType NodeType { get { return NodeType.HeaderFooter; } }
        public override string GetText() { return ""; }
    }

    public class PageSetup
    {
        public double PageWidth { get; set; } = 612;
        public double PageHeight { get; set; } = 792;
        public double LeftMargin { get; set; } = 90;
        public double RightMargin { get; set; } = 90;
        public double TopMargin { get; set; } = 72;
        public double BottomMargin { get; set; } = 72;
        public double HeaderDistance { get; set; } = 35.4;

        PaperSize paperSize = PaperSize.Letter;
        public PaperSize PaperSize
        {
            get { return paperSize; }
            set
            {
                paperSize = value;
                double w, h;
                switch (value)
                {
                    case PaperSize.A3: w = 842; h = 1191; break;
                    case PaperSize.A4: w = 595; h = 842; break;
                    case PaperSize.A5: w = 420; h = 595; break;
                    case PaperSize.Legal: w = 612; h = 1008; break;
                    default: w = 612; h = 792; break;
                }
                bool landscape = Orientation == Orientation.Landscape;
                PageWidth = landscape ? h : w;
                PageHeight = landscape ? w : h;
            }
        }

        public Orientation Orientation
        {
            get { return PageWidth > PageHeight ? Orientation.Landscape : Orientation.Portrait; }
            set
            {
                if (value != Orientation)
                {
                    double w = PageWidth;
                    PageWidth = PageHeight;
                    PageHeight = w;
                }
            }
        }

        internal PageSetup Copy() { return (PageSetup)MemberwiseClone(); }
    }

    public class ParagraphFormat
    {
        public bool PageBreakBefore { get; set; }
        public LineSpacingRule LineSpacingRule { get; set; } = LineSpacingRule.Multiple;
        /// <summary>In points; with the Multiple rule 12 points is single spacing.</summary>
        public double LineSpacing { get; set; } = 12;
        public ParagraphAlignment Alignment { get; set; }
        internal ParagraphFormat Copy() { return (ParagraphFormat)MemberwiseClone(); }
    }

    public class Paragraph : CompositeNode
    {
        public Paragraph() { ParagraphFormat = new ParagraphFormat(); }
        public override NodeType NodeType { get { return NodeType.Paragraph; } }
        public ParagraphFormat ParagraphFormat { get; private set; }
        public RunCollection Runs { get { return new RunCollection(Children.OfType<Run>()); } }
        public Section ParentSection { get { return (Section)GetAncestor(NodeType.Section); } }

        internal override void CloneParts(bool deep)
        {
            ParagraphFormat = ParagraphFormat.Copy();
            base.CloneParts(deep);
        }

        public override string GetText() { return base.GetText() + (GetAncestor(NodeType.Cell) != null && NextSibling == null ? "\a" : "\r"); }
    }

    public class Font
    {
        public string Name { get; set; } = "Times New Roman";
        public double Size { get; set; } = 12;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Hidden { get; set; }
        public Underline Underline { get; set; }
        internal Font Copy() { return (Font)MemberwiseClone(); }
    }

    public class Run : Node
    {
        public Run() { Font = new Font(); Text = ""; }
        public Run(Document doc) : this() { }
        public Run(Document doc, string text) : this() { Text = text; }
        public override NodeType NodeType { get { return NodeType.Run; } }
        public string Text { get; set; }
        public Font Font { get; private set; }
        internal bool PageField, Deleted;
        internal Aspose.Words.Fields.BarcodeParameters Barcode;
        internal override void CloneParts(bool deep) { Font = Font.Copy(); }
        public override string GetText() { return Text; }
    }

    public class Comment : CompositeNode
    {
        public override NodeType NodeType { get { return NodeType.Comment; } }
        public override string GetText() { return ""; }
    }
}

namespace Aspose.Words.Tables
{
    public enum AutoFitBehavior { AutoFitToContents, AutoFitToWindow, FixedColumnWidths }

    public class PreferredWidth
    {
        PreferredWidth(double percent) { Percent = percent; }
        public double Percent { get; private set; }
        public static PreferredWidth FromPercent(double percent) { return new PreferredWidth(percent); }
    }

    public class Table : CompositeNode
    {
        public override NodeType NodeType { get { return NodeType.Table; } }
        public PreferredWidth PreferredWidth { get; set; }
        internal AutoFitBehavior FitBehavior;
        public void AutoFit(AutoFitBehavior behavior) { FitBehavior = behavior; }
        public Row FirstRow { get { return Children.OfType<Row>().FirstOrDefault(); } }
    }

    public class Row : CompositeNode
    {
        public override NodeType NodeType { get { return NodeType.Row; } }
        public Cell FirstCell { get { return Children.OfType<Cell>().FirstOrDefault(); } }
    }

    public class Cell : CompositeNode
    {
        public Cell() { CellFormat = new CellFormat(); }
        public override NodeType NodeType { get { return NodeType.Cell; } }
        public CellFormat CellFormat { get; private set; }
    }

    public class CellFormat
    {
        public double LeftPadding { get; set; } = 5.4;
        public double RightPadding { get; set; } = 5.4;
    }
}

namespace Aspose.Words.Drawing
{
    public class Shape : CompositeNode
    {
        public Shape() { ImageData = new ImageData(); }
        public override NodeType NodeType { get { return NodeType.Shape; } }
        public bool HasImage { get { return ImageData.ImageBytes != null && ImageData.ImageBytes.Length > 0; } }
        public bool IsInline { get; set; } = true;
        public double Width { get; set; }
        public double Height { get; set; }
        public bool AspectRatioLocked { get; set; } = true;
        public Paragraph ParentParagraph { get { return (Paragraph)GetAncestor(NodeType.Paragraph); } }
        public ImageData ImageData { get; private set; }
        public OleFormat OleFormat { get; internal set; }
        public override string GetText() { return ""; }
    }

    public class ImageData
    {
        public byte[] ImageBytes { get; set; }

        public void SetImage(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ImageBytes = ms.ToArray();
        }
    }

    /// <summary>An embedded (or linked) OLE object of a shape.</summary>
    public class OleFormat
    {
        internal byte[] Data;
        public bool IsLink { get; internal set; }
        public string ProgId { get; internal set; }
        public string IconCaption { get; internal set; }
        public string SuggestedExtension { get; internal set; }

        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, Data ?? new byte[0]);
        }
    }
}

namespace Aspose.Words.Layout
{
    public class LayoutCollector
    {
        readonly Document doc;
        Dictionary<Node, int> pages;

        public LayoutCollector(Document doc) { this.doc = doc; }

        /// <summary>Page (from 1) where the node's paragraph starts; 0 when it is not laid out.</summary>
        public int GetStartPageIndex(Node node)
        {
            if (pages == null) pages = doc.PagesOfNodes();
            var n = node;
            while (n != null && !pages.ContainsKey(n)) n = n.ParentNode;
            return n == null ? 0 : pages[n];
        }
    }
}
