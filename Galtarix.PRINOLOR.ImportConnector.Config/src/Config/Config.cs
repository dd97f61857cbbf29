/*
 * Holds the import settings for one destination as public fields and change-guarded properties, so
 * that XmlSerializer can write and read them; only VRSParameterString is excluded. Default resets
 * the processing options in place. SingleDoc and MultiDoc first call InitCommon for the shared
 * values, then fill in batch, document and form classes and field mappings from
 * BrandProviderRegistry. DoCreateFolder, DoCreateDocument and DoAssignFormType turn the class and
 * form-type strings into yes/no decisions using the sentinels "$Undefined$" and "$Loose$". Small
 * companion classes hold the notification, archive, VRS-profile and smoothing/render flag
 * settings.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class DestinationConfig
    {
        public int Id;
        /// <summary>
        /// Both flag objects are created with the instance, so they are non-null unless later
        /// replaced; they are separate from the integer SmoothFlagsValue and RenderFlagValue
        /// fields.
        /// </summary>
        public SmoothFlags smoothFlags = new SmoothFlags();
        public RenderFlags renderFlags = new RenderFlags();

        private string _destinationname;
        public string DestinationName
        {
            get { return _destinationname;}
            // The setter returns early when the value is equal; string == compares by value, and
            // nothing else happens on change, so it behaves like a plain assignment.
            set { if (_destinationname == value) return; _destinationname = value; }
        }

        private string _destinationdescription;
        public string DestinationDescription
        {
            get { return _destinationdescription;}
            set { if (_destinationdescription == value) return; _destinationdescription = value; }
        }

        private string _xmlTypeNamespace;
        public string XmlTypeNamespace
        {
            get { return _xmlTypeNamespace;}
            set { if (_xmlTypeNamespace == value) return; _xmlTypeNamespace = value; }
        }

        private string _xmlTypeRootElement;
        public string XmlTypeRootElement
        {
            get { return _xmlTypeRootElement;}
            set { if (_xmlTypeRootElement == value) return; _xmlTypeRootElement = value; }
        }

        public eXmlMappingMode XmlMappingMode;
        public bool XmlRendering;

        public string FolderID;

        public bool TerminateMessages;

        public int SmoothFlagsValue;
        public int RenderFlagValue;

        public bool DocumentConversionOptionPdf;
        public bool DocumentConversionOptionTiff;
        public bool DocumentImportOptionOriginal;
        public bool DocumentImportOptionEml;
        public bool DocumentImportOptionMSG;
        public string DocumentImportMessageHeader;
        /// <summary>
        /// Starts at the shared default and is restored to it by both Default and InitCommon.
        /// </summary>
        public int ImageQuality = ConfigInfo.IMAGE_QUALITY_DEFAULT;
        public string ImportContentOption;
        public string ConversionImageFormatOption;
        public string ConversionScaleToOption;
        public string ConversionModeOption;

        public eMsgImportMode MsgImportMode = eMsgImportMode.ContinueImportAndSendToQC;
        /// <summary>
        /// Type and size filters are kept as text, with "0" and empty as the starting values; none
        /// of the reset methods touches them.
        /// </summary>
        public string SkipConvertingFileTypes = string.Empty;
        public string SkipConvertingFileSize = "0";
        public string IgnoreTypes = string.Empty;
        public string IgnoreFileSize = "0";
        public string AllowedTypes = string.Empty;
        /// <summary>
        /// Starts true, and Default, SingleDoc and MultiDoc leave it unchanged.
        /// </summary>
        public bool SaveOriginals2Disk = true;

        public eMsgImportMode_RecptionError MsgImportMode_ReceptionError;

        /// <summary>
        /// The three notification and three archive objects are created eagerly; Default and the
        /// presets never touch them, so they keep their values across resets.
        /// </summary>
        public EmailNotification ImportOkNotification = new EmailNotification();
        public EmailNotification ImportPartialNotification = new EmailNotification();
        public EmailNotification ImportFailedNotification = new EmailNotification();
        public ArchiveToFolder ImportOkArchive = new ArchiveToFolder();
        public ArchiveToFolder ImportPartialArchive = new ArchiveToFolder();
        public ArchiveToFolder ImportFailedArchive = new ArchiveToFolder();

        private string _batchclass;
        public string BatchClass
        {
            get { return _batchclass;}
            set { if (_batchclass == value) return; _batchclass = value; }
        }

        public string FolderClass;
        public string DocumentClass;
        public string FormType;
        public int BatchSize;
        public int BatchTimeOutSecnods;

        public int BatchPriority;
        /// <summary>
        /// The three mapping collections stay null until Default, SingleDoc or MultiDoc assigns
        /// them or a deserialized value fills them.
        /// </summary>
        public FieldMappings IndexFieldMappings;
        public FieldMappings BatchFieldMappings;
        public FieldMappings FolderFieldMappings;
        public string BatchNameScriptPath;
        public string DocumentScriptPath;
        public string reRouteScriptPath;
        public bool CreateDocPerAttachment;

        public bool Send2QCOnError;
        public bool ImportExceptionPage;

        public bool CreateEmptyAlertQCBatch;

        public bool EnableEdiToXML;

        public bool doNormalizePDF;
        public bool doExtractPortfolioPDF;
        public bool doConvertXFAUsingALC;

        public bool RejectOnDocConvError;

        public eVRSProcessing VrsProcessing;  
        public VRSParameters VRSParams = new VRSParameters();
        /// <summary>
        /// Not serialized, so after loading it holds "@" from its initializer until
        /// SetVRSParameterString rebuilds it from VRSParams.
        /// </summary>
        [XmlIgnore]
        public string VRSParameterString = "@";
        public bool DoVRSPdfFiles;

        /// <summary>
        /// Defaults to "None"; no method here resets it.
        /// </summary>
        public string CombineOrder = "None";
        public eConcatenateFiles Concatenatefiles;


        /// <summary>
        /// Call this after changing VRSParams, because nothing else keeps VRSParameterString in
        /// step with them.
        /// </summary>
        public void SetVRSParameterString()
        {
            VRSParameterString = VRSSettingsProcessor.BuildLegacySettingsString( VRSParams, true );
        }

        /// <summary>
        /// Builds one mapping per standard message field name the brand returns, formatting the
        /// brand's mask with that name as {0}. If the mask were "MSG_{0}" and a name "Subject", the
        /// mapping would be FieldMapping("MSG_Subject", "Subject"). An empty name list gives an
        /// empty collection. Each call returns a new collection, so the batch, folder and index
        /// mappings never share one.
        /// </summary>
        private FieldMappings CreateFieldMappings()
        {
            FieldMappings fields = new FieldMappings();

            // mapping for plugin standard fields
            string[] names = Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().GetConnectorMessageFields();
            foreach ( string name in names )
            {
                fields.Add( new FieldMapping( String.Format( Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().GetConnectorStandardFieldMask(), name ), name ) );
            }

            return fields;
        }

        /// <summary>
        /// Resets to defaults without changing DestinationName, FolderClass or the notification and
        /// archive settings. TerminateMessages depends on the brand: it is false for PRINOLOR and true
        /// otherwise.
        /// </summary>
        public void Default()
        {
            if ( Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.IsPRINOLOR )
            {
                this.TerminateMessages = false;
            }
            else
            {
                this.TerminateMessages = true;
            }
            // With FormType empty, DoAssignFormType returns false. DocumentClass empty still lets
            // DoCreateDocument return true, because only "$Loose$" blocks it.
            BatchClass = string.Empty;

            DocumentClass = string.Empty;

            FormType = string.Empty;

            BatchSize = 1;
            BatchTimeOutSecnods = 300;
            BatchPriority = 5;
            // Replaces any existing mappings with new empty collections; previous entries are
            // discarded, not cleared in place.
            IndexFieldMappings = new FieldMappings();
            BatchFieldMappings = new FieldMappings();
            FolderFieldMappings = new FieldMappings();
            BatchNameScriptPath = string.Empty;
            DocumentScriptPath = string.Empty;
            reRouteScriptPath = string.Empty;
            Send2QCOnError = true;
            ImportExceptionPage = true;
            CreateEmptyAlertQCBatch = true;
            DocumentImportOptionOriginal = false;
            DocumentConversionOptionTiff = true;
            DocumentImportOptionEml = false;
            DocumentImportOptionMSG = false;
            DocumentImportMessageHeader = "EMAIL_HEADER_EXCLUDE";
            DocumentConversionOptionPdf = false;
            ConversionImageFormatOption = "200 T6";
            ImportContentOption = "ALL_BODY_FIRST";
            ConversionModeOption = "NO_IMAGE_CONVERSION";
            ConversionScaleToOption = "DISABLED";
            ImageQuality = ConfigInfo.IMAGE_QUALITY_DEFAULT;
            // DoVRSPdfFiles and DocumentImportMessageHeader are reset here but not in InitCommon.
            DoVRSPdfFiles = false;    
        }

        /// <summary>
        /// Shared reset used by the presets. Unlike Default it clears DestinationName and leaves
        /// BatchClass, DocumentClass, FormType, batch size, timeout, mappings,
        /// DocumentImportMessageHeader and DoVRSPdfFiles to the caller.
        /// </summary>
        private void InitCommon()
        {
            if ( Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.IsPRINOLOR )
            {
                this.TerminateMessages = false;
            }
            else
            {
                this.TerminateMessages = true;
            }
            DestinationName = string.Empty;
            this.BatchPriority = 5;
            BatchNameScriptPath = string.Empty;
            DocumentScriptPath = string.Empty;
            reRouteScriptPath = string.Empty;
            Send2QCOnError = true;
            ImportExceptionPage = true;
            CreateEmptyAlertQCBatch = true;
            DocumentImportOptionOriginal = false;
            DocumentConversionOptionTiff = true;
            DocumentImportOptionEml = false;
            DocumentImportOptionMSG = false;
            DocumentConversionOptionPdf = false;
            ConversionImageFormatOption = "200 T6";
            ImportContentOption = "ALL_BODY_FIRST";
            ConversionModeOption = "NO_IMAGE_CONVERSION";
            ConversionScaleToOption = "DISABLED";
            ImageQuality = ConfigInfo.IMAGE_QUALITY_DEFAULT;
        }

        public void SingleDoc()
        {
            // Must run first: it clears DestinationName, which the next step then sets.
            InitCommon();

            DestinationName = "SingleMessageDestination";
            BatchClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_BATCH_CLASS;
            DocumentClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_DOC_CLASS;
            FormType = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_SINGLE_MSG_FORM_TYPE;
           
            // One message per batch; the standard message fields map at batch and folder level,
            // while index mappings stay empty.
            BatchSize = 1;
            BatchTimeOutSecnods = 300;
            IndexFieldMappings = new FieldMappings();
            BatchFieldMappings = CreateFieldMappings();
            FolderFieldMappings = CreateFieldMappings();
        }

        public void MultiDoc()
        {
            // Same order as SingleDoc, so the name set afterwards is not wiped by the reset.
            InitCommon();

            DestinationName = "MultiMessageConnection";
            BatchClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_BATCH_CLASS;
            DocumentClass = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_DOC_CLASS;
            FormType = BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_MULTI_MSG_FORM_TYPE;

            // Up to ten messages per batch; the standard fields map at index and folder level, and
            // batch mappings stay empty.
            BatchSize = 10;
            BatchTimeOutSecnods = 300;
            IndexFieldMappings = CreateFieldMappings();
            FolderFieldMappings = CreateFieldMappings();
            BatchFieldMappings = new FieldMappings();
        }

        /// <summary>
        /// A "$Loose$" DocumentClass also suppresses the folder; for example, FolderClass
        /// "Invoices" with DocumentClass "$Loose$" returns false.
        /// </summary>
        public bool DoCreateFolder()
        {
            // Do create folder only when specified:
            // Undefined or "" => no Folder in destination assigned
            // Loose => no Folder in destination assigned
            if (string.IsNullOrEmpty(this.FolderClass) || this.FolderClass == "$Undefined$" || this.DocumentClass == "$Loose$")
            {
                // Not specified
                return false;
            }

            // OK, Do create.
            return true;
        }

        /// <summary>
        /// Only the exact "$Loose$" string returns false; a null or empty DocumentClass still
        /// returns true.
        /// </summary>
        public bool DoCreateDocument()
        {
            // Do create document only when specified:
            // Loose => no Document in destination assigned
            if (this.DocumentClass == "$Loose$")
            {
                // Not specified
                return false;
            }

            // OK, Do create.
            return true;
        }

        /// <summary>
        /// Same sentinel rule as the folder check: null, empty or "$Undefined$" means no form type
        /// is assigned.
        /// </summary>
        public bool DoAssignFormType()
        {
            if (string.IsNullOrEmpty(this.FormType) || this.FormType == "$Undefined$")
            {
                // Not specified
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when no name has been set yet, for example on a fresh instance before any
        /// preset runs.
        /// </summary>
        public override string ToString()
        {
            return this.DestinationName;
        }
    }

    /// <summary>
    /// Base for the follow-up actions; Active turns a notification or archive action on or off.
    /// </summary>
    public class EABase
    {
        public bool Active;
    }

    /// <summary>
    /// Message settings for one import outcome; the address is used only when RecipientEnabled is
    /// true.
    /// </summary>
    public class EmailNotification: EABase
    {
        public string Originator;
        public string BodyText;
        public string Subject;
        public bool RecipientEnabled;
        public string RecipientAddress;
        public bool DoAttachOriginalEML;
    }

    public class ArchiveToFolder : EABase
    {
        public string Folder;
        public string Prefix;
        /// <summary>
        /// Format starts at 1, and DisableForcingUniqueName starts false.
        /// </summary>
        public int Format = 1;
        public bool DisableForcingUniqueName;
    }

    /// <summary>
    /// Names a set of VRS parameters; Settings is created eagerly, so it is not null on a fresh
    /// instance.
    /// </summary>
    public class VRSProfile
    {
        public string Name;
        public VRSParameters Settings = new VRSParameters();
    }

    /// <summary>
    /// Three smoothing switches, all false on a new instance.
    /// </summary>
    public class SmoothFlags
    {
        public bool PDDrawSmoothLineText;
        public bool PDDrawSmoothLineArt;
        public bool PDDrawSmoothImage;
    }

    /// <summary>
    /// A single rendering switch, false on a new instance.
    /// </summary>
    public class RenderFlags
    {
        public bool PDPageNoDither;
    }
}
