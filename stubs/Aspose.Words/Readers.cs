// Stand-in for Aspose.Words (loading): reads docx/docm/dotx/dotm and WordML paragraphs, runs, tables,
// images, OLE objects, revisions and comments; odt paragraphs; rtf text; html and mht through
// StubPdf's HTML reader; plain text; and the text found in a binary .doc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Loading;
using Aspose.Words.Tables;
using StubPdf;
using LoadOptions = Aspose.Words.Loading.LoadOptions;

namespace Aspose.Words
{
    static class Readers
    {
        public static LoadFormat Detect(byte[] data, string path)
        {
            string ext = path == null ? "" : Path.GetExtension(path).ToLowerInvariant();
            if (data.Length > 4 && data[0] == 'P' && data[1] == 'K') return ext == ".odt" ? LoadFormat.Odt : LoadFormat.Docx;
            if (data.Length > 8 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0) return LoadFormat.Doc;
            string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048));
            if (head.TrimStart('\uFEFF', ' ', '\r', '\n', '\t', (char)0xEF, (char)0xBB, (char)0xBF).StartsWith("{\\rtf")) return LoadFormat.Rtf;
            if (ext == ".mht" || ext == ".mhtml" || Regex.IsMatch(head, @"^(MIME-Version|Content-Type):", RegexOptions.Multiline | RegexOptions.IgnoreCase) && head.IndexOf("multipart/", StringComparison.OrdinalIgnoreCase) >= 0) return LoadFormat.Mhtml;
            if (head.Contains("wordDocument") || head.Contains("schemas.microsoft.com/office/word/2003/wordml")) return LoadFormat.WordML;
            if (ext == ".htm" || ext == ".html" || ext == ".xht" || ext == ".xhtml" || Regex.IsMatch(head, @"<(!DOCTYPE\s+html|html|body)\b", RegexOptions.IgnoreCase)) return LoadFormat.Html;
            return LoadFormat.Text;
        }

        public static void Read(Document doc, byte[] data, LoadFormat format, LoadOptions options, string path)
        {
            switch (format)
            {
                case LoadFormat.Docx:
                    var parts = Package.Read(data);
                    if (parts == null || !parts.ContainsKey("word/document.xml")) throw new InvalidDataException("The document is not a Word package.");
                    new Ooxml(doc, parts).Read(Package.Xml(parts, "word/document.xml").Root);
                    break;
                case LoadFormat.WordML:
                    new Ooxml(doc, null).Read(XDocument.Load(new MemoryStream(data)).Root);
                    break;
                case LoadFormat.Odt:
                    var odf = Package.Read(data);
                    if (odf == null || !odf.ContainsKey("content.xml")) throw new InvalidDataException("The document is not an OpenDocument package.");
                    FromTexts(doc, Package.OdfParagraphs(Package.Xml(odf, "content.xml").Root));
                    break;
                case LoadFormat.Doc:
                    List<string> paragraphs = null;
                    try { paragraphs = Binary.WordParagraphs(data); } catch (Exception) { }
                    FromTexts(doc, paragraphs ?? TextScan.Find(data));
                    break;
                case LoadFormat.Rtf:
                    Rtf.Read(doc, Encoding.GetEncoding(28591).GetString(data));
                    break;
                case LoadFormat.Html:
                    {
                        var enc = options != null && options.Encoding != null ? options.Encoding : HtmlEncoding(data);
                        string html = new StreamReader(new MemoryStream(data), enc, true).ReadToEnd();
                        FromBlocks(doc, Html.Parse(html, src => Resource(src, options, path, null)));
                    }
                    break;
                case LoadFormat.Mhtml:
                    {
                        Func<string, byte[]> parts2;
                        string html = Mime.Html(new MemoryStream(data), out parts2);
                        FromBlocks(doc, Html.Parse(html, src => Resource(src, options, path, parts2)));
                    }
                    break;
                default:
                    {
                        var enc = options != null && options.Encoding != null ? options.Encoding : new UTF8Encoding(false);
                        string text = new StreamReader(new MemoryStream(data), enc, true).ReadToEnd();
                        FromTexts(doc, text.Replace("\r\n", "\n").Split('\n'));
                    }
                    break;
            }
        }

        static Encoding HtmlEncoding(byte[] data)
        {
            string charset = Html.MetaCharset(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 4096)));
            try { if (charset != null) return Encoding.GetEncoding(charset); } catch (ArgumentException) { }
            return new UTF8Encoding(false);
        }

        /// <summary>An image the document links: from the MIME parts, else as the resource loading callback decides,
        /// else from a local file or data URI. Nothing is fetched from the network here.</summary>
        static byte[] Resource(string src, LoadOptions options, string path, Func<string, byte[]> parts)
        {
            if (parts != null)
            {
                var data = parts(src);
                if (data != null) return data;
            }
            string baseUri = options != null && !string.IsNullOrEmpty(options.BaseUri) ? options.BaseUri : (path != null ? Path.GetDirectoryName(Path.GetFullPath(path)) : null);
            string uri = src;
            Uri abs;
            if (!Uri.TryCreate(src, UriKind.Absolute, out abs) && baseUri != null)
            {
                uri = Path.Combine(baseUri, src.Replace('/', Path.DirectorySeparatorChar));
            }
            var callback = options != null ? options.ResourceLoadingCallback : null;
            if (callback != null)
            {
                var args = new ResourceLoadingArgs(uri, src);
                var action = callback.ResourceLoading(args);
                if (action == ResourceLoadingAction.Skip) return null;
                if (action == ResourceLoadingAction.UserProvided) return args.Data;
            }
            if (src.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
            {
                int comma = src.IndexOf(',');
                if (comma > 0 && src.Substring(0, comma).EndsWith(";base64", StringComparison.OrdinalIgnoreCase)) return Convert.FromBase64String(src.Substring(comma + 1));
                return null;
            }
            string local = Uri.TryCreate(uri, UriKind.Absolute, out abs) ? (abs.IsFile ? abs.LocalPath : null) : uri;
            return local != null && File.Exists(local) ? File.ReadAllBytes(local) : null;
        }

        static void FromTexts(Document doc, IEnumerable<string> lines)
        {
            var section = new Section();
            doc.AppendChild(section);
            foreach (var line in lines)
            {
                var p = new Paragraph();
                if (line.Length > 0) p.AppendChild(new Run { Text = line });
                section.Body.AppendChild(p);
            }
        }

        static void FromBlocks(Document doc, List<Block> blocks)
        {
            var section = new Section();
            doc.AppendChild(section);
            foreach (var b in blocks) AddBlock(section.Body, b);
        }

        static void AddBlock(CompositeNode parent, Block b)
        {
            if (b is Para)
            {
                var para = (Para)b;
                var p = new Paragraph();
                p.ParagraphFormat.Alignment = para.Center ? ParagraphAlignment.Center : ParagraphAlignment.Left;
                p.ParagraphFormat.PageBreakBefore = para.PageBreakBefore;
                foreach (var r in para.Runs)
                {
                    var run = new Run { Text = r.Text };
                    run.Font.Size = r.Size;
                    run.Font.Bold = r.Bold;
                    run.Font.Italic = r.Italic;
                    run.Font.Hidden = r.Hidden;
                    run.Font.Underline = r.Underline ? Underline.Single : Underline.None;
                    if (r.Mono) run.Font.Name = "Courier New";
                    p.AppendChild(run);
                }
                parent.AppendChild(p);
            }
            else if (b is Picture)
            {
                var pic = (Picture)b;
                var p = new Paragraph();
                var shape = new Shape { Width = pic.Width, Height = pic.Height };
                shape.ImageData.ImageBytes = pic.Data;
                p.AppendChild(shape);
                parent.AppendChild(p);
            }
            else if (b is StubPdf.Table)
            {
                var table = new Tables.Table();
                foreach (var r in ((StubPdf.Table)b).Rows)
                {
                    var row = new Row();
                    foreach (var c in r)
                    {
                        var cell = new Cell();
                        foreach (var x in c) AddBlock(cell, x);
                        if (!cell.HasChildNodes) cell.AppendChild(new Paragraph());
                        row.AppendChild(cell);
                    }
                    table.AppendChild(row);
                }
                parent.AppendChild(table);
            }
        }

        /// <summary>WordprocessingML (docx and Word 2003 XML), read by local names.</summary>
        class Ooxml
        {
            readonly Document doc;
            readonly Dictionary<string, byte[]> parts;
            readonly Dictionary<string, string> rels = new Dictionary<string, string>();
            readonly Dictionary<string, List<string>> comments = new Dictionary<string, List<string>>();
            Section section;

            public Ooxml(Document doc, Dictionary<string, byte[]> parts)
            {
                this.doc = doc;
                this.parts = parts;
                var r = parts == null ? null : Package.Xml(parts, "word/_rels/document.xml.rels");
                if (r != null)
                    foreach (var e in r.Root.Elements().Where(x => x.Name.LocalName == "Relationship"))
                        rels[(string)e.Attribute("Id")] = (string)e.Attribute("Target");
                var c = parts == null ? null : Package.Xml(parts, "word/comments.xml");
                if (c != null)
                    foreach (var e in c.Root.Elements().Where(x => x.Name.LocalName == "comment"))
                        comments[Attr(e, "id")] = e.Elements().Where(x => x.Name.LocalName == "p").Select(p => string.Concat(p.Descendants().Where(t => t.Name.LocalName == "t").Select(t => t.Value))).ToList();
            }

            static string Attr(XElement e, string local)
            {
                var a = e.Attributes().Where(x => x.Name.LocalName == local).OrderBy(x => x.Name.Namespace == XNamespace.None ? 1 : 0).FirstOrDefault();
                return a == null ? null : a.Value;
            }

            static XElement Child(XElement e, string local) { return e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == local); }

            byte[] Part(string id)
            {
                string target;
                if (id == null || parts == null || !rels.TryGetValue(id, out target)) return null;
                string name = target.StartsWith("/") ? target.Substring(1) : "word/" + target;
                byte[] data;
                return parts.TryGetValue(name, out data) ? data : null;
            }

            public void Read(XElement root)
            {
                var body = root.Descendants().First(x => x.Name.LocalName == "body");
                section = new Section();
                doc.AppendChild(section);
                foreach (var e in body.Elements()) Block(e, section.Body, true);
            }

            void ApplySection(XElement sectPr)
            {
                var ps = section.PageSetup;
                var size = Child(sectPr, "pgSz");
                double v;
                if (size != null)
                {
                    if (double.TryParse(Attr(size, "w"), out v)) ps.PageWidth = v / 20;
                    if (double.TryParse(Attr(size, "h"), out v)) ps.PageHeight = v / 20;
                }
                var mar = Child(sectPr, "pgMar");
                if (mar != null)
                {
                    if (double.TryParse(Attr(mar, "left"), out v)) ps.LeftMargin = v / 20;
                    if (double.TryParse(Attr(mar, "right"), out v)) ps.RightMargin = v / 20;
                    if (double.TryParse(Attr(mar, "top"), out v)) ps.TopMargin = Math.Abs(v) / 20;
                    if (double.TryParse(Attr(mar, "bottom"), out v)) ps.BottomMargin = Math.Abs(v) / 20;
                    if (double.TryParse(Attr(mar, "header"), out v)) ps.HeaderDistance = v / 20;
                }
            }

            void Block(XElement e, CompositeNode parent, bool inBody)
            {
                switch (e.Name.LocalName)
                {
                    case "p":
                        var p = new Paragraph();
                        parent.AppendChild(p);
                        var pPr = Child(e, "pPr");
                        if (pPr != null)
                        {
                            var pb = Child(pPr, "pageBreakBefore");
                            p.ParagraphFormat.PageBreakBefore = pb != null && Attr(pb, "val") != "0" && Attr(pb, "val") != "false";
                            var jc = Child(pPr, "jc");
                            if (jc != null && Attr(jc, "val") == "center") p.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                        }
                        Inline(e, p, false);
                        var sectPr = Child(pPr, "sectPr");
                        if (sectPr != null && inBody)
                        {
                            ApplySection(sectPr);
                            section = new Section();
                            doc.AppendChild(section);
                        }
                        break;
                    case "tbl":
                        var table = new Tables.Table();
                        parent.AppendChild(table);
                        foreach (var tr in e.Elements().Where(x => x.Name.LocalName == "tr"))
                        {
                            var row = new Row();
                            table.AppendChild(row);
                            foreach (var tc in tr.Elements().Where(x => x.Name.LocalName == "tc"))
                            {
                                var cell = new Cell();
                                row.AppendChild(cell);
                                foreach (var x in tc.Elements()) Block(x, cell, false);
                                if (!cell.HasChildNodes) cell.AppendChild(new Paragraph());
                            }
                        }
                        break;
                    case "sdt":
                        var content = Child(e, "sdtContent");
                        if (content != null) foreach (var x in content.Elements()) Block(x, parent, inBody);
                        break;
                    case "sectPr":
                        if (inBody) ApplySection(e);
                        break;
                }
            }

            void Inline(XElement e, Paragraph p, bool deleted)
            {
                foreach (var c in e.Elements())
                {
                    switch (c.Name.LocalName)
                    {
                        case "r": RunOf(c, p, deleted); break;
                        case "ins": case "hyperlink": case "smartTag": Inline(c, p, deleted); break;
                        case "del": Inline(c, p, true); break;
                        case "sdt": var sc = Child(c, "sdtContent"); if (sc != null) Inline(sc, p, deleted); break;
                        case "fldSimple":
                            string instr = Attr(c, "instr") ?? "";
                            if (instr.Trim().StartsWith("PAGE", StringComparison.OrdinalIgnoreCase)) p.AppendChild(new Run { Text = "1", PageField = true });
                            else Inline(c, p, deleted);
                            break;
                    }
                }
            }

            void RunOf(XElement r, Paragraph p, bool deleted)
            {
                var font = new Font();
                var rPr = Child(r, "rPr");
                if (rPr != null)
                {
                    Func<string, bool> on = n => { var x = Child(rPr, n); return x != null && Attr(x, "val") != "0" && Attr(x, "val") != "false" && Attr(x, "val") != "none"; };
                    font.Bold = on("b");
                    font.Italic = on("i");
                    font.Hidden = on("vanish");
                    font.Underline = on("u") ? Underline.Single : Underline.None;
                    double half;
                    var sz = Child(rPr, "sz");
                    if (sz != null && double.TryParse(Attr(sz, "val"), out half)) font.Size = half / 2;
                    var fonts = Child(rPr, "rFonts");
                    if (fonts != null && Attr(fonts, "ascii") != null) font.Name = Attr(fonts, "ascii");
                }
                var text = new StringBuilder();
                Action flush = () =>
                {
                    if (text.Length == 0) return;
                    var run = new Run { Text = text.ToString(), Deleted = deleted };
                    run.Font.Name = font.Name; run.Font.Size = font.Size; run.Font.Bold = font.Bold; run.Font.Italic = font.Italic;
                    run.Font.Hidden = font.Hidden; run.Font.Underline = font.Underline;
                    p.AppendChild(run);
                    text.Clear();
                };
                foreach (var c in r.Elements())
                {
                    switch (c.Name.LocalName)
                    {
                        case "t": case "delText": text.Append(c.Value); break;
                        case "tab": text.Append('\t'); break;
                        case "br": text.Append(Attr(c, "type") == "page" ? '\f' : '\v'); break;
                        case "cr": text.Append('\v'); break;
                        case "instrText":
                            var m = Regex.Match(c.Value, @"DISPLAYBARCODE\s+""?([^""]*)""?\s+(\w+)", RegexOptions.IgnoreCase);
                            if (m.Success)
                            {
                                flush();
                                p.AppendChild(new Run { Barcode = new BarcodeParameters { BarcodeValue = m.Groups[1].Value, BarcodeType = m.Groups[2].Value } });
                            }
                            break;
                        case "commentReference":
                            flush();
                            List<string> lines;
                            if (comments.TryGetValue(Attr(c, "id") ?? "", out lines))
                            {
                                var comment = new Comment();
                                foreach (var l in lines)
                                {
                                    var cp = new Paragraph();
                                    cp.AppendChild(new Run { Text = l });
                                    comment.AppendChild(cp);
                                }
                                p.AppendChild(comment);
                            }
                            break;
                        case "drawing":
                        case "pict":
                        case "object":
                            flush();
                            var shape = ShapeOf(c);
                            if (shape != null) p.AppendChild(shape);
                            break;
                    }
                }
                flush();
            }

            Shape ShapeOf(XElement e)
            {
                var shape = new Shape();
                var blip = e.Descendants().FirstOrDefault(x => x.Name.LocalName == "blip" || x.Name.LocalName == "imagedata");
                if (blip != null) shape.ImageData.ImageBytes = Part(Attr(blip, "embed") ?? Attr(blip, "id"));
                var extent = e.Descendants().FirstOrDefault(x => x.Name.LocalName == "extent");
                double v;
                if (extent != null)
                {
                    if (double.TryParse(Attr(extent, "cx"), out v)) shape.Width = v / 12700;
                    if (double.TryParse(Attr(extent, "cy"), out v)) shape.Height = v / 12700;
                }
                shape.IsInline = !e.Descendants().Any(x => x.Name.LocalName == "anchor");
                var style = e.Descendants().Select(x => Attr(x, "style")).FirstOrDefault(s => s != null && s.Contains("width"));
                if (style != null && shape.Width <= 0)
                {
                    var w = Regex.Match(style, @"width:([\d.]+)pt");
                    var h = Regex.Match(style, @"height:([\d.]+)pt");
                    if (w.Success) shape.Width = double.Parse(w.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (h.Success) shape.Height = double.Parse(h.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                if ((shape.Width <= 0 || shape.Height <= 0) && shape.HasImage)
                {
                    var size = Images.SizeInPoints(shape.ImageData.ImageBytes);
                    shape.Width = size.Width; shape.Height = size.Height;
                }
                var ole = e.Descendants().FirstOrDefault(x => x.Name.LocalName == "OLEObject");
                if (ole != null)
                {
                    string id = Attr(ole, "id");
                    string target;
                    rels.TryGetValue(id ?? "", out target);
                    string ext = target == null ? "" : Path.GetExtension(target);
                    shape.OleFormat = new OleFormat
                    {
                        Data = Part(id),
                        ProgId = Attr(ole, "ProgID"),
                        IsLink = Attr(ole, "Type") == "Link",
                        SuggestedExtension = ext.Equals(".bin", StringComparison.OrdinalIgnoreCase) ? null : ext
                    };
                }
                return shape.HasImage || shape.OleFormat != null ? shape : null;
            }
        }

        /// <summary>RTF text: groups, paragraphs, tabs, page breaks, hex and unicode characters, bold, italic,
        /// underline, hidden text and font size; tables, fonts, colours, styles, pictures and objects are skipped.</summary>
        static class Rtf
        {
            static readonly HashSet<string> SkippedGroups = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr", "headerf", "footerl", "footerr", "footerf", "listtable", "listoverridetable", "generator", "themedata", "colorschememapping", "latentstyles", "datastore", "xmlnstbl", "rsidtbl", "mmathPr", "pgdsctbl", "objdata", "object", "filetbl", "revtbl", "fldinst", "xe", "tc", "bkmkstart", "bkmkend", "nonshppict", "shpinst" };

            class State { public bool Skip, Bold, Italic, Under, Hidden; public double Size = 12; public int Uc = 1; public State Copy() { return (State)MemberwiseClone(); } }

            public static void Read(Document doc, string rtf)
            {
                var section = new Section();
                doc.AppendChild(section);
                var para = new Paragraph();
                section.Body.AppendChild(para);
                var stack = new Stack<State>();
                var st = new State();
                var text = new StringBuilder();
                var enc = Encoding.GetEncoding(1252);
                int skipChars = 0;
                Action flush = () =>
                {
                    if (text.Length == 0) return;
                    var run = new Run { Text = text.ToString() };
                    run.Font.Bold = st.Bold; run.Font.Italic = st.Italic; run.Font.Hidden = st.Hidden; run.Font.Size = st.Size;
                    run.Font.Underline = st.Under ? Underline.Single : Underline.None;
                    para.AppendChild(run);
                    text.Clear();
                };
                Action<char> put = ch =>
                {
                    if (st.Skip) return;
                    if (skipChars > 0) { skipChars--; return; }
                    text.Append(ch);
                };
                int i = 0;
                while (i < rtf.Length)
                {
                    char c = rtf[i];
                    if (c == '{') { flush(); stack.Push(st.Copy()); i++; continue; }
                    if (c == '}') { flush(); if (stack.Count > 0) st = stack.Pop(); i++; continue; }
                    if (c == '\r' || c == '\n') { i++; continue; }
                    if (c != '\\') { put(c); i++; continue; }
                    if (i + 1 >= rtf.Length) break;
                    char n = rtf[i + 1];
                    if (n == '\'' && i + 3 < rtf.Length)
                    {
                        int b = Convert.ToInt32(rtf.Substring(i + 2, 2), 16);
                        put(enc.GetString(new[] { (byte)b })[0]);
                        i += 4;
                        continue;
                    }
                    if (n == '*') { st.Skip = true; i += 2; continue; }
                    if (!char.IsLetter(n))
                    {
                        if (n == '~') put('\u00A0'); else if (n == '_') put('-'); else if (n != '-') put(n);
                        i += 2;
                        continue;
                    }
                    int j = i + 1;
                    while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                    string word = rtf.Substring(i + 1, j - i - 1);
                    int k = j;
                    if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                    string num = rtf.Substring(j, k - j);
                    if (k < rtf.Length && rtf[k] == ' ') k++;
                    i = k;
                    int arg;
                    bool has = int.TryParse(num, out arg);
                    if (SkippedGroups.Contains(word)) { st.Skip = true; continue; }
                    if (st.Skip) continue;
                    switch (word)
                    {
                        case "par": case "sect":
                            flush();
                            para = new Paragraph();
                            section.Body.AppendChild(para);
                            break;
                        case "line": put('\v'); break;
                        case "tab": put('\t'); break;
                        case "page": put('\f'); break;
                        case "cell": put('\t'); break;
                        case "row": flush(); para = new Paragraph(); section.Body.AppendChild(para); break;
                        case "emdash": put('\u2014'); break;
                        case "endash": put('\u2013'); break;
                        case "bullet": put('\u2022'); break;
                        case "lquote": put('\u2018'); break;
                        case "rquote": put('\u2019'); break;
                        case "ldblquote": put('\u201C'); break;
                        case "rdblquote": put('\u201D'); break;
                        case "uc": st.Uc = has ? arg : 1; break;
                        case "u":
                            if (has) { put((char)(arg < 0 ? arg + 65536 : arg)); skipChars = st.Uc; }
                            break;
                        case "b": flush(); st.Bold = !has || arg != 0; break;
                        case "i": flush(); st.Italic = !has || arg != 0; break;
                        case "ul": flush(); st.Under = !has || arg != 0; break;
                        case "ulnone": flush(); st.Under = false; break;
                        case "v": flush(); st.Hidden = !has || arg != 0; break;
                        case "fs": flush(); if (has) st.Size = arg / 2.0; break;
                        case "plain": flush(); st.Bold = st.Italic = st.Under = st.Hidden = false; st.Size = 12; break;
                        case "ansicpg": try { enc = Encoding.GetEncoding(arg); } catch { } break;
                    }
                }
                flush();
            }
        }
    }
}
