using System.ComponentModel;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    // The configuration file stores these enums by name, so the configuration tool and the
    // connector share one definition. A second name of the same value is read as that value.

    /// <summary>
    /// How the message data is mapped to XML for the capture import.
    /// </summary>
    public enum eXmlMappingMode
    {
        None = 0,
        none = None,
        Simple = 1,
        Generic = 2,
        generic = Generic,
        XmlAutoImport = 3,
        SmartKeyOrder = 4,
        Passthrough = 5,
        TypeMapping = 6,
        LB3_0 = 7,
        LB2_1x = 8,
        XmlMapping = 9,
        full = 10,
        custom = 11,
        BATCH_MODE = None    // the connector's name for None: fields from the destination's mapping lists
    }

    /// <summary>
    /// What happens to a message whose fields do not match the mapping (order of the form's list).
    /// </summary>
    public enum eMsgImportMode
    {
        ContinueImport = 0,
        CONTINUE_WITH_TASK = ContinueImport,
        ContinueOnXMLMisMatch = ContinueImport,
        NoChange = ContinueImport,
        RejectImport = 1,
        REJECT_MESSAGE = RejectImport,
        RejectMsgOnXMLMismatch = RejectImport,
        RejectMsgAtBeginning = RejectImport,
        ContinueImportAndSendToQC = 2,
        ImportBatchWithErrors = ContinueImportAndSendToQC,
        SEND_TO_QC = ContinueImportAndSendToQC,
        StoreInFaultOnXMLMisMatch = ContinueImportAndSendToQC,
        ContinueAndFaultMsg = ContinueImportAndSendToQC
    }

    /// <summary>
    /// What happens to a message received with errors (order of the form's list).
    /// </summary>
    public enum eMsgImportMode_RecptionError
    {
        ContinueImport = 0,
        RejectImport = 1,
        ImportBatchWithErrors = 2
    }

    public enum eVRSProcessing
    {
        None = 0,
        none = None,
        VRS = 1
    }

    public enum eConcatenateFiles
    {
        None = 0,
        ConcatenatePDF = 1
    }

    public enum eMultipageTIFF
    {
        Pages = 0,
        Documents = 1,
        Batches = 2
    }

    public enum eTriggerFileHandling
    {
        Rename = 0,
        Delete = 1
    }

    /// <summary>
    /// Active imports of a connection.
    /// </summary>
    public enum eActiveImportType
    {
        [Description("SMTP")]
        SMTP,
        [Description("FoIP")]
        FOIP,
        [Description("Web service")]
        WS,
        [Description("HTTP hot folder")]
        HttpHotFolder,
        [Description("Web import")]
        GaltarixWebImport,
        [Description("Capture API")]
        KCApi
    }

    /// <summary>
    /// Licensed features; the value is the feature id asked of the licence server.
    /// </summary>
    public enum eKICEDFeatures
    {
        [Description("E-mail import")]
        Email = 1,
        [Description("Fax import")]
        Fax = 2,
        [Description("File import")]
        File = 3,
        [Description("FoIP import")]
        Foip = 4,
        [Description("Web service import")]
        Webservice = 5,
        [Description("VRS")]
        VRS = 6,
        [Description("Message connector")]
        CALREMEX_CONNECTOR = 7,
        [Description("Import with VRS")]
        FEATURE_IMPORT_TO_KC_WITH_VRS = 8,
        [Description("Capture API (WCF)")]
        KC_API_WCF = 9,
        [Description("Capture API (web upload)")]
        KC_API_WEBUPLOAD = 10,
        [Description("Folder import")]
        KC_FOLDER_IMPORT = 11,
        [Description("Hot folder")]
        KC_HOTFOLDER = 12,
        [Description("VRS (capture)")]
        kic_vrs = 13
    }
}
