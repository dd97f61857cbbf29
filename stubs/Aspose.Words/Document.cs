// Stand-in for Aspose.Words (Document: loading docx, WordML, odt, rtf, html, mht, txt and the text
// of binary .doc; saving pdf, txt, html, mht, tiff, docx): only the members ObreVel calls, written
// from its calls. Layout and output go through StubPdf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using StubPdf;

namespace Aspose.Words
{
    public class Document : CompositeNode
    {
        public Document()
        {
            var section = new Section();
            AppendChild(section);
            section.Body.AppendChild(new Paragraph());
            FieldOptions = new FieldOptions();
        }

        public Document(string fileName) : this(fileName, null) { }

        public Document(string fileName, LoadOptions loadOptions)
        {
            FieldOptions = new FieldOptions();
            Load(File.ReadAllBytes(fileName), loadOptions, fileName);
        }

        public Document(Stream stream) : this(stream, null) { }

        public Document(Stream stream, LoadOptions loadOptions)
        {
            FieldOptions = new FieldOptions();
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            Load(ms.ToArray(), loadOptions, stream is FileStream ? ((FileStream)stream).Name : null);
        }

        public override NodeType NodeType { get { return NodeType.Document; } }

        public SectionCollection Sections { get { return new SectionCollection(this); } }
        public Section FirstSection { get { return Children.OfType<Section>().FirstOrDefault(); } }
        public Section LastSection { get { return Children.OfType<Section>().LastOrDefault(); } }
        public FieldOptions FieldOptions { get; private set; }
        public IResourceLoadingCallback ResourceLoadingCallback { get; set; }

        public int PageCount { get { return StubPdf.Layout.Run(ToSections(null)).Count; } }

        public void Accept(DocumentVisitor visitor)
        {
            foreach (Run run in GetChildNodes(NodeType.Run, true))
            {
                if (visitor.VisitRun(run) == VisitorAction.Stop) break;
            }
        }

        /// <summary>Keeps inserted text and drops deleted text.</summary>
        public void AcceptAllRevisions()
        {
            foreach (Run run in GetChildNodes(NodeType.Run, true))
            {
                if (run.Deleted) run.Remove();
            }
        }

        /// <summary>The layout is made when it is needed (page count, save), so these have nothing left to do.</summary>
        public void UpdatePageLayout() { }
        public void UpdateTableLayout() { }
        public void UpdateFields() { }

        void Load(byte[] data, LoadOptions options, string path)
        {
            var format = options == null ? LoadFormat.Auto : options.LoadFormat;
            if (format == LoadFormat.Auto) format = Readers.Detect(data, path);
            Readers.Read(this, data, format, options, path);
            if (FirstSection == null) AppendChild(new Section());
            if (!FirstSection.Body.HasChildNodes) FirstSection.Body.AppendChild(new Paragraph());
        }

        // ---- output ----

        readonly Dictionary<Block, Node> blockNodes = new Dictionary<Block, Node>();

        internal List<KeyValuePair<PageFormat, List<Block>>> ToSections(Dictionary<Block, Node> map)
        {
            var result = new List<KeyValuePair<PageFormat, List<Block>>>();
            List<Para> header = new List<Para>();
            foreach (var section in Children.OfType<Section>())
            {
                var ps = section.PageSetup;
                var format = new PageFormat { Width = ps.PageWidth, Height = ps.PageHeight, Left = ps.LeftMargin, Right = ps.RightMargin, Top = ps.TopMargin, Bottom = ps.BottomMargin };
                var h = section.Children.OfType<HeaderFooter>().FirstOrDefault();
                if (h != null && h.HasChildNodes) header = h.Children.OfType<Paragraph>().Select(p => (Para)ToBlocks(p, map).First()).ToList();
                format.Header = header;
                var blocks = new List<Block>();
                foreach (var child in section.Body.Children) blocks.AddRange(ToBlocks(child, map));
                result.Add(new KeyValuePair<PageFormat, List<Block>>(format, blocks));
            }
            return result;
        }

        IEnumerable<Block> ToBlocks(Node node, Dictionary<Block, Node> map)
        {
            var list = new List<Block>();
            if (node is Paragraph)
            {
                var p = (Paragraph)node;
                var para = new Para { PageBreakBefore = p.ParagraphFormat.PageBreakBefore, Center = p.ParagraphFormat.Alignment == ParagraphAlignment.Center };
                if (p.ParagraphFormat.LineSpacingRule == LineSpacingRule.Multiple && p.ParagraphFormat.LineSpacing > 0) para.LineSpacing = p.ParagraphFormat.LineSpacing / 12.0;
                list.Add(para);
                if (map != null) map[para] = p;
                foreach (var child in p.Children)
                {
                    if (child is Run)
                    {
                        var r = (Run)child;
                        string name = r.Font.Name ?? "";
                        para.Runs.Add(new TextRun
                        {
                            Text = r.Text ?? "", Size = r.Font.Size > 0 ? r.Font.Size : 12, Bold = r.Font.Bold, Italic = r.Font.Italic,
                            Underline = r.Font.Underline != Underline.None, Hidden = r.Font.Hidden, PageField = r.PageField,
                            Mono = name.IndexOf("Courier", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Mono", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Consolas", StringComparison.OrdinalIgnoreCase) >= 0
                        });
                        if (r.Barcode != null && FieldOptions.BarcodeGenerator != null)
                        {
                            var image = FieldOptions.BarcodeGenerator.GetBarcodeImage(r.Barcode);
                            if (image != null)
                            {
                                var ms = new MemoryStream();
                                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                list.Add(new Picture { Data = ms.ToArray() });
                            }
                        }
                    }
                    else if (child is Shape && ((Shape)child).HasImage)
                    {
                        var s = (Shape)child;
                        var pic = new Picture { Data = s.ImageData.ImageBytes, Width = s.Width, Height = s.Height };
                        list.Add(pic);
                        if (map != null) map[pic] = s;
                    }
                    else if (child is Comment)
                    {
                        para.Runs.Add(new TextRun { Text = " [" + string.Join(" ", ((Comment)child).Children.Select(c => c.GetText().Trim())) + "] ", Size = 9, Italic = true });
                    }
                }
            }
            else if (node is Tables.Table)
            {
                var t = new StubPdf.Table();
                foreach (var row in ((CompositeNode)node).Children.OfType<Row>())
                {
                    var cells = new List<List<Block>>();
                    foreach (var cell in row.Children.OfType<Cell>())
                    {
                        var content = new List<Block>();
                        foreach (var c in cell.Children) content.AddRange(ToBlocks(c, map));
                        cells.Add(content);
                    }
                    t.Rows.Add(cells);
                }
                list.Add(t);
            }
            return list;
        }

        internal Dictionary<Node, int> PagesOfNodes()
        {
            var map = new Dictionary<Block, Node>();
            var placed = new Dictionary<Block, int>();
            StubPdf.Layout.Run(ToSections(map), placed);
            var result = new Dictionary<Node, int>();
            foreach (var p in placed)
            {
                Node n;
                if (map.TryGetValue(p.Key, out n) && !result.ContainsKey(n)) result[n] = p.Value;
            }
            return result;
        }

        public void Save(string fileName)
        {
            Save(fileName, Writers.FormatOf(fileName));
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            SaveOptions options;
            switch (saveFormat)
            {
                case SaveFormat.Pdf: options = new PdfSaveOptions(); break;
                case SaveFormat.Text: options = new TxtSaveOptions(); break;
                case SaveFormat.Html:
                case SaveFormat.Mhtml: options = new HtmlSaveOptions(saveFormat); break;
                default: options = null; break;
            }
            if (options != null) Save(fileName, options);
            else Writers.Save(this, fileName, saveFormat, null);
        }

        public void Save(string fileName, SaveOptions saveOptions)
        {
            Writers.Save(this, fileName, saveOptions.SaveFormat, saveOptions);
        }
    }

    public class DocumentBuilder
    {
        Paragraph current;
        Node before;

        public DocumentBuilder(Document doc)
        {
            Document = doc;
            current = doc.FirstSection.Body.FirstParagraph;
            if (current == null) current = (Paragraph)doc.FirstSection.Body.AppendChild(new Paragraph());
            before = current.FirstChild;
        }

        public Document Document { get; private set; }
        public ParagraphFormat ParagraphFormat { get { return current.ParagraphFormat; } }

        public void MoveToHeaderFooter(HeaderFooterType headerFooterType)
        {
            var section = current.ParentSection ?? Document.FirstSection;
            var header = section.Header;
            if (!header.HasChildNodes) header.AppendChild(new Paragraph());
            current = header.Children.OfType<Paragraph>().First();
            before = null;
        }

        public void MoveTo(Node node)
        {
            if (node is Paragraph) { current = (Paragraph)node; before = null; return; }
            var p = (Paragraph)node.GetAncestor(NodeType.Paragraph);
            if (p == null) throw new ArgumentException("The node is not in a paragraph");
            current = p;
            before = node;
        }

        void Insert(Node node)
        {
            if (before != null && before.ParentNode == current) current.InsertBefore(node, before);
            else current.AppendChild(node);
        }

        public void Write(string text)
        {
            Insert(new Run { Text = text });
        }

        public void Writeln(string text)
        {
            Write(text);
            Writeln();
        }

        /// <summary>Ends the paragraph at the cursor; what follows the cursor moves to the new paragraph.</summary>
        public void Writeln()
        {
            var next = new Paragraph();
            current.ParentNode.InsertAfter(next, current);
            if (before != null && before.ParentNode == current)
            {
                var moving = current.Children.Skip(current.Children.IndexOf(before)).ToList();
                foreach (var n in moving) next.AppendChild(n);
            }
            current = next;
        }

        /// <summary>A PAGE field becomes the page number when laid out; other fields insert nothing.</summary>
        public void InsertField(string fieldCode)
        {
            if (fieldCode.Trim().StartsWith("PAGE", StringComparison.OrdinalIgnoreCase)) Insert(new Run { Text = "1", PageField = true });
        }

        /// <summary>A table of contents of the heading paragraphs (bold or 14 points and more), with their pages,
        /// put before the paragraph at the cursor.</summary>
        public void InsertTableOfContents(string switches)
        {
            var pages = Document.PagesOfNodes();
            var headings = Document.GetChildNodes(NodeType.Paragraph, true).Items.Cast<Paragraph>()
                .Where(p => p.Runs.Items.Count > 0 && p.Runs.Items.Cast<Run>().All(r => r.Font.Bold || r.Font.Size >= 14) && p.GetText().Trim().Length > 0).ToList();
            foreach (var h in headings)
            {
                int page;
                pages.TryGetValue(h, out page);
                var entry = new Paragraph();
                entry.AppendChild(new Run { Text = h.GetText().Trim() + "  " + (page > 0 ? page.ToString() : "") });
                current.ParentNode.InsertBefore(entry, current);
            }
        }
    }
}
