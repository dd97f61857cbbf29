// Stand-in for Aspose.Cells (reading and writing): xlsx-family packages, ods, csv/tab text and the text
// of binary workbooks in; sheet pages (PDF/TIFF through StubPdf) and xlsx out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;
using Aspose.Cells.Drawing;
using StubPdf;

namespace Aspose.Cells
{
    static class Readers
    {
        static string Attr(XElement e, string local)
        {
            var a = e.Attributes().Where(x => x.Name.LocalName == local).OrderBy(x => x.Name.Namespace == XNamespace.None ? 1 : 0).FirstOrDefault();
            return a == null ? null : a.Value;
        }

        static IEnumerable<XElement> All(XContainer e, string local) { return e.Descendants().Where(x => x.Name.LocalName == local); }

        public static void Read(Workbook book, byte[] data, string path, LoadOptions options)
        {
            var parts = Package.Read(data);
            if (parts != null && parts.ContainsKey("xl/workbook.xml")) Xlsx(book, parts);
            else if (parts != null && parts.ContainsKey("content.xml")) Ods(book, Package.Xml(parts, "content.xml"));
            else if (Binary.IsCompound(data) && ReadBiff(book, data)) { }
            else if (parts != null || Binary.IsCompound(data))
            {
                var sheet = new Worksheet("Sheet1");
                var texts = parts != null ? parts.Values.SelectMany(p => TextScan.Find(p, 3)).ToList() : TextScan.Find(data, 3);
                for (int i = 0; i < texts.Count; i++) sheet.Set(i, 0, texts[i]);
                book.Worksheets.List.Add(sheet);
            }
            else Text(book, data, path);
            if (book.Worksheets.Count == 0) book.Worksheets.List.Add(new Worksheet("Sheet1"));
        }

        static bool ReadBiff(Workbook book, byte[] data)
        {
            List<KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>> sheets;
            try { sheets = Binary.ExcelSheets(data); } catch (Exception) { return false; }
            if (sheets == null || sheets.Count == 0) return false;
            foreach (var s in sheets)
            {
                var sheet = new Worksheet(s.Key);
                foreach (var row in s.Value) foreach (var c in row.Value) sheet.Set(row.Key, c.Key, c.Value);
                book.Worksheets.List.Add(sheet);
            }
            return true;
        }

        static void Text(Workbook book, byte[] data, string path)
        {
            string text = new StreamReader(new MemoryStream(data), new UTF8Encoding(false), true).ReadToEnd();
            var lines = text.Replace("\r\n", "\n").Split('\n').ToList();
            if (lines.Count > 0 && lines.Last().Length == 0) lines.RemoveAt(lines.Count - 1);
            char sep = lines.Any(l => l.Contains('\t')) ? '\t' : lines.Any(l => l.Contains(';')) && !lines.Any(l => l.Contains(',')) ? ';' : ',';
            var sheet = new Worksheet(path == null ? "Sheet1" : Path.GetFileNameWithoutExtension(path));
            for (int r = 0; r < lines.Count; r++)
            {
                var fields = Split(lines[r], sep);
                for (int c = 0; c < fields.Count; c++) if (fields[c].Length > 0) sheet.Set(r, c, fields[c]);
            }
            sheet.IsSelected = true;
            book.Worksheets.List.Add(sheet);
        }

        static List<string> Split(string line, char sep)
        {
            var result = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else sb.Append(c);
                }
                else if (c == '"' && sb.Length == 0) quoted = true;
                else if (c == sep) { result.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(c);
            }
            result.Add(sb.ToString());
            return result;
        }

        static Dictionary<string, string> Rels(Dictionary<string, byte[]> parts, string name)
        {
            var rels = new Dictionary<string, string>();
            var x = Package.Xml(parts, name);
            if (x != null) foreach (var e in All(x, "Relationship")) rels[Attr(e, "Id")] = Attr(e, "Target");
            return rels;
        }

        static string Resolve(string dir, string target)
        {
            if (target.StartsWith("/")) return target.Substring(1);
            var stack = new List<string>(dir.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (var seg in target.Split('/'))
            {
                if (seg == "..") { if (stack.Count > 0) stack.RemoveAt(stack.Count - 1); }
                else if (seg != ".") stack.Add(seg);
            }
            return string.Join("/", stack);
        }

        static void Xlsx(Workbook book, Dictionary<string, byte[]> parts)
        {
            var wb = Package.Xml(parts, "xl/workbook.xml");
            var rels = Rels(parts, "xl/_rels/workbook.xml.rels");
            var shared = new List<string>();
            var sst = Package.Xml(parts, "xl/sharedStrings.xml");
            if (sst != null) foreach (var si in All(sst, "si")) shared.Add(string.Concat(All(si, "t").Select(t => t.Value)));
            var view = All(wb, "workbookView").FirstOrDefault();
            int active;
            book.Worksheets.ActiveSheetIndex = view != null && int.TryParse(Attr(view, "activeTab"), out active) ? active : 0;
            var printAreas = All(wb, "definedName").Where(d => Attr(d, "name") == "_xlnm.Print_Area").ToList();
            int index = 0;
            foreach (var s in All(wb, "sheet"))
            {
                var sheet = new Worksheet(Attr(s, "name") ?? "Sheet" + (index + 1));
                sheet.IsVisible = Attr(s, "state") != "hidden" && Attr(s, "state") != "veryHidden";
                var area = printAreas.FirstOrDefault(d => Attr(d, "localSheetId") == index.ToString());
                if (area != null) sheet.PageSetup.PrintArea = area.Value.Substring(area.Value.IndexOf('!') + 1).Replace("$", "");
                string target;
                if (rels.TryGetValue(Attr(s, "id") ?? "", out target))
                {
                    string name = Resolve("xl", target);
                    var x = Package.Xml(parts, name);
                    if (x != null)
                    {
                        var sv = All(x, "sheetView").FirstOrDefault();
                        sheet.IsSelected = sv != null && (Attr(sv, "tabSelected") == "1" || Attr(sv, "tabSelected") == "true");
                        foreach (var c in All(x, "c"))
                        {
                            int row, col;
                            if (!Formula.Cell(Attr(c, "r") ?? "", out row, out col)) continue;
                            var v = c.Elements().FirstOrDefault(e => e.Name.LocalName == "v");
                            var f = c.Elements().FirstOrDefault(e => e.Name.LocalName == "f");
                            string type = Attr(c, "t");
                            string value = null;
                            int i;
                            if (type == "s" && v != null && int.TryParse(v.Value, out i) && i < shared.Count) value = shared[i];
                            else if (type == "inlineStr") value = string.Concat(All(c, "t").Select(t => t.Value));
                            else if (type == "b" && v != null) value = v.Value == "1" ? "TRUE" : "FALSE";
                            else if (v != null) value = v.Value;
                            if (value != null) sheet.Set(row, col, value);
                            if (f != null && f.Value.Length > 0) sheet.Formulas[(long)row << 20 | (uint)col] = f.Value;
                        }
                    }
                    string dir = name.Substring(0, name.LastIndexOf('/'));
                    var sheetRels = Rels(parts, dir + "/_rels/" + name.Substring(name.LastIndexOf('/') + 1) + ".rels");
                    foreach (var t in sheetRels.Values.Where(v => v.Contains("embeddings/")))
                    {
                        byte[] data;
                        if (!parts.TryGetValue(Resolve(dir, t), out data)) continue;
                        string ext = Path.GetExtension(t).ToLowerInvariant();
                        var type = ext == ".docx" || ext == ".doc" ? FileFormatType.Doc : ext == ".xlsx" ? FileFormatType.Xlsx : ext == ".pptx" || ext == ".ppt" ? FileFormatType.Ppt : ext == ".pdf" ? FileFormatType.Pdf : FileFormatType.Unknown;
                        sheet.OleObjects.List.Add(new OleObject { FileFormatType = type, ObjectData = data, Label = Path.GetFileName(t) });
                    }
                }
                book.Worksheets.List.Add(sheet);
                index++;
            }
        }

        static void Ods(Workbook book, XDocument content)
        {
            foreach (var table in All(content, "table").Where(t => t.Name.NamespaceName.Contains("table")))
            {
                var sheet = new Worksheet(Attr(table, "name") ?? "Sheet" + (book.Worksheets.Count + 1));
                int row = 0;
                foreach (var tr in All(table, "table-row"))
                {
                    int repeatRows;
                    if (!int.TryParse(Attr(tr, "number-rows-repeated"), out repeatRows)) repeatRows = 1;
                    int col = 0;
                    foreach (var tc in tr.Elements().Where(e => e.Name.LocalName == "table-cell" || e.Name.LocalName == "covered-table-cell"))
                    {
                        int repeat;
                        if (!int.TryParse(Attr(tc, "number-columns-repeated"), out repeat)) repeat = 1;
                        string text = string.Join("\n", tc.Elements().Where(e => e.Name.LocalName == "p").Select(p => p.Value));
                        if (text.Length > 0) for (int k = 0; k < Math.Min(repeat, 256); k++) sheet.Set(row, col + k, text);
                        col += repeat;
                    }
                    row += Math.Min(repeatRows, 1000);
                }
                book.Worksheets.List.Add(sheet);
            }
        }
    }

    static class Writers
    {
        static string Column(int c) { string s = ""; c++; while (c > 0) { s = (char)('A' + (c - 1) % 26) + s; c = (c - 1) / 26; } return s; }

        /// <summary>Each visible sheet from a new page: its rows as lines of columns in a fixed-width font.</summary>
        public static List<LaidPage> Pages(Workbook book)
        {
            var sections = new List<KeyValuePair<PageFormat, List<Block>>>();
            foreach (var sheet in book.Worksheets.List.Where(s => s.IsVisible))
            {
                var ps = sheet.PageSetup;
                double w, h;
                switch (ps.PaperSize)
                {
                    case PaperSizeType.PaperA3: w = 842; h = 1191; break;
                    case PaperSizeType.PaperA4: w = 595; h = 842; break;
                    case PaperSizeType.PaperA5: w = 420; h = 595; break;
                    case PaperSizeType.PaperLegal: w = 612; h = 1008; break;
                    default: w = 612; h = 792; break;
                }
                if (ps.Orientation == PageOrientationType.Landscape) { double t = w; w = h; h = t; }
                double k = 72 / 2.54;
                var format = new PageFormat { Width = w, Height = h, Left = ps.LeftMargin * k, Right = ps.RightMargin * k, Top = ps.TopMargin * k, Bottom = ps.BottomMargin * k };
                string header = ps.Headers[1];
                if (!string.IsNullOrEmpty(header)) format.Header.Add(new Para(header.Replace("&A", sheet.Name).Replace("&&", "&"), 10) { Center = true });

                int r1 = 0, c1 = 0, r2 = int.MaxValue, c2 = int.MaxValue;
                if (!string.IsNullOrEmpty(ps.PrintArea))
                {
                    var corners = ps.PrintArea.Split(',')[0].Split(':');
                    int a, b;
                    if (Formula.Cell(corners[0], out a, out b)) { r1 = a; c1 = b; }
                    if (corners.Length > 1 && Formula.Cell(corners[1], out a, out b)) { r2 = a; c2 = b; }
                }
                var rows = sheet.Cells.Where(r => r.Key >= r1 && r.Key <= r2).ToList();
                int cols = rows.SelectMany(r => r.Value.Keys).Where(c => c >= c1 && c <= c2).DefaultIfEmpty(c1 - 1).Max() + 1;
                var widths = Enumerable.Range(0, Math.Max(0, cols)).Select(c => c < c1 ? 0 : sheet.Widths != null && c < sheet.Widths.Length ? Math.Max(1, sheet.Widths[c]) : 10).ToArray();
                var lines = new List<string>();
                int last = rows.Count > 0 ? rows.Last().Key : -1;
                for (int r = rows.Count > 0 ? rows.First().Key : 0; r <= last; r++)
                {
                    var sb = new StringBuilder();
                    for (int c = c1; c < cols; c++)
                    {
                        string v = (sheet.Get(r, c) ?? "").Replace('\n', ' ');
                        sb.Append(v.PadRight(widths[c])).Append("  ");
                    }
                    lines.Add(sb.ToString().TrimEnd());
                }
                double size = 10;
                int longest = lines.Select(l => l.Length).DefaultIfEmpty(0).Max();
                double avail = w - format.Left - format.Right;
                if (ps.FitToPagesWide == 1 && longest > 0) size = Math.Min(10, avail / (longest * 0.6));
                var blocks = lines.Select(l => (Block)new Para { Runs = { new TextRun { Text = l, Size = size, Mono = true } } }).ToList();
                sections.Add(new KeyValuePair<PageFormat, List<Block>>(format, blocks));
            }
            return Layout.Run(sections);
        }

        public static void Xlsx(Workbook book, string fileName)
        {
            var parts = new List<KeyValuePair<string, byte[]>>();
            Func<string, string, KeyValuePair<string, byte[]>> part = (n, x) => new KeyValuePair<string, byte[]>(n, Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + x));
            var sheets = book.Worksheets.List;
            parts.Add(part("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                + string.Concat(sheets.Select((s, i) => "<Override PartName=\"/xl/worksheets/sheet" + (i + 1) + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>")) + "</Types>"));
            parts.Add(part("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>"));
            parts.Add(part("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><bookViews><workbookView activeTab=\"" + book.Worksheets.ActiveSheetIndex + "\"/></bookViews><sheets>"
                + string.Concat(sheets.Select((s, i) => "<sheet name=\"" + SecurityElement.Escape(s.Name) + "\" sheetId=\"" + (i + 1) + "\"" + (s.IsVisible ? "" : " state=\"hidden\"") + " r:id=\"rId" + (i + 1) + "\"/>")) + "</sheets></workbook>"));
            parts.Add(part("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + string.Concat(sheets.Select((s, i) => "<Relationship Id=\"rId" + (i + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + (i + 1) + ".xml\"/>")) + "</Relationships>"));
            for (int i = 0; i < sheets.Count; i++)
            {
                var sb = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                foreach (var row in sheets[i].Cells)
                {
                    sb.Append("<row r=\"" + (row.Key + 1) + "\">");
                    foreach (var c in row.Value)
                    {
                        string r = Column(c.Key) + (row.Key + 1);
                        string f;
                        sheets[i].Formulas.TryGetValue((long)row.Key << 20 | (uint)c.Key, out f);
                        double d;
                        string formula = f == null ? "" : "<f>" + SecurityElement.Escape(f) + "</f>";
                        if (double.TryParse(c.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) sb.Append("<c r=\"" + r + "\">" + formula + "<v>" + c.Value + "</v></c>");
                        else sb.Append("<c r=\"" + r + "\" t=\"inlineStr\">" + "<is><t xml:space=\"preserve\">" + SecurityElement.Escape(c.Value) + "</t></is></c>");
                    }
                    sb.Append("</row>");
                }
                sb.Append("</sheetData></worksheet>");
                parts.Add(part("xl/worksheets/sheet" + (i + 1) + ".xml", sb.ToString()));
            }
            Package.Write(fileName, parts);
        }
    }
}
