// Shared by the stand-ins of Aspose, Datalogics and Pdftools (stubs/): reads text out of the inputs
// the stand-ins load: HTML into blocks, MIME/MHTML into HTML and resources, package parts of
// zipped office files, and the text found in binary files. Not a library part.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;

namespace StubPdf
{
    public static class Html
    {
        static readonly Regex Token = new Regex(@"<!--.*?-->|<!\[CDATA\[.*?\]\]>|<([/!?]?)([a-zA-Z0-9:_-]*)((?:[^>""']|""[^""]*""|'[^']*')*)>|([^<]+)", RegexOptions.Singleline);
        static readonly Regex Attr = new Regex(@"([a-zA-Z_:][-a-zA-Z0-9_:.]*)\s*(?:=\s*(""[^""]*""|'[^']*'|[^\s>]+))?");
        static readonly HashSet<string> BlockTags = new HashSet<string> { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "ul", "ol", "br", "hr", "blockquote", "pre", "section", "article", "header", "footer", "dl", "dt", "dd", "address", "center", "form", "body", "caption" };
        static readonly HashSet<string> Skipped = new HashSet<string> { "script", "style", "head", "title", "noscript", "template", "xml" };

        public static Dictionary<string, string> Attributes(string text)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Attr.Matches(text ?? ""))
            {
                string v = m.Groups[2].Value;
                if (v.Length > 1 && (v[0] == '"' || v[0] == '\'')) v = v.Substring(1, v.Length - 2);
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(v);
            }
            return d;
        }

        /// <summary>Charset named by a meta element, or null.</summary>
        public static string MetaCharset(string html)
        {
            var m = Regex.Match(html ?? "", @"<meta[^>]+charset\s*=\s*[""']?([A-Za-z0-9_.:-]+)", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>Blocks of an HTML text; loadImage gets each img src and returns its bytes or null.</summary>
        public static List<Block> Parse(string html, Func<string, byte[]> loadImage)
        {
            var root = new List<Block>();
            var targets = new Stack<List<Block>>();
            targets.Push(root);
            var tables = new Stack<Table>();
            var depths = new Stack<int>();
            Para para = null;
            int bold = 0, italic = 0, underline = 0, pre = 0, skip = 0;
            double size = 11;
            string skipTag = null;

            Action end = () => { para = null; };
            Func<Para> current = () =>
            {
                if (para == null) { para = new Para(); targets.Peek().Add(para); }
                return para;
            };

            foreach (Match m in Token.Matches(html ?? ""))
            {
                if (m.Groups[4].Success)
                {
                    if (skip > 0) continue;
                    string text = WebUtility.HtmlDecode(m.Groups[4].Value);
                    if (pre == 0)
                    {
                        text = Regex.Replace(text, @"\s+", " ");
                        if (para == null && text.Trim().Length == 0) continue;
                        if (para != null && para.Runs.Count > 0 && para.Runs.Last().Text.EndsWith(" ") && text.StartsWith(" ")) text = text.TrimStart();
                        if (para == null) text = text.TrimStart();
                    }
                    current().Runs.Add(new TextRun { Text = text, Size = size, Bold = bold > 0, Italic = italic > 0, Underline = underline > 0, Mono = pre > 0 });
                    continue;
                }
                if (!m.Groups[2].Success || m.Groups[2].Value.Length == 0 || m.Groups[1].Value == "!" || m.Groups[1].Value == "?") continue;
                bool close = m.Groups[1].Value == "/";
                string tag = m.Groups[2].Value.ToLowerInvariant();
                if (tag.Contains(":")) tag = tag.Substring(tag.IndexOf(':') + 1);
                if (skip > 0)
                {
                    if (close && tag == skipTag) skip = 0;
                    continue;
                }
                if (!close && Skipped.Contains(tag) && !m.Groups[3].Value.TrimEnd().EndsWith("/"))
                {
                    skip = 1; skipTag = tag;
                    continue;
                }
                switch (tag)
                {
                    case "b": case "strong": case "th": bold += close ? -1 : 1; if (tag != "th") continue; break;
                    case "i": case "em": italic += close ? -1 : 1; continue;
                    case "u": underline += close ? -1 : 1; continue;
                    case "pre": pre += close ? -1 : 1; break;
                }
                if (bold < 0) bold = 0;
                if (italic < 0) italic = 0;
                if (underline < 0) underline = 0;
                if (pre < 0) pre = 0;
                if (tag.Length == 2 && tag[0] == 'h' && char.IsDigit(tag[1]))
                {
                    size = close ? 11 : Math.Max(11, 22 - 2 * (tag[1] - '1'));
                    bold += close ? -1 : 1;
                }
                if (tag == "table")
                {
                    end();
                    if (!close)
                    {
                        var t = new Table();
                        targets.Peek().Add(t);
                        tables.Push(t);
                        depths.Push(targets.Count);
                    }
                    else if (tables.Count > 0)
                    {
                        tables.Pop();
                        int depth = depths.Pop();
                        while (targets.Count > depth) targets.Pop();
                    }
                    continue;
                }
                if (tag == "tr" && tables.Count > 0)
                {
                    end();
                    while (targets.Count > depths.Peek()) targets.Pop();
                    if (!close) tables.Peek().Rows.Add(new List<List<Block>>());
                    continue;
                }
                if ((tag == "td" || tag == "th") && tables.Count > 0)
                {
                    end();
                    while (targets.Count > depths.Peek()) targets.Pop();
                    if (!close)
                    {
                        var t = tables.Peek();
                        if (t.Rows.Count == 0) t.Rows.Add(new List<List<Block>>());
                        var cell = new List<Block>();
                        t.Rows.Last().Add(cell);
                        targets.Push(cell);
                    }
                    continue;
                }
                if (tag == "img" && !close)
                {
                    var a = Attributes(m.Groups[3].Value);
                    string src;
                    if (a.TryGetValue("src", out src) && loadImage != null)
                    {
                        byte[] data = null;
                        try { data = loadImage(src); } catch { }
                        if (data != null)
                        {
                            end();
                            var pic = new Picture { Data = data };
                            double v;
                            string s;
                            if (a.TryGetValue("width", out s) && double.TryParse(s.Replace("px", ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)) pic.Width = v * 0.75;
                            if (a.TryGetValue("height", out s) && double.TryParse(s.Replace("px", ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)) pic.Height = v * 0.75;
                            if (pic.Width <= 0 || pic.Height <= 0)
                            {
                                var natural = Images.SizeInPoints(data);
                                if (pic.Width > 0 && natural.Width > 0) pic.Height = natural.Height * pic.Width / natural.Width;
                                else if (pic.Height > 0 && natural.Height > 0) pic.Width = natural.Width * pic.Height / natural.Height;
                                else { pic.Width = natural.Width; pic.Height = natural.Height; }
                            }
                            targets.Peek().Add(pic);
                        }
                    }
                    continue;
                }
                if (BlockTags.Contains(tag)) end();
            }
            return root;
        }

        /// <summary>Plain text of blocks, one paragraph a line, table cells separated by tabs.</summary>
        public static string Text(IEnumerable<Block> blocks)
        {
            var sb = new StringBuilder();
            foreach (var b in blocks)
            {
                if (b is Para) sb.Append(((Para)b).Text).Append("\r\n");
                else if (b is Table)
                {
                    foreach (var row in ((Table)b).Rows)
                        sb.Append(string.Join("\t", row.Select(c => Text(c).Replace("\r\n", " ").Trim()))).Append("\r\n");
                }
            }
            return sb.ToString();
        }
    }

    public static class Mime
    {
        /// <summary>The HTML of a MIME (MHTML or e-mail) document and a loader of the images it links.</summary>
        public static string Html(Stream stream, out Func<string, byte[]> resources)
        {
            var message = MimeMessage.Load(stream);
            var parts = message.BodyParts.OfType<MimePart>().ToList();
            resources = src =>
            {
                foreach (var p in parts)
                {
                    bool match = false;
                    if (src.StartsWith("cid:", StringComparison.OrdinalIgnoreCase)) match = p.ContentId != null && p.ContentId.Trim('<', '>') == src.Substring(4);
                    else if (p.ContentLocation != null) match = p.ContentLocation.ToString() == src || p.ContentLocation.ToString().EndsWith("/" + src);
                    if (!match && p.FileName != null) match = p.FileName == src || src.EndsWith("/" + p.FileName);
                    if (match && p.Content != null)
                    {
                        var ms = new MemoryStream();
                        p.Content.DecodeTo(ms);
                        return ms.ToArray();
                    }
                }
                return null;
            };
            if (message.HtmlBody != null) return message.HtmlBody;
            return "<pre>" + WebUtility.HtmlEncode(message.TextBody ?? "") + "</pre>";
        }
    }

    public static class Package
    {
        /// <summary>Parts of a zip package by name; null when the file is no zip.</summary>
        public static Dictionary<string, byte[]> Read(byte[] data)
        {
            if (data.Length < 4 || data[0] != 'P' || data[1] != 'K') return null;
            var parts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                foreach (var e in zip.Entries)
                {
                    using (var s = e.Open())
                    {
                        var ms = new MemoryStream();
                        s.CopyTo(ms);
                        parts[e.FullName] = ms.ToArray();
                    }
                }
            }
            return parts;
        }

        public static void Write(string path, IEnumerable<KeyValuePair<string, byte[]>> parts)
        {
            using (var fs = File.Create(path))
            using (var zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (var p in parts)
                {
                    using (var s = zip.CreateEntry(p.Key).Open()) s.Write(p.Value, 0, p.Value.Length);
                }
            }
        }

        public static XDocument Xml(Dictionary<string, byte[]> parts, string name)
        {
            byte[] data;
            if (parts == null || !parts.TryGetValue(name, out data)) return null;
            return XDocument.Load(new MemoryStream(data));
        }

        /// <summary>Paragraph texts of an OpenDocument content.xml (text:p and text:h).</summary>
        public static List<string> OdfParagraphs(XElement root)
        {
            XNamespace t = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
            return root.Descendants().Where(e => e.Name == t + "p" || e.Name == t + "h").Select(OdfText).ToList();
        }

        static string OdfText(XElement e)
        {
            var sb = new StringBuilder();
            foreach (var n in e.Nodes())
            {
                if (n is XText) sb.Append(((XText)n).Value);
                else if (n is XElement)
                {
                    var x = (XElement)n;
                    if (x.Name.LocalName == "s") sb.Append(' ', (int?)x.Attributes().FirstOrDefault(a => a.Name.LocalName == "c") ?? 1);
                    else if (x.Name.LocalName == "tab") sb.Append('\t');
                    else if (x.Name.LocalName == "line-break") sb.Append('\n');
                    else if (x.Name.LocalName != "note") sb.Append(OdfText(x));
                }
            }
            return sb.ToString();
        }
    }

    public static class TextScan
    {
        /// <summary>The text found in a binary file: runs of readable UTF-16LE or 8-bit characters.</summary>
        public static List<string> Find(byte[] data, int minLength = 5)
        {
            var found = new List<KeyValuePair<int, string>>();
            var sb = new StringBuilder();
            for (int phase = 0; phase < 2; phase++)
            {
                for (int i = phase; i + 1 < data.Length; i += 2)
                {
                    char c = (char)(data[i] | data[i + 1] << 8);
                    if (Readable(c)) { sb.Append(c); continue; }
                    Flush(sb, found, i - 2 * sb.Length, minLength);
                }
                Flush(sb, found, data.Length, minLength);
            }
            for (int i = 0; i < data.Length; i++)
            {
                char c = (char)data[i];
                if (c < 128 && Readable(c)) { sb.Append(c); continue; }
                Flush(sb, found, i - sb.Length, minLength);
            }
            Flush(sb, found, data.Length, minLength);
            return found.OrderBy(f => f.Key).Select(f => f.Value).Distinct().ToList();
        }

        static bool Readable(char c)
        {
            return c == '\t' || (c >= 32 && c < 127) || (c >= 0xA0 && c < 0x2000 && char.IsLetterOrDigit(c));
        }

        static void Flush(StringBuilder sb, List<KeyValuePair<int, string>> found, int at, int min)
        {
            string s = sb.ToString().Trim();
            sb.Clear();
            if (s.Length >= min && s.Count(char.IsLetter) * 2 >= s.Length && s.Contains(" ")) found.Add(new KeyValuePair<int, string>(at, s));
        }
    }
}
