// Stand-in for Perceptive Document Filters (namespace Perceptive.DocumentFilters): pages of text and the
// output canvas, which collects pages (from any extractor) and writes them as one PDF on Close.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Perceptive.DocumentFilters {
    public class Page {
        internal const float Width = 612, Height = 792;
        internal readonly List<string> Lines;
        internal readonly float FontSize, Left, Top;

        internal Page(List<string> lines, float fontSize, float left, float top) {
            Lines = lines;
            FontSize = fontSize;
            Left = left;
            Top = top;
        }

        public void Close() {
            // A page holds only its laid-out text; nothing to release.
        }
    }

    public class Canvas {
        private readonly string path;
        private readonly List<Page> pages = new List<Page>();
        private bool closed;

        internal Canvas(string path) {
            this.path = path;
        }

        public void RenderPage(Page page) {
            if (closed) throw new InvalidOperationException("The canvas is closed.");
            pages.Add(page);
        }

        /// <summary>Writes the collected pages as a PDF 1.4 file (Courier, WinAnsi text).</summary>
        public void Close() {
            if (closed) return;
            closed = true;
            var inv = CultureInfo.InvariantCulture;
            var objects = new List<string> {
                "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            var kids = new StringBuilder();
            foreach (var page in pages) {
                var content = new StringBuilder();
                content.AppendFormat(inv, "BT /F1 {0} Tf {1} TL {2} {3} Td\n", page.FontSize, page.FontSize * 1.2f, page.Left,
                    Page.Height - page.Top - page.FontSize);
                foreach (var line in page.Lines)
                    content.Append('(').Append(new string(line.Select(c => c < 32 || (c >= 127 && c < 160) ? ' ' : c > 255 ? '?' : c).ToArray())
                        .Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                content.Append("ET");
                kids.AppendFormat("{0} 0 R ", objects.Count + 1);
                objects.Add(string.Format(inv, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    Page.Width, Page.Height, objects.Count + 2));
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", content.Length, content));
            }
            objects[1] = string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", kids.ToString().Trim(), pages.Count);

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++) {
                offsets.Add(pdf.Length);
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            var xref = pdf.Length;
            pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (var offset in offsets) pdf.AppendFormat("{0:D10} 00000 n \n", offset);
            pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
            File.WriteAllBytes(path, Encoding.GetEncoding(28591).GetBytes(pdf.ToString()));
        }
    }
}
