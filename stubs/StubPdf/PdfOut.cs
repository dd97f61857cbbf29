// Shared by the stand-ins of Aspose, Datalogics and Pdftools (stubs/): writes laid-out pages into a
// PDF with the built-in Type1 fonts, adds content to existing pages, marks PDF/A. Not a library part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace StubPdf
{
    public static class PdfOut
    {
        static readonly Encoding WinAnsi = GetWinAnsi();

        static Encoding GetWinAnsi()
        {
            try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding("iso-8859-1"); }
        }

        public static string Num(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

        /// <summary>A PDF string literal of the text in WinAnsi encoding.</summary>
        public static string Literal(string text)
        {
            var sb = new StringBuilder("(");
            foreach (byte b in WinAnsi.GetBytes(text ?? ""))
            {
                if (b == '(' || b == ')' || b == '\\') sb.Append('\\').Append((char)b);
                else if (b < 32 || b > 126) sb.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                else sb.Append((char)b);
            }
            return sb.Append(')').ToString();
        }

        public static string FontName(bool bold, bool italic, bool mono)
        {
            if (mono) return bold ? "Courier-Bold" : "Courier";
            if (bold && italic) return "Helvetica-BoldOblique";
            if (bold) return "Helvetica-Bold";
            if (italic) return "Helvetica-Oblique";
            return "Helvetica";
        }

        /// <summary>Resource name of a built-in font on the page, added when missing.</summary>
        public static string Font(PdfDocument doc, PdfPage page, string baseFont)
        {
            var resources = page.Elements.GetDictionary("/Resources");
            if (resources == null)
            {
                resources = new PdfDictionary(doc);
                page.Elements["/Resources"] = resources;
            }
            var fonts = resources.Elements.GetDictionary("/Font");
            if (fonts == null)
            {
                fonts = new PdfDictionary(doc);
                resources.Elements["/Font"] = fonts;
            }
            string key = "/SF" + baseFont.Replace("-", "");
            if (!fonts.Elements.ContainsKey(key))
            {
                var font = new PdfDictionary(doc);
                font.Elements["/Type"] = new PdfName("/Font");
                font.Elements["/Subtype"] = new PdfName("/Type1");
                font.Elements["/BaseFont"] = new PdfName("/" + baseFont);
                font.Elements["/Encoding"] = new PdfName("/WinAnsiEncoding");
                doc.Internals.AddObject(font);
                fonts.Elements[key] = font.Reference;
            }
            return key;
        }

        /// <summary>Adds drawing operators after the page's own content, which is kept in q/Q.</summary>
        public static void Append(PdfPage page, string operators, bool wrapExisting = true)
        {
            if (wrapExisting && page.Contents.Elements.Count > 0)
            {
                page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
                operators = "Q\n" + operators;
            }
            page.Contents.AppendContent().CreateStream(WinAnsi.GetBytes(operators));
        }

        /// <summary>Text operators for one line at (x, y) in a built-in font.</summary>
        public static string TextOps(PdfDocument doc, PdfPage page, Glyphs g)
        {
            string font = Font(doc, page, FontName(g.Bold, g.Italic, g.Mono));
            return "BT " + font + " " + Num(g.Size) + " Tf 1 0 0 1 " + Num(g.X) + " " + Num(g.Y) + " Tm " + Literal(g.Text) + " Tj ET\n";
        }

        /// <summary>Writes the laid-out pages into doc, filling the given pages first, then new ones.</summary>
        public static void Write(PdfDocument doc, IList<LaidPage> laid, IList<PdfPage> use = null, int insertAt = -1)
        {
            for (int i = 0; i < laid.Count; i++)
            {
                var lp = laid[i];
                PdfPage page;
                if (use != null && i < use.Count) page = use[i];
                else if (insertAt >= 0) page = doc.InsertPage(insertAt + i - (use == null ? 0 : use.Count));
                else page = doc.AddPage();
                page.Width = XUnit.FromPoint(lp.Width);
                page.Height = XUnit.FromPoint(lp.Height);
                if (lp.Pictures.Count > 0)
                {
                    using (var gfx = XGraphics.FromPdfPage(page))
                    {
                        foreach (var pic in lp.Pictures)
                        {
                            var data = Images.ForPdf(pic.Data);
                            if (data == null) continue;
                            using (var img = XImage.FromStream(new MemoryStream(data)))
                            {
                                gfx.DrawImage(img, pic.X, lp.Height - pic.Y - pic.H, pic.W, pic.H);
                            }
                        }
                    }
                }
                if (lp.Text.Count > 0)
                {
                    var sb = new StringBuilder();
                    foreach (var g in lp.Text) sb.Append(TextOps(doc, page, g));
                    Append(page, sb.ToString(), false);
                }
            }
        }

        /// <summary>A new PDF of the laid-out pages (one blank page when there are none).</summary>
        public static byte[] ToBytes(IList<LaidPage> laid)
        {
            using (var doc = new PdfDocument())
            {
                if (laid.Count == 0) laid = new List<LaidPage> { new LaidPage { Width = 595, Height = 842 } };
                Write(doc, laid);
                return Save(doc);
            }
        }

        public static byte[] Save(PdfDocument doc)
        {
            var ms = new MemoryStream();
            doc.Save(ms, false);
            var data = ms.ToArray();
            var tag = doc.Tag as string;
            if (tag != null && tag.StartsWith("PDF/A-") && tag.Length == 8)
            {
                Patch(data, "<pdfaid:part>1</pdfaid:part>", "<pdfaid:part>" + tag[6] + "</pdfaid:part>");
                Patch(data, "<pdfaid:conformance>A</pdfaid:conformance>", "<pdfaid:conformance>" + tag[7] + "</pdfaid:conformance>");
            }
            return data;
        }

        public static void Save(IList<LaidPage> laid, string path)
        {
            File.WriteAllBytes(path, ToBytes(laid));
        }

        public static PdfDocument Open(string path, string password = null, PdfDocumentOpenMode mode = PdfDocumentOpenMode.Modify)
        {
            return Open(File.ReadAllBytes(path), password, mode);
        }

        public static PdfDocument Open(byte[] data, string password = null, PdfDocumentOpenMode mode = PdfDocumentOpenMode.Modify)
        {
            var ms = new MemoryStream(data);
            PdfDocument doc;
            try
            {
                doc = string.IsNullOrEmpty(password) ? PdfReader.Open(ms, mode) : PdfReader.Open(ms, password, mode);
            }
            catch (PdfReaderException) when (mode == PdfDocumentOpenMode.Modify)
            {
                // PDFsharp changes an encrypted document only with its owner password; with the user
                // password (or none, when only an owner password is set) its pages are taken into a new,
                // unencrypted document
                var source = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Import);
                doc = new PdfDocument();
                foreach (PdfPage page in source.Pages) doc.AddPage(page);
            }
            string xmp = mode == PdfDocumentOpenMode.Modify ? Xmp(doc) : null;
            if (xmp != null)
            {
                var part = System.Text.RegularExpressions.Regex.Match(xmp, @"pdfaid:part(?:>|=[""'])([123])");
                var level = System.Text.RegularExpressions.Regex.Match(xmp, @"pdfaid:conformance(?:>|=[""'])([ABUabu])");
                if (part.Success) MarkPdfA(doc, part.Groups[1].Value[0] - '0', level.Success ? level.Groups[1].Value : "B");
            }
            return doc;
        }

        /// <summary>Marks the document as PDF/A of the given part (1, 2, 3) and conformance ("A", "B", "U"):
        /// PDFsharp writes the output intent and the XMP identification, which Save sets to this part and level.</summary>
        public static void MarkPdfA(PdfDocument doc, int part, string conformance)
        {
            if (!doc.IsPdfA)
            {
                // PDFsharp cannot take over the viewer preferences and output intents of a document it read;
                // SetPdfA makes new ones
                doc.Internals.Catalog.Elements.Remove("/ViewerPreferences");
                doc.Internals.Catalog.Elements.Remove("/OutputIntents");
                doc.SetPdfA();
            }
            doc.Version = part == 1 ? 14 : 17;
            doc.Tag = "PDF/A-" + part + conformance.ToUpperInvariant();
        }

        static void Patch(byte[] data, string from, string to)
        {
            var text = Encoding.GetEncoding(28591).GetString(data);
            for (int i = text.IndexOf(from, StringComparison.Ordinal); i >= 0; i = text.IndexOf(from, i + 1, StringComparison.Ordinal))
                Encoding.ASCII.GetBytes(to).CopyTo(data, i);
        }

        /// <summary>Draws every form field's appearance (or, lacking one, its value) into its page and removes the
        /// fields: the form becomes plain page content.</summary>
        public static void Flatten(PdfDocument doc)
        {
            int n = 0;
            var acroForm = doc.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            bool needAppearances = acroForm != null && acroForm.Elements.GetBoolean("/NeedAppearances");
            foreach (PdfPage page in doc.Pages)
            {
                var annots = page.Elements.GetArray("/Annots");
                if (annots == null) continue;
                var keep = new List<PdfItem>();
                var ops = new StringBuilder();
                foreach (var item in annots.Elements.ToList())
                {
                    var annot = (item is PdfReference ? ((PdfReference)item).Value : item) as PdfDictionary;
                    if (annot == null || annot.Elements.GetName("/Subtype") != "/Widget") { keep.Add(item); continue; }
                    var rect = annot.Elements.GetArray("/Rect");
                    if (rect == null || rect.Elements.Count < 4 || (annot.Elements.GetInteger("/F") & 2) != 0) continue;
                    double x1 = Math.Min(rect.Elements.GetReal(0), rect.Elements.GetReal(2)), y1 = Math.Min(rect.Elements.GetReal(1), rect.Elements.GetReal(3));
                    double x2 = Math.Max(rect.Elements.GetReal(0), rect.Elements.GetReal(2)), y2 = Math.Max(rect.Elements.GetReal(1), rect.Elements.GetReal(3));
                    var ap = annot.Elements.GetDictionary("/AP");
                    PdfItem normal = ap == null ? null : ap.Elements["/N"];
                    var form = (normal is PdfReference ? ((PdfReference)normal).Value : normal) as PdfDictionary;
                    if (form != null && form.Stream == null)
                    {
                        string state = annot.Elements.GetName("/AS");
                        normal = state != null ? form.Elements[state] : null;
                        form = (normal is PdfReference ? ((PdfReference)normal).Value : normal) as PdfDictionary;
                    }
                    string value = annot.Elements.GetString("/V");
                    var parent = annot.Elements.GetDictionary("/Parent");
                    if (string.IsNullOrEmpty(value) && parent != null) value = parent.Elements.GetString("/V");
                    if (form != null && form.Stream != null && !string.IsNullOrEmpty(value) && !value.StartsWith("/"))
                    {
                        // an appearance that shows no text is made again from the value
                        string content = Encoding.GetEncoding(28591).GetString(form.Stream.UnfilteredValue);
                        if (needAppearances || !(content.Contains("Tj") || content.Contains("TJ"))) form = null;
                    }
                    if (form != null && form.Stream != null)
                    {
                        var box = form.Elements.GetArray("/BBox");
                        double bx1 = 0, by1 = 0, bx2 = x2 - x1, by2 = y2 - y1;
                        if (box != null && box.Elements.Count >= 4) { bx1 = box.Elements.GetReal(0); by1 = box.Elements.GetReal(1); bx2 = box.Elements.GetReal(2); by2 = box.Elements.GetReal(3); }
                        double sx = bx2 - bx1 != 0 ? (x2 - x1) / (bx2 - bx1) : 1, sy = by2 - by1 != 0 ? (y2 - y1) / (by2 - by1) : 1;
                        form.Elements["/Type"] = new PdfName("/XObject");
                        form.Elements["/Subtype"] = new PdfName("/Form");
                        if (form.Reference == null) doc.Internals.AddObject(form);
                        var resources = page.Elements.GetDictionary("/Resources");
                        if (resources == null) { resources = new PdfDictionary(doc); page.Elements["/Resources"] = resources; }
                        var xobjects = resources.Elements.GetDictionary("/XObject");
                        if (xobjects == null) { xobjects = new PdfDictionary(doc); resources.Elements["/XObject"] = xobjects; }
                        string name = "/Flat" + (++n);
                        xobjects.Elements[name] = form.Reference;
                        ops.Append("q " + Num(sx) + " 0 0 " + Num(sy) + " " + Num(x1 - bx1 * sx) + " " + Num(y1 - by1 * sy) + " cm " + name + " Do Q\n");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(value) && !value.StartsWith("/"))
                            ops.Append(TextOps(doc, page, new Glyphs { X = x1 + 2, Y = y1 + Math.Max(2, (y2 - y1 - 10) / 2), Size = 10, Text = value }));
                    }
                }
                if (keep.Count > 0) page.Elements["/Annots"] = new PdfArray(doc, keep.ToArray());
                else page.Elements.Remove("/Annots");
                if (ops.Length > 0) Append(page, ops.ToString());
            }
            doc.Internals.Catalog.Elements.Remove("/AcroForm");
        }

        /// <summary>XMP packet of the catalog, or null.</summary>
        public static string Xmp(PdfDocument doc)
        {
            var meta = doc.Internals.Catalog.Elements.GetDictionary("/Metadata");
            if (meta == null || meta.Stream == null) return null;
            return Encoding.UTF8.GetString(meta.Stream.UnfilteredValue);
        }
    }
}
