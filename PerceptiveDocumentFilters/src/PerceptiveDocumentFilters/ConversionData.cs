/*
 * Holds the settings for one conversion as plain public fields, plus string constants that name
 * INI sections and keys. Program fills an instance from the INI file and the command line, then
 * hands the same instance to a new Converter for each input file. Converter reads the header,
 * margin, font size and date format fields to build its option string, and reads the path fields
 * to decide where PDFs are written. The constructor sets defaults, so any value the INI file lacks
 * or fails to parse keeps its default.
 */
namespace PerceptiveDocumentFilters {
    internal class ConversionData {
        /// <summary>
        /// Section names and key names passed to IniParser.GetSetting; each key constant is looked
        /// up under the section constant written above it.
        /// </summary>
        public const string GENERAL = "GENERAL";
        public const string GENERAL_ORIGINAL_DOCUMENT_FOLDER = "OriginalDocumentFolder";
        public const string GENERAL_ENABLE_HEADER = "EnablePageHeader";

        /// <summary>
        /// ReadIniFile reads the margin, font size, header-distance and date format keys from the
        /// EML2PDF section only. Converter applies the resulting options to several input
        /// extensions, not just eml.
        /// </summary>
        public const string EML2PDF = "EML2PDF";
        public const string HTML2PDF = "HTML2PDF";
        public const string MHT2PDF = "MHT2PDF";
        public const string ENABLE_MARGIN = "EnableMargin";
        public const string ENABLE_PAGE_HEIGHT = "EnablePageHeight";
        public const string PAGE_HEIGHT = "PageHeight";
        public const string LEFT_MARGIN = "LeftMargin";
        public const string RIGHT_MARGIN = "RightMargin";
        public const string TOP_MARGIN = "TopMargin";
        public const string BOTTOM_MARGIN = "BottomMargin";


        public const string PAGE_NUM_DIST_FROM_HEADER = "PgNmDistFromHeader";
        public const string ENABLE_FONTSIZE = "EnableFontSize";
        public const string FONTSIZE = "FontSize";
        public const string DATEFORMAT = "DateFormat";

        public const string TEXT2PDF = "TEXT2PDF";
        public const string FONT_TYPE = "FontType";
        public const string CONVERSION_METHOD = "ConversionMethod";

        public const string PDF2PDF = "PDF2PDF";

        public const string ALC_TIMEOUT = "ALCWebServiceTimeout";

        public const string EXCEL2PDF = "EXCEL2PDF";
        public const string FIT_ALL_COLUMNS_TO_ONE_PAGE = "FitAllColumnsToOnePage";
        public const string EXCEL_PAPER_ORIENTAION = "PaperOrientation";
        public const string EXCEL_PAPER_SIZE = "PaperSize";
        public const string EXCEL_CONVERT_SHEETS = "ConvertSheets";

        public string originalDocumentFolder;

        public bool enableHeaders;
        public bool enableMargins;
        /// <summary>
        /// Margins are read from the INI file only when enableMargins is true; otherwise they stay
        /// 0.
        /// </summary>
        public int leftMargin;
        public int rightMargin;
        public int topMargin;
        public int bottomMargin;

        public bool enableFontSize;
        /// <summary>
        /// Sent to the library only when enableFontSize is true, even though ReadIniFile reads it
        /// either way.
        /// </summary>
        public int fontSize;
        public string Font;

        public int dstFromHeader;
        /// <summary>
        /// Any non-empty value is sent as EMAIL_DATE_FORMAT. The constructor's default is
        /// non-empty, so the option goes out even when the INI file has no DateFormat key.
        /// </summary>
        public string dateFormat;

        public string inputFile;
        /// <summary>
        /// An empty outputFile tells Converter.ConvertFile to derive a name from inputFile and
        /// outputFolder, and that method writes the derived path back here.
        /// </summary>
        public string outputFile;
        public string outputFolder;
        public bool includeAttachment;
        public string password;
        public string logFile;
        public bool doEnableSharedMemory;

        public string listOfFiles;
        /// <summary>
        /// When true, Converter renders subfile pages into the main output PDF instead of writing
        /// one PDF per subfile.
        /// </summary>
        public bool concatenatePDFFiles;
        public int inlinePageCountLimit;


        public ConversionData() {
            enableHeaders = false;
            enableMargins = false;
            dstFromHeader = 0;
            leftMargin = 0;
            rightMargin = 0;
            topMargin = 0;
            bottomMargin = 0;

            enableFontSize = false;
            fontSize = 12;
            Font = "Arial";
            dateFormat = "ddddmmmmyyyyhhnnss";

            // outputFolder gets no default and stays null until Program.ProcessFile assigns it;
            // ConvertFile checks it for null as well as for empty.
            inputFile = outputFile = string.Empty;
            logFile = password = string.Empty;
            includeAttachment = true;
            doEnableSharedMemory = true;
            inlinePageCountLimit = 0;

            concatenatePDFFiles = false;
            listOfFiles = string.Empty;
        }
    }
}
