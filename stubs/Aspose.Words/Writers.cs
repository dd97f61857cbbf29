// Stand-in for Aspose.Words (saving): PDF (with PDF/A identification when asked), TIFF, text, HTML,
// MHTML and docx, made from the document's paragraphs, runs, tables and images through StubPdf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using MimeKit;
using StubPdf;

namespace Aspose.Words
{
    static class Writers
    {
        public static SaveFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".pdf": return SaveFormat.Pdf;
                case ".txt": return SaveFormat.Text;
                case ".htm": case ".html": case ".xhtml": return SaveFormat.Html;
                case ".mht": case ".mhtml": return SaveFormat.Mhtml;
                case ".tif": case ".tiff": return SaveFormat.Tiff;
                default: return SaveFormat.Docx;
            }
        }

        public static void Save(Document doc, string fileName, SaveFormat format, SaveOptions options)
        {
            switch (format)
            {
                case SaveFormat.Pdf:
                    var pdfOptions = options as PdfSaveOptions ?? new PdfSaveOptions();
                    using (var pdf = new PdfSharp.Pdf.PdfDocument())
                    {
                        var laid = StubPdf.Layout.Run(doc.ToSections(null));
                        if (laid.Count == 0) laid.Add(new LaidPage { Width = 612, Height = 792 });
                        PdfOut.Write(pdf, laid);
                        switch (pdfOptions.Compliance)
                        {
                            case PdfCompliance.PdfA1a: PdfOut.MarkPdfA(pdf, 1, "A"); break;
                            case PdfCompliance.PdfA1b: PdfOut.MarkPdfA(pdf, 1, "B"); break;
                            case PdfCompliance.PdfA2a: PdfOut.MarkPdfA(pdf, 2, "A"); break;
                            case PdfCompliance.PdfA2u: PdfOut.MarkPdfA(pdf, 2, "U"); break;
                            case PdfCompliance.Pdf20: pdf.Version = 20; break;
                            default: pdf.Version = 17; break;
                        }
                        File.WriteAllBytes(fileName, PdfOut.Save(pdf));
                    }
                    break;
                case SaveFormat.Tiff:
                    Images.WriteTiff(fileName, StubPdf.Layout.Run(doc.ToSections(null)), 150);
                    break;
                case SaveFormat.Text:
                    var enc = (options as TxtSaveOptions ?? new TxtSaveOptions()).Encoding;
                    File.WriteAllText(fileName, Html.Text(doc.ToSections(null).SelectMany(s => s.Value)), enc);
                    break;
                case SaveFormat.Html:
                case SaveFormat.Mhtml:
                    SaveHtml(doc, fileName, format, options as HtmlSaveOptions ?? new HtmlSaveOptions(format));
                    break;
                default:
                    SaveDocx(doc, fileName);
                    break;
            }
        }

        static string Esc(string s) { return SecurityElement.Escape(s ?? ""); }

        static string ImageType(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) return "jpeg";
            if (data.Length > 3 && data[0] == 'G' && data[1] == 'I') return "gif";
            if (data.Length > 3 && data[0] == 'B' && data[1] == 'M') return "bmp";
            return "png";
        }

        static void SaveHtml(Document doc, string fileName, SaveFormat format, HtmlSaveOptions options)
        {
            var images = new List<KeyValuePair<string, byte[]>>();
            string stem = Path.GetFileNameWithoutExtension(fileName);
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Esc(stem) + "</title></head><body>\n");
            foreach (var section in doc.ToSections(null)) HtmlBlocks(section.Value, sb, images, stem, options, format);
            sb.Append("</body></html>\n");
            if (format == SaveFormat.Html)
            {
                File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
                foreach (var img in images) File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), img.Key), img.Value);
                return;
            }
            var related = new MultipartRelated();
            related.Add(new TextPart("html") { Text = sb.ToString() });
            foreach (var img in images)
            {
                var part = new MimePart("image", ImageType(img.Value)) { Content = new MimeContent(new MemoryStream(img.Value)), ContentTransferEncoding = ContentEncoding.Base64 };
                part.ContentLocation = new Uri(img.Key, UriKind.Relative);
                related.Add(part);
            }
            var message = new MimeMessage { Subject = stem, Body = related };
            message.From.Clear();
            message.WriteTo(fileName);
        }

        static void HtmlBlocks(IEnumerable<Block> blocks, StringBuilder sb, List<KeyValuePair<string, byte[]>> images, string stem, HtmlSaveOptions options, SaveFormat format)
        {
            foreach (var b in blocks)
            {
                if (b is Para)
                {
                    var p = (Para)b;
                    sb.Append(p.Center ? "<p style=\"text-align:center\">" : "<p>");
                    foreach (var r in p.Runs.Where(r => !r.Hidden))
                    {
                        string t = Esc(r.Text).Replace("\v", "<br>").Replace("\n", "<br>").Replace("\f", "").Replace("\t", "&#9;");
                        if (r.Bold) t = "<b>" + t + "</b>";
                        if (r.Italic) t = "<i>" + t + "</i>";
                        if (r.Underline) t = "<u>" + t + "</u>";
                        sb.Append("<span style=\"font-size:" + PdfOut.Num(r.Size) + "pt\">" + t + "</span>");
                    }
                    sb.Append("</p>\n");
                }
                else if (b is Picture)
                {
                    var pic = (Picture)b;
                    string type = ImageType(pic.Data);
                    string src;
                    if (options.ExportImagesAsBase64 && format == SaveFormat.Html) src = "data:image/" + type + ";base64," + Convert.ToBase64String(pic.Data);
                    else
                    {
                        src = stem + "." + (images.Count + 1).ToString("000") + "." + (type == "jpeg" ? "jpg" : type);
                        images.Add(new KeyValuePair<string, byte[]>(src, pic.Data));
                    }
                    sb.Append("<p><img src=\"" + Esc(src) + "\" width=\"" + PdfOut.Num(pic.Width / 0.75) + "\" height=\"" + PdfOut.Num(pic.Height / 0.75) + "\"></p>\n");
                }
                else if (b is StubPdf.Table)
                {
                    sb.Append("<table border=\"1\" style=\"border-collapse:collapse\">\n");
                    foreach (var row in ((StubPdf.Table)b).Rows)
                    {
                        sb.Append("<tr>");
                        foreach (var cell in row)
                        {
                            sb.Append("<td>");
                            HtmlBlocks(cell, sb, images, stem, options, format);
                            sb.Append("</td>");
                        }
                        sb.Append("</tr>\n");
                    }
                    sb.Append("</table>\n");
                }
            }
        }

        const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>A minimal docx: paragraphs, runs with their font settings, page fields, tables, inline images, page setup.</summary>
        static void SaveDocx(Document doc, string fileName)
        {
            var media = new List<KeyValuePair<string, byte[]>>();
            var body = new StringBuilder();
            var sections = doc.Children.OfType<Section>().ToList();
            for (int s = 0; s < sections.Count; s++)
            {
                var nodes = sections[s].Body.Children;
                for (int i = 0; i < nodes.Count; i++)
                {
                    bool lastOfSection = i == nodes.Count - 1 && s < sections.Count - 1;
                    DocxNode(nodes[i], body, media, lastOfSection ? SectPr(sections[s].PageSetup) : null);
                }
            }
            body.Append(SectPr(sections.Last().PageSetup));
            string document = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<w:document xmlns:w=\"" + W + "\""
                + " xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\""
                + " xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\""
                + " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\""
                + " xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><w:body>" + body + "</w:body></w:document>";
            var rels = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
            for (int i = 0; i < media.Count; i++)
                rels.Append("<Relationship Id=\"rIdImg" + (i + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/image\" Target=\"" + media[i].Key + "\"/>");
            rels.Append("</Relationships>");
            var parts = new List<KeyValuePair<string, byte[]>>
            {
                Part("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Default Extension=\"png\" ContentType=\"image/png\"/><Default Extension=\"jpeg\" ContentType=\"image/jpeg\"/><Default Extension=\"gif\" ContentType=\"image/gif\"/><Default Extension=\"bmp\" ContentType=\"image/bmp\"/>"
                    + "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>"),
                Part("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>"),
                Part("word/document.xml", document),
                Part("word/_rels/document.xml.rels", rels.ToString())
            };
            parts.AddRange(media.Select(m => new KeyValuePair<string, byte[]>("word/" + m.Key, m.Value)));
            Package.Write(fileName, parts);
        }

        static KeyValuePair<string, byte[]> Part(string name, string xml) { return new KeyValuePair<string, byte[]>(name, Encoding.UTF8.GetBytes(xml)); }

        static string Tw(double points) { return ((int)Math.Round(points * 20)).ToString(); }

        static string SectPr(PageSetup ps)
        {
            return "<w:sectPr><w:pgSz w:w=\"" + Tw(ps.PageWidth) + "\" w:h=\"" + Tw(ps.PageHeight) + "\"" + (ps.Orientation == Orientation.Landscape ? " w:orient=\"landscape\"" : "") + "/>"
                + "<w:pgMar w:top=\"" + Tw(ps.TopMargin) + "\" w:right=\"" + Tw(ps.RightMargin) + "\" w:bottom=\"" + Tw(ps.BottomMargin) + "\" w:left=\"" + Tw(ps.LeftMargin) + "\" w:header=\"" + Tw(ps.HeaderDistance) + "\" w:footer=\"708\" w:gutter=\"0\"/></w:sectPr>";
        }

        static void DocxNode(Node node, StringBuilder sb, List<KeyValuePair<string, byte[]>> media, string sectPr)
        {
            if (node is Paragraph)
            {
                var p = (Paragraph)node;
                sb.Append("<w:p><w:pPr>");
                if (p.ParagraphFormat.PageBreakBefore) sb.Append("<w:pageBreakBefore/>");
                if (p.ParagraphFormat.LineSpacingRule == LineSpacingRule.Multiple && p.ParagraphFormat.LineSpacing != 12)
                    sb.Append("<w:spacing w:line=\"" + (int)(p.ParagraphFormat.LineSpacing * 20) + "\" w:lineRule=\"auto\"/>");
                if (p.ParagraphFormat.Alignment == ParagraphAlignment.Center) sb.Append("<w:jc w:val=\"center\"/>");
                if (sectPr != null) sb.Append(sectPr);
                sb.Append("</w:pPr>");
                foreach (var child in p.Children)
                {
                    if (child is Run) DocxRun((Run)child, sb);
                    else if (child is Shape && ((Shape)child).HasImage) DocxImage((Shape)child, sb, media);
                }
                sb.Append("</w:p>");
            }
            else if (node is Tables.Table)
            {
                sb.Append("<w:tbl><w:tblPr><w:tblW w:w=\"5000\" w:type=\"pct\"/></w:tblPr>");
                foreach (var row in ((Tables.Table)node).Children.OfType<Row>())
                {
                    sb.Append("<w:tr>");
                    foreach (var cell in row.Children.OfType<Cell>())
                    {
                        sb.Append("<w:tc>");
                        foreach (var c in cell.Children) DocxNode(c, sb, media, null);
                        if (!(cell.LastChild is Paragraph)) sb.Append("<w:p/>");
                        sb.Append("</w:tc>");
                    }
                    sb.Append("</w:tr>");
                }
                sb.Append("</w:tbl>");
                if (sectPr != null) sb.Append("<w:p><w:pPr>" + sectPr + "</w:pPr></w:p>");
            }
        }

        static void DocxRun(Run run, StringBuilder sb)
        {
            var f = run.Font;
            string rPr = "<w:rPr>" + (f.Name != null ? "<w:rFonts w:ascii=\"" + Esc(f.Name) + "\" w:hAnsi=\"" + Esc(f.Name) + "\"/>" : "")
                + (f.Bold ? "<w:b/>" : "") + (f.Italic ? "<w:i/>" : "") + (f.Hidden ? "<w:vanish/>" : "")
                + (f.Underline != Underline.None ? "<w:u w:val=\"single\"/>" : "") + "<w:sz w:val=\"" + (int)Math.Round(f.Size * 2) + "\"/></w:rPr>";
            if (run.PageField)
            {
                sb.Append("<w:fldSimple w:instr=\" PAGE \"><w:r>" + rPr + "<w:t>1</w:t></w:r></w:fldSimple>");
                return;
            }
            sb.Append("<w:r>" + rPr);
            var text = new StringBuilder();
            Action flush = () => { if (text.Length > 0) { sb.Append("<w:t xml:space=\"preserve\">" + Esc(text.ToString()) + "</w:t>"); text.Clear(); } };
            foreach (char c in run.Text ?? "")
            {
                if (c == '\t') { flush(); sb.Append("<w:tab/>"); }
                else if (c == '\f') { flush(); sb.Append("<w:br w:type=\"page\"/>"); }
                else if (c == '\v' || c == '\n') { flush(); sb.Append("<w:br/>"); }
                else if (c >= 32 || c == '\u0009') text.Append(c);
            }
            flush();
            sb.Append("</w:r>");
        }

        static void DocxImage(Shape shape, StringBuilder sb, List<KeyValuePair<string, byte[]>> media)
        {
            string type = ImageType(shape.ImageData.ImageBytes);
            media.Add(new KeyValuePair<string, byte[]>("media/image" + (media.Count + 1) + "." + type, shape.ImageData.ImageBytes));
            int n = media.Count;
            long cx = (long)(shape.Width * 12700), cy = (long)(shape.Height * 12700);
            sb.Append("<w:r><w:drawing><wp:inline><wp:extent cx=\"" + cx + "\" cy=\"" + cy + "\"/><wp:docPr id=\"" + n + "\" name=\"Picture " + n + "\"/>"
                + "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:nvPicPr><pic:cNvPr id=\"" + n + "\" name=\"image" + n + "\"/><pic:cNvPicPr/></pic:nvPicPr>"
                + "<pic:blipFill><a:blip r:embed=\"rIdImg" + n + "\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>"
                + "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>");
        }
    }
}
