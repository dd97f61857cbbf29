// Shared by the stand-ins of Aspose, Datalogics and Pdftools (stubs/): the plain document model
// (paragraphs of text runs, pictures, tables) and its layout into pages. Not a part of any library.
using System;
using System.Collections.Generic;
using System.Linq;

namespace StubPdf
{
    public class TextRun
    {
        public string Text = "";
        public double Size = 11;
        public bool Bold, Italic, Underline, Mono, Hidden;
        /// <summary>Replaced by the page number when laid out (a PAGE field).</summary>
        public bool PageField;
    }

    public abstract class Block { }

    public class Para : Block
    {
        public List<TextRun> Runs = new List<TextRun>();
        public bool PageBreakBefore, Center;
        public double LineSpacing = 1.0;
        public Para() { }
        public Para(string text, double size = 11) { Runs.Add(new TextRun { Text = text ?? "", Size = size }); }
        public string Text { get { return string.Concat(Runs.Where(r => !r.Hidden).Select(r => r.Text)); } }
    }

    public class Picture : Block
    {
        public byte[] Data;
        /// <summary>Size in points; 0 takes the image's own size.</summary>
        public double Width, Height;
    }

    public class Table : Block
    {
        public List<List<List<Block>>> Rows = new List<List<List<Block>>>();
    }

    public class PageFormat
    {
        public double Width = 595, Height = 842, Left = 72, Right = 72, Top = 72, Bottom = 72;
        public List<Para> Header = new List<Para>();
        public PageFormat Clone() { var f = (PageFormat)MemberwiseClone(); f.Header = new List<Para>(Header); return f; }
    }

    public class Glyphs
    {
        public double X, Y, Size;
        public string Text;
        public bool Bold, Italic, Mono;
    }

    public class PlacedPicture
    {
        public double X, Y, W, H;
        public byte[] Data;
    }

    public class LaidPage
    {
        public double Width, Height;
        public List<Glyphs> Text = new List<Glyphs>();
        public List<PlacedPicture> Pictures = new List<PlacedPicture>();
    }

    public static class Layout
    {
        static readonly int[] HelveticaWidths = {
            278,278,355,556,556,889,667,191,333,333,389,584,278,333,278,278,556,556,556,556,556,556,556,556,556,556,
            278,278,584,584,584,556,1015,667,667,722,722,667,611,778,722,278,500,667,556,833,722,778,667,778,722,667,
            611,722,667,944,667,667,611,278,278,278,469,556,333,556,556,500,556,556,278,556,556,222,222,500,222,833,
            556,556,556,556,333,500,278,556,500,722,500,500,500,334,260,334,584 };

        public static double Measure(string text, double size, bool bold, bool mono)
        {
            double w = 0;
            foreach (char c in text)
            {
                if (mono) w += 600;
                else w += (c >= 32 && c <= 126 ? HelveticaWidths[c - 32] : 556) * (bold ? 1.06 : 1.0);
            }
            return w * size / 1000.0;
        }

        class Token { public string Text; public TextRun Style; public bool Break; }

        /// <summary>Lays out each (format, blocks) section from a new page.</summary>
        public static List<LaidPage> Run(IEnumerable<KeyValuePair<PageFormat, List<Block>>> sections, Dictionary<Block, int> placed = null)
        {
            var pages = new List<LaidPage>();
            foreach (var section in sections)
            {
                var state = new State { Format = section.Key, Pages = pages, Placed = placed };
                state.NewPage();
                foreach (var block in section.Value)
                {
                    state.Place(block);
                }
            }
            return pages;
        }

        public static List<LaidPage> Run(PageFormat format, List<Block> blocks)
        {
            return Run(new[] { new KeyValuePair<PageFormat, List<Block>>(format, blocks) });
        }

        class State
        {
            public PageFormat Format;
            public List<LaidPage> Pages;
            public Dictionary<Block, int> Placed;
            LaidPage page;

            void Mark(Block block)
            {
                if (Placed != null && block != null && !Placed.ContainsKey(block)) Placed[block] = Pages.Count;
            }
            double y;
            bool empty;

            double Avail { get { return Format.Width - Format.Left - Format.Right; } }

            public void NewPage()
            {
                page = new LaidPage { Width = Format.Width, Height = Format.Height };
                Pages.Add(page);
                y = Format.Height - Format.Top;
                empty = true;
                if (Format.Header.Count > 0)
                {
                    double hy = Format.Height - Math.Max(Format.Top / 2, 20);
                    foreach (var h in Format.Header)
                    {
                        string text = string.Concat(h.Runs.Select(r => r.PageField ? Pages.Count.ToString() : r.Text));
                        double size = h.Runs.Count > 0 ? h.Runs[0].Size : 10;
                        double w = Measure(text, size, false, false);
                        double x = h.Center ? (Format.Width - w) / 2 : Format.Left;
                        page.Text.Add(new Glyphs { X = x, Y = hy, Size = size, Text = text });
                        hy -= size * 1.2;
                    }
                }
            }

            public void Place(Block block)
            {
                if (block is Para) PlacePara((Para)block);
                else if (block is Picture) PlacePicture((Picture)block);
                else if (block is Table)
                {
                    foreach (var row in ((Table)block).Rows)
                    {
                        var line = new Para();
                        var pictures = new List<Block>();
                        var cellParas = new List<Block>();
                        foreach (var cell in row)
                        {
                            if (line.Runs.Count > 0) line.Runs.Add(new TextRun { Text = "    " });
                            foreach (var b in Flatten(cell))
                            {
                                if (b is Para)
                                {
                                    if (line.Runs.Count > 0 && !(line.Runs.Last().Text.EndsWith(" "))) line.Runs.Add(new TextRun { Text = " " });
                                    line.Runs.AddRange(((Para)b).Runs);
                                    cellParas.Add(b);
                                }
                                else pictures.Add(b);
                            }
                        }
                        PlacePara(line);
                        foreach (var p in cellParas) Mark(p);
                        foreach (var p in pictures) Place(p);
                    }
                }
            }

            static IEnumerable<Block> Flatten(List<Block> blocks)
            {
                foreach (var b in blocks)
                {
                    if (b is Table) { foreach (var row in ((Table)b).Rows) foreach (var cell in row) foreach (var x in Flatten(cell)) yield return x; }
                    else yield return b;
                }
            }

            void PlacePicture(Picture pic)
            {
                if (pic.Data == null || pic.Data.Length == 0) return;
                double w = pic.Width, h = pic.Height;
                if (w <= 0 || h <= 0)
                {
                    var size = Images.SizeInPoints(pic.Data);
                    w = size.Width; h = size.Height;
                }
                if (w <= 0 || h <= 0) return;
                double maxH = Format.Height - Format.Top - Format.Bottom;
                double scale = Math.Min(1, Math.Min(Avail / w, maxH / h));
                w *= scale; h *= scale;
                if (y - h < Format.Bottom && !empty) NewPage();
                Mark(pic);
                y -= h;
                page.Pictures.Add(new PlacedPicture { X = Format.Left, Y = y, W = w, H = h, Data = pic.Data });
                empty = false;
            }

            void PlacePara(Para para)
            {
                if (para.PageBreakBefore && !empty) NewPage();
                var tokens = new List<Token>();
                var runs = new List<TextRun>();
                foreach (var run in para.Runs)
                {
                    // runs of one style are one text, so a word split over runs is not broken across lines
                    var last = runs.Count > 0 ? runs[runs.Count - 1] : null;
                    if (last != null && !last.PageField && !run.PageField && last.Size == run.Size && last.Bold == run.Bold && last.Italic == run.Italic
                        && last.Mono == run.Mono && last.Underline == run.Underline && last.Hidden == run.Hidden)
                        runs[runs.Count - 1] = new TextRun { Text = last.Text + run.Text, Size = last.Size, Bold = last.Bold, Italic = last.Italic, Mono = last.Mono, Underline = last.Underline, Hidden = last.Hidden };
                    else runs.Add(run);
                }
                foreach (var run in runs)
                {
                    if (run.Hidden) continue;
                    string text = run.PageField ? Pages.Count.ToString() : (run.Text ?? "");
                    text = text.Replace("\t", "    ").Replace("\r\n", "\n").Replace('\r', '\n').Replace('\v', '\n');
                    int start = 0;
                    for (int i = 0; i <= text.Length; i++)
                    {
                        bool end = i == text.Length;
                        char c = end ? '\0' : text[i];
                        if (end || c == ' ' || c == '\n' || c == '\f')
                        {
                            int stop = (!end && c == ' ') ? i + 1 : i;
                            if (stop > start) tokens.Add(new Token { Text = text.Substring(start, stop - start), Style = run });
                            if (!end && (c == '\n' || c == '\f')) tokens.Add(new Token { Break = true, Text = c.ToString(), Style = run });
                            start = i + 1;
                        }
                    }
                }
                double defaultSize = para.Runs.Count > 0 ? para.Runs.Max(r => r.Size) : 11;
                var line = new List<Token>();
                double lineWidth = 0;
                int index = 0;
                while (true)
                {
                    Token t = index < tokens.Count ? tokens[index] : null;
                    if (t != null && !t.Break)
                    {
                        double w = Measure(t.Text, t.Style.Size, t.Style.Bold, t.Style.Mono);
                        if (lineWidth + Measure(t.Text.TrimEnd(), t.Style.Size, t.Style.Bold, t.Style.Mono) <= Avail || line.Count == 0)
                        {
                            if (line.Count == 0 && w > Avail && t.Text.Length > 1)
                            {
                                // a word wider than the line is cut
                                int n = t.Text.Length;
                                while (n > 1 && Measure(t.Text.Substring(0, n), t.Style.Size, t.Style.Bold, t.Style.Mono) > Avail) n--;
                                tokens.Insert(index + 1, new Token { Text = t.Text.Substring(n), Style = t.Style });
                                t.Text = t.Text.Substring(0, n);
                                w = Measure(t.Text, t.Style.Size, t.Style.Bold, t.Style.Mono);
                            }
                            line.Add(t);
                            lineWidth += w;
                            index++;
                            continue;
                        }
                    }
                    EmitLine(line, para, defaultSize);
                    line.Clear();
                    lineWidth = 0;
                    if (t == null) break;
                    if (t.Break) { index++; if (t.Text == "\f") NewPage(); }
                }
            }

            void EmitLine(List<Token> line, Para para, double defaultSize)
            {
                double size = line.Count > 0 ? line.Max(t => t.Style.Size) : defaultSize;
                double height = size * 1.2 * (para.LineSpacing > 0 ? para.LineSpacing : 1);
                if (y - height < Format.Bottom && !empty) NewPage();
                Mark(para);
                y -= height;
                double width = line.Sum(t => Measure(t.Text, t.Style.Size, t.Style.Bold, t.Style.Mono));
                double x = para.Center ? Format.Left + Math.Max(0, (Avail - width) / 2) : Format.Left;
                Glyphs current = null;
                foreach (var t in line)
                {
                    if (current != null && current.Size == t.Style.Size && current.Bold == t.Style.Bold && current.Italic == t.Style.Italic && current.Mono == t.Style.Mono)
                    {
                        current.Text += t.Text;
                    }
                    else
                    {
                        if (current != null) x += Measure(current.Text, current.Size, current.Bold, current.Mono);
                        current = new Glyphs { X = x, Y = y + size * 0.25, Size = t.Style.Size, Bold = t.Style.Bold, Italic = t.Style.Italic, Mono = t.Style.Mono, Text = t.Text };
                        page.Text.Add(current);
                    }
                }
                empty = false;
            }
        }
    }
}
