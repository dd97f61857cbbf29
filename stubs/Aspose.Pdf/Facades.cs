// Stand-in for Aspose.Pdf.Facades (page editor, form flattening, page number stamps, file info,
// concatenation): only the members ObreVel calls, written from its calls, over PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using StubPdf;

namespace Aspose.Pdf.Facades
{
    public enum FontStyle { Courier, Helvetica, TimesRoman, TimesBold }
    public enum EncodingType { Winansi, Macroman, Identity_h }

    public abstract class Facade
    {
        internal Document Doc;
        public void BindPdf(string srcFile) { Doc = new Document(srcFile); }
        public void BindPdf(Document doc) { Doc = doc; }
        public void Save(string destFile) { Doc.Save(destFile); }
        public void Close() { Doc = null; }
    }

    /// <summary>Scales every page (content and boxes) by Zoom.</summary>
    public class PdfPageEditor : Facade
    {
        public float Zoom { get; set; } = 1.0f;

        public PageSize GetPageSize(int page)
        {
            var p = Doc.Pdf.Pages[page - 1];
            return new PageSize((float)p.Width.Point, (float)p.Height.Point);
        }

        public new void Save(string destFile)
        {
            if (Zoom != 1.0f)
            {
                foreach (PdfPage p in Doc.Pdf.Pages)
                {
                    var box = p.MediaBox;
                    string z = PdfOut.Num(Zoom);
                    p.Contents.PrependContent().CreateStream(System.Text.Encoding.ASCII.GetBytes("q " + z + " 0 0 " + z + " " + PdfOut.Num(-box.X1 * Zoom) + " " + PdfOut.Num(-box.Y1 * Zoom) + " cm\n"));
                    p.Contents.AppendContent().CreateStream(System.Text.Encoding.ASCII.GetBytes("Q\n"));
                    p.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(box.Width * Zoom, box.Height * Zoom));
                    p.Elements.Remove("/CropBox");
                }
                Doc.Changed();
            }
            base.Save(destFile);
        }
    }

    /// <summary>Flattens the form fields into the page content.</summary>
    public class Form : Facade
    {
        public void FlattenAllFields()
        {
            Doc.Flush();
            PdfOut.Flatten(Doc.Pdf);
            Doc.Changed();
        }
    }

    public class FormattedText
    {
        public FormattedText(string text, Color color, FontStyle fontStyle, EncodingType encoding, bool embedded, float fontSize)
        {
            Text = text; Color = color; Style = fontStyle; FontSize = fontSize;
        }
        internal string Text;
        internal Color Color;
        internal FontStyle Style;
        internal float FontSize;
    }

    /// <summary>Stamps page numbers: '#' in the text becomes the page number, centred at the bottom.</summary>
    public class PdfFileStamp : Facade
    {
        public int StartingNumber { get; set; } = 1;

        public void AddPageNumber(FormattedText formattedText, int position)
        {
            Doc.Flush();
            string font = formattedText.Style == FontStyle.Courier ? "Courier" : formattedText.Style == FontStyle.Helvetica ? "Helvetica" : formattedText.Style == FontStyle.TimesBold ? "Times-Bold" : "Times-Roman";
            var c = formattedText.Color;
            string colour = PdfOut.Num(c.R / 255.0) + " " + PdfOut.Num(c.G / 255.0) + " " + PdfOut.Num(c.B / 255.0) + " rg ";
            int number = StartingNumber;
            foreach (PdfPage p in Doc.Pdf.Pages)
            {
                string text = formattedText.Text.Replace("#", number.ToString());
                double width = Layout.Measure(text, formattedText.FontSize, false, font == "Courier");
                var box = p.MediaBox;
                double x = box.X1 + (box.Width - width) / 2, y = box.Y1 + 20;
                string key = PdfOut.Font(Doc.Pdf, p, font);
                PdfOut.Append(p, "BT " + colour + key + " " + PdfOut.Num(formattedText.FontSize) + " Tf 1 0 0 1 " + PdfOut.Num(x) + " " + PdfOut.Num(y) + " Tm " + PdfOut.Literal(text) + " Tj ET\n");
                number++;
            }
            Doc.Changed();
        }
    }

    public class PdfFileInfo
    {
        readonly Document doc;
        public PdfFileInfo(string inputFile) { doc = new Document(inputFile); }
        public int NumberOfPages { get { return doc.Pdf.PageCount; } }
    }

    /// <summary>Joins PDFs page by page; each file's bookmarks follow its pages.</summary>
    public class PdfFileEditor
    {
        public bool Concatenate(string[] inputFiles, string outputFile)
        {
            using (var result = new PdfDocument())
            {
                foreach (var file in inputFiles)
                {
                    var source = PdfOut.Open(file, null, PdfDocumentOpenMode.Import);
                    int offset = result.PageCount;
                    var pages = source.Pages.Cast<PdfPage>().ToList();
                    foreach (var p in pages) result.AddPage(p);
                    foreach (var o in source.Outlines) Copy(o, result.Outlines, pages, result, offset);
                }
                result.Save(outputFile);
            }
            return true;
        }

        static void Copy(PdfOutline outline, PdfOutlineCollection into, List<PdfPage> pages, PdfDocument result, int offset)
        {
            int index = outline.DestinationPage == null ? -1 : pages.IndexOf(outline.DestinationPage);
            var copy = into.Add(outline.Title ?? "", index >= 0 ? result.Pages[offset + index] : null, outline.Opened);
            foreach (var child in outline.Outlines) Copy(child, copy.Outlines, pages, result, offset);
        }
    }
}
