// Shared by the stand-ins of Aspose (stubs/): the text of binary Office files (compound files read
// through OpenMcdf): Word 97-2003 paragraphs from the piece table, Excel 97-2003 cells from the BIFF8
// records, PowerPoint 97-2003 text atoms per slide. Not a library part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OpenMcdf;

namespace StubPdf
{
    public static class Binary
    {
        public static bool IsCompound(byte[] data)
        {
            return data.Length > 8 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0;
        }

        static byte[] Stream(RootStorage root, string name)
        {
            CfbStream s;
            if (!root.TryOpenStream(name, out s)) return null;
            using (s)
            {
                var ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>Paragraphs of a Word 97-2003 document (field codes left out), or null when it is none.</summary>
        public static List<string> WordParagraphs(byte[] data)
        {
            using (var root = RootStorage.Open(new MemoryStream(data)))
            {
                var word = Stream(root, "WordDocument");
                if (word == null || word.Length < 0x1AA) return null;
                bool table1 = (BitConverter.ToUInt16(word, 0x0A) & 0x0200) != 0;
                var table = Stream(root, table1 ? "1Table" : "0Table");
                int fcClx = BitConverter.ToInt32(word, 0x01A2), lcbClx = BitConverter.ToInt32(word, 0x01A6);
                if (table == null || fcClx < 0 || fcClx + lcbClx > table.Length) return null;
                int pos = fcClx;
                while (pos < fcClx + lcbClx && table[pos] == 0x01) pos += 3 + BitConverter.ToUInt16(table, pos + 1);
                if (pos >= fcClx + lcbClx || table[pos] != 0x02) return null;
                int lcb = BitConverter.ToInt32(table, pos + 1);
                int start = pos + 5, n = (lcb - 4) / 12;
                var text = new StringBuilder();
                var cp1252 = Encoding.GetEncoding(1252);
                for (int i = 0; i < n; i++)
                {
                    int cp0 = BitConverter.ToInt32(table, start + i * 4), cp1 = BitConverter.ToInt32(table, start + (i + 1) * 4);
                    int pcd = start + (n + 1) * 4 + i * 8;
                    uint fc = BitConverter.ToUInt32(table, pcd + 2);
                    int count = cp1 - cp0;
                    if ((fc & 0x40000000) != 0)
                    {
                        int offset = (int)((fc & 0x3FFFFFFF) / 2);
                        if (offset + count <= word.Length) text.Append(cp1252.GetString(word, offset, count));
                    }
                    else if (fc + count * 2 <= word.Length) text.Append(Encoding.Unicode.GetString(word, (int)fc, count * 2));
                }
                var result = new List<string>();
                var para = new StringBuilder();
                int field = 0;
                bool code = false;
                var codes = new Stack<bool>();
                foreach (char c in text.ToString())
                {
                    if (c == '\u0013') { codes.Push(code); code = true; field++; continue; }
                    if (c == '\u0014') { code = false; continue; }
                    if (c == '\u0015') { code = codes.Count > 0 && codes.Pop(); field--; continue; }
                    if (code) continue;
                    if (c == '\r' || c == '\u0007') { result.Add(para.ToString()); para.Clear(); }
                    else if (c == '\u000B') para.Append('\n');
                    else if (c == '\u000C') para.Append('\f');
                    else if (c == '\t' || c >= ' ') para.Append(c);
                }
                if (para.Length > 0) result.Add(para.ToString());
                return result;
            }
        }

        /// <summary>Texts of a PowerPoint 97-2003 presentation, one list per slide (the slide list's text and the
        /// slides' own text boxes), or null when it is none.</summary>
        public static List<List<string>> PowerPointSlides(byte[] data)
        {
            using (var root = RootStorage.Open(new MemoryStream(data)))
            {
                var doc = Stream(root, "PowerPoint Document");
                if (doc == null) return null;
                var listed = new List<List<string>>();
                var boxes = new List<List<string>>();
                Records(doc, 0, doc.Length, listed, boxes, null, 0);
                var slides = new List<List<string>>();
                for (int i = 0; i < Math.Max(listed.Count, boxes.Count); i++)
                {
                    var texts = (i < listed.Count ? listed[i] : new List<string>()).Concat(i < boxes.Count ? boxes[i] : new List<string>());
                    slides.Add(texts.Where(t => t.Trim().Length > 0 && t.Trim() != "*").Distinct().ToList());
                }
                return slides;
            }
        }

        /// <summary>context: 0 elsewhere, 1 in the slide list of slides, 2 in a slide, 3 in a master or notes.</summary>
        static void Records(byte[] d, int pos, int end, List<List<string>> listed, List<List<string>> boxes, List<string> current, int context)
        {
            while (pos + 8 <= end)
            {
                int head = BitConverter.ToUInt16(d, pos), type = BitConverter.ToUInt16(d, pos + 2);
                int ver = head & 0x0F, instance = head >> 4;
                int len = BitConverter.ToInt32(d, pos + 4);
                if (len < 0 || pos + 8 + len > end) return;
                if (ver == 0x0F)
                {
                    if (type == 0x0FF0) Records(d, pos + 8, pos + 8 + len, listed, boxes, null, instance == 0 ? 1 : 3);
                    else if (type == 0x03EE) { var slide = new List<string>(); boxes.Add(slide); Records(d, pos + 8, pos + 8 + len, listed, boxes, slide, 2); }
                    else if (type == 0x03F0 || type == 0x03F8 || type == 0x0FC4) Records(d, pos + 8, pos + 8 + len, listed, boxes, null, 3);
                    else Records(d, pos + 8, pos + 8 + len, listed, boxes, current, context);
                }
                else if (type == 0x03F3 && context == 1) { current = new List<string>(); listed.Add(current); }
                else if ((type == 0x0FA0 || type == 0x0FA8) && current != null && (context == 1 || context == 2))
                    current.Add((type == 0x0FA0 ? Encoding.Unicode.GetString(d, pos + 8, len) : Encoding.GetEncoding(1252).GetString(d, pos + 8, len)).Replace('\r', '\n').Replace('\v', '\n'));
                pos += 8 + len;
            }
        }

        /// <summary>Sheets of an Excel 97-2003 workbook: names and cell values by row and column, or null when it is none.</summary>
        public static List<KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>> ExcelSheets(byte[] data)
        {
            byte[] book;
            using (var root = RootStorage.Open(new MemoryStream(data))) book = Stream(root, "Workbook") ?? Stream(root, "Book");
            if (book == null) return null;
            var sheets = new List<KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>>();
            var names = new List<string>();
            var sst = new List<string>();
            SortedDictionary<int, SortedDictionary<int, string>> cells = null;
            int bofs = 0, pos = 0;
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            Action<int, int, string> set = (r, c, v) =>
            {
                if (cells == null) return;
                SortedDictionary<int, string> row;
                if (!cells.TryGetValue(r, out row)) cells[r] = row = new SortedDictionary<int, string>();
                row[c] = v;
            };
            while (pos + 4 <= book.Length)
            {
                int type = BitConverter.ToUInt16(book, pos), len = BitConverter.ToUInt16(book, pos + 2);
                int p = pos + 4;
                if (p + len > book.Length) break;
                switch (type)
                {
                    case 0x0809:
                        if (bofs++ > 0)
                        {
                            cells = new SortedDictionary<int, SortedDictionary<int, string>>();
                            sheets.Add(new KeyValuePair<string, SortedDictionary<int, SortedDictionary<int, string>>>(bofs - 2 < names.Count ? names[bofs - 2] : "Sheet" + (bofs - 1), cells));
                        }
                        break;
                    case 0x0085:
                        names.Add(XlString(book, p + 6, true, out int _));
                        break;
                    case 0x00FC:
                        var payload = new MemoryStream();
                        payload.Write(book, p, len);
                        int next = p + len;
                        while (next + 4 <= book.Length && BitConverter.ToUInt16(book, next) == 0x003C)
                        {
                            int l = BitConverter.ToUInt16(book, next + 2);
                            payload.Write(book, next + 4 + 1, Math.Max(0, l - 1));
                            next += 4 + l;
                        }
                        var s = payload.ToArray();
                        int count = BitConverter.ToInt32(s, 4), q = 8;
                        for (int i = 0; i < count && q < s.Length; i++)
                        {
                            int used;
                            sst.Add(XlString(s, q, false, out used));
                            q += used;
                        }
                        break;
                    case 0x00FD:
                        int isst = BitConverter.ToInt32(book, p + 6);
                        set(BitConverter.ToUInt16(book, p), BitConverter.ToUInt16(book, p + 2), isst < sst.Count ? sst[isst] : "");
                        break;
                    case 0x0204:
                        set(BitConverter.ToUInt16(book, p), BitConverter.ToUInt16(book, p + 2), XlString(book, p + 6, false, out int _, true));
                        break;
                    case 0x0203:
                        set(BitConverter.ToUInt16(book, p), BitConverter.ToUInt16(book, p + 2), BitConverter.ToDouble(book, p + 6).ToString(culture));
                        break;
                    case 0x027E:
                        set(BitConverter.ToUInt16(book, p), BitConverter.ToUInt16(book, p + 2), Rk(BitConverter.ToUInt32(book, p + 6)).ToString(culture));
                        break;
                    case 0x00BD:
                        int row0 = BitConverter.ToUInt16(book, p), col0 = BitConverter.ToUInt16(book, p + 2);
                        for (int k = 0; 4 + k * 6 + 6 <= len - 2; k++) set(row0, col0 + k, Rk(BitConverter.ToUInt32(book, p + 4 + k * 6 + 2)).ToString(culture));
                        break;
                    case 0x0006:
                        if (BitConverter.ToUInt16(book, p + 12) != 0xFFFF) set(BitConverter.ToUInt16(book, p), BitConverter.ToUInt16(book, p + 2), BitConverter.ToDouble(book, p + 6).ToString(culture));
                        break;
                }
                pos = p + len;
            }
            return sheets;
        }

        static double Rk(uint rk)
        {
            double v = (rk & 2) != 0 ? (int)rk >> 2 : BitConverter.Int64BitsToDouble((long)(rk & 0xFFFFFFFC) << 32);
            return (rk & 1) != 0 ? v / 100 : v;
        }

        /// <summary>A BIFF8 unicode string (8-bit length for short ones, else 16-bit), with its size in bytes.</summary>
        static string XlString(byte[] d, int p, bool shortLength, out int used, bool longLength = true)
        {
            int start = p;
            int cch = shortLength ? d[p++] : BitConverter.ToUInt16(d, p);
            if (!shortLength) p += 2;
            byte flags = d[p++];
            int runs = 0, ext = 0;
            if ((flags & 0x08) != 0) { runs = BitConverter.ToUInt16(d, p); p += 2; }
            if ((flags & 0x04) != 0) { ext = BitConverter.ToInt32(d, p); p += 4; }
            bool wide = (flags & 0x01) != 0;
            int bytes = Math.Min(cch * (wide ? 2 : 1), d.Length - p);
            string s = wide ? Encoding.Unicode.GetString(d, p, bytes) : Encoding.GetEncoding(1252).GetString(d, p, bytes);
            p += bytes + runs * 4 + ext;
            used = p - start;
            return s;
        }
    }
}
