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

        /// <summary>Text pieces of the page in page space (origin bottom left); with a list given, also the
        /// images it draws (of 8-bit grey/RGB or JPEG data), inside forms too.</summary>
        public static List<Glyphs> Read(PdfPage page, List<PlacedPicture> pictures = null)
        {
            var result = new List<Glyphs>();
            CSequence seq;
            try { seq = ContentReader.ReadContent(page); } catch { return result; }
            Run(seq, page.Elements.GetDictionary("/Resources"), new M(), result, pictures, 0);
            return result;
        }

        static void Run(CSequence seq, PdfDictionary resources, M start, List<Glyphs> result, List<PlacedPicture> pictures, int depth)
        {
            var stack = new Stack<M>();
            M ctm = start, tm = new M(), tlm = new M();
            double size = 12, leading = 0;
            Walk(seq, op =>
            {
                var a = op.Operands;
                switch (op.Name)
                {
                    case "q": stack.Push(ctm.Copy()); break;
                    case "Q": if (stack.Count > 0) ctm = stack.Pop(); break;
                    case "cm": if (a.Count == 6) ctm = new M { A = N(a[0]), B = N(a[1]), C = N(a[2]), D = N(a[3]), E = N(a[4]), F = N(a[5]) }.Times(ctm); break;
                    case "Do":
                        var name = a.Count == 1 ? a[0] as CName : null;
                        var xobjects = resources == null ? null : resources.Elements.GetDictionary("/XObject");
                        var xo = name == null || xobjects == null ? null : xobjects.Elements.GetDictionary(name.Name);
                        if (xo == null) break;
                        string subtype = xo.Elements.GetName("/Subtype");
                        if (subtype == "/Image" && pictures != null)
                        {
                            var data = ImageData(xo);
                            if (data != null) pictures.Add(new PlacedPicture { X = Math.Min(ctm.E, ctm.E + ctm.A), Y = Math.Min(ctm.F, ctm.F + ctm.D), W = Math.Abs(ctm.A), H = Math.Abs(ctm.D), Data = data });
                        }
                        else if (subtype == "/Form" && depth < 5 && xo.Stream != null)
                        {
                            var fm = new M();
                            var m = xo.Elements.GetArray("/Matrix");
                            if (m != null && m.Elements.Count == 6) fm = new M { A = m.Elements.GetReal(0), B = m.Elements.GetReal(1), C = m.Elements.GetReal(2), D = m.Elements.GetReal(3), E = m.Elements.GetReal(4), F = m.Elements.GetReal(5) };
                            CSequence inner;
                            try { inner = ContentReader.ReadContent(xo.Stream.UnfilteredValue); } catch { break; }
                            Run(inner, xo.Elements.GetDictionary("/Resources") ?? resources, fm.Times(ctm), result, pictures, depth + 1);
                        }
                        break;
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
                        var tr = tm.Times(ctm);
                        double scale = Math.Sqrt(tr.C * tr.C + tr.D * tr.D);
                        if (text.Length > 0)
                        {
                            result.Add(new Glyphs { X = tr.E, Y = tr.F, Size = size * (scale > 0 ? scale : 1), Text = Clean(text) });
                            tm = new M { E = Layout.Measure(text, size, false, false) }.Times(tm);
                        }
                        break;
                }
            });
        }

        /// <summary>An image XObject as JPEG or PNG bytes: DCT data as it is, 8-bit grey or RGB samples drawn into a bitmap.</summary>
        static byte[] ImageData(PdfDictionary xo)
        {
            if (xo.Stream == null) return null;
            var filter = xo.Elements["/Filter"];
            string filters = filter == null ? "" : filter.ToString();
            if (filters.Contains("/DCTDecode") && !filters.Contains("/FlateDecode")) return xo.Stream.Value;
            if (filters.Contains("DCT") || filters.Contains("JPX") || filters.Contains("CCITT") || filters.Contains("JBIG2")) return null;
            int w = xo.Elements.GetInteger("/Width"), h = xo.Elements.GetInteger("/Height"), bpc = xo.Elements.GetInteger("/BitsPerComponent");
            string cs = xo.Elements["/ColorSpace"] == null ? "" : xo.Elements["/ColorSpace"].ToString();
            int channels = cs.Contains("DeviceRGB") ? 3 : cs.Contains("DeviceGray") ? 1 : 0;
            if (w <= 0 || h <= 0 || bpc != 8 || channels == 0) return null;
            byte[] samples;
            try { samples = xo.Stream.UnfilteredValue; } catch { return null; }
            if (samples.Length < w * h * channels) return null;
            using (var bmp = new System.Drawing.Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                var bits = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                var row = new byte[Math.Abs(bits.Stride)];
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int i = (y * w + x) * channels;
                        byte r = samples[i], g = channels == 3 ? samples[i + 1] : r, b = channels == 3 ? samples[i + 2] : r;
                        row[x * 3] = b; row[x * 3 + 1] = g; row[x * 3 + 2] = r;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, row.Length);
                }
                bmp.UnlockBits(bits);
                var ms = new System.IO.MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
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
    }
}
