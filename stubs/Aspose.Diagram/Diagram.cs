// Stand-in for Aspose.Diagram (Visio): only the members ObreVel calls, written from its calls.
// A .vsdx gives the text of the shapes of each page; a binary .vsd the text found in it. The PDF has
// a page with that text for each drawing page, through StubPdf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StubPdf;

namespace Aspose.Diagram
{
    public enum SaveFileFormat { PDF, VSDX, XPS }

    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Diagram accepts no licence.");
        }
    }

    public class Diagram
    {
        readonly List<List<string>> pages = new List<List<string>>();

        public Diagram(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            var parts = Package.Read(data);
            if (parts != null)
            {
                var names = parts.Keys.Where(k => k.StartsWith("visio/pages/page", StringComparison.OrdinalIgnoreCase) && k.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    .OrderBy(k => k.Length).ThenBy(k => k, StringComparer.OrdinalIgnoreCase);
                foreach (var name in names)
                {
                    var xml = Package.Xml(parts, name);
                    pages.Add(xml.Descendants().Where(e => e.Name.LocalName == "Text").Select(e => string.Concat(e.Nodes().OfType<System.Xml.Linq.XText>().Select(t => t.Value)).Trim()).Where(t => t.Length > 0).ToList());
                }
            }
            else pages.Add(TextScan.Find(data));
            if (pages.Count == 0) pages.Add(new List<string>());
        }

        public void Save(Stream stream, SaveFileFormat format)
        {
            if (format != SaveFileFormat.PDF) throw new NotSupportedException("Only PDF is written by this stand-in");
            var sections = pages.Select(p => new KeyValuePair<PageFormat, List<Block>>(new PageFormat { Width = 842, Height = 595 }, p.Select(t => (Block)new Para(t)).ToList()));
            var bytes = PdfOut.ToBytes(Layout.Run(sections));
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
