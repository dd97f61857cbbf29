namespace ObreVel.ALCWebRef
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum AcrobatVersion
    {
        auto,
        Acrobat_6,
        Acrobat_7_0,
        Acrobat_7_0_5,
        Acrobat_8,
        Acrobat_8_1,
        Acrobat_9,
        Acrobat_10,
        Acrobat_10_1,
        Acrobat_11
    }

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void generateOutputCompletedEventHandler(object sender, generateOutputCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void generatePDFOutput2CompletedEventHandler(object sender, generatePDFOutput2CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void generatePDFOutputCompletedEventHandler(object sender, generatePDFOutputCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void generatePrintedOutput2CompletedEventHandler(object sender, generatePrintedOutput2CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void generatePrintedOutputCompletedEventHandler(object sender, generatePrintedOutputCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void getResultCompletedEventHandler(object sender, getResultCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void LPRPrintCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void printCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void resetCacheCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void sendToPrinterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transformPDFCompletedEventHandler(object sender, transformPDFCompletedEventArgs e);

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum OutputJog
    {
        usePrinterSetting,
        none,
        pageSet
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum PDFAConformance
    {
        A,
        B
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum PDFARevisionNumber
    {
        Revision_1
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum Pagination
    {
        simplex,
        duplexShortEdge,
        duplexLongEdge
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum PrinterProtocol
    {
        CUPS,
        DirectIP,
        LPD,
        SharedPrinter,
        CIFS
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum PrintFormat
    {
        PCL,
        PostScript,
        ZPL,
        GenericColorPCL,
        GenericPSLevel3,
        ZPL300DPI,
        ZPL600DPI,
        IPL,
        IPL300DPI,
        IPL400DPI,
        TPCL,
        TPCL305DPI,
        TPCL600DPI,
        DPL,
        DPL300DPI,
        DPL406DPI,
        DPL600DPI
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum ResourcesInPDF
    {
        NONE,
        IMAGES
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum RetainSignatureField
    {
        None,
        All,
        Signed_Signature_Fields_Only,
        Unsigned_Signature_Fields_Only
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum Staple
    {
        usePrinterSetting,
        on,
        off
    }

    [GeneratedCode("System.Xml", "4.8.3752.0"), Serializable, XmlType(Namespace="http://adobe.com/idp/services")]
    public enum TransformationFormat
    {
        PDF,
        PDFA
    }
}
