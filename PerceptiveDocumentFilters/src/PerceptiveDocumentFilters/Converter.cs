/*
 * Converts one input file to PDF with the Perceptive Document Filters library. ConvertFile
 * initializes a library instance into the docFilters field, works out the output path, and builds
 * a "KEY=value;" option string from ConversionData. It then renders every page of the opened
 * extractor onto one PDF canvas. If the document holds subfiles, ConvertSubFiles either writes
 * each subfile to its own PDF in the output folder or appends its pages to the main canvas.
 * ConvertSubFiles relies on docFilters having been set by ConvertFile first. Failures are logged
 * and turn the boolean result false instead of propagating.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using Perceptive.DocumentFilters;
using log4net;
using PerceptiveDocumentFilters.Properties;

namespace PerceptiveDocumentFilters
{
    internal class Converter
    {
        private const string ON = "On";
        private const string OFF = "Off";
        private const string YES = "Yes";
        private const string NO = "No";
        /// <summary>
        /// Format for one option pair, for example "TEXT_MARGIN_LEFT=10;"; the full option string
        /// is these pairs joined with nothing between them.
        /// </summary>
        private const string nameValPair = "{0}={1};";
        private const string docHeaders = "DOCUMENT_HEADERS";
        private const string pageMargins = "ADDPAGEMARGINS";
        private const string marginLeft = "TEXT_MARGIN_LEFT";
        private const string marginRight = "TEXT_MARGIN_RIGHT";
        private const string marginTop = "TEXT_MARGIN_TOP";
        private const string marginBottom = "TEXT_MARGIN_BOTTOM";
        private const string defFont = "TEXT_DEFAULT_FONT";
        private const string fontSize = "TEXT_DEFAULT_FONT_SIZE";
        private const string emlDateFormat = "EMAIL_DATE_FORMAT";

        private ILog log;
        /// <summary>
        /// Replaced by a new instance on each ConvertFile call; ConvertSubFiles uses it to create
        /// per-subfile canvases.
        /// </summary>
        private DocumentFilters docFilters;

        internal Converter() {
            log = LogManager.GetLogger(typeof (Converter));
        }

        /// <summary>
        /// DOCUMENT_HEADERS is added before the extension check, so it applies to every input type.
        /// Font size, date format and margins are added only for the listed extensions. Example:
        /// headers enabled, font size enabled at 10, default date format, input "mail.eml" gives
        /// "DOCUMENT_HEADERS=On;TEXT_DEFAULT_FONT_SIZE=10;EMAIL_DATE_FORMAT=ddddmmmmyyyyhhnnss;".
        /// The switch is case-sensitive, so "MAIL.EML" yields "EML" and gets only the header
        /// option.
        /// </summary>
        private string buildOptionsString(ConversionData data) {
            string fileExtension = "";
            var sb = new StringBuilder();
            log.Info("Building Options String based on the parameters in ini file.");

            if (data.enableHeaders)
                sb.Append(string.Format(nameValPair, docHeaders, ON));

            try {
                // Trimming '.' turns ".docx" into "docx" so it matches the switch labels; a file
                // with no extension gives "" and matches none.
                fileExtension = Path.GetExtension(data.inputFile).Trim(new[] {'.'});
            }
            catch (Exception e) {
                Console.WriteLine(string.Format("Path.GetExtension({0}) Failed with {1}", data.inputFile,
                    e + e.Message));
                // An empty string means no options at all, including a DOCUMENT_HEADERS pair that
                // was already appended.
                return string.Empty;
            }

            switch (fileExtension) {
                case "eml":
                case "doc":
                case "docx":
                case "xlsx":
                case "xls":
                case "html":
                case "mht":
                    if (data.enableFontSize)
                        sb.Append(string.Format(nameValPair, fontSize, data.fontSize));

                    if (data.dateFormat.Length > 0)
                        sb.Append(string.Format(nameValPair, emlDateFormat, data.dateFormat));

                    // The ADDPAGEMARGINS flag and all four margin values are sent together, using
                    // whatever values ReadIniFile left in the fields.
                    if (data.enableMargins) {
                        sb.Append(string.Format(nameValPair, pageMargins, YES));
                        sb.Append(string.Format(nameValPair, marginLeft, data.leftMargin));
                        sb.Append(string.Format(nameValPair, marginRight, data.rightMargin));
                        sb.Append(string.Format(nameValPair, marginTop, data.topMargin));
                        sb.Append(string.Format(nameValPair, marginBottom, data.bottomMargin));
                    }
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the PDF path for a subfile from its own name, or from its ID when the name is
        /// empty. Examples: "report.docx" in folder "out" gives "out\report.pdf", and an unnamed
        /// subfile with ID "3" gives "out\3.pdf". Subfiles that share a base name map to the same
        /// path. An empty folder leaves a bare file name, which resolves against the working
        /// directory.
        /// </summary>
        private string getOutputFileName(string folder, SubFile file) {
            var name = file.getName();
            if (name.Length < 1) {
                name = file.getID() + ".pdf";
                name = Path.Combine(folder, name);
            }
            else {
                name = Path.GetFileNameWithoutExtension(name);
                name = Path.Combine(folder, name + ".pdf");
            }
            return name;
        }

        /// <summary>
        /// Walks pages with GetFirstPage/GetNextPage and closes each page after rendering. It does
        /// not close the subfile or the canvas; the caller owns both. If RenderPage throws, that
        /// page is left open and the exception reaches the caller.
        /// </summary>
        private void renderPage(SubFile subFile, Canvas canvas) {
            for (var page = subFile.GetFirstPage(); page != null; page = subFile.GetNextPage()) {
                canvas.RenderPage(page);
                page.Close();
            }
        }


        /// <summary>
        /// Walks up to three levels of subfiles: the item's subfiles, their subfiles, and one level
        /// below that. With no canvas passed in, each subfile is written to its own PDF. With a
        /// canvas passed in, every page is appended to that canvas in depth-first order after the
        /// parent's pages. An error in one top-level subfile is logged, the result becomes false,
        /// and the walk moves on to the next sibling.
        /// </summary>
        private bool ConvertSubFiles(Extractor item, ConversionData data, Canvas canvas = null) {
            var success = true;
            // Decides ownership: canvases created in this method are closed here, while a canvas
            // passed in is left for the caller to close.
            var useSingleCanvas = (canvas != null);
            SubFile file = item.GetFirstSubFile();

            try {
                while (file != null) {
                    var oname = "";
                    // If the subfile cannot be opened, it is closed and skipped. The continue
                    // happens before the per-file try, so that block's finally does not run for
                    // this subfile.
                    try {
                        file.Open(isys_docfilters.IGR_BODY_AND_META |
                                  isys_docfilters.IGR_FORMAT_IMAGE, "");
                    }
                    catch (Exception ex) {
                        success = false;
                        log.Error("Conversion FAILED with ", ex);
                        file.Close();
                        file = item.GetNextSubFile();
                        continue;
                    }

                    oname = getOutputFileName(data.outputFolder, file);
                    if (!useSingleCanvas)
                        canvas = docFilters.MakeOutputCanvas(oname, isys_docfilters.IGR_DEVICE_IMAGE_PDF, "");

                    try {
                        renderPage(file, canvas);
                        // Nested subfiles are handled only after all of the parent subfile's own
                        // pages have been rendered.
                        if (file.getSupportsSubFiles()) {
                            for (var file1 = file.GetFirstSubFile(); file1 != null; file1 = file.GetNextSubFile()) {
                                file1.Open(isys_docfilters.IGR_BODY_AND_META |
                                           isys_docfilters.IGR_FORMAT_IMAGE, "");

                                oname = getOutputFileName(data.outputFolder, file1);
                                if (!useSingleCanvas) {
                                    var canvas1 = docFilters.MakeOutputCanvas(oname,
                                        isys_docfilters.IGR_DEVICE_IMAGE_PDF, "");
                                    try {
                                        renderPage(file1, canvas1);
                                    }
                                    catch (Exception ex) {
                                        success = false;
                                        log.Error("Rendering Sub Files FAILED with Exception: ", ex);
                                    }
                                    finally {
                                        // Closing in finally writes out this subfile's PDF even
                                        // when rendering it failed part way.
                                        canvas1.Close();
                                    }


                                    // The third level has no try of its own. An exception here
                                    // goes to the per-file catch and skips the rest of this
                                    // top-level subfile's children.
                                    if (file1.getSupportsSubFiles()) {
                                        var subFile1 = file1.GetFirstSubFile();
                                        while (subFile1 != null) {
                                            subFile1.Open(isys_docfilters.IGR_BODY_AND_META |
                                                          isys_docfilters.IGR_FORMAT_IMAGE, "");
                                            oname = getOutputFileName(data.outputFolder, subFile1);
                                            var subfileCanvas = docFilters.MakeOutputCanvas(oname,
                                                isys_docfilters.IGR_DEVICE_IMAGE_PDF, "");
                                            renderPage(subFile1, subfileCanvas);
                                            subfileCanvas.Close();
                                            subFile1.Close();
                                            subFile1 = file1.GetNextSubFile();
                                        }
                                    }
                                }
                                else {
                                    // In single-canvas mode, second- and third-level pages go
                                    // straight onto the shared canvas, and one try covers both
                                    // levels.
                                    try {
                                        renderPage(file1, canvas);
                                        if (file1.getSupportsSubFiles()) {
                                            for (var subFile1 = file1.GetFirstSubFile();
                                                 subFile1 != null;
                                                 subFile1 = file1.GetNextSubFile()) {
                                                subFile1.Open(isys_docfilters.IGR_BODY_AND_META |
                                                              isys_docfilters.IGR_FORMAT_IMAGE, "");
                                                renderPage(subFile1, canvas);
                                                subFile1.Close();
                                            }
                                        }
                                    }
                                    catch (Exception ex) {
                                        success = false;
                                        log.Error("Rendering Sub Files FAILED with Exception: ", ex);
                                    }
                                }

                                file1.Close();
                            }
                        }
                    }
                    catch (Exception ex) {
                        success = false;
                        log.Error("Conversion FAILED with ", ex);
                    }
                    finally {
                        // The next sibling is fetched inside finally, so the loop advances after a
                        // render failure as well as after success.
                        if (!useSingleCanvas) canvas.Close();
                        if (file != null) {
                            file.Close();
                        }

                        if (file != null) file = item.GetNextSubFile();
                    }
                } //while
            }
            catch (Exception ex) {
                success = false;
                log.Error("Conversion FAILED with ", ex);
            }
            finally {
                // Closes a subfile that was still open when an exception escaped the loop, such as
                // one thrown by MakeOutputCanvas.
                if (file != null) {
                    file.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Returns true only if opening, every page render and all subfile conversions succeeded.
        /// The library instance is created and licensed again on every call.
        /// </summary>
        public bool ConvertFile(ConversionData data) {
            var success = true;

            docFilters = new DocumentFilters();
            docFilters.Initialize(PerceptiveDocumentFiltersLicense.LICENSE_KEY, ".");

            // Example: input "C:\in\a.eml" with no folder gives "C:\in\a.pdf". With folder
            // "D:\out", the folder is created if missing and the result is "D:\out\a.pdf". The
            // derived path is stored back into data.outputFile.
            if (string.IsNullOrEmpty(data.outputFile)) {
                if (data.outputFolder == null || data.outputFolder.Length <= 0) {
                    data.outputFile = Path.Combine(Path.GetDirectoryName(data.inputFile),
                        Path.GetFileNameWithoutExtension(data.inputFile) + ".pdf");
                }
                else {
                    if (!Directory.Exists(data.outputFolder))
                        Directory.CreateDirectory(data.outputFolder);

                    data.outputFile = Path.Combine(data.outputFolder,
                        Path.GetFileNameWithoutExtension(data.inputFile) + ".pdf");
                }
            }

            log.Info(Resources.MSG_ConvertingFile);
            log.Info(string.Format("Processing {0} to {1}", data.inputFile, data.outputFile));
            //build optionlist
            var options = buildOptionsString(data);
            log.Info(string.Format("Processing {0} with options={1}", data.inputFile, options));

            try {
                // If GetExtractor throws, control goes to the outermost catch and nothing needs
                // closing.
                var extractor = docFilters.GetExtractor(data.inputFile);
                try
                {
                    extractor.Open(isys_docfilters.IGR_BODY_AND_META | isys_docfilters.IGR_FORMAT_IMAGE, options);
                    var canvas = docFilters.MakeOutputCanvas(data.outputFile, isys_docfilters.IGR_DEVICE_IMAGE_PDF, options);
                    try
                    {
                        for (var i = 0; i < extractor.GetPageCount(); i++)
                        {
                            var page = extractor.GetPage(i);
                            try
                            {
                                canvas.RenderPage(page);
                                // i + 1 gives a 1-based page number in the log, for example
                                // "Rendered Page 1 of 3".
                                log.Info(string.Format("Rendered Page {0} of {1} successfully", i + 1, extractor.GetPageCount()));
                            }
                            catch (Exception ex)
                            {
                                log.Error("Failed to render the Page", ex);
                                success = false;
                            }
                            finally
                            {
                                // Each page is closed even when rendering it failed, and the loop
                                // goes on to the next page.
                                page.Close();
                            }
                        }

                        // Subfiles are converted before the canvas is closed, so in concatenate
                        // mode their pages follow the main document's pages in the same PDF.
                        if (extractor.getSupportsSubFiles())
                        {
                            // A non-null canvas is passed only when concatenatePDFFiles is true;
                            // otherwise ConvertSubFiles writes separate PDFs into
                            // data.outputFolder.
                            if (!ConvertSubFiles(extractor, data, data.concatenatePDFFiles ? canvas : null))
                                success = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Conversion FAILED with exception", ex);
                        success = false;
                    }
                    finally
                    {
                        // The main canvas is closed last, after ConvertSubFiles may have written
                        // to it.
                        canvas.Close();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Error Processing " + data.inputFile, ex);
                    success = false;
                }
                finally
                {
                    // The extractor is closed whether Open, canvas creation or rendering failed.
                    extractor.Close();
                }

                
            }
            catch (Exception e) {
                log.Error("GetExtractor() Failed: ", e);
                success = false;
            }

            return success;
        }
    }
}
