/*
 * Provides the Windows Forms dialog that edits one destination's import settings, with tabs for
 * batch and class choices, field mappings, conversion options, scripts and email or folder
 * notifications. The public constructor builds the controls, stores the destination, the overall
 * configuration and the XML type list, and then localizes the form. It then checks every
 * connection in the configuration. If this destination is any connection's default, the XML type
 * combo box is locked and an explanatory tooltip is shown on an info button. Field initializers
 * create the change detector, the notification table and the notification settings array before
 * any constructor body runs.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config {
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Net;
    using System.Windows.Forms;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraNavBar;
    using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
    using log4net;
    using Microsoft.Win32;

    public partial class frmEditDestination : Form {
        /// <summary>
        /// File dialog filter in the "description | pattern" form, so a browse dialog using it
        /// lists only files ending in .cs.
        /// </summary>
        private const string BROWSE_CSHARP_FILES_PATTERN = "C# Files | *.cs";
        /// <summary>
        /// Characters held as path constraints; each of them is also rejected by Windows in file
        /// and folder names.
        /// </summary>
        private const string pathConstraints = "/*?<>|\"";
        /// <summary>
        /// Sub-folder values get the colon as an extra constraint on top of the path list, so a
        /// drive-style prefix such as "C:" cannot appear inside a sub-folder value.
        /// </summary>
        private const string subFolderConstraints = ":";

        /// <summary>
        /// The destination being edited, set only by the public constructor; the protected
        /// constructor leaves it null.
        /// </summary>
        private DestinationConfig _destinationConfig;
        /// <summary>
        /// Whole configuration, including every connection; the public constructor reads its
        /// Connections to decide whether the XML type may be changed.
        /// </summary>
        private ConfigInfo _configuration;
        /// <summary>
        /// XML type definitions passed in by the caller, kept for the XML type and mapping
        /// controls.
        /// </summary>
        private Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping.XmlTypes _xmlTypes;

        /// <summary>
        /// Not assigned anywhere in this code, so it stays null until some other member sets it.
        /// </summary>
        IPHostEntry localHostEntry;

        private Button btnSaveDest;
        private Button btnCancelDest;
        private IContainer components;
        /// <summary>
        /// Logger named after this form type; log4net returns the same named logger for every
        /// instance, so creating it per instance adds no separate log stream.
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof(frmEditDestination));
        private TabPage tabImportSettings;
        private TabControl tabControl1;
        private TabPage tabAdditionalSettings;
        private GroupBox grpMessageImportMode;
        private CheckBox chkConvertTiff;
        private CheckBox chkConvertPDF;
        private Label lblConvertTo;
        private TabPage tabImportMappings;
        private GroupBox grpMappings;
        private TabControl tabControl2;
        private TabPage tabBatchFields;
        private FieldMappingListView lvBatchFieldMappings;
        private TabPage tabFolderFields;
        private TabPage tabDocumentFields;
        private FieldMappingListView lvDocFieldMappings;
        private FieldMappingListView lvFolderFieldMappings;
        private GroupBox grpErrorHandling;
        private Label lblImportExceptionPage;
        private CheckBox chkImportExceptionPage;
        private Label lblSend2QC;
        private CheckBox chkSend2QC;
        private GroupBox grpBatchSettings;
        private NumericUpDown numBatchSize;
        private Label lblBatchSize;
        private Label lblBatchTimeout;
        private Label lblBatchPriority;
        private Label lblBatchTimeoutUnit;
        private NumericUpDown numPriority;
        private NumericUpDown numBatchTimeout;
        private ComboBox cboImgFormat;
        private Label lblImageFormat;
        private Label lblFormType;
        private ComboBox cboFormType;
        private ComboBox cboFolderClass;
        private Label lblFolderClass;
        private ComboBox cboBatchClass;
        private Label lblBatchClass;
        private ComboBox cboDocClass;
        private Label lblDocClass;
        private GroupBox grpDestinationInfo;
        private Label lblDestinationDescription;
        private Label lblDestinationName;
        private TextBox txtDestinationDescription;
        private TextBox txtDestinationName;
        private CheckBox chkDocPerAttachment;
        private Label lblDocPerAttachment;
        private Label lblEmpyBatchOnError;
        private CheckBox chkEmptyBatchOnError;
        private GroupBox grpMessageContentOptions;
        private ComboBox cboImportContent;
        private Label lblImportContent;
        private Label lblIncludeOriginalContentEml;
        private CheckBox chkIncludeOriginalContentEml;
        private Label lblIncludeOriginalContent;
        private CheckBox chkIncludeOriginalContent;
        private ComboBox cboConversionMode;
        private Label lblConversionMode;
        private Button btnHelp;
        private ComboBox cboOriginalsOption;
        private Label lblOriginalsOption;
        private GroupBox grpAdvancedMessageSettings;
        private CheckBox chkKeepMessageUnconfirmed;
        private Label lblKeepMessageUnconfirmed;
        private CheckBox chkRender;
        private Label lblRender;
        private ComboBox cboxXmlType;
        private Label lblXmlType;
        private ContextMenuStrip contextMenuStripXslt;
        private ToolStripMenuItem toolStripMenuItemXsltRenderVisual;
        private ToolStripMenuItem toolStripMenuItemXsltRenderRegistered;
        private ContextMenuStrip contextMenuStripXsltMap;
        private ToolStripMenuItem toolStripMenuItemXsltMapVisual;
        private ToolStripMenuItem toolStripMenuItemXsltMapRegistered;
        private Button btnCreateFilesForDesigner;
        private TabPage tabEmailNotif;
        private ListBox lbMessageFields;
        private GroupBox grpEmail;
        private Label lblMsgText;
        private TextBox txtMsgText;
        private Label lblSubject;
        private TextBox txtSubject;
        private CheckBox chkSendEmail;
        private SplitContainer splitContainer1;
        private NavbarControlEx navBarControl1;
        private NavBarGroup navBarGroup1;
        private NavBarItem navBarItemEmailSuccess;
        private NavBarItem navBarItemEmailPartial;
        private NavBarItem navBarItemEmailError;
        private NavBarGroup navBarGroup2;
        private NavBarItem navBarItemFolderSuccess;
        private NavBarItem navBarItemFolderParial;
        private NavBarItem navBarItemFolderError;
        private Label lblEmailFields;
        private Label lblEmailFieldsDescription;
        private Label lblFolderFieldsDescription;
        private Label lblFolderFields;
        private ListBox lbFolderFieldVars;
        private Label lblFolderLocation;
        private TextBox txtFolderLocation;
        private CheckBox chkSaveXml;
        private CheckBox chkSaveEml;
        private CheckBox chkSaveFile;
        private CheckBox chkSaveToFolder;
        private Label lblFormat;
        private ImageList imageList1;
        private Label lblRejectOnDocConvError;
        private CheckBox chkRejectOnDocConvError;
        private GroupBox grpDocConvError;
        private Button btnXsltRenderEdit;
        private Button btnXsltRenderPreview;
        private RadioButton rbXmlMappingSimple;
        private RadioButton rbXmlMappingNone;
        private GroupBox grpXmlMapping;
        private RadioButton rbXmlMappingGeneric;
        private Label lblSubFolderFilePrefix;
        private TextBox txtSubFolderFilePrefix;
        private GroupBox grpSaveToFolder;
        private Label lblOriginator;
        private TextBox txtOriginator;
        private ToolTip toolTipDestination;
        private Button btnTestArchiveFolder;
        private ComboBox cboConnections;
        private Button btnVrsSettings;
        private ComboBox cboVrs;
        private Label lblVrs;
        private Button pbXmlTypeInfo;
        private TextBox lblFolderHint;

        /// <summary>
        /// Created in the field initializer, so it already exists when InitializeComponent and
        /// LocalizeForm run inside either constructor.
        /// </summary>
        private ChangeDetector _changeDetector = new ChangeDetector();
        private Button btnBrowse;
        private Label lblIncludeMessageHeader;
        private ComboBox cboScaleTo;
        private Label lblScaleTo;
        private RadioButton rbXmlMappingXmlAutoImport;
        private TextBox txtRecipientAddress;
        private CheckBox checkRecipientEnabled;
        private ComboBox cmbHandleMisMatchFields;
        private Label lblHandleMessageOnMissingField;
        private Label lblImageQuality;
        private NumericUpDown numImageQuality;
        /// <summary>
        /// Untyped Hashtable, so keys and values are plain objects and callers must cast what they
        /// read back.
        /// </summary>
        private Hashtable _grpNotifText = new Hashtable();
        /// <summary>
        /// Starts as Undefined until notification editing sets a concrete state.
        /// </summary>
        private eNotifEditState notifEditState = eNotifEditState.Undefined;
        /// <summary>
        /// Fixed at six slots, all null at first; an index outside 0 to 5 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private EABase[] notifSettings = new EABase[6];
        private GroupBox grpScripts;
        private Button btnBrowseDocumentScript;
        private Button btnBrowseBatchNamingScript;
        private Label lblDocumentScriptPath;
        private TextBox txtDocumentScriptPath;
        private Label lblBatchNamingScriptPath;
        private TextBox txtBatchNamingScriptPath;
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it do not throw
        /// before a folder is assigned.
        /// </summary>
        private string _schemaFilesFolder = string.Empty;
        /// <summary>
        /// Integer fields default to 0, so with no flags set both values start as zero.
        /// </summary>
        private int smoothFlagValue;
        private int renderFlagValue;
        private Label lblOriginalQuality;
        private CheckBox chkVrsPdfFiles;
        private Label lblVrsPdfFiles;
        private Label lblIncludeOriginalContentMSG;
        private CheckBox chkIncludeOriginalContentMSG;
        private GroupBox grpEDISettings;
        private Label lblEnableEdiToXml;
        private CheckBox chkEdiToXMl;
        private Button btnReRouteScript;
        private TextBox txtReRouteScriptPath;
        private Label lblReRouteScriptPath;
        private CheckBox chkDisableForcingUniqueName;
        private ComboBox cmbHandleReceptionError;
        private Label lblHandleMessagesWithReceptionError1;
        private TabPage tabAdvancedConvAndImport;
        private GroupBox grpImportOpt;
        private TextBox txtBx_SkipImporting_FileSize;
        private TextBox txtBx_SkipImporting_FileType;
        private Label lblSkipImporting_Size;
        private Label lblSkipImporting_FileType;
        private GroupBox grpDocConvOpt;
        private TextBox txtBx_SkipConverting_FileSize;
        private TextBox txtBx_SkipConverting_FileType;
        private Label lblSkipConverting_Size;
        private Label lblSkipConverting_FileType;
        private GroupBox grpJPGQuality_PDFtoTiffConv;
        private GroupBox grpBx_SmoothFlags;
        private Label lbl_PDPageDrawSmoothLineImage;
        private CheckBox chk_SF_PDPageDrawSmoothLineText;
        private CheckBox chk_SF_PDPageDrawSmoothLineArt;
        private CheckBox chk_SF_PDPageDrawSmoothImage;
        private Label lbl_PDPageDrawSmoothLineArt;
        private Label lbl_PDPageDrawSmoothLineText;
        private CheckBox checkBox4;
        private CheckBox checkBox2;
        private GroupBox grpBx_RenderFlags;
        private CheckBox chk_RF_PDPageNoDither;
        private Label lbl_PDPageNoDither;
        private CheckBox checkBox1;
        private GroupBox grpPDFSettings;
        private CheckBox chkConvertXFAFormUsingALC;
        private Label lblConvertXFAFormUsingALC;
        private CheckBox chkPortfolioPDFExtraction;
        private CheckBox chkNormalizePDF;
        private Label lblEnablePortfolioPDF;
        private Label lblNormalizePDF;
        private CheckBox chkAttachOriginalEMLMessage;
        private Label lblConcatenatePDF;
        private ComboBox cboConcatenatePDF;
        private ComboBox cboBodyWithMessageHeader;

        /// <summary>
        /// Builds only the controls and leaves the destination, configuration and XML type fields
        /// null, because nothing is assigned after InitializeComponent.
        /// </summary>
        protected frmEditDestination()
        {
            // Creates and lays out every control declared above; until it runs, those control
            // fields are null.
            InitializeComponent();
        }

        public frmEditDestination(DestinationConfig destination, ConfigInfo configuration, Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping.XmlTypes xmlTypes)
        {
            // Must run before any control is touched, because the loop below changes cboxXmlType,
            // pbXmlTypeInfo and toolTipDestination, which exist only after this call.
            InitializeComponent();
            _destinationConfig = destination;
            _configuration = configuration;
            // All three values are stored before LocalizeForm and the connection check, so
            // anything run from there can already read them.
            _xmlTypes = xmlTypes;

            // Runs after InitializeComponent so the controls it localizes already exist.
            LocalizeForm();

            //This is now disabled because the connection's XMLType assures the destination XMLType
            foreach (ConnectionConfig connection in configuration.Connections)
            {
                // Compares this destination's Id with each connection's default destination; a
                // connection whose DefaultDestination is null would throw NullReferenceException
                // here. Example: destination Id 5 with connections whose defaults are 3 and 5
                // matches on the second connection.
                if (connection.DefaultDestination.DestinationId == destination.Id)
                {
                    // Locks the XML type selection; when no connection names this destination as
                    // its default, the combo box keeps whatever Enabled state the designer gave
                    // it.
                    cboxXmlType.Enabled = false;
                    // The info button appears only in this locked case, giving the user a visible
                    // reason the combo box cannot be used.
                    pbXmlTypeInfo.Visible = true;
                    // Tooltip text comes from the localized resources, so it follows the same
                    // language as the rest of the form.
                    toolTipDestination.SetToolTip(pbXmlTypeInfo, Resources.MessageXmlTypeDisabledDefaultDestination);
                    // One match is enough to lock the control, so the loop stops at the first
                    // connection that uses this destination as its default.
                    break;
                }
            }
        }
    }
}
