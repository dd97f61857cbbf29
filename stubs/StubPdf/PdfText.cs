// Shared by the stand-ins of Aspose, Datalogics and Pdftools (stubs/): reads the text shown on a PDF
// page, with its position and size, from the page's content operators. Not a library part.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

namespace StubPdf
{
    public static class PdfText
    {
        class M
        {
            public double A = 1, B, C, D = 1, E, F;
            public M Times(M o)
            {
                return new M { A = A * o.A + B * o.C, B = A * o.B + B * o.D, C = C * o.A + D * o.C, D = C * o.B + D * o.D, E = E * o.A + F * o.C + o.E, F = E * o.B + F * o.D + o.F };
            }
            public M Copy() { return (M)MemberwiseClone(); }
        }

        static double N(CObject o)
        {
            if (o is CInteger) return ((CInteger)o).Value;
            if (o is CReal) return ((CReal)o).Value;
            return 0;
        }

        /// <summary>Text pieces of the page in page space (origin bottom left).</summary>
        public static List<Glyphs> Read(PdfPage page)
        {
            var result = new List<Glyphs>();
            CSequence seq;
            try { seq = ContentReader.ReadContent(page); } catch { return result; }
            var stack = new Stack<M>();
            M ctm = new M(), tm = new M(), tlm = new M();
            double size = 12, leading = 0;
            Walk(seq, op =>
            {
                var a = op.Operands;
                switch (op.Name)
                {
                    case "q": stack.Push(ctm.Copy()); break;
                    case "Q": if (stack.Count > 0) ctm = stack.Pop(); break;
                    case "cm": if (a.Count == 6) ctm = new M { A = N(a[0]), B = N(a[1]), C = N(a[2]), D = N(a[3]), E = N(a[4]), F = N(a[5]) }.Times(ctm); break;
                    case "BT": tm = new M(); tlm = new M(); break;
                    case "Tf": if (a.Count == 2) size = N(a[1]); break;
                    case "TL": if (a.Count == 1) leading = N(a[0]); break;
                    case "Tm": if (a.Count == 6) { tlm = new M { A = N(a[0]), B = N(a[1]), C = N(a[2]), D = N(a[3]), E = N(a[4]), F = N(a[5]) }; tm = tlm.Copy(); } break;
                    case "Td":
                    case "TD":
                        if (a.Count == 2)
                        {
                            if (op.Name == "TD") leading = -N(a[1]);
                            tlm = new M { E = N(a[0]), F = N(a[1]) }.Times(tlm); tm = tlm.Copy();
                        }
                        break;
                    case "T*": tlm = new M { F = -leading }.Times(tlm); tm = tlm.Copy(); break;
                    case "'":
                    case "\"":
                    case "Tj":
                    case "TJ":
                        if (op.Name == "'" || op.Name == "\"") { tlm = new M { F = -leading }.Times(tlm); tm = tlm.Copy(); }
                        string text = "";
                        foreach (var o in a)
                        {
                            if (o is CString) text += ((CString)o).Value;
                            else if (o is CArray)
                            {
                                foreach (var x in (CArray)o)
                                {
                                    if (x is CString) text += ((CString)x).Value;
                                    else if (N(x) < -200) text += " ";
                                }
                            }
                        }
                        var m = tm.Times(ctm);
                        double scale = Math.Sqrt(m.C * m.C + m.D * m.D);
                        if (text.Length > 0)
                        {
                            result.Add(new Glyphs { X = m.E, Y = m.F, Size = size * (scale > 0 ? scale : 1), Text = Clean(text) });
                            tm = new M { E = Layout.Measure(text, size, false, false) }.Times(tm);
                        }
                        break;
                }
            });
            return result;
        }

        static string Clean(string s)
        {
            var chars = s.Select(c => c < 32 && c != '\t' ? ' ' : c).ToArray();
            return new string(chars);
        }

        static void Walk(CSequence seq, Action<COperator> visit)
        {
            foreach (var o in seq)
            {
                if (o is COperator) visit((COperator)o);
                else if (o is CSequence) Walk((CSequence)o, visit);
            }
        }

        /// <summary>Operator names used on the page (to tell a blank page).</summary>
        public static HashSet<string> Operators(PdfPage page)
        {
            var set = new HashSet<string>();
            try { Walk(ContentReader.ReadContent(page), op => set.Add(op.Name)); } catch { }
            return set;
        }

        /// <summary>The page's text as lines, top to bottom.</summary>
        public static string PageText(PdfPage page)
        {
            var lines = Read(page).GroupBy(g => Math.Round(g.Y)).OrderByDescending(g => g.Key)
                .Select(g => string.Concat(g.OrderBy(x => x.X).Select(x => x.Text)).TrimEnd());
            return string.Join("\r\n", lines);
        }
    }
}
