// Stand-in for Aspose.Words (load and save options, resource loading, fields, visitor, licence):
// only the members ObreVel calls, written from its calls.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace Aspose.Words
{
    public enum LoadFormat { Auto, Doc, Docx, Html, Mhtml, Rtf, Text, Odt, WordML }
    public enum SaveFormat { Unknown, Pdf, Text, Html, Mhtml, Tiff, Docx, Rtf }

    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Words accepts no licence.");
        }

        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Words accepts no licence.");
        }
    }

    public abstract class DocumentVisitor
    {
        public virtual VisitorAction VisitRun(Run run) { return VisitorAction.Continue; }
    }
}

namespace Aspose.Words.Fields
{
    public class BarcodeParameters
    {
        public string BarcodeType { get; set; }
        public string BarcodeValue { get; set; }
    }

    public interface IBarcodeGenerator
    {
        Image GetBarcodeImage(BarcodeParameters parameters);
        Image GetOldBarcodeImage(BarcodeParameters parameters);
    }

    public class FieldOptions
    {
        public IBarcodeGenerator BarcodeGenerator { get; set; }
    }
}

namespace Aspose.Words.Loading
{
    public enum ResourceLoadingAction { Default, Skip, UserProvided }
    public enum ResourceType { Image, CssStyleSheet, Document }

    public class ResourceLoadingArgs
    {
        internal byte[] Data;
        internal ResourceLoadingArgs(string uri, string originalUri) { Uri = uri; OriginalUri = originalUri; }
        public string Uri { get; private set; }
        public string OriginalUri { get; private set; }
        public ResourceType ResourceType { get { return ResourceType.Image; } }
        public void SetData(byte[] data) { Data = data; }
    }

    public interface IResourceLoadingCallback
    {
        ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args);
    }

    public class LoadOptions
    {
        public string BaseUri { get; set; }
        public Encoding Encoding { get; set; }
        public LoadFormat LoadFormat { get; set; }
        public IResourceLoadingCallback ResourceLoadingCallback { get; set; }
        public string Password { get; set; }
    }

    public class HtmlLoadOptions : LoadOptions
    {
        public HtmlLoadOptions() { LoadFormat = LoadFormat.Html; }
        public bool SupportVml { get; set; }
    }

    public class TxtLoadOptions : LoadOptions
    {
        public TxtLoadOptions() { LoadFormat = LoadFormat.Text; }
    }
}

namespace Aspose.Words.Saving
{
    public enum PdfCompliance { Pdf17, Pdf20, PdfA1a, PdfA1b, PdfA2a, PdfA2u, PdfUa1 }

    public abstract class SaveOptions
    {
        public virtual SaveFormat SaveFormat { get; set; }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions() { SaveFormat = SaveFormat.Pdf; }
        public bool OptimizeOutput { get; set; }
        public PdfCompliance Compliance { get; set; }
        public bool UpdateFields { get; set; } = true;
    }

    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions() { SaveFormat = SaveFormat.Text; }
        public Encoding Encoding { get; set; } = new UTF8Encoding(true);
    }

    public class HtmlSaveOptions : SaveOptions
    {
        public HtmlSaveOptions() { SaveFormat = SaveFormat.Html; }
        public HtmlSaveOptions(SaveFormat format) { SaveFormat = format; }
        public bool ExportFontsAsBase64 { get; set; }
        public bool ExportImagesAsBase64 { get; set; }
        public bool ExportOriginalUrlForLinkedImages { get; set; }
    }
}
