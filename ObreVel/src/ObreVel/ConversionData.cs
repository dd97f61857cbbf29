using System;
using System.Security;
using System.Text;

namespace ObreVel
{
    /// <summary>
    /// Public, mutable fields with no checks of range or consistency; the constructor only fills in
    /// defaults. Constant values name configuration keys and groups, and the fields hold the values
    /// read for them.
    /// </summary>
    internal class ConversionData
    {
        /// <summary>
        /// Values written in capitals name groups such as the converters. The mixed-case values
        /// that follow each one are setting keys, and several keys repeat across groups.
        /// </summary>
        public const string GENERAL = "GENERAL";
        public const string GENERAL_ORIGINAL_DOCUMENT_FOLDER = "OriginalDocumentFolder";
        public const string GENERAL_ENABLE_HEADER = "EnablePageHeader";
        public const string GENERAL_ENABLE_ATTACHMENT_LIST = "EnableAttachmentList";
        public const string GENERAL_REMOVE_BLANK_PAGES = "RemoveBlankPages";
        public const string GENERAL_BLANK_PAGE_SENSITIVITY = "BlankPageSensitivity";
        public const string GENERAL_ENCODING_TYPE = "EncodingType";
        public const string GENERAL_ENABLE_DEBUG_LOG = "DebugLog";

        public const string EML2PDF = "EML2PDF";
        public const string HTML2PDF = "HTML2PDF";
        public const string MHT2PDF = "MHT2PDF";
        public const string ENABLE_MARGIN = "EnableMargin";
        public const string ENABLE_PAGE_HEIGHT = "EnablePageHeight";
        public const string PAGE_HEIGHT = "PageHeight";
        public const string RECALCULATE_ON_OPEN = "RecalculateOnOpen";
        public const string LEFT_MARGIN = "LeftMargin";
        public const string RIGHT_MARGIN = "RightMargin";
        public const string TOP_MARGIN = "TopMargin";
        public const string BOTTOM_MARGIN = "BottomMargin";

        public const string PAGE_NUM_DIST_FROM_HEADER = "PgNmDistFromHeader";
        public const string ENABLE_FONTSIZE = "EnableFontSize";
        public const string FONTSIZE = "FontSize";
        public const string DATEFORMAT = "DateFormat";
        /// <summary>
        /// Same value as FONT_TYPE, so the key string alone does not say which converter's font is
        /// meant.
        /// </summary>
        public const string EML2PDF_FONT_TYPE = "FontType";
        public const string EML2PDF_ENABLE_FONTTYPE = "EnableFontType";
        /// <summary>
        /// This key has the same value as PAGE_SIZE, EML_PAGE_Size, HTML_PAGE_Size and
        /// MHT_PAGE_Size. Since the strings are equal, the key alone cannot tell these settings
        /// apart. Changing one of these values makes it differ from the others that still share it.
        /// </summary>
        public const string EML_PAGE_SIZE = "PageSize";
        public const string TEXT2PDF = "TEXT2PDF";
        public const string FONT_TYPE = "FontType";

        public const string PAGE_SIZE = "PageSize";
        public const string ENABLE_LEGACY_CONVERSION = "EnableLegacyConversion";
        public const string LINE_SPACING = "LineSpacing";
        public const string CONVERSION_METHOD = "ConversionMethod";

        public const string PDF2PDF = "PDF2PDF";
        public const string ALC_TIMEOUT = "ALCWebServiceTimeout";

        public const string EXCEL2PDF = "EXCEL2PDF";
        public const string FIT_ALL_COLUMNS_TO_ONE_PAGE = "FitAllColumnsToOnePage";
        /// <summary>
        /// Same value as EML_PAPER_ORIENTAION, while HTML_PAGE_ORIENTAION uses a different key
        /// string.
        /// </summary>
        public const string EXCEL_PAPER_ORIENTAION = "PaperOrientation";
        public const string EXCEL_PAPER_SIZE = "PaperSize";
        public const string EXCEL_CONVERT_SHEETS = "ConvertSheets";
        public const string EXCEL_PRINT_AREA = "PrintArea";
        public const string EXCEL_ENABLE_AUTO_FIT_COLUMNS = "EnableAutoFitColumns";
        public const string INCLUDE_SHEET_NAME = "IncludeSheetName";
        /// <summary>
        /// The constructor does not set this field, so it starts false.
        /// </summary>
        public bool IncludeSheetName;

        public const string PDF2PDFA = "PDF2PDFA";
        /// <summary>
        /// These strings start empty at declaration, and the constructor does not touch them.
        /// </summary>
        public string adobeLiveCycleUrl = string.Empty;
        public string adobeLiveCycleUserName = string.Empty;
        public string adobeLiveCycleCipher = string.Empty;
        public string PDF2PDFAConverter = string.Empty;
        public const string ALLOWED_ERRORS = "AllowedErrors";
        public const string DOC2HTML = "DOC2HTML";
        public const string EMBEDFONTS = "EmbedFonts";
        public const string EMBEDIMAGES = "EmbedImages";
        public const string ORIGINALIMAGEURLS = "OriginalImageUrls";

        public const string DOC2PDF = "DOC2PDF";
        public const string ACCEPTALLREVISIONS = "AcceptAllRevisions";
        public const string REMOVECOMMENTS = "RemoveComments";
        public const string EXTRACTHIDDENTEXT = "ExtractHiddenText";
        public const string MAKEHIDDENTEXTBOLD = "MakeHiddenTextBold";
        public const string ITALICIZEHIDDENTEXT = "ItalicizeHiddenText";
        public const string UNDERLINEHIDDENTEXT = "UnderlineHiddenText";
        public const string RESIZE_IMAGE = "ResizeLargeImages";
        public int ResizeLargeImages;
        public const string RESIZE_SCALE_FACTOR_PERCENT = "ResizeScaleFactorPercent";
        public const string FIT_TABLE_WIDTH_TO_PAGE = "FitTableWidthToPage";
        public bool FitTableWidthToPage;
        public const string FIXED_COLUMN_WIDTHS = "FixedColumnWidths";
        public const string ENABLE_TABLE_LAYOUT = "EnableTableLayout";

        /// <summary>
        /// The int fields pageSize, txtToPdfPageSize, emlToPdfPageSize and mhtToPdfPageSize hold
        /// members of this enum as plain numbers: DISABLED is 0, LETTER 1, LEGAL 2, A3 3, A4 4 and
        /// A5 5. Reordering or inserting a member changes what every such stored number means.
        /// Because DISABLED is 0, it is also what any of these fields holds if it is never
        /// assigned.
        /// </summary>
        public enum PageSize
        {
            DISABLED,
            LETTER,
            LEGAL,
            A3,
            A4,
            A5
        };

        /// <summary>
        /// pageOrientation holds these members as numbers, with DEFAULT as 0. emlPaperOrientation
        /// and excelPaperOrientation start at -1 instead, and -1 matches no member here. A check
        /// against this enum alone therefore does not cover those two fields.
        /// </summary>
        public enum PageOrientation
        {
            DEFAULT,
            PORTRAIT,
            LANDSCAPE
        };

        public bool doDirectConversion;
        public int AllowedErrors;

        //EML to Pdf Settings
        public const string EML_PAPER_ORIENTAION = "PaperOrientation";
        public int emlPaperOrientation;

        public const string DISABLE_VML_SUPPORT = "DisableVMLSupport";
        /// <summary>
        /// This flag is inverted: true turns VML support off, so the default of false leaves it on.
        /// </summary>
        public bool disableVMLSupport;

        public const string EML_CONVERSION_ENGINE = "EMLConversionEngine";
        public int emlConversionEngine;

        /// <summary>
        /// EML_PAGE_Size and EML_PAGE_SIZE differ only in letter case. C# treats them as two
        /// distinct constants, and both hold "PageSize".
        /// </summary>
        public const string EML_PAGE_Size = "PageSize";
        public int emlToPdfPageSize;

        public const string SKIPCONVERSION = "SKIPCONVERSION";

        public const string INPUT_PDF_IS_A_VALID_PDFA = "InputPDFisaValidPDFA";
        public bool inputPDFisaValidPDFA;

        public const string INPUT_PDF_HAS_ATTACHMENTS = "InputPDFhasAttachments";
        public bool inputPDFhasAttachments;

        public const string INPUT_PDF_IS_SIGNED = "InputPDFisSigned";
        public bool inputPDFisSigned;

        public const string INPUT_PDF_HAS_UNKNOWN_FONTS = "InputPDFhasUnknownFonts";
        public bool inputPDFhasUnknownFonts;

        public const string PDFCONCATENATION = "PDFCONCATENATION";
        public const string ENABLE_BOOKMARKS = "EnableBookmarks";
        public bool enableBookmarks;
        public const string ENABLE_PAGE_NUMBER = "EnablePageNumber";
        public bool enablePageNumber;

        public const string REMOVE_REDUNDANT_OBJECTS = "RemoveRedundantObjects";
        public bool emltoPdfRemoveRedundantObjects;

        public const string PRESERVE_ORIGINAL_DATE = "PreserveOriginalDate";
        public bool emltoPdfPreserveOriginalDate;

        public const string FIT_TABLES_TO_WINDOW = "FitTablesToWindow";
        public bool emltoPdfFitTablesToWindow;

        //HTML to Pdf Settings

        public const string PROCESS_HTML_TABLE = "ProcessHTMLTable";

        public const string HTML_PAGE_ORIENTAION = "PageOrientation";

        public const string HTML_PAGE_Size = "PageSize";

        public bool htmltoPdfProcessHtmlTable;

        public const string HTML_CONVERSION_ENGINE = "HTMLConversionEngine";
        public int htmlConversionEngine;

        public const string MHT_CONVERSION_ENGINE = "MHTConversionEngine";
        public int mhtConversionEngine;

        public const string MHT_PAGE_Size = "PageSize";
        public int mhtToPdfPageSize;

        public const string LEFT_MARGIN_FOR_HTML_ENGINE = "LeftMarginForHTMLEngine";
        public double leftMarginForHtmlEngine;
        public const string RIGHT_MARGIN_FOR_HTML_ENGINE = "RightMarginForHTMLEngine";
        public double rightMarginForHtmlEngine;

        public const string USE_AUTO_DETECTED_ENCODING = "UseAutoDetectedEncoding";
        public bool useAutoDetectedEncoding;

        public const string ENABLE_INTERMEDIATE_HTML_SAVE = "EnableIntermediateHtmlSave";
        public bool enableIntermediateHtmlSave;

        //<Excel To Pdf members>

        public bool doFitAllColumnsToOnePage_Excel;
        /// <summary>
        /// Set here at declaration, and the constructor never resets it. Because -1 lies outside
        /// PageOrientation, an unassigned value stays distinguishable from DEFAULT, PORTRAIT and
        /// LANDSCAPE.
        /// </summary>
        public int excelPaperOrientation = -1;
        public string excelPaperSize;
        public string excelPrintArea;
        public string excelConvertSheets;
        public bool enableExceltoPdfMargin;
        public double exceltoPdfLeftMargin;
        public double exceltoPdfRightMargin;
        public double exceltoPdfTopMargin;
        public double exceltoPdfBottomMargin;
        public bool excelEnableAutoFitColumns;
        public bool excelRecalculateOnOpen;
        public string customIniFilePath;

        /// <summary>
        /// The path to the input file to convert.
        /// </summary>
        public string inputFile;
        /// <summary>
        /// The path where the converted file will be saved.
        /// </summary>
        public string outputFile;
        /// <summary>
        /// The path of the folder where the file should be saved after conversion (the original file name in the original format).
        /// </summary>
        public string outputFolder;
        /// <summary>
        /// The output format.
        /// </summary>
        public ConvertTo type;
        /// <summary>
        /// If true, will generate "attachment names and numbers" file when converting EML to PDF.
        /// </summary>
        public bool includeAttachment;
        /// <summary>
        /// Per-file log file.
        /// </summary>
        public string logFile;
        /// <summary>
        /// Enables or disables Aspose's SharedMemory.
        /// </summary>
        public bool doEnableSharedMemory;
        /// <summary>
        /// A list of the files to convert.
        /// </summary>
        public string listOfFiles;
        /// <summary>
        /// If true, files will be concatenated after conversion.
        /// </summary>
        public bool concatenatePDFFiles;
        /// <summary>
        /// Specifies page limit above which conversion to HTML will take MDP path
        /// </summary>
        public int inlinePageCountLimit;
        /// <summary>
        /// If true, will apply the configured margins around pages when converting HTML to PDF.
        /// </summary>
        public bool enableHtmltoPdfMargin;
        /// <summary>
        /// Left margin
        /// </summary>
        public double htmltoPdfLeftMargin;
        /// <summary>
        /// Right margin
        /// </summary>
        public double htmloPdfRightMargin;
        /// <summary>
        /// Top margin
        /// </summary>
        public double htmltoPdfTopMargin;
        /// <summary>
        /// Bottom margin
        /// 
        /// </summary>
        public double htmltoPdfBottomMargin;
        /// <summary>
        /// ResizeLargeImages values passed to Aspose Words engine when converting HTML to PDF
        ///     0: Disabled (Default)
        ///     1: ResizeLargeImages (Downsizes large images)
        ///     2: ScaleLargeImages (Scaling of image)
        /// Specifies whether the layout engine must resize large images before saving the document.
        /// 
        /// </summary>
        public int htmltoPdfResizeLargeImages;
        /// <summary>
        /// Specifies percentage for image resizing on loading of the document. Used in conjunction with htmltoPdfResizeLargeImages
        /// Default value is 100
        /// </summary>
        public double htmltoPdfResizeScaleFactorPercent;
        /// <summary>
        /// Specifies to take Fixed Column Width from Input file
        /// </summary>
        public bool enableHtmlFixedColumnWidths;
        /// <summary>
        /// Specifies to fit the table to the page. If this is false, the table is fit to the content.
        /// </summary>
        public bool htmltoPdfFitTableWidthtoPage;
        /// <summary>
        /// Specifies whether the layout engine must ensure "table layout" is enabled when saving the document.
        /// Table Layout should be set to true only when "Convert Tables" option is selected
        /// </summary>
        public bool enableTableLayout;
        /// <summary>
        /// If true, will remove blank pages and inline images when converting HTML to PDF.
        /// </summary>
        public bool htmltoPdfRemoveRedundantObjects;
        /// <summary>
        /// If true, will fit tables to the document window.
        /// </summary>
        public bool htmltoPdfFitTablesToWindow;
        /// <summary>
        /// If true, will apply the configured margins around pages when converting MHT to PDF.
        /// </summary>
        public bool enableMhttoPdfMargin;
        /// <summary>
        /// Left margin for MHT to PDF converter.
        /// </summary>
        public double mhttoPdfLeftMargin;
        /// <summary>
        /// Right margin for MHT to PDF converter.
        /// </summary>
        public double mhttoPdfRightMargin;
        /// <summary>
        /// Top margin for MHT to PDF converter.
        /// </summary>
        public double mhttoPdfTopMargin;
        /// <summary>
        /// Bottom margin for MHT to PDF converter.
        /// </summary>
        public double mhttoPdfBottomMargin;
        /// <summary>
        /// If true, will remove redundant objects when converting MHT to PDF.
        /// </summary>
        public bool mhttoPdfRemoveRedundantObjects;
        /// <summary>
        /// If true, will fit tables to the document window when converting MHT to PDF.
        /// </summary>
        public bool mhttoPdfFitTablesToWindow;
        /// <summary>
        /// Folder of the original document.
        /// </summary>
        public string originalDocumentFolder;
        /// <summary>
        /// If true, will show the copied header when converting EML to PDF.
        /// </summary>	
        public bool enablePageHeader;
        /// <summary>
        /// If true, will show the list of attached files when converting EML to PDF.
        /// </summary>
        public bool enableAttachmentList;
        /// <summary>
        /// If true, will remove blank pages.
        /// </summary>
        public bool removeBlankPages;
        /// <summary>
        /// Sensitivity for detecting blank pages.
        /// </summary>
        public double blankPageSensitivity;
        /// <summary>
        /// Encoding type to be used by the EmailToPDF Converter
        /// </summary>
        public string encodingType;
        /// <summary>
        /// If true will generate the converter debug log file.
        /// </summary>
        public bool enableDebugLog;

        //TEXT to PDF fields
        /// <summary>
        /// Font type for "TEXT to PDF" Converter
        /// </summary>
        public string txtToPdfFontType;
        /// <summary>
        /// font size for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfFontSize;
        /// <summary>
        /// Page size for "TEXT to PDF" Converter
        /// </summary>
        public int txtToPdfPageSize;
        /// <summary>
        /// Conversion method for "TEXT to PDF" Converter
        /// </summary>
        public string txtToPdfConversionMethod;
        /// <summary>
        /// Left margin for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfLeftMargin;
        /// <summary>
        /// Right margin for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfRightMargin;
        /// <summary>
        /// Top margin for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfTopMargin;
        /// <summary>
        /// Bottom margin for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfBottomMargin;
        /// <summary>
        /// Enbles the Legacy Conversion Code for "TEXT to PDF" Converter
        /// </summary>
        public bool txtToPdfLegacyConversion;
        /// <summary>
        /// Line spacing for "TEXT to PDF" Converter
        /// </summary>
        public double txtToPdfLieSpacing;


        //EML TO PDF fields
        /// <summary>
        /// font size for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfFontSize;
        /// <summary>
        /// Flag to enable font size for "EML to PDF" Converter
        /// </summary>
        public bool enableEmltoPdfFontSize;
        /// <summary>
        /// Flag to enable margin for "EML to PDF" Converter
        /// </summary>
        public bool enableEmltoPdfMargin;
        /// <summary>
        /// leftmargin for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfLeftMargin;
        /// <summary>
        /// rightmargin for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfRightMargin;
        /// <summary>
        /// topmargin for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfTopMargin;
        /// <summary>
        /// bottommargin for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfBottomMargin;
        /// <summary>
        /// pageno distance for "EML to PDF" Converter
        /// </summary>
        public double emltoPdfPgNoDistFromHeader;

        public string emltoPdfDateFormat;

        /// <summary>
        /// Font type for "EML to PDF" Converter
        /// </summary>
        public string emlToPdfFontType;

        /// <summary>
        /// Flag for Font type for "EML to PDF" Converter
        /// </summary>
        public bool enableEmltoPdfFontType;

        /// <summary>
        /// Flag for fixed column widths for "EML to PDF" Converter
        /// </summary>
        public bool enableEMLFixedColumnWidths;

        /// <summary>
        /// webservice connection time out
        /// </summary>
        public int ALCWebServiceTimeout;

        /// <summary>
        /// If false, will not include portfolio PDFs in the unzip results.
        /// </summary>
        public bool extractIfPortfolioPDF;

        /// <summary>
        /// If true, will add sort order prefix to concatenated documents
        /// </summary>
        public bool sortOrderPrefix;

        public const string EXTERNALRESOURCELOADING = "EXTERNALRESOURCELOADING";
        /// <summary>
        /// determine whether external resources (such as fonts, images and CSS stylesheets) must be loaded during conversion
        /// </summary>
        public const string LOAD_EXTERNAL_RESOURCE = "LoadExternalResources";
        public bool LoadExternalResources;

        public const string FLATTENXFA = "FLATTENXFA";
        public const string ANY2PDF = "ANY2PDF";

        public const string TRY_FLATTENING_XFA_WITHOUT_ALC = "TryFlatteningXFAWithoutALC";
        public bool TryFlatteningXFAWithoutALC;

        /// <summary>
        /// If false fall back to the old pdf to pdf service to process PDF files with signatures
        /// </summary>
        public const string FALL_BACK_TO_PDF = "FallBackToPDF";
        public bool FallBackToPDF;

        /// <summary>
        /// If true, the input PDF file will be flattened to remove the PDF security.
        /// </summary>
        public const string REMOVE_PDF_SECURITY = "RemovePDFSecurity";
        public bool RemovePDFSecurity;


        /// <summary>
        /// If true, retain PDF Form State while converting Input File to MHT format.
        /// </summary>
        public const string RETAIN_PDF_FORM_STATE = "RetainPDFFormState";
        public bool RetainPDFFormState;

        /// <summary>
        /// If user wants to embed external or server based fonts needed by the HTML.
        /// </summary>
        public bool htmlEmbeddFonts;

        /// <summary>
        /// If user wants to embed external or server based images needed by the HTML.
        /// </summary>
        public bool htmlEmbeddImages;

        /// <summary>
        /// If user wants to save the images of the HTML with original URLs.
        /// </summary>
        public bool htmlOriginalImageUrls;

        /// <summary>
        /// If true, convert RevisionType.Insertion and RevisionType.Deletion to be a part of their parent paragraph.
        /// If false, leave revised items as is.
        /// </summary>
        public bool doc2pdfAcceptAllRevisions;

        /// <summary>
        /// If true, convert Word comments to text in their original position, and show them on the page.
        /// </summary>
        public bool doc2pdfRemoveComments;

        /// <summary>
        /// If true, convert the hidden text to text in its original position, and show it on the page.
        /// </summary>
        public bool doc2pdfExtractHiddenText;

        /// <summary>
        /// If true, convert the hidden text to bold, and show it on the page.
        /// Used in conjunction with extractHiddenText.
        /// </summary>
        public bool doc2pdfMakeHiddenTextBold;

        /// <summary>
        /// If true, convert the hidden text to italic, and show it on the page.
        /// Used in conjunction with extractHiddenText.
        /// </summary>
        public bool doc2pdfItalicizeHiddenText;

        /// <summary>
        /// If true, convert the hidden text to underline, and show it on the page.
        /// Used in conjunction with extractHiddenText.
        /// </summary>
        public bool doc2pdfUnderlineHiddenText;

        /// <summary>
        /// If true, apply height and width parameters when converting supplied
        /// file from bmp to pdf.
        /// </summary>
        public bool reSizePDF;

        /// <summary>
        /// Parameter passed to doc2pdfConverter.
        /// Height of output pdf.
        /// </summary>
        public long paperHeight;

        /// <summary>
        /// Parameter passed to doc2pdfConverter.
        /// Width of output pdf.
        /// </summary>
        public long paperWidth;


        public const string ALLOW_DOWNGRADE = "AllowDowngrade";
        /// <summary>
        /// Set at declaration and never reset by the constructor, so every new instance starts with
        /// downgrading allowed.
        /// </summary>
        public bool allowDowngrade = true;

        public bool attachSource;
        public string xsltFileName;
        public int pageSize;
        public int pageOrientation;
        public string originalSourceName = string.Empty;

        public string UnlockCiphers = string.Empty;
        /// <summary>
        /// Each instance creates its own empty SecureString, so a password appended through one
        /// ConversionData never shows through another. SecureString is IDisposable.
        /// </summary>
        public SecureString SuccessfulPassword = new SecureString();

        public string inputFilePath = string.Empty;

        public bool textAlternate;
        public string textAltFileName = string.Empty;

        /// <summary>
        /// Field initializers such as excelPaperOrientation, allowDowngrade and SuccessfulPassword
        /// run before this body, and the body then fills in the per-converter defaults. A field it
        /// does not assign keeps the runtime default: false, 0, or null for strings.
        /// customIniFilePath, IncludeSheetName, enableBookmarks, enablePageNumber, enableDebugLog,
        /// extractIfPortfolioPDF and sortOrderPrefix are left this way.
        /// </summary>
        public ConversionData()
        {
            // General
            inputFile = string.Empty;
            outputFile = string.Empty;
            outputFolder = string.Empty;
            logFile = string.Empty;
            type = ConvertTo.PDF;
            // includeAttachment and enableAttachmentList both start true, but they are separate
            // settings with separate fields.
            includeAttachment = true;
            doEnableSharedMemory = true;
            inlinePageCountLimit = 0;
            originalDocumentFolder = string.Empty;
            encodingType = "UTF-8";
            enablePageHeader = true;
            enableAttachmentList = true;
            removeBlankPages = false;
            blankPageSensitivity = 0.001;
            ALCWebServiceTimeout = 1200;
            concatenatePDFFiles = false;
            listOfFiles = string.Empty;
            LoadExternalResources = true;

            // TEXT to PDF
            txtToPdfFontType = "Microsoft JhengHei";
            txtToPdfFontSize = 9d;
            // Stored as the number 4, which is the A4 member of PageSize.
            txtToPdfPageSize = (int)PageSize.A4;
            txtToPdfLeftMargin = 3.2;
            txtToPdfRightMargin = 3d;
            txtToPdfTopMargin = 2.5;
            txtToPdfBottomMargin = 2.5;
            txtToPdfLegacyConversion = false;
            txtToPdfLieSpacing = 8d;
            txtToPdfConversionMethod = "";

            // Excel to PDF
            doFitAllColumnsToOnePage_Excel = true;
            excelEnableAutoFitColumns = true;
            excelRecalculateOnOpen = false;
            excelPaperSize = "Default";
            excelConvertSheets = "All";
            excelPrintArea = "Inherit";
            enableExceltoPdfMargin = false;
            exceltoPdfLeftMargin = 1d;
            exceltoPdfRightMargin = 1d;
            exceltoPdfTopMargin = 1d;
            exceltoPdfBottomMargin = 1d;

            // EML to PDF
            enableEmltoPdfFontSize = false;
            emltoPdfFontSize = 12d;
            emltoPdfTopMargin = 2.54;
            emltoPdfBottomMargin = 2.54;
            emltoPdfLeftMargin = 3.175;
            emltoPdfRightMargin = 3.175;
            emltoPdfPgNoDistFromHeader = 1.3;
            emltoPdfDateFormat = "";
            enableEmltoPdfFontType = false;
            emlToPdfFontType = "Arial Unicode MS";
            enableEMLFixedColumnWidths = false;
            // Starts at -1 like excelPaperOrientation, while the generic pageOrientation starts at
            // DEFAULT (0).
            emlPaperOrientation = -1;
            disableVMLSupport = false;
            emltoPdfRemoveRedundantObjects = false;
            emltoPdfFitTablesToWindow = false;
            emltoPdfPreserveOriginalDate = false;
            // emlConversionEngine, htmlConversionEngine and mhtConversionEngine all start at 1 and
            // are assigned independently.
            emlConversionEngine = 1;
            // DISABLED is 0, so this matches what the field would hold if it were never assigned.
            emlToPdfPageSize = (int)PageSize.DISABLED;

            // Image and table layout
            ResizeLargeImages = 2;
            FitTableWidthToPage = true;
            enableTableLayout = true;

            // HTML to PDF
            htmltoPdfResizeLargeImages = 0;
            // 100 percent is a factor of 1.0, so an 800-pixel-wide image stays 800 wide. The
            // HTML-specific resize mode above starts at 0, while the general ResizeLargeImages
            // starts at 2. They are separate fields, and setting one does not change the other.
            htmltoPdfResizeScaleFactorPercent = 100d;
            htmltoPdfFitTableWidthtoPage = true;
            useAutoDetectedEncoding = true;
            enableIntermediateHtmlSave = false;
            enableHtmltoPdfMargin = false;
            // Left and right start at 0.3528 while top and bottom start at 2.54, so the side
            // margins begin much narrower. The right-hand value is stored in htmloPdfRightMargin.
            // leftMarginForHtmlEngine and rightMarginForHtmlEngine below are a second, independent
            // pair of side margins that default to 2.5.
            htmltoPdfLeftMargin = 0.3528;
            htmloPdfRightMargin = 0.3528;
            htmltoPdfTopMargin = 2.54;
            htmltoPdfBottomMargin = 2.54;
            leftMarginForHtmlEngine = 2.5;
            rightMarginForHtmlEngine = 2.5;
            htmltoPdfFitTablesToWindow = false;
            htmltoPdfRemoveRedundantObjects = false;
            htmltoPdfProcessHtmlTable = false;
            htmlConversionEngine = 1;
            enableHtmlFixedColumnWidths = false;
            htmlEmbeddFonts = false;
            htmlEmbeddImages = false;
            htmlOriginalImageUrls = false;

            // MHT to PDF
            enableMhttoPdfMargin = false;
            // These equal the EML to PDF defaults (3.175 for the sides, 2.54 for top and bottom),
            // but they are separate fields, so changing the EML values leaves MHT untouched.
            mhttoPdfLeftMargin = 3.175;
            mhttoPdfRightMargin = 3.175;
            mhttoPdfTopMargin = 2.54;
            mhttoPdfBottomMargin = 2.54;
            mhttoPdfRemoveRedundantObjects = false;
            mhttoPdfFitTablesToWindow = false;
            mhtConversionEngine = 1;
            mhtToPdfPageSize = (int)PageSize.DISABLED;

            // PDF handling
            doDirectConversion = true;
            AllowedErrors = 128;
            TryFlatteningXFAWithoutALC = false;
            FallBackToPDF = false;
            RemovePDFSecurity = false;
            RetainPDFFormState = false;
            inputPDFisaValidPDFA = false;
            inputPDFhasAttachments = false;
            inputPDFisSigned = false;
            inputPDFhasUnknownFonts = false;

            // Word to PDF
            doc2pdfAcceptAllRevisions = false;
            doc2pdfRemoveComments = false;
            doc2pdfExtractHiddenText = false;
            doc2pdfMakeHiddenTextBold = false;
            doc2pdfItalicizeHiddenText = false;
            doc2pdfUnderlineHiddenText = false;
            reSizePDF = false;
            // The default height of 842 is greater than the width of 595, so a page built from
            // these defaults is taller than it is wide. Both are long values, not doubles like the
            // margins.
            paperHeight = 842;
            paperWidth = 595;

            // Output
            attachSource = false;
            xsltFileName = string.Empty;
            pageSize = (int)PageSize.DISABLED;
            pageOrientation = (int)PageOrientation.DEFAULT;
        }
    }


}
