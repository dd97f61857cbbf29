// Stand-in for Aspose.Note (OneNote): only the members ObreVel calls, written from its calls. The PDF
// holds the text found in the .one file, through StubPdf.
using System;
using System.IO;
using System.Linq;
using StubPdf;

namespace Aspose.Note
{
    public enum SaveFormat { Pdf, One, Png }

    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Note accepts no licence.");
        }
    }

    public class Document
    {
        readonly string[] texts;

        public Document(string filePath)
        {
            texts = TextScan.Find(File.ReadAllBytes(filePath)).ToArray();
        }

        public void Save(string fileName, SaveFormat format)
        {
            if (format != SaveFormat.Pdf) throw new NotSupportedException("Only PDF is written by this stand-in");
            PdfOut.Save(Layout.Run(new PageFormat(), texts.Select(t => (Block)new Para(t)).ToList()), fileName);
        }
    }
}
