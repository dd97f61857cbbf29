// Stand-in for Perceptive Document Filters (namespace Perceptive.DocumentFilters): the extractor of one
// document and its subfiles. Text files, HTML, e-mails (.eml/.mht, MIME; attachments are subfiles)
// and ZIP archives (entries are subfiles); other binary content gives one page naming it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Perceptive.DocumentFilters {
    public class Extractor {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        internal readonly string name;
        private readonly string mediaType;
        private readonly byte[] data;
        private List<Page> pages;
        private List<SubFile> subFiles;
        private int nextPage;
        private int nextSubFile;

        internal Extractor(string name, string mediaType, byte[] data) {
            this.name = name ?? "";
            this.mediaType = mediaType ?? "";
            this.data = data;
        }

        private string Extension => Path.GetExtension(name).ToLowerInvariant();

        private bool IsMail => Extension == ".eml" || Extension == ".mht" || mediaType == "message/rfc822";

        private bool IsZip => data.Length > 3 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4;

        /// <summary>Reads the document and lays its text out in pages, applying the NAME=value; options.</summary>
        public void Open(int flags, string options) {
            var opt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in (options ?? "").Split(';').Select(p => p.Split(new[] {'='}, 2)).Where(p => p.Length == 2))
                opt[pair[0].Trim()] = pair[1].Trim();

            subFiles = new List<SubFile>();
            string text;
            if (IsMail)
                text = ReadMail(opt.ContainsKey("EMAIL_DATE_FORMAT") ? opt["EMAIL_DATE_FORMAT"] : null);
            else if (IsZip)
                text = ReadZip();
            else if (Extension == ".htm" || Extension == ".html" || mediaType == "text/html")
                text = StripHtml(Decode(data, null));
            else if (Array.IndexOf(data, (byte) 0, 0, Math.Min(data.Length, 8192)) >= 0)
                text = string.Format("{0} ({1} bytes)", name.Length > 0 ? name : mediaType, data.Length);
            else
                text = Decode(data, null);

            pages = Paginate(text, opt);
            nextPage = nextSubFile = 0;
        }

        private void EnsureOpen() {
            // A subfile may be read without Open: it gets the default options.
            if (pages == null) Open(isys_docfilters.IGR_BODY_AND_META, "");
        }

        public int GetPageCount() {
            EnsureOpen();
            return pages.Count;
        }

        public Page GetPage(int index) {
            EnsureOpen();
            return pages[index];
        }

        public Page GetFirstPage() {
            EnsureOpen();
            nextPage = 0;
            return GetNextPage();
        }

        public Page GetNextPage() {
            EnsureOpen();
            return nextPage < pages.Count ? pages[nextPage++] : null;
        }

        public bool getSupportsSubFiles() {
            return IsMail || IsZip;
        }

        public SubFile GetFirstSubFile() {
            EnsureOpen();
            nextSubFile = 0;
            return GetNextSubFile();
        }

        public SubFile GetNextSubFile() {
            EnsureOpen();
            return nextSubFile < subFiles.Count ? subFiles[nextSubFile++] : null;
        }

        public void Close() {
            pages = null;
            subFiles = null;
        }

        private void AddSubFile(string subName, string subType, byte[] subData) {
            var parent = this as SubFile;
            var id = (parent == null ? "" : parent.getID() + "-") + (subFiles.Count + 1);
            subFiles.Add(new SubFile(id, subName, subType, subData));
        }

        private string ReadZip() {
            var list = new StringBuilder();
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read)) {
                foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0)) {
                    list.AppendLine(entry.FullName);
                    using (var s = entry.Open()) {
                        var ms = new MemoryStream();
                        s.CopyTo(ms);
                        AddSubFile(entry.FullName, null, ms.ToArray());
                    }
                }
            }
            return list.ToString();
        }

        /// <summary>Header fields and body text of a MIME message; its attachments become subfiles.</summary>
        private string ReadMail(string dateFormat) {
            string body;
            var headers = SplitEntity(Latin1.GetString(data), out body);
            var sb = new StringBuilder();
            foreach (var field in new[] {"From", "To", "Cc", "Subject"})
                if (headers.ContainsKey(field)) sb.AppendLine(field + ": " + DecodeWords(headers[field]));
            if (headers.ContainsKey("Date")) {
                var date = headers["Date"];
                DateTimeOffset d;
                if (!string.IsNullOrEmpty(dateFormat) && DateTimeOffset.TryParse(Regex.Replace(date, @"\s*\(.*\)\s*$", ""),
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    // Format letters: d day, m month, yyyy year, hh hour, nn minute, ss second.
                    date = d.ToString(new string(dateFormat.Select(c => c == 'm' ? 'M' : c == 'n' ? 'm' : c == 'h' ? 'H' : c).ToArray()),
                        CultureInfo.InvariantCulture);
                sb.AppendLine("Date: " + date);
            }
            sb.AppendLine();
            string text = null;
            WalkEntity(headers, body, ref text);
            return sb.Append(text).ToString();
        }

        private void WalkEntity(Dictionary<string, string> headers, string body, ref string text) {
            var contentType = Field(headers, "Content-Type");
            var type = contentType.Length == 0 ? "text/plain" : contentType.Split(';')[0].Trim().ToLowerInvariant();
            var disposition = Field(headers, "Content-Disposition");

            if (type.StartsWith("multipart/")) {
                var parts = new List<KeyValuePair<Dictionary<string, string>, string>>();
                var delims = Regex.Matches(body, "^--" + Regex.Escape(Param(contentType, "boundary") ?? "") + "(--)?[ \t]*\r?$", RegexOptions.Multiline);
                for (var i = 0; i + 1 < delims.Count && !delims[i].Groups[1].Success; i++) {
                    var start = Math.Min(delims[i].Index + delims[i].Length + 1, delims[i + 1].Index);
                    string partBody;
                    var partHeaders = SplitEntity(body.Substring(start, delims[i + 1].Index - start), out partBody);
                    parts.Add(new KeyValuePair<Dictionary<string, string>, string>(partHeaders, partBody));
                }
                // Of alternative bodies only the plain text one (else the last) is shown.
                if (type == "multipart/alternative" && parts.Count > 1) {
                    var plain = parts.FindIndex(p => Field(p.Key, "Content-Type").ToLowerInvariant().StartsWith("text/plain"));
                    parts = new List<KeyValuePair<Dictionary<string, string>, string>> {parts[plain >= 0 ? plain : parts.Count - 1]};
                }
                foreach (var part in parts) WalkEntity(part.Key, part.Value, ref text);
                return;
            }

            var fileName = DecodeWords(Param(disposition, "filename") ?? Param(contentType, "name") ?? "");
            byte[] bytes;
            switch (Field(headers, "Content-Transfer-Encoding").Trim().ToLowerInvariant()) {
                case "base64":
                    bytes = Convert.FromBase64String(Regex.Replace(body, "[^A-Za-z0-9+/=]", ""));
                    break;
                case "quoted-printable":
                    bytes = Latin1.GetBytes(QuotedPrintable(body));
                    break;
                default:
                    bytes = Latin1.GetBytes(body);
                    break;
            }

            if (text == null && fileName.Length == 0 && type.StartsWith("text/") &&
                !disposition.StartsWith("attachment", StringComparison.OrdinalIgnoreCase)) {
                text = Decode(bytes, Param(contentType, "charset"));
                if (type == "text/html") text = StripHtml(text);
            }
            else
                AddSubFile(fileName, type, bytes);
        }

        /// <summary>Splits a MIME entity at its first empty line into unfolded header fields and body.</summary>
        private static Dictionary<string, string> SplitEntity(string entity, out string body) {
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var end = Regex.Match(entity, "^\r?\n", RegexOptions.Multiline);
            var head = end.Success ? entity.Substring(0, end.Index) : entity;
            body = end.Success ? entity.Substring(end.Index + end.Length) : "";
            foreach (Match f in Regex.Matches(Regex.Replace(head, "\r?\n[ \t]+", " "), "^([^:\r\n]+):[ \t]*(.*?)\r?$", RegexOptions.Multiline))
                if (!headers.ContainsKey(f.Groups[1].Value.Trim()))
                    headers[f.Groups[1].Value.Trim()] = f.Groups[2].Value;
            return headers;
        }

        private static string Field(Dictionary<string, string> headers, string field) {
            return headers.ContainsKey(field) ? headers[field] : "";
        }

        private static string Param(string field, string param) {
            var m = Regex.Match(field, "(?:^|;)\\s*" + param + "=\\s*(?:\"([^\"]*)\"|([^;\\s]*))", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value + m.Groups[2].Value : null;
        }

        private static string QuotedPrintable(string s) {
            return Regex.Replace(Regex.Replace(s, "=\r?\n", ""), "=([0-9A-Fa-f]{2})", m => ((char) Convert.ToByte(m.Groups[1].Value, 16)).ToString());
        }

        /// <summary>Decodes RFC 2047 encoded words (=?charset?B|Q?text?=).</summary>
        private static string DecodeWords(string s) {
            return Regex.Replace(Regex.Replace(s, @"\?=\s+=\?", "?==?"), @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
                Decode(m.Groups[2].Value.ToUpperInvariant() == "B"
                    ? Convert.FromBase64String(m.Groups[3].Value)
                    : Latin1.GetBytes(QuotedPrintable(m.Groups[3].Value.Replace('_', ' '))), m.Groups[1].Value));
        }

        private static string Decode(byte[] bytes, string charset) {
            var encoding = Encoding.UTF8;
            try {
                if (!string.IsNullOrEmpty(charset)) encoding = Encoding.GetEncoding(charset);
            }
            catch (ArgumentException) {
            }
            using (var reader = new StreamReader(new MemoryStream(bytes), encoding, true))
                return reader.ReadToEnd();
        }

        private static string StripHtml(string html) {
            var s = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(Regex.Replace(s, @"\s+", " "), @"<(br|/p|/div|/tr|/h\d|/li)\b[^>]*>\s*", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", "")).Trim();
        }

        /// <summary>
        /// Wraps the text in Courier lines and cuts it into Letter pages. Options: TEXT_DEFAULT_FONT_SIZE,
        /// ADDPAGEMARGINS=Yes with TEXT_MARGIN_LEFT/RIGHT/TOP/BOTTOM (points), DOCUMENT_HEADERS=On.
        /// </summary>
        private List<Page> Paginate(string text, Dictionary<string, string> opt) {
            Func<string, float, float> number = (key, def) => {
                float v;
                return opt.ContainsKey(key) && float.TryParse(opt[key], NumberStyles.Float, CultureInfo.InvariantCulture, out v) && v >= 0 ? v : def;
            };
            var size = Math.Max(4, number("TEXT_DEFAULT_FONT_SIZE", 10));
            var margins = opt.ContainsKey("ADDPAGEMARGINS") && opt["ADDPAGEMARGINS"].Equals("Yes", StringComparison.OrdinalIgnoreCase);
            var left = margins ? number("TEXT_MARGIN_LEFT", 36) : 36;
            var right = margins ? number("TEXT_MARGIN_RIGHT", 36) : 36;
            var top = margins ? number("TEXT_MARGIN_TOP", 36) : 36;
            var bottom = margins ? number("TEXT_MARGIN_BOTTOM", 36) : 36;
            var headers = opt.ContainsKey("DOCUMENT_HEADERS") && opt["DOCUMENT_HEADERS"].Equals("On", StringComparison.OrdinalIgnoreCase);
            var columns = Math.Max(1, (int) ((Page.Width - left - right) / (0.6f * size)));
            var rows = Math.Max(1, (int) ((Page.Height - top - bottom) / (1.2f * size)) - (headers ? 2 : 0));

            var lines = new List<string>();
            foreach (var raw in text.Replace("\r\n", "\n").Split('\n')) {
                var line = new string(raw.Replace("\t", "    ").Select(c => char.IsControl(c) ? ' ' : c).ToArray()).TrimEnd();
                while (line.Length > columns) {
                    var cut = line.LastIndexOf(' ', columns);
                    if (cut <= 0) cut = columns;
                    lines.Add(line.Substring(0, cut));
                    line = line.Substring(cut).TrimStart();
                }
                lines.Add(line);
            }
            while (lines.Count > 1 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);

            var count = (lines.Count + rows - 1) / rows;
            var result = new List<Page>();
            for (var i = 0; i < count; i++) {
                var pageLines = lines.Skip(i * rows).Take(rows).ToList();
                if (headers) pageLines.InsertRange(0, new[] {string.Format("{0} - page {1} of {2}", name, i + 1, count), ""});
                result.Add(new Page(pageLines, size, left, top));
            }
            return result;
        }
    }

    public class SubFile : Extractor {
        private readonly string id;

        internal SubFile(string id, string name, string mediaType, byte[] data) : base(name, mediaType, data) {
            this.id = id;
        }

        /// <summary>The attachment or entry name; "" when it has none.</summary>
        public string getName() {
            return name;
        }

        public string getID() {
            return id;
        }
    }
}
