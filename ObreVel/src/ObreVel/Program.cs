using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Galtarix.Common.DORVOLINLog;

namespace ObreVel
{
    /// <summary>
    /// Converts one file, or concatenates a list of PDF files, as the command line and the INI file
    /// say, and exits with the ErrorCodes value of the run.
    /// </summary>
    internal class Program
    {
        private static Logger log;

        /// <summary>
        /// INI keys: section, key and the ConversionData field that takes the value.
        /// </summary>
        private static readonly string[,] IniKeys =
        {
            { ConversionData.GENERAL, ConversionData.GENERAL_ORIGINAL_DOCUMENT_FOLDER, nameof(ConversionData.originalDocumentFolder) },
            { ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_HEADER, nameof(ConversionData.enablePageHeader) },
            { ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_ATTACHMENT_LIST, nameof(ConversionData.enableAttachmentList) },
            { ConversionData.GENERAL, ConversionData.GENERAL_REMOVE_BLANK_PAGES, nameof(ConversionData.removeBlankPages) },
            { ConversionData.GENERAL, ConversionData.GENERAL_BLANK_PAGE_SENSITIVITY, nameof(ConversionData.blankPageSensitivity) },
            { ConversionData.GENERAL, ConversionData.GENERAL_ENCODING_TYPE, nameof(ConversionData.encodingType) },
            { ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_DEBUG_LOG, nameof(ConversionData.enableDebugLog) },
            { ConversionData.GENERAL, "EnableSharedMemory", nameof(ConversionData.doEnableSharedMemory) },
            { ConversionData.GENERAL, "InlinePageCountLimit", nameof(ConversionData.inlinePageCountLimit) },
            { ConversionData.EML2PDF, ConversionData.ENABLE_MARGIN, nameof(ConversionData.enableEmltoPdfMargin) },
            { ConversionData.EML2PDF, ConversionData.LEFT_MARGIN, nameof(ConversionData.emltoPdfLeftMargin) },
            { ConversionData.EML2PDF, ConversionData.RIGHT_MARGIN, nameof(ConversionData.emltoPdfRightMargin) },
            { ConversionData.EML2PDF, ConversionData.TOP_MARGIN, nameof(ConversionData.emltoPdfTopMargin) },
            { ConversionData.EML2PDF, ConversionData.BOTTOM_MARGIN, nameof(ConversionData.emltoPdfBottomMargin) },
            { ConversionData.EML2PDF, ConversionData.PAGE_NUM_DIST_FROM_HEADER, nameof(ConversionData.emltoPdfPgNoDistFromHeader) },
            { ConversionData.EML2PDF, ConversionData.ENABLE_FONTSIZE, nameof(ConversionData.enableEmltoPdfFontSize) },
            { ConversionData.EML2PDF, ConversionData.FONTSIZE, nameof(ConversionData.emltoPdfFontSize) },
            { ConversionData.EML2PDF, ConversionData.EML2PDF_ENABLE_FONTTYPE, nameof(ConversionData.enableEmltoPdfFontType) },
            { ConversionData.EML2PDF, ConversionData.EML2PDF_FONT_TYPE, nameof(ConversionData.emlToPdfFontType) },
            { ConversionData.EML2PDF, ConversionData.DATEFORMAT, nameof(ConversionData.emltoPdfDateFormat) },
            { ConversionData.EML2PDF, ConversionData.EML_PAGE_SIZE, nameof(ConversionData.emlToPdfPageSize) },
            { ConversionData.EML2PDF, ConversionData.EML_PAPER_ORIENTAION, nameof(ConversionData.emlPaperOrientation) },
            { ConversionData.EML2PDF, ConversionData.DISABLE_VML_SUPPORT, nameof(ConversionData.disableVMLSupport) },
            { ConversionData.EML2PDF, ConversionData.EML_CONVERSION_ENGINE, nameof(ConversionData.emlConversionEngine) },
            { ConversionData.EML2PDF, ConversionData.REMOVE_REDUNDANT_OBJECTS, nameof(ConversionData.emltoPdfRemoveRedundantObjects) },
            { ConversionData.EML2PDF, ConversionData.PRESERVE_ORIGINAL_DATE, nameof(ConversionData.emltoPdfPreserveOriginalDate) },
            { ConversionData.EML2PDF, ConversionData.FIT_TABLES_TO_WINDOW, nameof(ConversionData.emltoPdfFitTablesToWindow) },
            { ConversionData.EML2PDF, ConversionData.FIXED_COLUMN_WIDTHS, nameof(ConversionData.enableEMLFixedColumnWidths) },
            { ConversionData.EML2PDF, ConversionData.RESIZE_IMAGE, nameof(ConversionData.ResizeLargeImages) },
            { ConversionData.EML2PDF, ConversionData.FIT_TABLE_WIDTH_TO_PAGE, nameof(ConversionData.FitTableWidthToPage) },
            { ConversionData.HTML2PDF, ConversionData.ENABLE_MARGIN, nameof(ConversionData.enableHtmltoPdfMargin) },
            { ConversionData.HTML2PDF, ConversionData.LEFT_MARGIN, nameof(ConversionData.htmltoPdfLeftMargin) },
            { ConversionData.HTML2PDF, ConversionData.RIGHT_MARGIN, nameof(ConversionData.htmloPdfRightMargin) },
            { ConversionData.HTML2PDF, ConversionData.TOP_MARGIN, nameof(ConversionData.htmltoPdfTopMargin) },
            { ConversionData.HTML2PDF, ConversionData.BOTTOM_MARGIN, nameof(ConversionData.htmltoPdfBottomMargin) },
            { ConversionData.HTML2PDF, ConversionData.LEFT_MARGIN_FOR_HTML_ENGINE, nameof(ConversionData.leftMarginForHtmlEngine) },
            { ConversionData.HTML2PDF, ConversionData.RIGHT_MARGIN_FOR_HTML_ENGINE, nameof(ConversionData.rightMarginForHtmlEngine) },
            { ConversionData.HTML2PDF, ConversionData.HTML_PAGE_Size, nameof(ConversionData.pageSize) },
            { ConversionData.HTML2PDF, ConversionData.HTML_PAGE_ORIENTAION, nameof(ConversionData.pageOrientation) },
            { ConversionData.HTML2PDF, ConversionData.PROCESS_HTML_TABLE, nameof(ConversionData.htmltoPdfProcessHtmlTable) },
            { ConversionData.HTML2PDF, ConversionData.HTML_CONVERSION_ENGINE, nameof(ConversionData.htmlConversionEngine) },
            { ConversionData.HTML2PDF, ConversionData.RESIZE_IMAGE, nameof(ConversionData.htmltoPdfResizeLargeImages) },
            { ConversionData.HTML2PDF, ConversionData.RESIZE_SCALE_FACTOR_PERCENT, nameof(ConversionData.htmltoPdfResizeScaleFactorPercent) },
            { ConversionData.HTML2PDF, ConversionData.FIT_TABLE_WIDTH_TO_PAGE, nameof(ConversionData.htmltoPdfFitTableWidthtoPage) },
            { ConversionData.HTML2PDF, ConversionData.FIXED_COLUMN_WIDTHS, nameof(ConversionData.enableHtmlFixedColumnWidths) },
            { ConversionData.HTML2PDF, ConversionData.ENABLE_TABLE_LAYOUT, nameof(ConversionData.enableTableLayout) },
            { ConversionData.HTML2PDF, ConversionData.REMOVE_REDUNDANT_OBJECTS, nameof(ConversionData.htmltoPdfRemoveRedundantObjects) },
            { ConversionData.HTML2PDF, ConversionData.FIT_TABLES_TO_WINDOW, nameof(ConversionData.htmltoPdfFitTablesToWindow) },
            { ConversionData.HTML2PDF, ConversionData.USE_AUTO_DETECTED_ENCODING, nameof(ConversionData.useAutoDetectedEncoding) },
            { ConversionData.HTML2PDF, ConversionData.ENABLE_INTERMEDIATE_HTML_SAVE, nameof(ConversionData.enableIntermediateHtmlSave) },
            { ConversionData.MHT2PDF, ConversionData.ENABLE_MARGIN, nameof(ConversionData.enableMhttoPdfMargin) },
            { ConversionData.MHT2PDF, ConversionData.LEFT_MARGIN, nameof(ConversionData.mhttoPdfLeftMargin) },
            { ConversionData.MHT2PDF, ConversionData.RIGHT_MARGIN, nameof(ConversionData.mhttoPdfRightMargin) },
            { ConversionData.MHT2PDF, ConversionData.TOP_MARGIN, nameof(ConversionData.mhttoPdfTopMargin) },
            { ConversionData.MHT2PDF, ConversionData.BOTTOM_MARGIN, nameof(ConversionData.mhttoPdfBottomMargin) },
            { ConversionData.MHT2PDF, ConversionData.MHT_PAGE_Size, nameof(ConversionData.mhtToPdfPageSize) },
            { ConversionData.MHT2PDF, ConversionData.MHT_CONVERSION_ENGINE, nameof(ConversionData.mhtConversionEngine) },
            { ConversionData.MHT2PDF, ConversionData.REMOVE_REDUNDANT_OBJECTS, nameof(ConversionData.mhttoPdfRemoveRedundantObjects) },
            { ConversionData.MHT2PDF, ConversionData.FIT_TABLES_TO_WINDOW, nameof(ConversionData.mhttoPdfFitTablesToWindow) },
            { ConversionData.TEXT2PDF, ConversionData.FONT_TYPE, nameof(ConversionData.txtToPdfFontType) },
            { ConversionData.TEXT2PDF, ConversionData.FONTSIZE, nameof(ConversionData.txtToPdfFontSize) },
            { ConversionData.TEXT2PDF, ConversionData.PAGE_SIZE, nameof(ConversionData.txtToPdfPageSize) },
            { ConversionData.TEXT2PDF, ConversionData.LEFT_MARGIN, nameof(ConversionData.txtToPdfLeftMargin) },
            { ConversionData.TEXT2PDF, ConversionData.RIGHT_MARGIN, nameof(ConversionData.txtToPdfRightMargin) },
            { ConversionData.TEXT2PDF, ConversionData.TOP_MARGIN, nameof(ConversionData.txtToPdfTopMargin) },
            { ConversionData.TEXT2PDF, ConversionData.BOTTOM_MARGIN, nameof(ConversionData.txtToPdfBottomMargin) },
            { ConversionData.TEXT2PDF, ConversionData.ENABLE_LEGACY_CONVERSION, nameof(ConversionData.txtToPdfLegacyConversion) },
            { ConversionData.TEXT2PDF, ConversionData.LINE_SPACING, nameof(ConversionData.txtToPdfLieSpacing) },
            { ConversionData.TEXT2PDF, ConversionData.CONVERSION_METHOD, nameof(ConversionData.txtToPdfConversionMethod) },
            { ConversionData.EXCEL2PDF, ConversionData.FIT_ALL_COLUMNS_TO_ONE_PAGE, nameof(ConversionData.doFitAllColumnsToOnePage_Excel) },
            { ConversionData.EXCEL2PDF, ConversionData.EXCEL_PAPER_ORIENTAION, nameof(ConversionData.excelPaperOrientation) },
            { ConversionData.EXCEL2PDF, ConversionData.EXCEL_PAPER_SIZE, nameof(ConversionData.excelPaperSize) },
            { ConversionData.EXCEL2PDF, ConversionData.EXCEL_CONVERT_SHEETS, nameof(ConversionData.excelConvertSheets) },
            { ConversionData.EXCEL2PDF, ConversionData.EXCEL_PRINT_AREA, nameof(ConversionData.excelPrintArea) },
            { ConversionData.EXCEL2PDF, ConversionData.EXCEL_ENABLE_AUTO_FIT_COLUMNS, nameof(ConversionData.excelEnableAutoFitColumns) },
            { ConversionData.EXCEL2PDF, ConversionData.RECALCULATE_ON_OPEN, nameof(ConversionData.excelRecalculateOnOpen) },
            { ConversionData.EXCEL2PDF, ConversionData.INCLUDE_SHEET_NAME, nameof(ConversionData.IncludeSheetName) },
            { ConversionData.EXCEL2PDF, ConversionData.ENABLE_MARGIN, nameof(ConversionData.enableExceltoPdfMargin) },
            { ConversionData.EXCEL2PDF, ConversionData.LEFT_MARGIN, nameof(ConversionData.exceltoPdfLeftMargin) },
            { ConversionData.EXCEL2PDF, ConversionData.RIGHT_MARGIN, nameof(ConversionData.exceltoPdfRightMargin) },
            { ConversionData.EXCEL2PDF, ConversionData.TOP_MARGIN, nameof(ConversionData.exceltoPdfTopMargin) },
            { ConversionData.EXCEL2PDF, ConversionData.BOTTOM_MARGIN, nameof(ConversionData.exceltoPdfBottomMargin) },
            { ConversionData.DOC2PDF, ConversionData.ACCEPTALLREVISIONS, nameof(ConversionData.doc2pdfAcceptAllRevisions) },
            { ConversionData.DOC2PDF, ConversionData.REMOVECOMMENTS, nameof(ConversionData.doc2pdfRemoveComments) },
            { ConversionData.DOC2PDF, ConversionData.EXTRACTHIDDENTEXT, nameof(ConversionData.doc2pdfExtractHiddenText) },
            { ConversionData.DOC2PDF, ConversionData.MAKEHIDDENTEXTBOLD, nameof(ConversionData.doc2pdfMakeHiddenTextBold) },
            { ConversionData.DOC2PDF, ConversionData.ITALICIZEHIDDENTEXT, nameof(ConversionData.doc2pdfItalicizeHiddenText) },
            { ConversionData.DOC2PDF, ConversionData.UNDERLINEHIDDENTEXT, nameof(ConversionData.doc2pdfUnderlineHiddenText) },
            { ConversionData.DOC2HTML, ConversionData.EMBEDFONTS, nameof(ConversionData.htmlEmbeddFonts) },
            { ConversionData.DOC2HTML, ConversionData.EMBEDIMAGES, nameof(ConversionData.htmlEmbeddImages) },
            { ConversionData.DOC2HTML, ConversionData.ORIGINALIMAGEURLS, nameof(ConversionData.htmlOriginalImageUrls) },
            { ConversionData.PDF2PDF, ConversionData.ALC_TIMEOUT, nameof(ConversionData.ALCWebServiceTimeout) },
            { ConversionData.PDF2PDF, ConversionData.RETAIN_PDF_FORM_STATE, nameof(ConversionData.RetainPDFFormState) },
            { ConversionData.PDF2PDF, ConversionData.REMOVE_PDF_SECURITY, nameof(ConversionData.RemovePDFSecurity) },
            { ConversionData.PDF2PDF, ConversionData.TRY_FLATTENING_XFA_WITHOUT_ALC, nameof(ConversionData.TryFlatteningXFAWithoutALC) },
            { ConversionData.PDF2PDF, "ALCUrl", nameof(ConversionData.adobeLiveCycleUrl) },
            { ConversionData.PDF2PDF, "ALCUserName", nameof(ConversionData.adobeLiveCycleUserName) },
            { ConversionData.PDF2PDF, "ALCCipher", nameof(ConversionData.adobeLiveCycleCipher) },
            { ConversionData.PDF2PDFA, ConversionData.ALLOWED_ERRORS, nameof(ConversionData.AllowedErrors) },
            { ConversionData.PDF2PDFA, ConversionData.ALLOW_DOWNGRADE, nameof(ConversionData.allowDowngrade) },
            { ConversionData.PDF2PDFA, ConversionData.FALL_BACK_TO_PDF, nameof(ConversionData.FallBackToPDF) },
            { ConversionData.PDF2PDFA, "Converter", nameof(ConversionData.PDF2PDFAConverter) },
            { ConversionData.PDF2PDFA, "DirectConversion", nameof(ConversionData.doDirectConversion) },
            { ConversionData.PDFCONCATENATION, ConversionData.ENABLE_BOOKMARKS, nameof(ConversionData.enableBookmarks) },
            { ConversionData.PDFCONCATENATION, ConversionData.ENABLE_PAGE_NUMBER, nameof(ConversionData.enablePageNumber) },
            { ConversionData.EXTERNALRESOURCELOADING, ConversionData.LOAD_EXTERNAL_RESOURCE, nameof(ConversionData.LoadExternalResources) },
            { ConversionData.SKIPCONVERSION, ConversionData.INPUT_PDF_IS_A_VALID_PDFA, nameof(ConversionData.inputPDFisaValidPDFA) },
            { ConversionData.SKIPCONVERSION, ConversionData.INPUT_PDF_HAS_ATTACHMENTS, nameof(ConversionData.inputPDFhasAttachments) },
            { ConversionData.SKIPCONVERSION, ConversionData.INPUT_PDF_IS_SIGNED, nameof(ConversionData.inputPDFisSigned) },
            { ConversionData.SKIPCONVERSION, ConversionData.INPUT_PDF_HAS_UNKNOWN_FONTS, nameof(ConversionData.inputPDFhasUnknownFonts) },
        };

        /// <summary>
        /// Sets the log file from -logfile, or ObreVel.log beside the exe.
        /// </summary>
        private static void SetLogger(ConversionData data, string logFile)
        {
            if (string.IsNullOrEmpty(logFile))
                logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObreVel.log");
            data.logFile = Path.GetFullPath(logFile);
            log = Logger.GetLoggerInstance(typeof(Program));
            log.sLogFile = data.logFile;
            log.sEnableConsole = true;
        }

        private static string FullPath(string path)
        {
            return string.IsNullOrEmpty(path) ? string.Empty : Path.GetFullPath(path);
        }

        private static bool IsTrue(string value)
        {
            return value != null && value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fills data from the arguments; false when the source, the target or the type is missing
        /// or wrong.
        /// </summary>
        private static bool ProcessCommandLineArgs(Arguments arguments, ConversionData data)
        {
            data.inputFile = FullPath(arguments["s"]);
            data.outputFile = FullPath(arguments["t"]);
            data.outputFolder = FullPath(arguments["f"]);
            data.UnlockCiphers = arguments["p"] ?? string.Empty;
            data.customIniFilePath = arguments["inifile"];
            data.xsltFileName = FullPath(arguments["xslt"]);
            data.originalSourceName = arguments["originalSourceName"] ?? string.Empty;
            data.inputFilePath = FullPath(arguments["inputFilePath"]);
            data.attachSource = IsTrue(arguments["attachSource"]);
            data.extractIfPortfolioPDF = IsTrue(arguments["unzip"]);
            data.sortOrderPrefix = IsTrue(arguments["sortPrefix"]);
            data.concatenatePDFFiles = IsTrue(arguments["c"]);
            long size;
            if (long.TryParse(arguments["h"], NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                data.paperHeight = size;
            if (long.TryParse(arguments["w"], NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                data.paperWidth = size;

            string list = arguments["l"];
            if (!string.IsNullOrEmpty(list))
            {
                // A list is either the file names joined by '*' or a file that holds them.
                data.listOfFiles = list.Contains("*") ? list : Path.GetFullPath(list);
                data.concatenatePDFFiles = true;
            }

            string type = arguments["type"];
            if (!string.IsNullOrEmpty(type))
            {
                ConvertTo convertTo;
                if (!Enum.TryParse(type, true, out convertTo) || !Enum.IsDefined(typeof(ConvertTo), convertTo))
                {
                    log.Error(Properties.Resource.MSG_ConvertToTypeNotSpecified + " " + type);
                    return false;
                }
                data.type = convertTo;
            }
            data.reSizePDF = data.type == ConvertTo.PDFRESIZE;
            log.Info(string.Format(Properties.Resource.MSG_ConvertTo, data.type));

            if (data.listOfFiles.Length == 0 && !File.Exists(data.inputFile))
            {
                log.Error(string.Format(Properties.Resource.ERROR_NoSourceFile, data.inputFile));
                return false;
            }
            bool toFolder = data.type == ConvertTo.SPLITPAGES || (data.listOfFiles.Length == 0 && Path.GetExtension(data.inputFile).Equals(".pst", StringComparison.OrdinalIgnoreCase));
            if (toFolder && data.outputFolder.Length == 0)
            {
                log.Error(Properties.Resource.ERROR_TargetFolderNotSpecified);
                return false;
            }
            if (!toFolder && data.outputFile.Length == 0)
            {
                log.Error(Properties.Resource.ERROR_NoTargetFile);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the INI settings into data. A missing or unparsable key keeps the default and is
        /// logged. Throws if the file cannot be read.
        /// </summary>
        private static void ReadIniFile(string filePath, ConversionData data)
        {
            var iniParser = new PerceptiveDocumentFilters.IniParser(filePath);
            log.Info("Reading " + filePath);
            bool debug;
            log.IsDebugEnabled = bool.TryParse(iniParser.GetSetting(ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_DEBUG_LOG), out debug) && debug;
            for (int i = 0; i < IniKeys.GetLength(0); i++)
            {
                string section = IniKeys[i, 0], key = IniKeys[i, 1];
                FieldInfo field = typeof(ConversionData).GetField(IniKeys[i, 2]);
                string settingValue = iniParser.GetSetting(section, key);
                object value = null;
                if (settingValue != null)
                {
                    settingValue = settingValue.Trim().Trim('"');
                    bool bValue;
                    int iValue;
                    double dValue;
                    if (field.FieldType == typeof(string))
                        value = settingValue;
                    else if (field.FieldType == typeof(bool) && bool.TryParse(settingValue, out bValue))
                        value = bValue;
                    else if (field.FieldType == typeof(int) && int.TryParse(settingValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                        value = iValue;
                    else if (field.FieldType == typeof(double) && double.TryParse(settingValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                        value = dValue;
                }
                if (value == null)
                {
                    log.Warn(string.Format("Error in reading {0}:{1}, keeping {2}", section, key, field.GetValue(data)));
                    continue;
                }
                field.SetValue(data, value);
                log.Debug(string.Format("{0} :: {1} = {2}", section, key, value));
            }
        }

        private static int Main(string[] args)
        {
            Helper.LastError = ErrorCodes.SUCCESS;
            Arguments arguments = new Arguments(args);
            ConversionData data = new ConversionData();
            Helper.CurrentData = data;
            SetLogger(data, arguments["logfile"]);
            log.Info(Properties.Resource.MSG_DocConverterStarted);

            if (!ProcessCommandLineArgs(arguments, data))
                return (int)ErrorCodes.EC_READCOMMANDLINE;
            log.Info(Properties.Resource.MSG_ReadingCMDLineArgDone);

            // Without -inifile, ObreVel.ini in the exe folder is used.
            if (string.IsNullOrEmpty(data.customIniFilePath))
                data.customIniFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObreVel.ini");
            try
            {
                ReadIniFile(Path.GetFullPath(data.customIniFilePath), data);
            }
            catch (Exception e)
            {
                log.Error(string.Format("Error reading INI file {0}: {1}", data.customIniFilePath, e.Message));
                return (int)ErrorCodes.EC_READINI;
            }

            DORVOLINSharedMemory sharedMemory = null;
            if (data.doEnableSharedMemory)
            {
                sharedMemory = new DORVOLINSharedMemory();
                if (sharedMemory.checkSharedMemory() != 0)
                {
                    Helper.SetError(ErrorCodes.EC_CONVERSION, Properties.Resource.ERROR_MCNotRunning);
                    return (int)ErrorCodes.EC_CONVERSION;
                }
            }

            log.Info(Properties.Resource.Msg_LoadingLicence);
            byte[] license = Helper.GetDecrypteBytes();
            Helper.LoadWordsLicence(license);
            Helper.LoadPdfLicence(license);

            bool success = false;
            try
            {
                log.Info(string.Format("{0} {1}", Properties.Resource.MSG_ConvertingFile, data.listOfFiles.Length > 0 ? data.listOfFiles : data.inputFile));
                Converter converter = new Converter();
                success = data.listOfFiles.Length > 0 ? converter.ConcatenatePDF(data) : converter.ConvertFile(data);
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_CONVERSION, Properties.Resource.ERROR_WhileConverting + e.Message);
            }
            finally
            {
                if (sharedMemory != null)
                    sharedMemory.DisposeMapping();
            }

            if (success)
            {
                log.Info(Properties.Resource.MSG_ConvertedfileSuccesfully);
                return (int)ErrorCodes.SUCCESS;
            }
            log.Error(string.Format(Properties.Resource.ERROR_ConversionFailed, data.listOfFiles.Length > 0 ? data.listOfFiles : data.inputFile));
            return (int)(Helper.LastError == ErrorCodes.SUCCESS ? ErrorCodes.EC_CONVERSION : Helper.LastError);
        }
    }
}
