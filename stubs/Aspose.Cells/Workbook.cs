// Stand-in for Aspose.Cells (Workbook, worksheets, page setup, OLE objects, save options): only the
// members ObreVel calls, written from its calls. Reads xlsx-family packages, ods and text/csv (and the
// text found in binary xls/xlsb); writes PDF and TIFF of the visible sheets, CSV and xlsx.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Aspose.Cells.Drawing;
using StubPdf;

namespace Aspose.Cells
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Cells accepts no licence.");
        }
    }

    public enum LoadFormat { Auto, Csv, TabDelimited, Xlsx, Ods, Excel97To2003 }
    public enum SaveFormat { Auto, Csv, Xlsx, Pdf, Tiff }
    public enum CountryCode { Default }
    public enum PageOrientationType { Landscape, Portrait }
    public enum FileFormatType { Unknown, Doc, Docx, Xlsx, Xls, Ppt, Pptx, Pdf, Csv }
    public enum PaperSizeType { PaperLetter, PaperLegal, PaperA3, PaperA4, PaperA5, PaperB4, PaperB5, PaperExecutive, PaperTabloid, PaperLedger }

    /// <summary>Load options: the format is found from the content.</summary>
    public class LoadOptions
    {
    }

    public class AutoFitterOptions
    {
        public bool OnlyAuto { get; set; }
    }

    public class PdfSaveOptions
    {
        public Rendering.PdfCompliance Compliance { get; set; }
    }

    public class WorkbookSettings
    {
        public CountryCode Region { get; set; }
        public bool IsHidden { get; set; }
    }

    public class PageSetup
    {
        public string PrintArea { get; set; }
        /// <summary>Margins in centimetres.</summary>
        public double LeftMargin { get; set; } = 1.78;
        public double RightMargin { get; set; } = 1.78;
        public double TopMargin { get; set; } = 1.91;
        public double BottomMargin { get; set; } = 1.91;
        public PaperSizeType PaperSize { get; set; } = PaperSizeType.PaperLetter;
        public int FitToPagesWide { get; set; }
        public int FitToPagesTall { get; set; }
        public PageOrientationType Orientation { get; set; } = PageOrientationType.Portrait;
        internal string[] Headers = new string[3];
        public void SetHeader(int section, string headerScript) { if (section >= 0 && section < 3) Headers[section] = headerScript; }
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, string>> Cells = new SortedDictionary<int, SortedDictionary<int, string>>();
        internal readonly Dictionary<long, string> Formulas = new Dictionary<long, string>();
        internal int[] Widths;

        internal Worksheet(string name) { Name = name; PageSetup = new PageSetup(); OleObjects = new OleObjectCollection(); IsVisible = true; }

        public string Name { get; set; }
        public bool IsSelected { get; internal set; }
        public bool IsVisible { get; set; }
        public PageSetup PageSetup { get; private set; }
        public OleObjectCollection OleObjects { get; private set; }

        internal void Set(int row, int col, string value)
        {
            SortedDictionary<int, string> r;
            if (!Cells.TryGetValue(row, out r)) Cells[row] = r = new SortedDictionary<int, string>();
            r[col] = value;
        }

        internal string Get(int row, int col)
        {
            SortedDictionary<int, string> r;
            string v;
            return Cells.TryGetValue(row, out r) && r.TryGetValue(col, out v) ? v : null;
        }

        /// <summary>Rows keep their own height here, so there is nothing to fit.</summary>
        public void AutoFitRows(AutoFitterOptions options) { }

        /// <summary>Each column gets the width of its longest value.</summary>
        public void AutoFitColumns()
        {
            int cols = Cells.Values.SelectMany(r => r.Keys).DefaultIfEmpty(-1).Max() + 1;
            Widths = new int[cols];
            foreach (var r in Cells.Values) foreach (var c in r) Widths[c.Key] = Math.Max(Widths[c.Key], (c.Value ?? "").Length);
        }
    }

    public class WorksheetCollection : IEnumerable
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        public int Count { get { return List.Count; } }
        public Worksheet this[int index] { get { return List[index]; } }
        public int ActiveSheetIndex { get; set; }
        public IEnumerator GetEnumerator() { return List.ToList().GetEnumerator(); }
    }

    public class Workbook
    {
        public Workbook(string file) : this(file, null) { }

        public Workbook(string file, LoadOptions options)
        {
            Init();
            Readers.Read(this, File.ReadAllBytes(file), file, options);
        }

        public Workbook(Stream stream)
        {
            Init();
            var ms = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(ms);
            Readers.Read(this, ms.ToArray(), null, null);
        }

        void Init()
        {
            Settings = new WorkbookSettings();
            Worksheets = new WorksheetCollection();
        }

        public WorkbookSettings Settings { get; private set; }
        public WorksheetCollection Worksheets { get; private set; }

        /// <summary>Computes the formulas again from the cell values.</summary>
        public void CalculateFormula()
        {
            foreach (var sheet in Worksheets.List)
            {
                foreach (var f in sheet.Formulas)
                {
                    int row = (int)(f.Key >> 20), col = (int)(f.Key & 0xFFFFF);
                    double? v = Formula.Evaluate(sheet, f.Value, 0);
                    if (v.HasValue) sheet.Set(row, col, v.Value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        public void Save(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            Save(fileName, ext == ".csv" ? SaveFormat.Csv : ext == ".pdf" ? SaveFormat.Pdf : ext == ".tif" || ext == ".tiff" ? SaveFormat.Tiff : SaveFormat.Xlsx);
        }

        public void Save(string fileName, SaveFormat format)
        {
            switch (format)
            {
                case SaveFormat.Pdf: Save(fileName, new PdfSaveOptions()); break;
                case SaveFormat.Tiff: Images.WriteTiff(fileName, Writers.Pages(this), 150); break;
                case SaveFormat.Csv: using (var fs = File.Create(fileName)) Save(fs, SaveFormat.Csv); break;
                default: Writers.Xlsx(this, fileName); break;
            }
        }

        public void Save(string fileName, PdfSaveOptions options)
        {
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                var pages = Writers.Pages(this);
                if (pages.Count == 0) pages.Add(new LaidPage { Width = 612, Height = 792 });
                PdfOut.Write(pdf, pages);
                if (options.Compliance == Rendering.PdfCompliance.PdfA1b) PdfOut.MarkPdfA(pdf, 1, "B");
                else if (options.Compliance == Rendering.PdfCompliance.PdfA1a) PdfOut.MarkPdfA(pdf, 1, "A");
                File.WriteAllBytes(fileName, PdfOut.Save(pdf));
            }
        }

        /// <summary>CSV writes the active sheet.</summary>
        public void Save(Stream stream, SaveFormat format)
        {
            if (format != SaveFormat.Csv) throw new NotSupportedException("Only CSV is written to a stream");
            var sheet = Worksheets[Worksheets.ActiveSheetIndex];
            var sb = new StringBuilder();
            int cols = sheet.Cells.Values.SelectMany(r => r.Keys).DefaultIfEmpty(-1).Max() + 1;
            int last = sheet.Cells.Keys.DefaultIfEmpty(-1).Max();
            for (int r = 0; r <= last; r++)
            {
                var values = Enumerable.Range(0, cols).Select(c => sheet.Get(r, c) ?? "").Select(v => v.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v);
                sb.Append(string.Join(",", values)).Append("\r\n");
            }
            var bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    static class Formula
    {
        static readonly Regex Ref = new Regex(@"^\$?([A-Z]+)\$?(\d+)$");

        public static bool Cell(string a1, out int row, out int col)
        {
            row = col = 0;
            var m = Ref.Match(a1.ToUpperInvariant());
            if (!m.Success) return false;
            foreach (char ch in m.Groups[1].Value) col = col * 26 + (ch - 'A' + 1);
            col--;
            row = int.Parse(m.Groups[2].Value) - 1;
            return true;
        }

        /// <summary>Numbers, cell references, + - * / and parentheses, and SUM, AVERAGE, MIN, MAX, COUNT of ranges.
        /// Anything else gives null and the cell keeps its value.</summary>
        public static double? Evaluate(Worksheet sheet, string formula, int depth)
        {
            if (depth > 20) return null;
            var tokens = Regex.Matches(formula.TrimStart('='), @"\$?[A-Za-z]+\$?\d+:\$?[A-Za-z]+\$?\d+|[A-Za-z]+(?=\()|\$?[A-Za-z]+\$?\d+|\d+(\.\d+)?|[-+*/(),]").Cast<Match>().Select(m => m.Value).ToList();
            int pos = 0;
            try
            {
                double? v = Expr(sheet, tokens, ref pos, depth);
                return pos == tokens.Count ? v : null;
            }
            catch (Exception) { return null; }
        }

        static double? Expr(Worksheet s, List<string> t, ref int p, int d)
        {
            double? v = Term(s, t, ref p, d);
            while (p < t.Count && (t[p] == "+" || t[p] == "-"))
            {
                string op = t[p++];
                double? r = Term(s, t, ref p, d);
                v = op == "+" ? v + r : v - r;
            }
            return v;
        }

        static double? Term(Worksheet s, List<string> t, ref int p, int d)
        {
            double? v = Factor(s, t, ref p, d);
            while (p < t.Count && (t[p] == "*" || t[p] == "/"))
            {
                string op = t[p++];
                double? r = Factor(s, t, ref p, d);
                v = op == "*" ? v * r : v / r;
            }
            return v;
        }

        static IEnumerable<double> Range(Worksheet s, string range, int d)
        {
            var parts = range.Split(':');
            int r1, c1, r2, c2;
            if (!Cell(parts[0], out r1, out c1) || !Cell(parts[parts.Length - 1], out r2, out c2)) yield break;
            for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
                for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                {
                    double? v = Value(s, r, c, d);
                    if (v.HasValue) yield return v.Value;
                }
        }

        static double? Value(Worksheet s, int r, int c, int d)
        {
            string f;
            if (s.Formulas.TryGetValue((long)r << 20 | (uint)c, out f)) return Evaluate(s, f, d + 1);
            double v;
            return double.TryParse(s.Get(r, c), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : (double?)null;
        }

        static double? Factor(Worksheet s, List<string> t, ref int p, int d)
        {
            string tok = t[p++];
            if (tok == "-") return -Factor(s, t, ref p, d);
            if (tok == "(") { var v = Expr(s, t, ref p, d); p++; return v; }
            double n;
            if (double.TryParse(tok, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return n;
            if (p < t.Count && t[p] == "(")
            {
                p++;
                var values = new List<double>();
                while (p < t.Count && t[p] != ")")
                {
                    if (t[p] == ",") { p++; continue; }
                    if (t[p].Contains(":")) values.AddRange(Range(s, t[p++], d));
                    else { var v = Expr(s, t, ref p, d); if (v.HasValue) values.Add(v.Value); }
                }
                p++;
                switch (tok.ToUpperInvariant())
                {
                    case "SUM": return values.Sum();
                    case "AVERAGE": return values.Count > 0 ? values.Average() : (double?)null;
                    case "MIN": return values.Count > 0 ? values.Min() : 0;
                    case "MAX": return values.Count > 0 ? values.Max() : 0;
                    case "COUNT": return values.Count;
                    default: return null;
                }
            }
            int row, col;
            if (Cell(tok, out row, out col)) return Value(s, row, col, d) ?? 0;
            return null;
        }
    }
}

namespace Aspose.Cells.Rendering
{
    public enum PdfCompliance { None, Pdf14, PdfA1a, PdfA1b }
}

namespace Aspose.Cells.Drawing
{
    public class OleObject
    {
        public FileFormatType FileFormatType { get; internal set; }
        public string Label { get; internal set; } = "";
        public byte[] ObjectData { get; internal set; }
    }

    public class OleObjectCollection
    {
        internal readonly List<OleObject> List = new List<OleObject>();
        public int Count { get { return List.Count; } }
        public OleObject this[int index] { get { return List[index]; } }
        public void Clear() { List.Clear(); }
    }
}
