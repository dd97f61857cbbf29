// Part of the PRINOLOR message server stand-in: docconv ConvertToBinary. The text of the input (RTF or plain
// text) is laid out on A4 pages and written as a PDF (Helvetica) and/or a bilevel TIFF, as the options ask.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PrinolorServer
{
    static class Documents
    {
        const int LinesPerPage = 60, CharsPerLine = 95;

        public static XElement Convert(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            string content = MessageServer.Text(call, "Content", "FileContent");
            if (content == null)
                throw new SoapFaultException("ConvertToBinary has no content.");
            string name = MessageServer.Text(call, "Content", "FileName") ?? "document";
            List<string[]> pages = Pages(ToText(System.Convert.FromBase64String(content)));
            int dpi;
            if (!int.TryParse(MessageServer.Text(call, "Options", "ConversionDetails", "ImageResolution"), out dpi) || dpi < 50 || dpi > 600)
                dpi = 200;
            var alternatives = new XElement(ns + "Alternatives");
            if (MessageServer.Text(call, "Options", "Pdf") == "1")
                alternatives.Add(Alternative(ns + "PDF", Path.ChangeExtension(name, ".pdf"), Pdf(pages)));
            if (MessageServer.Text(call, "Options", "Tif") == "1")
                alternatives.Add(Alternative(ns + "TIF", Path.ChangeExtension(name, ".tif"), Tiff(pages, dpi)));
            return new XElement(ns + "ConvertToBinaryResponse", alternatives);
        }

        static XElement Alternative(XName name, string fileName, byte[] content)
        {
            return new XElement(name, new XElement(name.Namespace + "FileName", fileName),
                new XElement(name.Namespace + "Content", System.Convert.ToBase64String(content)));
        }

        /// <summary>The text of an RTF document (control words and destinations dropped), or the bytes as text.</summary>
        static string ToText(byte[] data)
        {
            string s = Encoding.GetEncoding("iso-8859-1").GetString(data).TrimStart('\u00EF', '\u00BB', '\u00BF');
            if (!s.StartsWith("{\\rtf"))
                return Encoding.UTF8.GetString(data);
            var text = new StringBuilder();
            var skip = new Stack<bool>();
            bool skipping = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '{') { skip.Push(skipping); }
                else if (c == '}') { skipping = skip.Count > 0 && skip.Pop(); }
                else if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[i + 1];
                    if (n == '\\' || n == '{' || n == '}') { if (!skipping) text.Append(n); i++; }
                    else if (n == '\'' && i + 3 < s.Length)
                    {
                        if (!skipping) text.Append((char)int.Parse(s.Substring(i + 2, 2), NumberStyles.HexNumber));
                        i += 3;
                    }
                    else if (n == '*') { skipping = true; i++; }
                    else
                    {
                        int j = i + 1;
                        while (j < s.Length && char.IsLetter(s[j])) j++;
                        string word = s.Substring(i + 1, j - i - 1);
                        int k = j;
                        if (k < s.Length && (s[k] == '-' || char.IsDigit(s[k]))) { k++; while (k < s.Length && char.IsDigit(s[k])) k++; }
                        string arg = s.Substring(j, k - j);
                        if (k < s.Length && s[k] == ' ') k++;
                        i = k - 1;
                        if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")
                            skipping = true;
                        else if (!skipping && (word == "par" || word == "line" || word == "row")) text.Append('\n');
                        else if (!skipping && (word == "tab" || word == "cell")) text.Append('\t');
                        else if (!skipping && word == "u" && arg.Length > 0)
                        {
                            text.Append((char)(short)int.Parse(arg));
                            if (i + 1 < s.Length && s[i + 1] == '?') i++;
                        }
                    }
                }
                else if (!skipping && c != '\r' && c != '\n') text.Append(c);
            }
            return text.ToString();
        }

        static List<string[]> Pages(string text)
        {
            var lines = new List<string>();
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                string l = line.Replace('\t', ' ');
                do { lines.Add(l.Length > CharsPerLine ? l.Substring(0, CharsPerLine) : l); l = l.Length > CharsPerLine ? l.Substring(CharsPerLine) : ""; }
                while (l.Length > 0);
            }
            var pages = new List<string[]>();
            for (int i = 0; i < lines.Count; i += LinesPerPage)
                pages.Add(lines.Skip(i).Take(LinesPerPage).ToArray());
            return pages;
        }

        static byte[] Pdf(List<string[]> pages)
        {
            Encoding latin = Encoding.GetEncoding("iso-8859-1");
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            foreach (string[] page in pages)
            {
                var stream = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                foreach (string line in page)
                {
                    var esc = new StringBuilder();
                    foreach (char ch in line)
                        esc.Append(ch == '(' || ch == ')' || ch == '\\' ? "\\" + ch : ch > 255 ? "?" : ch.ToString());
                    stream.Append("(").Append(esc).Append(") Tj T*\n");
                }
                stream.Append("ET");
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", latin.GetByteCount(stream.ToString()), stream));
                objects.Add(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", objects.Count));
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", string.Join(" ", kids), kids.Count);
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(latin.GetByteCount(pdf.ToString()));
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            int xref = latin.GetByteCount(pdf.ToString());
            pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (int o in offsets)
                pdf.AppendFormat("{0:D10} 00000 n \n", o);
            pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
            return latin.GetBytes(pdf.ToString());
        }

        /// <summary>One bilevel, uncompressed TIFF page (WhiteIsZero) per text page, drawn at the given resolution.</summary>
        static byte[] Tiff(List<string[]> pages, int dpi)
        {
            int width = (int)(8.27 * dpi), height = (int)(11.69 * dpi), rowBytes = (width + 7) / 8;
            var output = new MemoryStream();
            var w = new BinaryWriter(output);
            w.Write((byte)'I'); w.Write((byte)'I'); w.Write((short)42); w.Write(0);
            long nextIfdPointer = 4;
            foreach (string[] page in pages)
            {
                byte[] bits = new byte[rowBytes * height];
                using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                {
                    bitmap.SetResolution(dpi, dpi);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    using (var font = new Font(FontFamily.GenericSansSerif, 10f, GraphicsUnit.Point))
                    {
                        g.Clear(Color.White);
                        float lineHeight = 12f * dpi / 72f;
                        for (int i = 0; i < page.Length; i++)
                            g.DrawString(page[i], font, Brushes.Black, 50f * dpi / 72f, 42f * dpi / 72f + i * lineHeight);
                    }
                    BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] rgb = new byte[data.Stride * height];
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0, rgb, 0, rgb.Length);
                    bitmap.UnlockBits(data);
                    for (int y = 0; y < height; y++)
                        for (int x = 0; x < width; x++)
                            if (rgb[y * data.Stride + x * 3] + rgb[y * data.Stride + x * 3 + 1] + rgb[y * data.Stride + x * 3 + 2] < 384)
                                bits[y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                }
                long imageOffset = output.Position;
                w.Write(bits);
                long resolutionOffset = output.Position;
                w.Write(dpi); w.Write(1);
                long ifd = output.Position;
                output.Position = nextIfdPointer; w.Write((int)ifd); output.Position = ifd;
                var tags = new[] {
                    new[] { 256, 4, width }, new[] { 257, 4, height }, new[] { 258, 3, 1 }, new[] { 259, 3, 1 }, new[] { 262, 3, 0 },
                    new[] { 273, 4, (int)imageOffset }, new[] { 277, 3, 1 }, new[] { 278, 4, height }, new[] { 279, 4, bits.Length },
                    new[] { 282, 5, (int)resolutionOffset }, new[] { 283, 5, (int)resolutionOffset }, new[] { 296, 3, 2 } };
                w.Write((short)tags.Length);
                foreach (int[] t in tags)
                {
                    w.Write((short)t[0]); w.Write((short)t[1]); w.Write(1);
                    if (t[1] == 3) { w.Write((short)t[2]); w.Write((short)0); } else w.Write(t[2]);
                }
                nextIfdPointer = output.Position;
                w.Write(0);
            }
            w.Flush();
            return output.ToArray();
        }
    }
}
