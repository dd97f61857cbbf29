// Stand-in for Aspose.Pdf (Document, pages, metadata, embedded files, outlines, PDF/A conversion):
// only the members ObreVel calls, written from its calls, working over PDFsharp through StubPdf.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Aspose.Pdf.Annotations;
using StubPdf;

namespace Aspose.Pdf
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Pdf accepts no licence.");
        }

        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Pdf accepts no licence.");
        }
    }

    public class InvalidPasswordException : Exception
    {
        public InvalidPasswordException(string message, Exception inner) : base(message, inner) { }
    }

    public enum SaveFormat { Pdf }
    public enum PageLayout { Default, SinglePage, OneColumn, TwoColumnLeft, TwoColumnRight, TwoPageLeft, TwoPageRight }
    public enum PdfFormat { v_1_0, v_1_1, v_1_2, v_1_3, v_1_4, v_1_5, v_1_6, v_1_7, v_2_0, PDF_A_1A, PDF_A_1B, PDF_A_2A, PDF_A_2B, PDF_A_2U, PDF_A_3A, PDF_A_3B, PDF_A_3U }
    public enum ConvertErrorAction { Delete, None }
    public enum ConvertTransparencyAction { Default, Mask }

    public sealed class Document : IDisposable
    {
        internal PdfDocument Pdf;
        internal string Password;
        internal readonly List<Page> Pending = new List<Page>();
        PdfDocument importTwin;
        int changes, twinChanges = -1;

        public Document()
        {
            Pdf = new PdfDocument();
        }

        public Document(string filename) : this(filename, (string)null) { }

        public Document(string filename, string password)
        {
            Password = password;
            try
            {
                Pdf = PdfOut.Open(filename, password);
                if (!Pdf.SecuritySettings.IsEncrypted) Password = null;
            }
            catch (PdfReaderException e) when (e.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                throw new InvalidPasswordException(e.Message, e);
            }
        }

        public Document(string filename, XpsLoadOptions options)
        {
            Pdf = new PdfDocument();
            PdfOut.Write(Pdf, Xps.Read(filename));
        }

        public Document(Stream input, HtmlLoadOptions options)
        {
            string html = new StreamReader(input, Encoding.UTF8, true).ReadToEnd();
            string baseDir = options != null ? options.BasePath : null;
            var blocks = Html.Parse(html, src => LoadLocal(baseDir, src));
            var format = new PageFormat();
            if (options != null && options.PageInfo.IsLandscape) { format.Width = 842; format.Height = 595; }
            Pdf = new PdfDocument();
            PdfOut.Write(Pdf, Layout.Run(format, blocks));
        }

        static byte[] LoadLocal(string baseDir, string src)
        {
            Uri uri;
            if (Uri.TryCreate(src, UriKind.Absolute, out uri)) return uri.IsFile && File.Exists(uri.LocalPath) ? File.ReadAllBytes(uri.LocalPath) : null;
            if (baseDir == null) return null;
            string dir = File.Exists(baseDir) ? Path.GetDirectoryName(baseDir) : baseDir;
            string path = Path.Combine(dir, src.Replace('/', Path.DirectorySeparatorChar));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        internal void Changed() { changes++; }

        /// <summary>Lays out the paragraphs given to pages made with Pages.Add().</summary>
        internal void Flush()
        {
            if (Pending.Count == 0) return;
            foreach (var page in Pending.OrderByDescending(p => p.Index).ToList())
            {
                var info = page.PageInfo;
                var format = new PageFormat
                {
                    Width = info.Width, Height = info.Height,
                    Left = info.Margin.Left, Right = info.Margin.Right, Top = info.Margin.Top, Bottom = info.Margin.Bottom
                };
                var blocks = new List<Block>();
                var sections = new List<KeyValuePair<PageFormat, List<Block>>> { new KeyValuePair<PageFormat, List<Block>>(format, blocks) };
                foreach (var p in page.Paragraphs.Items)
                {
                    if (p is Text.TextFragment)
                    {
                        var f = (Text.TextFragment)p;
                        var para = new Para(f.Text, f.TextState.FontSize);
                        blocks.Add(para);
                    }
                    else if (p is Image && ((Image)p).ImageStream != null)
                    {
                        var ms = new MemoryStream();
                        ((Image)p).ImageStream.CopyTo(ms);
                        // each frame of a multi-page image (a TIFF) starts a page; an unreadable image throws
                        var pictures = Images.Pictures(ms.ToArray());
                        for (int i = 0; i < pictures.Count; i++)
                        {
                            if (i > 0) sections.Add(new KeyValuePair<PageFormat, List<Block>>(format, blocks = new List<Block>()));
                            blocks.Add(pictures[i]);
                        }
                    }
                }
                var laid = Layout.Run(sections);
                if (laid.Count == 0) continue;
                PdfOut.Write(Pdf, laid, new[] { Pdf.Pages[page.Index] }, page.Index + 1);
            }
            Pending.Clear();
            Changed();
        }

        /// <summary>Writes the document and reopens it, so it can still be used.</summary>
        internal byte[] Snapshot()
        {
            Flush();
            byte[] data = PdfOut.Save(Pdf);
            Pdf = PdfOut.Open(data, Password);
            return data;
        }

        /// <summary>The document opened for taking pages into another one.</summary>
        internal PdfDocument ImportTwin()
        {
            if (importTwin == null || twinChanges != changes || Pending.Count > 0)
            {
                importTwin = PdfOut.Open(Snapshot(), Password, PdfDocumentOpenMode.Import);
                twinChanges = changes;
            }
            return importTwin;
        }

        public PageCollection Pages { get { return new PageCollection(this); } }

        public Metadata Metadata { get { return new Metadata(PdfOut.Xmp(Pdf)); } }

        public EmbeddedFileCollection EmbeddedFiles { get { return new EmbeddedFileCollection(this); } }

        public Forms.Form Form { get { return new Forms.Form(this); } }

        public Collection Collection
        {
            get { return Pdf.Internals.Catalog.Elements.ContainsKey("/Collection") ? new Collection(this) : null; }
        }

        public OutlineCollection Outlines { get { return new OutlineCollection(this); } }

        public bool IsEncrypted { get { return Pdf.SecuritySettings.IsEncrypted; } }

        public PdfFormat PdfFormat
        {
            get
            {
                var tag = Pdf.Tag as string;
                PdfFormat marked;
                if (tag != null && tag.StartsWith("PDF/A-") && Enum.TryParse("PDF_A_" + tag.Substring(6), out marked)) return marked;
                string xmp = PdfOut.Xmp(Pdf);
                if (xmp != null)
                {
                    var part = System.Text.RegularExpressions.Regex.Match(xmp, @"pdfaid:part(?:>|=[""'])(\d)");
                    var conf = System.Text.RegularExpressions.Regex.Match(xmp, @"pdfaid:conformance(?:>|=[""'])([ABUabu])");
                    if (part.Success)
                    {
                        PdfFormat f;
                        if (Enum.TryParse("PDF_A_" + part.Groups[1].Value + (conf.Success ? conf.Groups[1].Value.ToUpperInvariant() : "B"), out f)) return f;
                    }
                }
                int v = Pdf.Version;
                if (v >= 20) return PdfFormat.v_2_0;
                return (PdfFormat)Math.Max(0, Math.Min(7, v - 10));
            }
        }

        public GoToAction OpenAction
        {
            set
            {
                Pdf.Internals.Catalog.Elements["/OpenAction"] = value.ToPdf(this);
                Changed();
            }
        }

        public PageLayout PageLayout
        {
            set
            {
                Pdf.PageLayout = value == PageLayout.SinglePage ? PdfPageLayout.SinglePage : value == PageLayout.OneColumn ? PdfPageLayout.OneColumn : PdfPageLayout.SinglePage;
                Changed();
            }
        }

        /// <summary>Converts to the format: a PDF version, or PDF/A marked with its XMP identification.</summary>
        public bool Convert(PdfFormatConversionOptions options)
        {
            Flush();
            string name = options.Format.ToString();
            if (name.StartsWith("PDF_A_"))
            {
                PdfOut.MarkPdfA(Pdf, name[6] - '0', name.Substring(7));
            }
            else
            {
                Pdf.Version = 10 + (int)options.Format;
            }
            if (!string.IsNullOrEmpty(options.LogFileName))
            {
                new XDocument(new XElement("Document", new XAttribute("Name", Pdf.FullPath ?? ""), new XAttribute("Conformance", name), new XElement("Problems"))).Save(options.LogFileName);
            }
            Changed();
            return true;
        }

        public void Decrypt()
        {
            Pdf.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
            Password = null;
            Changed();
        }

        public void Save(string outputFileName)
        {
            File.WriteAllBytes(outputFileName, Snapshot());
        }

        public void Save(string outputFileName, SaveFormat format)
        {
            Save(outputFileName);
        }

        public void Dispose() { }
    }

    public class PdfFormatConversionOptions
    {
        public PdfFormatConversionOptions(PdfFormat format) { Format = format; NonSpecificationCases = new NonSpecificationFlags(); }
        public PdfFormat Format { get; set; }
        public string LogFileName { get; set; }
        public ConvertErrorAction ErrorAction { get; set; }
        public ConvertTransparencyAction TransparencyAction { get; set; }
        public NonSpecificationFlags NonSpecificationCases { get; private set; }
    }

    public class NonSpecificationFlags
    {
        public bool CheckDifferentNamesInFontDictionaries { get; set; }
    }

    public class LoadOptions { }

    public class XpsLoadOptions : LoadOptions { }

    public class HtmlLoadOptions : LoadOptions
    {
        public HtmlLoadOptions(string basePath) { BasePath = basePath; PageInfo = new PageInfo(); }
        public string BasePath { get; private set; }
        public PageInfo PageInfo { get; set; }
    }

    public class PageSize
    {
        public PageSize(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>Glyphs of the fixed pages of an XPS package, as laid-out PDF pages.</summary>
    static class Xps
    {
        public static List<LaidPage> Read(string file)
        {
            var parts = Package.Read(File.ReadAllBytes(file));
            if (parts == null) throw new InvalidDataException("The file is not an XPS package.");
            var pages = new List<LaidPage>();
            var names = parts.Keys.Where(k => k.EndsWith(".fpage", StringComparison.OrdinalIgnoreCase))
                .OrderBy(k => k.Length).ThenBy(k => k, StringComparer.OrdinalIgnoreCase);
            foreach (var name in names)
            {
                var root = Package.Xml(parts, name).Root;
                double k = 0.75;
                var page = new LaidPage { Width = Num(root, "Width", 816) * k, Height = Num(root, "Height", 1056) * k };
                foreach (var g in root.Descendants().Where(e => e.Name.LocalName == "Glyphs"))
                {
                    string text = (string)g.Attribute("UnicodeString");
                    if (string.IsNullOrEmpty(text)) continue;
                    if (text.StartsWith("{}")) text = text.Substring(2);
                    page.Text.Add(new Glyphs { X = Num(g, "OriginX", 0) * k, Y = page.Height - Num(g, "OriginY", 0) * k, Size = Num(g, "FontRenderingEmSize", 16) * k, Text = text });
                }
                pages.Add(page);
            }
            return pages;
        }

        static double Num(XElement e, string name, double def)
        {
            double v;
            var a = e.Attribute(name);
            return a != null && double.TryParse(a.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : def;
        }
    }
}
