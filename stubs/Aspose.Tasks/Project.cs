// Stand-in for Aspose.Tasks (Microsoft Project): only the members ObreVel calls, written from its
// calls. The PDF holds the text found in the .mpp file (or the names of an XML project's tasks),
// on one page when RenderToSinglePage is set, through StubPdf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StubPdf;

namespace Aspose.Tasks
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Tasks accepts no licence.");
        }
    }

    public class Project
    {
        readonly List<string> texts;

        public Project(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            string head = System.Text.Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 512));
            if (head.Contains("<Project"))
            {
                var xml = System.Xml.Linq.XDocument.Load(new MemoryStream(data));
                texts = xml.Descendants().Where(e => e.Name.LocalName == "Task").Select(t => t.Elements().FirstOrDefault(e => e.Name.LocalName == "Name")).Where(n => n != null).Select(n => n.Value).ToList();
            }
            else texts = TextScan.Find(data);
        }

        public void Save(string fileName, Saving.PdfSaveOptions options)
        {
            var format = new PageFormat { Width = 842, Height = 595 };
            if (options != null && options.RenderToSinglePage) format.Height = Math.Max(595, texts.Count * 11 * 1.2 + format.Top + format.Bottom + 10);
            PdfOut.Save(Layout.Run(format, texts.Select(t => (Block)new Para(t)).ToList()), fileName);
        }
    }
}

namespace Aspose.Tasks.Saving
{
    public class PdfSaveOptions
    {
        public bool RenderToSinglePage { get; set; }
    }
}
