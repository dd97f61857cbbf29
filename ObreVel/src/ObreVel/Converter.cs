/*
 * Turns one input file into PDF, PDF/A, TIFF, text, HTML, MHT, EML or MSG output, or pulls
 * embedded content out of it, driven by the settings in a ConversionData object. ConvertFile reads
 * the input extension, loads the matching library licence and calls a per-format converter;
 * ConcatenatePDF, SplitPdfPages and the resize path are separate entry points. A recurring pattern
 * in the format converters is to save a plain PDF first and, when a PDF/A level was requested,
 * pass it to ConvertPDFtoPDFA. That method runs either the Pdf2Pdf engine, whose error mask
 * depends on the IsXfa, IsOdg, IsVsd and IsMpp flags that earlier converters set on this instance,
 * or Aspose.Pdf conversion. Email, vCard, XML and MHT inputs are first rewritten to intermediate
 * MHT, EML or HTML files and then routed through the shared HTML/MHT paths, and failures are
 * reported through Helper.SetError plus a false return.
 */
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Pdf.Annotations;
using Aspose.Pdf.Forms;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Galtarix.Common.DORVOLINLog;
using Galtarix.PRINOLOR.DocumentConversion.ObreVel;
using Galtarix.Security;
using Pdftools.Pdf;
using Pdftools.Pdf2Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace ObreVel
{
    class Converter
    {
        /// <summary>
        /// Licence key handed to Pdf2Pdf.SetLicenseKey at the start of every standard-engine PDF/A
        /// conversion in ConvertPDFtoPDFAWith3Heights.
        /// </summary>
        public const string THREEHEIGHTSLICENSE = "YOUR-3HEIGHTS-LICENSE-KEY";

        /// <summary>
        /// Upper-case prefix that RemoveDocAttachmentList compares with the start of each run's
        /// text, after ToUpper, to find the inline attachment-list label.
        /// </summary>
        public const string ATTACHMENTLIST = "ATTACHMENTS:";

        /// <summary>
        /// Starting value of the Pdf2Pdf ConversionErrorMask; ConvertPDFtoPDFAWith3Heights swaps in
        /// a different start value when allowDowngrade is set and then flips bits from the IGNORE_
        /// constants below depending on the instance flags.
        /// </summary>
        public const int ALLERROREVENTS = 54012;

        public const int IGNORE_VISUAL_DIFF = 4;
        /// <summary>
        /// Bits flipped with ^= in the Pdf2Pdf error mask when IsXfa is set; because XOR toggles,
        /// the result depends on whether those bits were already set in the starting mask.
        /// </summary>
        public const int IGNORE_XFA_ERRORS = 0x4080;

        /// <summary>
        /// Flipped into the error mask when this instance converted an ODG or Visio file (IsOdg or
        /// IsVsd).
        /// </summary>
        public const int IGNORE_REMOVING_TRANSPARENCY = 32;
        /// <summary>
        /// Flipped into the error mask when this instance converted a project file (IsMpp).
        /// </summary>
        public const int IGNORE_CORRUPT_INPUT_DOCUMENT = 4096;
        /// <summary>
        /// Bit tested in cData.AllowedErrors: when the Pdf2Pdf error code is the post-analysis
        /// failure and this bit is set, the PDF/A conversion still counts as a success.
        /// </summary>
        public const int ALLOW_POST_ANALYSIS_ERRORS = 131072;
        /// <summary>
        /// Set to true by ConvertPDF for XFA or AcroForm input and read by
        /// ConvertPDFtoPDFAWith3Heights; nothing in this class resets it, so a Converter instance
        /// reused for several files carries the flag forward.
        /// </summary>
        public bool IsXfa = false;

        /// <summary>
        /// Set by ConvertODGFile; like the other three flags it is only ever set to true in this
        /// class and only adjusts the Pdf2Pdf error mask.
        /// </summary>
        public bool IsOdg = false;

        /// <summary>
        /// Set by ConvertVisio before any conversion work, so it is true even when the Visio load
        /// later fails.
        /// </summary>
        public bool IsVsd = false;

        /// <summary>
        /// Set by ConvertMpp; read only by ConvertPDFtoPDFAWith3Heights.
        /// </summary>
        public bool IsMpp = false;

        /// <summary>
        /// Format of the Date property.
        /// </summary>
        public const string DEFAULTDATETIMEFORMAT = "ddd, dd MMM yyyy HH:mm:ss zzzz";

        /// <summary>
        /// One logger for every method of the instance; its IsDebugEnabled setting decides whether
        /// the legacy PDF/A engine's XML report is dumped into the log.
        /// </summary>
        private readonly Logger log = Logger.GetLoggerInstance(typeof(Converter));

        /// <summary>
        /// Turns one XMP entry whose value is a set of named values into a PropertyType that
        /// carries the entry key as Name and one child PropertyType per named value, each holding
        /// that value's key and its ToString() text, and appends it to the caller's list.
        /// </summary>
        private void AddDictEntriesToPropertyType(KeyValuePair<string, Aspose.Pdf.XmpValue> metaDataEntry, ref List<PropertyType> propertyTypesList)
        {
            PropertyType propertyType = new PropertyType();
            propertyType.Name = metaDataEntry.Key.ToString();
            var namedProperties = metaDataEntry.Value.ToNamedValues();
            List<PropertyType> innerMostProperties = new List<PropertyType>();
            for (var j = 0; j < namedProperties.Length; j++)
            {
                innerMostProperties.Add(new PropertyType
                {
                    Name = namedProperties[j].Key.ToString(),
                    Value = (namedProperties[j].ToString())
                });
            }
            propertyType.Properties = innerMostProperties.ToArray();
            propertyTypesList.Add(propertyType);
        }

        /// <summary>
        /// Array-valued XMP entry: the entry key becomes the Name and each array element becomes a
        /// nameless child PropertyType holding only its ToString() text, so an array of two authors
        /// yields one parent with two Value-only children.
        /// </summary>
        private void AddChildMetadata(KeyValuePair<string, Aspose.Pdf.XmpValue> metaDataEntry, ref List<PropertyType> propertyTypesList)
        {
            PropertyType propertyType = new PropertyType();
            propertyType.Name = metaDataEntry.Key.ToString();
            var childMetaDatas = metaDataEntry.Value.ToArray();
            List<PropertyType> innerMostProperties = new List<PropertyType>();
            for (var j = 0; j < childMetaDatas.Length; j++)
            {

                innerMostProperties.Add(new PropertyType
                {
                    Value = (childMetaDatas[j]).ToString()
                });
            }
            propertyType.Properties = innerMostProperties.ToArray();
            propertyTypesList.Add(propertyType);
        }

        /// <summary>
        /// Serializes the instance with an XmlSerializer for the given type into the stream as
        /// UTF-8 XML indented by two spaces.
        /// </summary>
        public void XmlSerialize(Stream stream, object instance, Type type)
        {
            XmlSerializer xs = new XmlSerializer(type);
            using (XmlTextWriter xtw = new XmlTextWriter(stream, System.Text.Encoding.UTF8))
            {
                xtw.Formatting = Formatting.Indented;
                xtw.Indentation = 2;
                xs.Serialize(xtw, instance);
                xtw.Flush();
                // Closing the XmlTextWriter also closes the stream it wraps, so the caller's
                // stream cannot be used again after this method returns.
                xtw.Close();
            }
        }

        /// <summary>
        /// Reads the XMP metadata of the input PDF into a DocumentInfoType and serializes it to
        /// outputFile; it returns false only when loading, reading or writing throws.
        /// </summary>
        private bool ExtractPdfMetadata(ConversionData conversionData)
        {
            try
            {
                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(conversionData.inputFile);
                DocumentInfoType documentInfoType = new DocumentInfoType();
                List<PropertyType> propertyTypesList = new List<PropertyType>();
                Aspose.Pdf.Metadata metadata = pdfDoc.Metadata;
                foreach (var metaDataEntry in metadata)
                {
                    // Only string, array and named-value entries are copied; any other XMP value
                    // kind is skipped without notice.
                    if (metaDataEntry.Value.IsString)
                    {
                        propertyTypesList.Add(new PropertyType { Name = metaDataEntry.Key.ToString(), Value = metaDataEntry.Value.ToString() });
                    }
                    else if (metaDataEntry.Value.IsArray)
                    {
                        AddChildMetadata(metaDataEntry, ref propertyTypesList);
                    }
                    else if (metaDataEntry.Value.IsNamedValues)
                    {
                        AddDictEntriesToPropertyType(metaDataEntry, ref propertyTypesList);
                    }
                }
                documentInfoType.Properties = propertyTypesList.ToArray();

                //Serialize the properties to an xml
                if (metadata.Values.Count != 0)
                {
                    // An existing output file is deleted before the new XML is written.
                    if (File.Exists(conversionData.outputFile))
                    {
                        File.Delete(conversionData.outputFile);
                    }
                    FileStream fs = new FileStream(conversionData.outputFile, FileMode.Create);
                    XmlSerialize(fs, documentInfoType, typeof(DocumentInfoType));
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_PDF, "Extracting metadata from input PDF failed with exception " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each page of the input PDF to its own one-page file in outputFolder, named from
        /// the input's base name and a zero-based index: a three-page scan.pdf yields scan_0.pdf,
        /// scan_1.pdf and scan_2.pdf.
        /// </summary>
        public bool SplitPdfPages(ConversionData conversionData)
        {
            try
            {
                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(conversionData.inputFile);
                int pagenum = 0;
                foreach (Aspose.Pdf.Page pg in pdfDoc.Pages)
                {
                    string pageindex = Convert.ToString(pagenum);
                    var newFile = Path.Combine(conversionData.outputFolder, Path.GetFileNameWithoutExtension(conversionData.inputFile) + "_" + pageindex + ".pdf");
                    Aspose.Pdf.Document newdocument = new Aspose.Pdf.Document();
                    // Adding the page object taken from the loaded document copies it into the new
                    // one-page document.
                    newdocument.Pages.Add(pg);
                    // Files of the same name are replaced; an exception on any page stops the
                    // loop, and pages written before it stay on disk.
                    if (File.Exists(newFile))
                    {
                        File.Delete(newFile);
                    }
                    newdocument.Save(newFile);
                    pagenum++;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_PDF, "Splitting the file " + conversionData.inputFile + " into individual pages failed with exception " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Top-level dispatcher: resize requests, metadata extraction and page splitting are
        /// handled first, and everything else is routed by the input file's extension to a
        /// per-format converter after the matching licence is loaded from the decrypted licence
        /// bytes.
        /// </summary>
        public bool ConvertFile(ConversionData conversionData)
        {
            bool fSuccess = false;
            // The licence bytes are fetched once and passed to whichever Load...Licence call the
            // chosen branch needs; the pdf, txt, rtf, html, xps, xml and mht branches load no
            // licence here.
            byte[] license = Helper.GetDecrypteBytes();
            try
            {
                // A resize request skips all format routing and returns at once: PdfResizer is
                // tried first and, if it throws, the error is recorded and ResizePdfWithAspose
                // runs as the fallback, whose result becomes the return value.
                if (conversionData.reSizePDF)
                {
                    try
                    {
                        PdfResizer.PdfResize(conversionData.inputFile, conversionData.outputFile, conversionData.paperHeight, conversionData.paperWidth);
                        fSuccess = true;
                    }
                    catch (Exception dle)
                    {
                        log.Warn("Datalogics failed to resize the pdf. Using aspose to resize the input pdf.");
                        Helper.SetError(ErrorCodes.EC_PDF, dle.Message);

                        fSuccess = ResizePdfWithAspose(conversionData);
                    }

                    return fSuccess;
                }

                if (conversionData.type == ConvertTo.METADATA)
                {
                    fSuccess = ExtractPdfMetadata(conversionData);
                }

                else if (conversionData.type == ConvertTo.SPLITPAGES)
                {
                    fSuccess = SplitPdfPages(conversionData);
                }   

                else
                {
                    // The extension is everything after the last dot: for "Report.Final.DOCX" pos
                    // points past the second dot and ext becomes "docx". A name without any dot
                    // gives pos 0, so the whole file name is treated as the extension and normally
                    // reaches the default branch.
                    int pos = conversionData.inputFile.LastIndexOf(".") + 1;
                    string szExt = conversionData.inputFile.Substring(pos, conversionData.inputFile.Length - pos);
                    string ext = szExt.ToLower();
                    switch (ext)
                    {
                        case "doc":
                        case "docx":
                        case "dot":
                        case "dotm":
                        case "dotx":
                        case "docm":
                        case "odt":
                        case "xmlw":
                            Helper.LoadBarcodeLicence(license);
                            fSuccess = ConvertDocFile(conversionData, szExt.ToLower());
                            break;
                        case "xls":
                        case "xlsx":
                        case "xlm":
                        case "xlt":
                        case "xlsm":
                        case "xltx":
                        case "xltm":
                        case "xlsb":
                        case "xlam":
                        case "csv":
                        case "ods":
                            Helper.LoadCellsLicence(license);
                            fSuccess = ConvertXLSFile(conversionData);
                            break;
                        // Older binary slide formats here and the XML-based ones below go to the
                        // same ConvertPPT with the same licence.
                        case "ppt":
                        case "pot":
                        case "pps":
                            Helper.LoadSlidesLicence(license);
                            fSuccess = ConvertPPT(conversionData);
                            break;
                        case "pptx":
                        case "pptm":
                        case "potx":
                        case "potm":
                        case "ppsx":
                        case "ppsm":
                        case "sldx":
                        case "sldm":
                        case "odp":
                            Helper.LoadSlidesLicence(license);
                            fSuccess = ConvertPPT(conversionData);
                            break;
                        case "msg":
                            Helper.LoadEmailLicence(license);
                            fSuccess = ConvertMSG(conversionData);
                            break;
                        case "eml":
                            Helper.LoadEmailLicence(license);
                            fSuccess = ConvertEML(conversionData, true);
                            break;

                        case "pst":
                            Helper.LoadEmailLicence(license);
                            fSuccess = ConvertPSTtoMSG(conversionData);
                            break;

                        // MHT input passes isMht true so ConvertMHT may use the standalone HTML
                        // engine when mhtConversionEngine is 2.
                        case "mht":
                        case "mhtml":
                            fSuccess = ConvertMHT(conversionData, true);
                            break;

                        // HTML variants share ConvertRTFFile with RTF; the lower-cased extension
                        // tells it whether to load the file as HTML or RTF.
                        case "htm":
                        case "html":
                        case "xht":
                        case "xhtml":
                            fSuccess = ConvertRTFFile(conversionData, szExt.ToLower());
                            break;
                        case "pdf":
                            fSuccess = ConvertPDF(conversionData);
                            break;
                        case "tiff":
                        case "tif":
                        case "jpg":
                        case "jpeg":
                        case "gif":
                        case "png":
                        case "bmp":
                        case "icon":
                            Helper.LoadImagingLicence(license);
                            fSuccess = ConvertImage(conversionData);
                            break;
                        case "txt":
                        case "log":
                            fSuccess = ConvertTXT(conversionData);
                            break;
                        case "rtf":
                            fSuccess = ConvertRTFFile(conversionData, szExt.ToLower());
                            break;
                        case "xps":
                        case "oxps":
                            fSuccess = ConvertXPSFile(conversionData);
                            break;
                        // XML input needs a stylesheet in cData.xsltFileName; ConvertXml2Pdf
                        // renders it to HTML and reuses the HTML path.
                        case "xml":
                            fSuccess = ConvertXml2Pdf(conversionData);
                            break;
                        case "odg":
                            Helper.LoadImagingLicence(license);
                            fSuccess = ConvertODGFile(conversionData);
                            break;
                        case "vcf":
                            Helper.LoadEmailLicence(license);
                            fSuccess = ConvertVCF(conversionData);
                            break;
                        case "vsd":
                        case "vsdx":
                            Helper.LoadDiagramLicence(license);
                            fSuccess = ConvertVisio(conversionData);
                            break;

                        case "one":
                            Helper.LoadOneNoteLicence(license);
                            fSuccess = ConvertOneNote(conversionData);
                            break;

                        case "mpp":
                            Helper.LoadTaskLicence(license);
                            fSuccess = ConvertMpp(conversionData);
                            break;

                        // Unknown extensions fail with EC_UNSUPPORTEDFILEFORMAT instead of
                        // throwing.
                        default:
                            Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                            fSuccess = false;
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                // Exceptions escaping a converter are recorded as EC_CONVERSION and the method
                // returns false; converters that catch their own exceptions report under their own
                // error codes instead.
                Helper.SetError(ErrorCodes.EC_CONVERSION, e.Message);
            }
            return fSuccess;
        }

        /// <summary>
        /// Fallback resizer: scales all pages with one zoom factor taken from the first page and
        /// then forces every page to paperWidth × paperHeight, using an intermediate file next to
        /// the output that the finally block removes.
        /// </summary>
        public bool ResizePdfWithAspose(ConversionData conversionData)
        {
            bool fSuccess = false;
            // The intermediate path is joined with a backslash, so Windows-style paths are
            // assumed; an output named report.pdf gives report_intermediate.pdf in the same
            // folder.
            string intermediatePdf = Path.GetDirectoryName(conversionData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(conversionData.outputFile) + "_intermediate.pdf";

            try
            {
                Aspose.Pdf.Facades.PdfPageEditor pdfPageEditor = new Aspose.Pdf.Facades.PdfPageEditor();
                pdfPageEditor.BindPdf(conversionData.inputFile);
                // Only page 1 is measured; every other page receives the same zoom whatever its
                // own size.
                Aspose.Pdf.PageSize pageSize = pdfPageEditor.GetPageSize(1);
                float scale = 1.0f;
                // Portrait first pages scale by height, landscape or square ones by width.
                // Example: a 612 × 792 pt first page with paperHeight 842 gives scale 842 / 792 ≈
                // 1.063.
                if (pageSize.Height > pageSize.Width)
                {
                    scale = conversionData.paperHeight / pageSize.Height;
                }
                else
                {
                    scale = conversionData.paperWidth / pageSize.Width;
                }
                pdfPageEditor.Zoom = scale;
                pdfPageEditor.Save(intermediatePdf);

                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(intermediatePdf);
                foreach (Aspose.Pdf.Page page in pdfDoc.Pages)
                {
                    // After zooming, each page box is set to the requested size so pages that were
                    // not exactly in proportion still end up the same size.
                    page.SetPageSize(conversionData.paperWidth, conversionData.paperHeight);
                }
                pdfDoc.Save(conversionData.outputFile);

                log.Info("Input PDF is resized to specified page size");
                fSuccess = true;
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_PDF, e.Message);
            }
            finally
            {
                if (File.Exists(intermediatePdf))
                {
                    File.Delete(intermediatePdf);
                }
            }
            return fSuccess;
        }

        /// <summary>
        /// Renders a vCard by turning it into a contact MSG in memory, then into a MailMessage,
        /// then into a temporary MHT file beside the input, which ConvertMHT converts; TIFF output
        /// takes one more step through a temporary PDF.
        /// </summary>
        public bool ConvertVCF(ConversionData cData)
        {
            bool fSuccess = false;
            string mhtFile = string.Empty;
            try
            {
                string pdfFileName = cData.outputFile;
                //Converting VCF to temp Mht file
                MapiContact contact = MapiContact.FromVCard(cData.inputFile);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // Saving the contact as MSG into memory lets it be reopened as a MapiMessage and
                // turned into a MailMessage, which is the type that can be saved as MHT.
                contact.Save(ms, ContactSaveFormat.Msg);


                // The stream has to be rewound after writing, or FromMailMessage would start
                // reading at its end.
                ms.Position = 0;
                MapiMessage message = MapiMessage.FromMailMessage(ms);
                MailConversionOptions convertOptions = new MailConversionOptions();
                Aspose.Email.MailMessage eml = message.ToMailMessage(convertOptions);
                Aspose.Email.MhtSaveOptions saveOptions = new Aspose.Email.MhtSaveOptions();
                saveOptions.CheckBodyContentEncoding = true;
                saveOptions.PreserveOriginalBoundaries = true;
                // The three MhtFormatOptions flags are combined with bitwise OR, so all of them
                // apply to the single save below.
                Aspose.Email.MhtFormatOptions mhtFormatOptions = Aspose.Email.MhtFormatOptions.WriteHeader
                      | Aspose.Email.MhtFormatOptions.HideExtraPrintHeader
                      | Aspose.Email.MhtFormatOptions.RenderVCardInfo;
                saveOptions.MhtFormatOptions = mhtFormatOptions;
                // A GUID file name keeps concurrent conversions in the same folder apart; the
                // finally block deletes this file on every exit.
                mhtFile = Path.Combine(Path.GetDirectoryName(cData.inputFile), Guid.NewGuid().ToString() + ".mhtml");
                eml.Save(mhtFile, saveOptions);
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // cData.inputFile is overwritten with the MHT path and not restored, and
                        // isMht false keeps ConvertMHT on its Words-based path instead of the
                        // standalone HTML engine.
                        cData.inputFile = mhtFile;
                        fSuccess = ConvertMHT(cData, false);
                        break;

                    case ConvertTo.TIFF:
                        // For TIFF the MHT is first converted to a GUID-named PDF next to the
                        // input, with cData.type and outputFile switched to PDF for that call; the
                        // real TIFF target is kept in pdfFileName.
                        string tempPath = Path.Combine(Path.GetDirectoryName(cData.inputFile), Guid.NewGuid().ToString() + ".pdf");
                        cData.inputFile = mhtFile;
                        cData.type = ConvertTo.PDF;
                        cData.outputFile = tempPath;
                        if (ConvertMHT(cData, false))
                        {
                            // The temporary PDF is rasterized into the original output path and
                            // then deleted; outputFile is restored afterwards but cData.type stays
                            // PDF.
                            fSuccess = ConvertPDFToTiff(cData.outputFile, pdfFileName);
                            if (File.Exists(cData.outputFile))
                            {
                                File.Delete(cData.outputFile);
                            }
                            cData.outputFile = pdfFileName;
                        }
                        break;

                    // Other targets, such as TEXT, are rejected even though the MHT was already
                    // written; the finally block still removes it.
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }

            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_VCF, e.Message);
            }
            finally
            {
                if (File.Exists(mhtFile))
                {
                    File.Delete(mhtFile);
                }
            }
            return fSuccess;
        }

        /// <summary>
        /// Converts a Ms Visio file (.vsd, .vsdx) into a PDF file with aid of Aspose.
        /// </summary>
        /// <param name="cData">conversion config</param>
        /// <returns></returns>
        public bool ConvertVisio(ConversionData cData)
        {
            // IsVsd is raised before the target check, so even an unsupported target or a failed
            // load leaves it set for later PDF/A runs on this instance.
            bool fSuccess = false;
            IsVsd = true;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        Aspose.Diagram.Diagram visio = new Aspose.Diagram.Diagram(cData.inputFile);
                        // The diagram is rendered into memory first and then copied to outputFile
                        // opened with FileMode.Create, which replaces any existing file.
                        MemoryStream ms = new MemoryStream();
                        visio.Save(ms, Aspose.Diagram.SaveFileFormat.PDF);
                        FileStream fs = new FileStream(cData.outputFile, FileMode.Create, FileAccess.Write);
                        ms.WriteTo(fs);
                        fs.Close();
                        ms.Close();
                        // Blank-page removal runs on the plain PDF before any PDF/A step, so
                        // normalization works on the trimmed document.
                        Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                        // Every type in this case list other than PDF is a PDF/A level;
                        // ConvertPDFtoPDFA reads the level from cData.type and writes over the
                        // output in place.
                        if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_VSD, e.Message);
            }
            return fSuccess;
        }

        /// <summary>
        /// Converts a OneNote notebook to PDF and normalizes the result in place for PDF/A targets;
        /// unlike the Visio and project paths it raises no instance flag.
        /// </summary>
        public bool ConvertOneNote(ConversionData cData)
        {
            bool fSuccess = false;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        Aspose.Note.Document document = new Aspose.Note.Document(cData.inputFile);
                        document.Save(cData.outputFile, Aspose.Note.SaveFormat.Pdf);
                        Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                        if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_ONENOTE, e.Message);
            }
            return fSuccess;
        }

        /// <summary>
        /// Renders a project plan into a single-page PDF and normalizes it for PDF/A targets; IsMpp
        /// is raised first so the standard PDF/A engine uses the adjusted error mask.
        /// </summary>
        public bool ConvertMpp(ConversionData cData)
        {
            bool fSuccess = false;
            IsMpp = true;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        Aspose.Tasks.Project proj = new Aspose.Tasks.Project(cData.inputFile);
                        Aspose.Tasks.Saving.PdfSaveOptions pdfOptions = new Aspose.Tasks.Saving.PdfSaveOptions();
                        pdfOptions.RenderToSinglePage = true;
                        proj.Save(cData.outputFile, pdfOptions);
                        // No blank-page removal is applied to project output, unlike the Visio and
                        // OneNote paths.
                        if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_MPP, e.Message);
            }
            return fSuccess;
        }

        /// <summary>
        /// Merges the PDFs named in cData.listOfFiles into outputFile, optionally bookmarking each
        /// source and stamping page numbers, and converts the result to PDF/A when requested.
        /// Temporary bookmarked or numbered copies are deleted in finally.
        /// </summary>
        public bool ConcatenatePDF(ConversionData cData)
        {
            bool fSuccess = false;
            List<string> bookmarkFileNames = new List<string>();
            List<string> pageFileNames = new List<string>();
            try
            {
                //Checks if list of input pdfs files is a file path or the list itself
                if (cData.listOfFiles != string.Empty)
                {
                    // A value without '*' is taken as the path of a file whose text holds the
                    // list; a value containing '*' is the list itself. Either way entries are
                    // separated by '*', as in "a.pdf*b.pdf".
                    if (!cData.listOfFiles.Contains("*"))
                    {
                        if (!File.Exists(cData.listOfFiles))
                        {
                            log.Error("The file which contains the list of concatenation files '{0}' is not present", cData.listOfFiles);
                            Helper.SetError(ErrorCodes.EC_PDF, "The list of concatenation files is not present");
                            return false;
                        }
                        else
                        {
                            // cData.listOfFiles is replaced by the file's contents, so afterwards
                            // the caller's ConversionData holds the list instead of the path.
                            cData.listOfFiles = File.ReadAllText(cData.listOfFiles);
                        }
                    }
                    log.Info("Concatenating all the pdf files : " + cData.listOfFiles);
                    List<string> fileNames = cData.listOfFiles.Split(new char[] { '*' }).ToList();
                    // Walking backwards keeps indices valid while RemoveAt drops entries; missing
                    // files and anything whose extension is not .pdf (case-insensitive) are
                    // skipped without an error. From "a.pdf*notes.txt*gone.pdf" with gone.pdf
                    // absent only a.pdf remains.
                    for (int i = fileNames.Count - 1; i >= 0; i--)
                    {
                        var ext = Path.GetExtension(fileNames[i]).ToLower();
                        if (!File.Exists(fileNames[i]) || ext!=".pdf")
                        {
                            fileNames.RemoveAt(i);
                        }
                    }
                    // If filtering removed every entry, nothing is merged and false is returned
                    // with EC_PDF.
                    if (fileNames.Count <= 0)
                    {
                        Helper.SetError(ErrorCodes.EC_PDF, "No PDF files present in the list.Concatenation not performed");
                        return false;
                    }

                    // The ciphers are decoded once and tried on every encrypted input; unlocking
                    // is attempted only when UnlockCiphers is non-empty, and a single failure
                    // aborts the whole concatenation.
                    var passwordCipherList = Helper.DecodePasswords(cData.UnlockCiphers);

                    // Unlock all PDF files which are encrypted;
                    foreach (var filename in fileNames)
                    {
                        if (Helper.IsPdfEncrypted(filename) && !string.IsNullOrEmpty(cData.UnlockCiphers))
                        {
                            if (!Helper.TryUnlockingPdf(filename, passwordCipherList, false))
                            {
                                return false;
                            }
                        }
                    }

                    // Bookmarking and numbering work on temporary copies that are then merged with
                    // the facade API; when both are enabled, numbers are stamped onto the
                    // bookmarked copies and only that second set is merged.
                    if (cData.enableBookmarks == true || cData.enablePageNumber == true)
                    {
                        if (cData.enableBookmarks)
                        {
                            log.Info("Creating bookmarks");
                            bookmarkFileNames = AddBookmarks(fileNames);
                            if (cData.enablePageNumber == false)
                            {
                                ConcatenateUsingFacadesAPI(bookmarkFileNames, cData);
                            }

                        }
                        if (cData.enablePageNumber)
                        {
                            log.Info("Adding page numbers");
                            // Uses the original inputs when no bookmarked copies were made.
                            List<string> pdfFileNamesToProcess = bookmarkFileNames.Count > 0 ? bookmarkFileNames : fileNames;
                            pageFileNames = AddPageNum(pdfFileNamesToProcess);
                            ConcatenateUsingFacadesAPI(pageFileNames, cData);
                        }

                        // The merged file is reopened so its OpenAction can point at page 1 (Pages
                        // is 1-based) and is saved over itself.
                        Aspose.Pdf.Document tempDoc = new Aspose.Pdf.Document(cData.outputFile);
                        tempDoc.OpenAction = new GoToAction(tempDoc.Pages[1]);
                        tempDoc.Save(cData.outputFile);
                        fSuccess = true;
                    }

                    else
                    {
                        // Plain merge path: the first file is the base document, and the pages and
                        // embedded files of each later file are appended in list order.
                        Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(fileNames[0]);
                        for (int index = 1; index < fileNames.Count; index++)
                        {
                            Aspose.Pdf.Document tempDocument = new Aspose.Pdf.Document(fileNames[index]);
                            Aspose.Pdf.EmbeddedFileCollection fileCollection = tempDocument.EmbeddedFiles;
                            pdfDocument.Pages.Add(tempDocument.Pages);
                            foreach (Aspose.Pdf.FileSpecification fileSpecification in fileCollection)
                            {
                                pdfDocument.EmbeddedFiles.Add(fileSpecification);
                            }
                        }
                        pdfDocument.PageLayout = Aspose.Pdf.PageLayout.SinglePage;
                        GoToAction action = new GoToAction(pdfDocument.Pages[1]);
                        // The opening view shows page 1 from its top edge (the page height as Y)
                        // at zoom 0.75.
                        action.Destination = new XYZExplicitDestination(pdfDocument.Pages[1], 0, pdfDocument.Pages[1].Rect.Height, 0.75);
                        pdfDocument.OpenAction = action;
                        try
                        {
                            // Documents at PDF 1.7 or lower are converted to the version
                            // GetAsposePdfFormat returns; a conversion exception is only logged,
                            // and the finally block saves the document either way.
                            if (pdfDocument.PdfFormat <= Aspose.Pdf.PdfFormat.v_1_7)
                            {
                                var convertOption = new Aspose.Pdf.PdfFormatConversionOptions(GetAsposePdfFormat());
                                pdfDocument.Convert(convertOption);
                            }
                        }
                        catch (Exception e)
                        {
                            log.Info("Converting into default pdf format : " + e.Message);
                        }
                        finally
                        {
                            pdfDocument.Save(cData.outputFile, Aspose.Pdf.SaveFormat.Pdf);
                        }
                        fSuccess = true;
                    }
                    // This stage succeeds only if a non-empty file exists; FileInfo.Length throws
                    // when no output was written, which lands in the outer catch.
                    FileInfo finfo = new FileInfo(cData.outputFile);
                    if (finfo.Length > 0)
                    {
                        fSuccess = true;
                    }
                    else
                    {
                        fSuccess = false;
                    }
                    if (!fSuccess)
                    {
                        Helper.SetError(ErrorCodes.EC_PDF, "Concatenation of PDFs failed.");
                    }
                    else
                    {
                        log.Info("Concatenation succeeded");
                    }
                    // Only PDF and PDF/A targets are handled; for PDF/A the merged file is
                    // normalized in place with isConcatenate true, which skips the input checks in
                    // ConvertPDFtoPDFA. Other target types keep the size-based result.
                    switch (cData.type)
                    {
                        case ConvertTo.PDF:
                        case ConvertTo.PDFA1A:
                        case ConvertTo.PDFA1B:
                        case ConvertTo.PDFA2A:
                        case ConvertTo.PDFA2B:
                        case ConvertTo.PDFA2U:
                        case ConvertTo.PDFA3A:
                        case ConvertTo.PDFA3B:
                        case ConvertTo.PDFA3U:
                        case ConvertTo.PDFA1AN:
                        case ConvertTo.PDFA1BN:
                        case ConvertTo.PDFA2AN:
                        case ConvertTo.PDFA2BN:
                        case ConvertTo.PDFA2UN:
                        case ConvertTo.PDFA3AN:
                        case ConvertTo.PDFA3BN:
                        case ConvertTo.PDFA3UN:
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData, true);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                            break;
                    }

                }
                else
                {
                    Helper.SetError(ErrorCodes.EC_PDF, "List is empty.No concatenation performed.");
                }
            }
            catch (Exception excpt)
            {
                Helper.SetError(ErrorCodes.EC_PDF, "Concatenation of PDFs failed with exception " + excpt.Message);
            }
            finally
            {
                // Temporary copies are removed whether or not concatenation succeeded; both lists
                // stay empty when neither bookmarks nor page numbers were requested.
                foreach (string s in bookmarkFileNames)
                {
                    File.Delete(s);
                }
                foreach (string s in pageFileNames)
                {
                    File.Delete(s);
                }
            }
            return fSuccess;
        }
        /// <summary>
        /// Converts a raster image either to TIFF with Aspose.Imaging or to PDF by placing it as
        /// one image paragraph on a page with 100-point margins on every side, then normalizing for
        /// PDF/A targets.
        /// </summary>
        public bool ConvertImage(ConversionData cData)
        {
            bool fSuccess = false;

            try
            {
                switch (cData.type)
                {
                    // TIFF output uses the library's default TIFF layout; the using block disposes
                    // the image after saving.
                    case ConvertTo.TIFF:
                        using (Aspose.Imaging.Image image = Aspose.Imaging.Image.Load(cData.inputFile))
                        {
                            image.Save(cData.outputFile, new Aspose.Imaging.ImageOptions.TiffOptions(Aspose.Imaging.FileFormats.Tiff.Enums.TiffExpectedFormat.Default));
                            fSuccess = true;
                        }
                        break;
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        var doc = new Aspose.Pdf.Document();
                        var page = doc.Pages.Add();
                        page.PageInfo.Margin = new Aspose.Pdf.MarginInfo(100, 100, 100, 100);

                        // Initialize File Stream
                        FileStream fs = new FileStream(cData.inputFile, FileMode.Open);
                        // The stream opened above feeds this image paragraph and has to remain
                        // open until doc.Save has rendered it.
                        var imgTag = new Aspose.Pdf.Image();

                        // Assign Image Stream
                        imgTag.ImageStream = fs;

                        // add Image to page
                        page.Paragraphs.Add(imgTag);
                        // With doDirectConversion and the legacy engine the document is converted
                        // in memory to PDF/A-1b whatever PDF/A level was requested; otherwise a
                        // plain PDF is saved and ConvertPDFtoPDFA applies the requested level.
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            if (cData.type != ConvertTo.PDF)
                            {
                                var convertOption = new Aspose.Pdf.PdfFormatConversionOptions(Aspose.Pdf.PdfFormat.PDF_A_1B);
                                doc.Convert(convertOption);
                            }
                            doc.Save(cData.outputFile);
                            fSuccess = true;
                        }
                        else
                        {
                            doc.Save(cData.outputFile);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    default:
                        fSuccess = false;
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }
            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_IMAGE, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }

            return fSuccess;
        }

        /// <summary>
        /// Unpacks every message of a PST file, across all folders, into separate .msg files in
        /// outputFolder; the storage is disposed before success is reported.
        /// </summary>
        public bool ConvertPSTtoMSG(ConversionData cData)
        {
            bool bres = false;
            try
            {
                log.Debug("Loading PST File");
                using (PersonalStorage pst = PersonalStorage.FromFile(cData.inputFile))
                {
                    FolderInfo rootFolder = pst.RootFolder;
                    log.Info(ObreVel.Properties.Resource.MSG_ExtractingFiles);
                    ExtractMsgFiles(rootFolder, pst, cData.outputFolder);
                }
                bres = true;
            }
            catch (Exception e)
            {
                bres = false;
                Helper.SetError(ErrorCodes.EC_MSG, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            return bres;
        }        

        /// <summary>
        /// Depth-first walk: the messages of this folder are saved first, then each subfolder is
        /// visited recursively with the same output folder, so the folder hierarchy is flattened
        /// into one directory.
        /// </summary>
        private void ExtractMsgFiles(FolderInfo folderInfo, PersonalStorage pst, string outputFolderPath)
        {
            foreach (MessageInfo messageInfo in folderInfo.GetContents())
            {
                using (MapiMessage msg = pst.ExtractMessage(messageInfo))
                {
                    // The pattern removes runs of the listed characters together with any spaces
                    // around them, so an id such as <id-01> becomes id01; letters, digits, '@' and
                    // '.' are kept.
                    Regex reg = new Regex(@" *[\~#%&*{}/:<>?|""-]+ *");
                    string fileName = "";
                    // Messages without an Internet message id get a GUID-based name instead; two
                    // messages that share an id map to the same file name.
                    if (msg.InternetMessageId != null)
                    {
                        fileName = reg.Replace(msg.InternetMessageId, "");
                    }
                    else
                    {
                        fileName = reg.Replace(Guid.NewGuid().ToString(), "");
                    }
                    // The path is joined with a backslash literal rather than Path.Combine.
                    string subName = string.Format("{0}\\{1}.msg", outputFolderPath, fileName);
                    log.Info(subName);

                    msg.Save(subName);
                }
            }
            if (folderInfo.HasSubFolders)
            {
                foreach (FolderInfo childFolder in folderInfo.GetSubFolders())
                {
                    ExtractMsgFiles(childFolder, pst, outputFolderPath);
                }
            }
        }


        /// <summary>
        /// Converts an EML file to EML, MSG, MHT or PDF/PDF-A. With checkForAttList true, an
        /// attachment list found in the file's header lines is added as a pseudo-attachment whose
        /// name is the list text, so it appears among the rendered attachments.
        /// </summary>
        public bool ConvertEML(ConversionData cData, bool checkForAttList)
        {
            bool bres = false;
            // Both intermediate names derive from the output file and are deleted in finally,
            // which also runs after the early return in the engine-2 branch.
            string intermediateMht = Path.GetDirectoryName(cData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.outputFile) + "_intermediate.mht";
            string intermediateEml = Path.GetDirectoryName(cData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.outputFile) + "_intermediate.eml";

            try
            {
                using (Aspose.Email.MailMessage message = Aspose.Email.MailMessage.Load(cData.inputFile, new Aspose.Email.EmlLoadOptions()))
                {
                    // convertMHTViaEML passes false here because it has already added the list to
                    // the message it saved.
                    if (checkForAttList)
                    {
                        string attList = "";
                        bool hasAttList = CheckAttachmetList(cData, ref attList);
                        if (hasAttList && cData.enableAttachmentList)
                        {
                            // The attachment body is a placeholder; only its Name, set to the
                            // collected list, matters for rendering.
                            Aspose.Email.Attachment att = Aspose.Email.Attachment.CreateAttachmentFromString("empty", "attachment");
                            att.Name = attList;
                            message.AddAttachment(att);
                        }
                    }

                    switch (cData.type)
                    {
                        case ConvertTo.EML:
                            message.Save(cData.outputFile, Aspose.Email.SaveOptions.DefaultEml);
                            bres = true;
                            break;
                        case ConvertTo.MSG:
                            // MSG output is saved as Unicode MSG with the original dates
                            // preserved.
                            Aspose.Email.MsgSaveOptions msgOptions = Aspose.Email.SaveOptions.DefaultMsgUnicode;
                            msgOptions.PreserveOriginalDates = true;
                            message.Save(cData.outputFile, msgOptions);
                            bres = true;
                            break;
                        case ConvertTo.MHT:
                            message.Save(cData.outputFile, Aspose.Email.SaveOptions.DefaultMhtml);
                            bres = true;
                            break;
                        case ConvertTo.PDF:
                        case ConvertTo.PDFA1A:
                        case ConvertTo.PDFA1B:
                        case ConvertTo.PDFA2A:
                        case ConvertTo.PDFA2B:
                        case ConvertTo.PDFA2U:
                        case ConvertTo.PDFA3A:
                        case ConvertTo.PDFA3B:
                        case ConvertTo.PDFA3U:
                        case ConvertTo.PDFA1AN:
                        case ConvertTo.PDFA1BN:
                        case ConvertTo.PDFA2AN:
                        case ConvertTo.PDFA2BN:
                        case ConvertTo.PDFA2UN:
                        case ConvertTo.PDFA3AN:
                        case ConvertTo.PDFA3BN:
                        case ConvertTo.PDFA3UN:
                            // Engine 2 renders through the standalone HTML engine: the message is
                            // saved to an intermediate EML, turned into MHT by ConvertEmailtoMht
                            // and passed to ConvertRTFFile as "mht", and the return skips
                            // FormatHeaderAndConvert.
                            if (cData.emlConversionEngine == 2)
                            {
                                message.Save(intermediateEml);
                                Helper.GetEncodingOrDefault(cData.inputFile, cData.encodingType);
                                intermediateMht = ConvertEmailtoMht(intermediateEml, cData.outputFile);
                                bres = ConvertRTFFile(cData, "mht", intermediateMht);
                                return bres;
                            }
                            // Default engine: header formatting and Words-based rendering.
                            bres = FormatHeaderAndConvert(message, cData);
                            break;
                        default:
                            bres = false;
                            Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                bres = false;
                Helper.SetError(ErrorCodes.EC_EML, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            finally
            {
                if (File.Exists(intermediateMht))
                {
                    File.Delete(intermediateMht);
                }
                if (File.Exists(intermediateEml))
                {
                    File.Delete(intermediateEml);
                }
            }
            return bres;
        }

        /// <summary>
        /// Estimates the page count of the plain-text body by writing it to a temporary text file,
        /// laying each line out as a paragraph in a scratch PDF and comparing the count with
        /// inlinePageCountLimit. A limit of 0 skips the check entirely.
        /// </summary>
        private bool IsPageCountInBodyOk(Aspose.Email.MailMessage message, ConversionData cData)
        {
            if (cData.inlinePageCountLimit == 0)
            {
                return true;
            }
            bool blnPageCount = true;
            try
            {
                // Temporary files are named by process id in the output folder, so two conversions
                // in the same process and folder use the same names.
                var tempTextFile = Path.GetDirectoryName(cData.outputFile) + "\\" + Process.GetCurrentProcess().Id.ToString() + "_temp.txt";
                var tempPDF = Path.GetDirectoryName(cData.outputFile) + "\\" + Process.GetCurrentProcess().Id.ToString() + "_temp.pdf";
                // File.Create followed by Dispose makes sure an empty file exists before the
                // writer opens it.
                File.Create(tempTextFile).Dispose();
                using (StreamWriter sw = new StreamWriter(tempTextFile))
                {
                    sw.WriteLine(message.Body);
                    sw.Close();
                }
                // The reader honours a byte-order mark and otherwise reads UTF-8, matching the
                // default encoding StreamWriter used above.
                using (TextReader tr = new StreamReader(tempTextFile, Encoding.UTF8, true))
                {
                    var doc = new Aspose.Pdf.Document();
                    var page = doc.Pages.Add();
                    string line = null;
                    while ((line = tr.ReadLine()) != null)
                    {
                        var fragment = new Aspose.Pdf.Text.TextFragment(line);
                        page.Paragraphs.Add(fragment);
                    }
                    doc.Save(tempPDF);
                    tr.Close();

                    blnPageCount = IsPageCountOK(doc.Pages.Count, cData);
                }
                File.Delete(tempTextFile);
                File.Delete(tempPDF);
            }
            catch (Exception e)
            {
                // A failure while counting is logged at debug level and the body is treated as
                // within the limit, so the conversion goes on.
                log.Debug("Exception while counting pages in email body: " + e.Message);
                log.Debug("Proceeding with conversion process.");
            }

            return blnPageCount;
        }

        /// <summary>
        /// Formats the header of the email and converts the email to PDF
        /// </summary>
        /// <param name="message"></param>
        /// <param name="cData"></param>
        public bool FormatHeaderAndConvert(Aspose.Email.MailMessage message, ConversionData cData)
        {
            // The intermediate MHTML sits next to the output and is deleted at the end of the
            // method.
            bool fSuccess = false;
            string intermediateMht = Path.GetDirectoryName(cData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.outputFile) + "_intermediate.mhtml";

            // The body-length check runs before anything is written, so an email over the limit
            // returns false without output.
            if (!IsPageCountInBodyOk(message, cData))
            {
                return false;
            }

            // Sets the message's time-zone offset to the machine's current UTC offset before
            // rendering.
            message.TimeZoneOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            Aspose.Email.MhtSaveOptions mhtSaveOptions = new Aspose.Email.MhtSaveOptions
            {
                MhtFormatOptions = Aspose.Email.MhtFormatOptions.WriteHeader | Aspose.Email.MhtFormatOptions.WriteOutlineAttachments | Aspose.Email.MhtFormatOptions.WriteCompleteEmailAddress | Aspose.Email.MhtFormatOptions.HideExtraPrintHeader
            };

            // When emltoPdfPreserveOriginalDate is set the DateTime template gets
            // DEFAULTDATETIMEFORMAT; a non-empty emltoPdfDateFormat below is applied later and so
            // wins either way.
            if (cData.emltoPdfPreserveOriginalDate)
            {
                mhtSaveOptions.PreserveOriginalDate = false;
                mhtSaveOptions.FormatTemplates["DateTime"] = DEFAULTDATETIMEFORMAT;
            }

            if (!string.IsNullOrEmpty(cData.emltoPdfDateFormat))
            {
                mhtSaveOptions.FormatTemplates["DateTime"] = cData.emltoPdfDateFormat;
            }

            // If the library's Sent template is non-empty, its "Sent:" label is renamed to
            // "Date:".
            if (!string.IsNullOrEmpty(mhtSaveOptions.FormatTemplates["Sent"]))
            {
                mhtSaveOptions.FormatTemplates["Sent"] = mhtSaveOptions.FormatTemplates["Sent"].Replace("Sent:", "Date:");
            }
            message.Save(intermediateMht, mhtSaveOptions);

            //In some cases there is additional empty page in generated pdf,Removing empty newline added by Aspose
            string content = File.ReadAllText(intermediateMht);
            // Empty <o:p></o:p> elements are turned into line breaks in the saved MHT before Words
            // loads it.
            content = content.Replace("<o:p></o:p>", "<br />");
            File.WriteAllText(intermediateMht, content);

            LinkedResourceLoading linkLoading = new LinkedResourceLoading(cData);

            HtmlLoadOptions htmlLoadOptions = new HtmlLoadOptions();
            htmlLoadOptions.LoadFormat = Aspose.Words.LoadFormat.Mhtml;
            // VML support is on unless disableVMLSupport is set.
            if (!cData.disableVMLSupport)
            {
                htmlLoadOptions.SupportVml = true;
            }
            htmlLoadOptions.ResourceLoadingCallback = linkLoading;
            // Chooses the load encoding from the detected or configured value; an invalid
            // configured encoding throws ArgumentException, which reaches the catch of ConvertEML
            // or ConvertMSG.
            GetEncodingOrDefault(cData, htmlLoadOptions);
            Aspose.Words.Document document = new Aspose.Words.Document(intermediateMht, htmlLoadOptions);

            if (cData.emltoPdfFitTablesToWindow)
            {
                FitTableToWindow(document);
            }

            Aspose.Pdf.Text.Font pdfFont = null;
            // A font name that cannot be found is logged and ignored; the font size setting still
            // applies on its own.
            if (cData.enableEmltoPdfFontType)
            {
                try
                {
                    pdfFont = Aspose.Pdf.Text.FontRepository.FindFont(cData.emlToPdfFontType);
                }
                catch (Exception e)
                {
                    log.Error(cData.emlToPdfFontType + " font not installed " + e.Message);
                    pdfFont = null;
                }
            }

            // Only the enabled settings are copied into the FontChanger before it visits the whole
            // document.
            if (cData.enableEmltoPdfFontSize || cData.enableEmltoPdfFontType)
            {
                if (document != null)
                {
                    FontChanger fontChanger = new FontChanger();
                    if (cData.enableEmltoPdfFontSize)
                    {
                        fontChanger.mNewFontSize = cData.emltoPdfFontSize;
                    }
                    if (cData.enableEmltoPdfFontType)
                    {
                        if (pdfFont != null)
                        {
                            fontChanger.mNewFontName = pdfFont.FontName;
                        }
                    }
                    document.Accept(fontChanger);
                }
            }

            // Orientation codes here are 0 = landscape and 1 = portrait, anything else keeps each
            // section's own orientation; SetPageSizeAndOrientation uses a different scheme, 1 =
            // portrait and 2 = landscape.
            var PaperOrientation = Aspose.Words.Orientation.Landscape;

            bool enablePaperOrientation = false;
            switch (cData.emlPaperOrientation)
            {
                //Landscape
                case 0:
                    PaperOrientation = Aspose.Words.Orientation.Landscape;
                    enablePaperOrientation = true;
                    log.Info("EML2PDF:PaperOrientation " + PaperOrientation.ToString());
                    break;
                //Portrait
                case 1:
                    PaperOrientation = Aspose.Words.Orientation.Portrait;
                    enablePaperOrientation = true;
                    log.Info("EML2PDF:PaperOrientation " + PaperOrientation.ToString());
                    break;
                default:
                    log.Info("EML2PDF:PaperOrientation disabled");
                    break;
            }

            if (enablePaperOrientation)
            {
                foreach (Aspose.Words.Section sec in document.Sections)
                {
                    sec.PageSetup.Orientation = PaperOrientation;
                }
            }

            //Factor to be multipled to margins, to match the previous behavior of margin input values which where entered in mm in older versions
            float mmToPtRatio = 10;
            // Margins are configured in units ten times a millimetre: a value of 2 becomes
            // MillimeterToPoint(20) ≈ 56.7 pt, which is 2 cm.
            foreach (Aspose.Words.Section sec in document.Sections)
            {
                if (cData.enableEmltoPdfMargin)
                {
                    sec.PageSetup.LeftMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.emltoPdfLeftMargin * mmToPtRatio);
                    sec.PageSetup.RightMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.emltoPdfRightMargin * mmToPtRatio);
                    sec.PageSetup.BottomMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.emltoPdfBottomMargin * mmToPtRatio);
                    sec.PageSetup.TopMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.emltoPdfTopMargin * mmToPtRatio);
                    // Header distance is measured from the top edge, so subtracting the
                    // page-number offset from the top margin puts the header that far above the
                    // body. Example: top 2 and offset 1 give 56.7 − 28.3 ≈ 28.3 pt.
                    sec.PageSetup.HeaderDistance = sec.PageSetup.TopMargin - Aspose.Words.ConvertUtil.MillimeterToPoint(cData.emltoPdfPgNoDistFromHeader * mmToPtRatio);
                }
            }

            //Removing Empty Paragraphs since aspose also adds an extra paragraph after the actual paragraphs in the doc
            RemoveEmptyParagraphs(document);
            // ResizeLargeImages picks the image scaling: 1 fits images to the first section's
            // printable area, any other non-zero value shrinks oversized images through
            // UpdateShapes, and 0 leaves them alone.
            ResizeDocument(cData, document);

            // Either flag sets all tables to 100% preferred width; fixed column widths are applied
            // only when a fixed-width flag is set.
            if (cData.FitTableWidthToPage || cData.enableEMLFixedColumnWidths)
            {
                UpdateTable(document, cData);
            }

            // The page header is added before the page count is taken, so the count reflects it.
            if (cData.enablePageHeader)
            {
                DispalyPageNumber(document);
            }

            // The page limit is checked on the formatted document; going over it returns false
            // before anything is saved.
            if (!IsPageCountOK(document.PageCount, cData))
            {
                return false;
            }

            // Drops the inline attachment list when enableAttachmentList is off, before any save.
            RemoveDocAttachmentList(cData, document);
            // The legacy direct path writes PDF/A-1b straight from Words whatever PDF/A level was
            // requested and skips ConvertPDFtoPDFA.
            if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
            {
                log.Info("Normalization using legacy conversion engine");
                Aspose.Words.DocumentBuilder documentBuilder = new Aspose.Words.DocumentBuilder(document);

                Aspose.Words.Saving.PdfSaveOptions saveOptions = new Aspose.Words.Saving.PdfSaveOptions();
                if (cData.emltoPdfRemoveRedundantObjects)
                {
                    saveOptions.OptimizeOutput = true;
                }
                saveOptions.Compliance = PdfCompliance.PdfA1b;
                saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                document.ResourceLoadingCallback = linkLoading;

                documentBuilder.Document.Save(cData.outputFile, saveOptions);
                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                fSuccess = true;
            }
            else
            {
                Aspose.Words.Saving.PdfSaveOptions saveOptions = new Aspose.Words.Saving.PdfSaveOptions();
                if (cData.emltoPdfRemoveRedundantObjects)
                {
                    saveOptions.OptimizeOutput = true;
                }
                saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                // The standard path saves PDF 1.7 (GetAposeWordCompliance) and leaves PDF/A
                // normalization to ConvertPDFtoPDFA.
                saveOptions.Compliance = GetAposeWordCompliance();
                document.Save(cData.outputFile, saveOptions);
                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);

                if (cData.type != ConvertTo.PDF)
                {
                    fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                }
                else
                {
                    fSuccess = true;
                }
            }
            if (File.Exists(intermediateMht))
            {
                File.Delete(intermediateMht);
            }
            return fSuccess;
        }


        /// <summary>
        /// When enableAttachmentList is off, strips the attachment list from a loaded document:
        /// table rows holding any paragraph that mentions "attachments" are removed whole, and
        /// outside tables the run starting with ATTACHMENTS: is removed along with its next two
        /// sibling nodes. The layout is refreshed so page counts reflect the removal.
        /// </summary>
        private static void RemoveDocAttachmentList(ConversionData cData, Aspose.Words.Document document)
        {
            if (!cData.enableAttachmentList)
            {
                // Matching is case-insensitive and on substrings, so every paragraph whose text
                // contains the word, not only the label itself, is a candidate.
                var matches = document.GetChildNodes(Aspose.Words.NodeType.Paragraph, true).Cast<Aspose.Words.Node>().Where(node => node.ToString(Aspose.Words.SaveFormat.Text).Trim().ToLower().Contains("ATTACHMENTS".ToLower())).ToList();
                foreach (var match in matches)
                {
                    // Inside a table the whole row goes, which also removes the other cells of
                    // that row.
                    if (match.GetAncestor(Aspose.Words.NodeType.Row) != null)
                    {
                        match.GetAncestor(Aspose.Words.NodeType.Row).Remove();
                    }
                    else
                    {
                        var pgraphs = ((Aspose.Words.Paragraph)match).GetChildNodes(Aspose.Words.NodeType.Run, false);
                        foreach (Aspose.Words.Node run in pgraphs)
                        {
                            if (run.GetText().ToUpper().StartsWith(ATTACHMENTLIST))
                            {
                                // The two siblings after the label run are removed with it, on the
                                // expectation that they carry the list text.
                                Aspose.Words.Node temp = run.NextSibling;
                                temp.NextSibling.Remove();
                                temp.Remove();
                                run.Remove();
                            }
                        }
                    }
                }
                document.UpdatePageLayout();
            }
        }

        /// <summary>
        /// Converts an MSG file to EML, Unicode MSG or PDF/PDF-A; unlike ConvertEML it never adds
        /// an attachment list.
        /// </summary>
        public bool ConvertMSG(ConversionData cData)
        {
            bool bres = false;
            string intermediateHtml = Path.GetDirectoryName(cData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.outputFile) + "_intermediate.html";
            try
            {
                using (Aspose.Email.MailMessage message = Aspose.Email.MailMessage.Load(cData.inputFile, new Aspose.Email.MsgLoadOptions()))
                {
                    switch (cData.type)
                    {
                        case ConvertTo.EML:
                            message.Save(cData.outputFile, Aspose.Email.SaveOptions.DefaultEml);
                            bres = true;
                            break;
                        case ConvertTo.MSG:
                            message.Save(cData.outputFile, Aspose.Email.SaveOptions.DefaultMsgUnicode);
                            bres = true;
                            break;
                        case ConvertTo.PDF:
                        case ConvertTo.PDFA1A:
                        case ConvertTo.PDFA1B:
                        case ConvertTo.PDFA2A:
                        case ConvertTo.PDFA2B:
                        case ConvertTo.PDFA2U:
                        case ConvertTo.PDFA3A:
                        case ConvertTo.PDFA3B:
                        case ConvertTo.PDFA3U:
                        case ConvertTo.PDFA1AN:
                        case ConvertTo.PDFA1BN:
                        case ConvertTo.PDFA2AN:
                        case ConvertTo.PDFA2BN:
                        case ConvertTo.PDFA2UN:
                        case ConvertTo.PDFA3AN:
                        case ConvertTo.PDFA3BN:
                        case ConvertTo.PDFA3UN:
                            // Engine 2 renders the MSG file on disk, not the loaded message, to
                            // MHT through ConvertEmailtoMht and hands that to the standalone HTML
                            // engine.
                            if (cData.emlConversionEngine == 2)
                            {
                                Helper.GetEncodingOrDefault(cData.inputFile, cData.encodingType);
                                intermediateHtml = ConvertEmailtoMht(cData.inputFile, cData.outputFile);
                                bres = ConvertRTFFile(cData, "mht", intermediateHtml);
                                return bres;
                            }
                            bres = FormatHeaderAndConvert(message, cData);
                            break;
                        default:
                            Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                            bres = false;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                bres = false;
                Helper.SetError(ErrorCodes.EC_MSG, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            finally
            {
                // The finally block deletes whatever path intermediateHtml holds at that point:
                // the default .html name, or the MHT returned by ConvertEmailtoMht after engine 2
                // reassigned it.
                if (File.Exists(intermediateHtml))
                {
                    File.Delete(intermediateHtml);
                }
            }
            return bres;
        }

        /// <summary>
        /// Shared Words-based converter for RTF and HTML-family input. With engine 2 and htm, html
        /// or mht input it hands off to the standalone HTML engine; otherwise it loads the file
        /// with Words, applies margins, page size, image and table changes and saves PDF/PDF-A or
        /// text, or extracts embedded OLE objects when extractIfPortfolioPDF is set.
        /// intermediateHtml is passed by the email paths and points at a generated MHT.
        /// </summary>
        public bool ConvertRTFFile(ConversionData cData, string inputFileType, string intermediateHtml="")
        {
            var fSuccess = false;
            var intermediateHtmlPath = Path.GetDirectoryName(cData.outputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.outputFile) + "_intermediate.html";
            try
            {
                // Either engine setting being 2 is enough, so emlConversionEngine also routes
                // plain HTML files and htmlConversionEngine also routes email-derived MHT; xhtml
                // and xht never take this branch.
                if ((cData.emlConversionEngine == 2 || cData.htmlConversionEngine == 2) && (inputFileType == "htm" || inputFileType == "html" || inputFileType == "mht"))
                {
                    switch (inputFileType)
                    {
                        case "htm":
                        case "html":
                        case "mht":
                            string encoding = Helper.GetEncodingOrDefault(cData.inputFile, cData.encodingType);
                            // Email-derived MHT uses emlToPdfPageSize and
                            // leftMarginForHtmlEngine/rightMarginForHtmlEngine, while direct HTML
                            // uses the htmltoPdf left/right margins and pageSize; top and bottom
                            // margins always come from the htmltoPdf settings.
                            if (!string.IsNullOrEmpty(intermediateHtml))
                            {
                                fSuccess = ConvertHtmlToPdfUsingStandardEngine(cData, intermediateHtml, cData.htmltoPdfTopMargin, cData.htmltoPdfBottomMargin, cData.leftMarginForHtmlEngine, cData.rightMarginForHtmlEngine, cData.emlToPdfPageSize, encoding);
                            }
                            else
                            {
                                fSuccess = ConvertHtmlToPdfUsingStandardEngine(cData, cData.inputFile, cData.htmltoPdfTopMargin, cData.htmltoPdfBottomMargin, cData.htmltoPdfLeftMargin, cData.htmloPdfRightMargin, cData.pageSize, encoding);
                            }
                            break;
                        default:
                            Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                            fSuccess = false;
                            break;
                    }
                    return fSuccess;
                }

            
                FileStream file = null;
                LoadOptions loadOptions = new LoadOptions();
                // BaseUri lets relative links in the document resolve against the input file's
                // folder.
                loadOptions.BaseUri = System.IO.Path.GetDirectoryName(cData.inputFile);
                // Unless auto-detection is requested, the load encoding is fixed from the detected
                // or configured value.
                if (!cData.useAutoDetectedEncoding)
                {
                    GetEncodingOrDefault(cData, loadOptions);
                }
                bool isHtml = false;
                Aspose.Words.Document document = null;
                if (inputFileType == "htm" || inputFileType == "html" || inputFileType == "xhtml" || inputFileType == "xht")
                {
                    loadOptions.LoadFormat = Aspose.Words.LoadFormat.Html;
                    if (cData.htmltoPdfProcessHtmlTable)
                    {
                        // ProcessHtmlTable writes a rewritten copy named _out.html and points
                        // cData.inputFile at it, so every later load below reads the rewritten
                        // file.
                        ProcessHtmlTable(cData);
                    }
                    LinkedResourceLoading linkLoading = new LinkedResourceLoading(cData);

                    loadOptions.ResourceLoadingCallback = linkLoading;
                    // The stream is opened in both branches and closed after the layout steps; in
                    // this HTML branch the document itself is loaded from the path.
                    file = File.OpenRead(cData.inputFile);
                    // Optional pre-pass: Aspose.Html reparses the input and saves it to the
                    // intermediate path, and Words loads that copy instead of the original.
                    if (cData.enableIntermediateHtmlSave)
                    {
                        Aspose.Html.HTMLDocument doc = new Aspose.Html.HTMLDocument(cData.inputFile);
                        doc.Save(intermediateHtmlPath);
                        document = new Aspose.Words.Document(intermediateHtmlPath, loadOptions);
                    }
                    else
                    {
                        document = new Aspose.Words.Document(cData.inputFile, loadOptions);
                    }

                    //Set Table Layout
                    if (cData.enableTableLayout)
                    {
                        document.UpdateTableLayout();
                    }

                    //Fit tables to window
                    if (cData.htmltoPdfFitTablesToWindow)
                    {
                        FitTableToWindow(document);
                    }
                    isHtml = true;
                }
                else
                {
                    file = File.OpenRead(cData.inputFile);
                    loadOptions.LoadFormat = Aspose.Words.LoadFormat.Rtf;
                    document = new Aspose.Words.Document(file, loadOptions);
                }

                //Set Margins
                if (isHtml == true)
                {
                    // Margins are applied to HTML input only; RTF keeps its own margins and
                    // changes at most its size and orientation.
                    SetMargin(document, cData.htmltoPdfTopMargin, cData.htmltoPdfBottomMargin, cData.htmltoPdfLeftMargin, cData.htmloPdfRightMargin);
                }
                // Page size and orientation codes of 0 keep the document's own values.
                if (cData.pageSize != 0 || cData.pageOrientation != 0)
                {
                    SetPageSizeAndOrientation(document, cData.pageSize, cData.pageOrientation);
                }

                string outputfolder = Path.GetDirectoryName(cData.outputFile);
                //Resize the images based on config values
                ResizeDocumentHTML2PDF(cData, document);

                //Update tables setting width to 100%
                if (cData.htmltoPdfFitTableWidthtoPage)
                {
                    // Images are scaled through ResizeDocumentHTML2PDF just above, so the
                    // HTML-specific size setting and scale factor apply; here tables are set to
                    // full page width.
                    UpdateTable(document, cData);
                }
                file.Close();
                // Revision and comment options apply only to RTF here, followed by a layout
                // refresh.
                if (inputFileType == "rtf")
                {
                    if (cData.doc2pdfAcceptAllRevisions)
                    {
                        document.AcceptAllRevisions();
                    }

                    if (cData.doc2pdfRemoveComments)
                    {
                        document.GetChildNodes(Aspose.Words.NodeType.Comment, true).Clear();
                    }
                    document.UpdatePageLayout();
                }

                bool bportfolio = false;
                // Portfolio mode: instead of converting, embedded OLE objects are written to a
                // folder named after the output file without its extension (out.pdf gives folder
                // out), the stripped document is saved there under the input's file name, and the
                // method returns without producing a PDF.
                if (cData.extractIfPortfolioPDF)
                {
                    if (cData.outputFile.LastIndexOf('.') != -1) outputfolder = cData.outputFile.Substring(0, cData.outputFile.LastIndexOf('.'));
                    else outputfolder = cData.outputFile;

                    if (!Directory.Exists(outputfolder))
                    {
                        Directory.CreateDirectory(outputfolder);
                    }
                    var matches = document.GetChildNodes(Aspose.Words.NodeType.Shape, true);
                    int imgNumber = 0;
                    string filename = string.Empty;
                    foreach (Aspose.Words.Drawing.Shape shape in matches)
                    {
                        // Linked OLE objects are neither saved nor removed; only embedded ones set
                        // bportfolio.
                        if (shape.OleFormat != null)
                        {
                            if (!shape.OleFormat.IsLink)
                            {
                                bportfolio = true;
                                string fileExt = "object";
                                // The ProgId picks the extension used when an object has neither
                                // an icon caption nor a suggested extension; unknown ProgIds get
                                // jpg here, while ConvertDocFile uses dat.
                                switch (shape.OleFormat.ProgId)
                                {
                                    case "Excel.Sheet.8":
                                        fileExt = "xls";
                                        break;
                                    case "Excel.Sheet.12":
                                        fileExt = "xlsx";
                                        break;
                                    case "Excel.SheetMacroEnabled.12":
                                        fileExt = ".xlsm";
                                        break;
                                    case "PowerPoint.Show.8":
                                        fileExt = "ppt";
                                        break;
                                    case "PowerPoint.Show.12":
                                        fileExt = "pptx";
                                        break;
                                    case "AcroExch.Document.7":
                                        fileExt = "pdf";
                                        break;
                                    case "Word.Document.8":
                                        fileExt = "doc";
                                        break;
                                    case "Word.Document.12":
                                        fileExt = "docx";
                                        break;
                                    case "Visio.Drawing.11":
                                        fileExt = "docx";
                                        break;
                                    default:
                                        fileExt = "jpg";
                                        break;
                                }
                                // Naming order: the icon caption's file name, then out_N with the
                                // object's suggested extension minus a leading dot, then out_N
                                // with the ProgId extension. N counts every OLE shape seen so far,
                                // linked ones included, from 0.
                                if (!string.IsNullOrEmpty(shape.OleFormat.IconCaption))
                                {
                                    filename = Path.GetFileName(shape.OleFormat.IconCaption);
                                    shape.OleFormat.Save(string.Format(outputfolder + "\\{0}", filename));
                                }
                                else if (!string.IsNullOrEmpty(shape.OleFormat.SuggestedExtension))
                                {
                                    //shape has obj bytes
                                    byte[] data = shape.ImageData.ImageBytes;
                                    filename = imgNumber.ToString();
                                    string ext;
                                    if (shape.OleFormat.SuggestedExtension[0] == '.')
                                        ext = shape.OleFormat.SuggestedExtension.Substring(1, shape.OleFormat.SuggestedExtension.Length - 1);
                                    else
                                        ext = shape.OleFormat.SuggestedExtension;

                                    shape.OleFormat.Save(string.Format(outputfolder + "\\out_{0}.{1}", filename, ext));
                                }
                                else
                                {
                                    byte[] data = shape.ImageData.ImageBytes;
                                    filename = imgNumber.ToString();
                                    shape.OleFormat.Save(string.Format(outputfolder + "\\out_{0}.{1}", filename, fileExt));


                                }
                            }
                            imgNumber += 1;
                        }

                    }
                    // A second pass removes the embedded OLE shapes so the copy saved below
                    // contains no embedded objects.
                    foreach (Aspose.Words.Drawing.Shape shape in matches)
                    {
                        if (shape.OleFormat != null)
                        {
                            if (!shape.OleFormat.IsLink)
                            {
                                matches.Remove(shape);
                            }
                        }
                    }

                    // With no embedded objects the input is copied unchanged to outputFile;
                    // File.Copy without overwrite throws if that file already exists, and the
                    // catch turns this into a false result.
                    if (bportfolio)
                    {
                        document.Save(outputfolder + "\\" + Path.GetFileName(cData.inputFile));
                        fSuccess = true;
                    }
                    else
                    {
                        File.Copy(cData.inputFile, cData.outputFile);
                        fSuccess = true;
                    }
                    return fSuccess;
                }

                // TIFF is not produced from RTF or HTML and returns false without recording an
                // error.
                switch (cData.type)
                {
                    case ConvertTo.TIFF:
                        fSuccess = false;
                        break;
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // The page limit is checked on the loaded document before any PDF is
                        // written.
                        if (!IsPageCountOK(document.PageCount, cData))
                        {
                            return false;
                        }
                        RemoveDocAttachmentList(cData, document);
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            // The direct path reloads cData.inputFile in
                            // DirectNormalizationUsingWords, so the margins, resizing and table
                            // changes made above are not part of that output.
                            fSuccess = DirectNormalizationUsingWords(cData);
                        }
                        else
                        {
                            PdfSaveOptions saveOptions = new PdfSaveOptions();
                            if (cData.htmltoPdfRemoveRedundantObjects)
                            {
                                saveOptions.OptimizeOutput = true;
                            }
                            saveOptions.Compliance = GetAposeWordCompliance();
                            saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                            document.Save(cData.outputFile, saveOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    case ConvertTo.TEXT:
                        // Text output reloads the input from disk, so none of the layout changes
                        // apply; the UTF-8 encoder is created without a byte-order mark.
                        Aspose.Words.Document tempDoc = new Aspose.Words.Document(cData.inputFile, new Aspose.Words.Loading.LoadOptions { LoadFormat = inputFileType == "rtf" ? Aspose.Words.LoadFormat.Rtf : Aspose.Words.LoadFormat.Html });
                        Aspose.Words.Saving.TxtSaveOptions txtSaveOptions = new Aspose.Words.Saving.TxtSaveOptions();
                        txtSaveOptions.Encoding = new System.Text.UTF8Encoding(false);
                        txtSaveOptions.SaveFormat = Aspose.Words.SaveFormat.Text;
                        tempDoc.Save(cData.outputFile, txtSaveOptions);
                        fSuccess = true;
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }

            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_RTF, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            finally
            {
                // Removes the Aspose.Html intermediate if one was written; the _out.html from
                // ProcessHtmlTable is not removed here.
                if (File.Exists(intermediateHtmlPath))
                {
                    File.Delete(intermediateHtmlPath);
                }
            }
            return fSuccess;
        }

        /// <summary>
        /// Image scaling for the email path: 1 uses ResizeImagesBasedOnSectionSize, any other
        /// non-zero value calls UpdateShapes without a scale factor, and 0 leaves images alone.
        /// </summary>
        private void ResizeDocument(ConversionData cData, Aspose.Words.Document doc)
        {
            if (cData.ResizeLargeImages == 1)
            {
                ResizeImagesBasedOnSectionSize(doc);
            }
            else if (cData.ResizeLargeImages == 2 || cData.ResizeLargeImages != 0)
            {
                UpdateShapes(doc);
            }
        }

        /// <summary>
        /// Same selection for HTML input, except that UpdateShapes receives cData so
        /// htmltoPdfResizeScaleFactorPercent can shrink images further.
        /// </summary>
        private void ResizeDocumentHTML2PDF(ConversionData cData, Aspose.Words.Document doc)
        {
            if (cData.htmltoPdfResizeLargeImages == 1)
            {
                ResizeImagesBasedOnSectionSize(doc);
            }
            else if (cData.htmltoPdfResizeLargeImages == 2 || cData.htmltoPdfResizeLargeImages != 0)
            {
                UpdateShapes(doc, cData);
            }
        }

        /// <summary>
        /// Converts Word-family and ODT documents to text, HTML/MHT, TIFF or PDF/PDF-A, or extracts
        /// embedded OLE objects in portfolio mode. Barcode fields are rendered by
        /// CustomBarcodeGenerator and images are resampled before any output is written.
        /// </summary>
        public bool ConvertDocFile(ConversionData cData, string inputFileType)
        {
            bool fSuccess = false;
            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(cData.inputFile);
                doc.FieldOptions.BarcodeGenerator = new CustomBarcodeGenerator();
                var saveoptions = new PdfSaveOptions();
                string outputfolder = Path.GetDirectoryName(cData.outputFile);
                // UpdateFields false keeps field results as stored in the document when the PDF is
                // saved.
                saveoptions.UpdateFields = false;
                // Resampling happens for every target, text and portfolio extraction included; the
                // count is only logged.
                int imagesResampled = CompressImages.Resampler.Resample(doc, 200, 90);
                log.Debug($"Number of images resampled={imagesResampled}");
                // Revision acceptance and comment removal apply to Word formats only; odt and xmlw
                // skip them.
                if (inputFileType == "doc" || inputFileType == "docx" || inputFileType == "dot" || inputFileType == "dotm" || inputFileType == "dotx" || inputFileType == "docm")
                {
                    if (cData.doc2pdfAcceptAllRevisions)
                    {
                        doc.AcceptAllRevisions();
                    }

                    if (cData.doc2pdfRemoveComments)
                    {
                        doc.GetChildNodes(Aspose.Words.NodeType.Comment, true).Clear();
                    }
                }

                bool bportfolio = false;
                // Same portfolio extraction as in ConvertRTFFile, with unknown ProgIds falling
                // back to the dat extension.
                if (cData.extractIfPortfolioPDF)
                {
                    if (cData.outputFile.LastIndexOf('.') != -1) outputfolder = cData.outputFile.Substring(0, cData.outputFile.LastIndexOf('.'));
                    else outputfolder = cData.outputFile;

                    if (!Directory.Exists(outputfolder))
                    {
                        Directory.CreateDirectory(outputfolder);
                    }
                    var matches = doc.GetChildNodes(Aspose.Words.NodeType.Shape, true);
                    int imgNumber = 0;
                    string filename = string.Empty;
                    foreach (Aspose.Words.Drawing.Shape shape in matches)
                    {
                        if (shape.OleFormat != null)
                        {
                            if (!shape.OleFormat.IsLink)
                            {
                                bportfolio = true;
                                string fileExt = "object";
                                switch (shape.OleFormat.ProgId)
                                {
                                    case "Excel.Sheet.8":
                                        fileExt = "xls";
                                        break;
                                    case "Excel.Sheet.12":
                                        fileExt = "xlsx";
                                        break;
                                    case "Excel.SheetMacroEnabled.12":
                                        fileExt = ".xlsm";
                                        break;
                                    case "PowerPoint.Show.8":
                                        fileExt = "ppt";
                                        break;
                                    case "PowerPoint.Show.12":
                                        fileExt = "pptx";
                                        break;
                                    case "AcroExch.Document.7":
                                        fileExt = "pdf";
                                        break;
                                    case "Word.Document.8":
                                        fileExt = "doc";
                                        break;
                                    case "Word.Document.12":
                                        fileExt = "docx";
                                        break;
                                    case "Visio.Drawing.11":
                                        fileExt = "docx";
                                        break;
                                    default:
                                        fileExt = "dat";
                                        break;
                                }
                                if (!string.IsNullOrEmpty(shape.OleFormat.IconCaption))
                                {
                                    filename = Path.GetFileName(shape.OleFormat.IconCaption);
                                    shape.OleFormat.Save(string.Format(outputfolder + "\\{0}", filename));
                                }
                                else if (!string.IsNullOrEmpty(shape.OleFormat.SuggestedExtension))
                                {
                                    //shape has obj bytes
                                    byte[] data = shape.ImageData.ImageBytes;
                                    filename = imgNumber.ToString();
                                    string ext;
                                    if (shape.OleFormat.SuggestedExtension[0] == '.')
                                        ext = shape.OleFormat.SuggestedExtension.Substring(1, shape.OleFormat.SuggestedExtension.Length - 1);
                                    else
                                        ext = shape.OleFormat.SuggestedExtension;

                                    shape.OleFormat.Save(string.Format(outputfolder + "\\out_{0}.{1}", filename, ext));
                                }
                                else
                                {
                                    byte[] data = shape.ImageData.ImageBytes;
                                    filename = imgNumber.ToString();
                                    shape.OleFormat.Save(string.Format(outputfolder + "\\out_{0}.{1}", filename, fileExt));


                                }
                            }
                            imgNumber += 1;
                        }

                    }
                    foreach (Aspose.Words.Drawing.Shape shape in matches)
                    {
                        if (shape.OleFormat != null)
                        {
                            if (!shape.OleFormat.IsLink)
                            {
                                matches.Remove(shape);
                            }
                        }
                    }

                    if (bportfolio)
                    {
                        doc.Save(outputfolder + "\\" + Path.GetFileName(cData.inputFile));
                        return true;
                    }
                    else
                    {
                        File.Copy(cData.inputFile, cData.outputFile);
                        return true;
                    }
                }

                // Each target first drops the inline attachment list when enableAttachmentList is
                // off.
                switch (cData.type)
                {
                    case ConvertTo.TEXT:
                        RemoveDocAttachmentList(cData, doc);
                        Aspose.Words.Saving.TxtSaveOptions txtSaveOptions = new Aspose.Words.Saving.TxtSaveOptions();
                        txtSaveOptions.Encoding = new System.Text.UTF8Encoding(false);
                        txtSaveOptions.SaveFormat = Aspose.Words.SaveFormat.Text;
                        doc.Save(cData.outputFile, txtSaveOptions);
                        fSuccess = true;
                        break;
                    case ConvertTo.MHT:
                    case ConvertTo.HTML:
                        var aposeHTMLConfig = new HtmlSaveOptions();
                        // Fonts and images can be embedded as Base64 and linked images can keep
                        // their original URLs, each driven by its own setting.
                        aposeHTMLConfig.ExportFontsAsBase64 = cData.htmlEmbeddFonts;
                        aposeHTMLConfig.ExportImagesAsBase64 = cData.htmlEmbeddImages;
                        aposeHTMLConfig.ExportOriginalUrlForLinkedImages = cData.htmlOriginalImageUrls;
                        if (cData.type == ConvertTo.HTML)
                        {
                            aposeHTMLConfig.SaveFormat = Aspose.Words.SaveFormat.Html;
                        }
                        else
                        {
                            aposeHTMLConfig.SaveFormat = Aspose.Words.SaveFormat.Mhtml;
                        }
                        RemoveDocAttachmentList(cData, doc);
                        doc.Save(cData.outputFile, aposeHTMLConfig);
                        fSuccess = true;
                        break;
                    case ConvertTo.TIFF:
                        RemoveDocAttachmentList(cData, doc);
                        doc.Save(cData.outputFile, Aspose.Words.SaveFormat.Tiff);
                        fSuccess = true;
                        break;
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // Hidden text is handled by an ExtractHiddenContent visitor before saving;
                        // it receives the full cData.
                        if (cData.doc2pdfExtractHiddenText)
                        {
                            ExtractHiddenContent extractor = new ExtractHiddenContent(cData);
                            doc.Accept(extractor);
                        }
                        RemoveDocAttachmentList(cData, doc);
                        // Legacy direct path: PDF/A-1b straight from Words, with no
                        // ConvertPDFtoPDFA step.
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            var documentBuilder = new Aspose.Words.DocumentBuilder(doc);
                            saveoptions.Compliance = Aspose.Words.Saving.PdfCompliance.PdfA1b;
                            saveoptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                            documentBuilder.Document.Save(cData.outputFile, saveoptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            fSuccess = true;
                        }
                        else
                        {
                            // Standard path: PDF 1.7 from Words, blank pages removed, then PDF/A
                            // in place when a PDF/A level was requested.
                            saveoptions.Compliance = GetAposeWordCompliance();
                            doc.Save(cData.outputFile, saveoptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    default:
                        fSuccess = false;
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }

            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_DOC, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }

            return fSuccess;
        }

        /// <summary>
        /// Loads XPS or OpenXPS with Aspose.Pdf, saves it as PDF and normalizes it for PDF/A
        /// targets.
        /// </summary>
        public bool ConvertXPSFile(ConversionData cData)
        {
            var fSuccess = false;
            try
            {
                Aspose.Pdf.XpsLoadOptions xpsLoadOptions = new Aspose.Pdf.XpsLoadOptions();
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document(cData.inputFile, xpsLoadOptions);
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        doc.Save(cData.outputFile);
                        Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                        if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    default:
                        fSuccess = false;
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        break;
                }

            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_XPS, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }

            return fSuccess;
        }

        /// <summary>
        /// Applies the stylesheet named by cData.xsltFileName to the XML input, writes the result
        /// as an .html file beside the input with the same base name, and converts that HTML
        /// through ConvertRTFFile.
        /// </summary>
        public bool ConvertXml2Pdf(ConversionData cData)
        {
            bool fSuccess = false;
            // DTDs are ignored for both the XML input and the stylesheet.
            var readerSettings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Ignore
            };
            try
            {
                using (var fileReader = XmlReader.Create(cData.inputFile, readerSettings))
                {
                    XslCompiledTransform transformer = new XslCompiledTransform();
                    using (XmlReader xsltReader = XmlReader.Create(cData.xsltFileName, readerSettings))
                    {
                        // XsltSettings(false, false) turns off the document() function and
                        // embedded script, and the null resolver keeps xsl:import and xsl:include
                        // from loading other files.
                        transformer.Load(xsltReader, new XsltSettings(false, false), null);

                        string folder = Path.GetDirectoryName(cData.inputFile);
                        string file = Path.GetFileNameWithoutExtension(cData.inputFile) + ".html";
                        // An existing file of that name next to the input is deleted and replaced;
                        // the generated HTML stays on disk afterwards.
                        string tmpFile = Path.Combine(folder, file);
                        if (File.Exists(tmpFile))
                        {
                            File.Delete(tmpFile);
                        }
                        // A null encoding makes the writer use UTF-8.
                        XmlTextWriter writer = new XmlTextWriter(tmpFile, null);
                        transformer.Transform(fileReader, null, writer);
                        writer.Close();
                        if (File.Exists(cData.outputFile))
                        {
                            File.Delete(cData.outputFile);
                        }
                        // cData.inputFile is switched to the HTML file and keeps that value after
                        // the method returns.
                        cData.inputFile = tmpFile;
                        fSuccess = ConvertRTFFile(cData, "html");
                    }
                }

            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_XML, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }

            return fSuccess;
        }

        /// <summary>
        /// Hides the worksheets that should not be rendered, based on the comma-separated
        /// excelConvertSheets setting: "all" maps to -1, "active" to 0, "selected" to -2, and
        /// numbers are 1-based sheet numbers. Unparseable tokens are dropped, and an empty result
        /// means all sheets.
        /// </summary>
        private void HideUnnecessarySheets(ConversionData cData, Aspose.Cells.WorksheetCollection worksheets)
        {
            // Tokens are matched with Contains after lower-casing, so "Active" and "activesheet"
            // both count as active; numeric tokens may carry surrounding spaces, which
            // Int32.TryParse accepts.
            var sheets = cData.excelConvertSheets.ToLower().Split(',');
            var sheetArr = new List<int>();
            for (int i = 0; i < sheets.Length; i++)
            {
                // all - (-1)
                // active - (0)
                // selected - (-2)

                if (sheets[i].Contains("all"))
                {
                    sheetArr.Add(-1);
                }
                else if (sheets[i].Contains("active"))
                {
                    sheetArr.Add(0);
                }
                else if (sheets[i].Contains("selected"))
                {
                    sheetArr.Add(-2);
                }
                else
                {
                    int sheetNum = 0;
                    if (Int32.TryParse(sheets[i], out sheetNum))
                    {
                        sheetArr.Add(sheetNum);
                    }
                }
            }

            // no sheets are mentioned to convert
            // convert all
            if (sheetArr.Count == 0)
            {
                sheetArr.Add(-1);
            }

            // The loop only runs when every number fits the sheet count and none is below -2; with
            // three sheets, "2,5" hides nothing because 5 exceeds the count.
            for (int i = 0; (sheetArr.Max() <= worksheets.Count) && (sheetArr.Min() > -3) && i < worksheets.Count; i++)
            {
                // Precedence: any "all" keeps every sheet; otherwise any "selected" keeps only the
                // selected sheets and ignores numbers and "active".
                if (sheetArr.Contains(-1))
                {
                    break;
                }
                else if (sheetArr.Contains(-2))
                {
                    if (worksheets[i].IsSelected)
                    {
                        log.Info("Sheet Number:" + (i + 1) + " is selected");
                        continue;
                    }
                    else
                    {
                        worksheets[i].IsVisible = false;
                    }
                }
                else if (!(sheetArr.Contains(i + 1)))
                {
                    // Numbered mode: for "2,active" on four sheets with the third sheet active
                    // (index 2), sheets 2 and 3 stay visible while sheets 1 and 4 are hidden.
                    if (sheetArr.Contains(0) && i == worksheets.ActiveSheetIndex)
                    {
                        log.Info("Sheet Number:" + (i + 1) + " is Active sheet");
                        continue;
                    }
                    else
                    {
                        worksheets[i].IsVisible = false;
                    }
                }

                // Logs the visibility of sheets that reach this point; kept sheets that hit
                // continue were logged above instead.
                log.Info("Sheet Number:" + (i + 1) + " IsVisible: " + worksheets[i].IsVisible);
            }
        }

        /// <summary>
        /// Converts spreadsheets to TIFF, PDF/PDF-A or CSV text after fitting rows and optionally
        /// columns, optional recalculation, sheet hiding and per-sheet page setup, or extracts OLE
        /// objects in portfolio mode.
        /// </summary>
        public bool ConvertXLSFile(ConversionData cData)
        {
            var fSuccess = false;
            string outputfolder = Path.GetDirectoryName(cData.outputFile);
            try
            {
                var txtOptions = new Aspose.Cells.LoadOptions();
                var excelDoc = new Aspose.Cells.Workbook(cData.inputFile, txtOptions);
                excelDoc.Settings.Region = Aspose.Cells.CountryCode.Default;

                var options = new Aspose.Cells.AutoFitterOptions();
                // OnlyAuto limits row fitting to rows whose height is automatic, so rows with a
                // set height keep it.
                options.OnlyAuto = true;

                foreach (Aspose.Cells.Worksheet v in excelDoc.Worksheets)
                {
                    v.AutoFitRows(options);
                    if (cData.excelEnableAutoFitColumns)
                    {
                        v.AutoFitColumns();
                    }
                }

                // Recalculating before rendering refreshes the formula results stored in the file.
                if (cData.excelRecalculateOnOpen)
                {
                    log.Info("Recalculating all the formulas in the worksheet");
                    excelDoc.CalculateFormula();
                }

                var sheets = excelDoc.Worksheets;

                HideUnnecessarySheets(cData, sheets);

                bool bpapersize = false;
                bool bpaperorientation = false;
                var papersize = Aspose.Cells.PaperSizeType.PaperLegal;
                Aspose.Cells.PageOrientationType paperOrientation = Aspose.Cells.PageOrientationType.Landscape;
                string PageArea = string.Empty;

                log.Info("" + cData.excelPrintArea);
                // Print area: empty or "inherit" keeps each sheet's own area, "disable" clears it
                // with an empty string, and anything else, such as "A1:F40", is applied unchanged
                // to every sheet.
                if (string.IsNullOrEmpty(cData.excelPrintArea) || "inherit" == cData.excelPrintArea.ToLower())
                {
                    PageArea = "inherit";
                }
                else if ("disable" == cData.excelPrintArea.ToLower())
                {
                    PageArea = string.Empty;
                }
                else
                {
                    PageArea = cData.excelPrintArea;
                }

                // Paper size names are parsed case-insensitively into PaperSizeType; an unknown
                // name is logged and the paper size is left alone. Empty or "default" skips this
                // step.
                if (cData.excelPaperSize != "" && cData.excelPaperSize.ToLower() != "default")
                {
                    try
                    {
                        papersize = (Aspose.Cells.PaperSizeType)Enum.Parse(typeof(Aspose.Cells.PaperSizeType), cData.excelPaperSize, true);
                        bpapersize = true;
                    }
                    catch (Exception)
                    {
                        log.Error("EXCEL2PDF:PaperSize value is not valid.PaperSize setting is disabled");
                    }
                }

                // Orientation codes: 0 landscape, 1 portrait, anything else keeps the sheet's own
                // orientation.
                switch (cData.excelPaperOrientation)
                {
                    //Landscape
                    case 0:
                        paperOrientation = Aspose.Cells.PageOrientationType.Landscape;
                        bpaperorientation = true;
                        log.Info("EXCEL2PDF:PaperOrientation " + paperOrientation.ToString());
                        break;
                    //Portrait
                    case 1:
                        paperOrientation = Aspose.Cells.PageOrientationType.Portrait;
                        bpaperorientation = true;
                        log.Info("EXCEL2PDF:PaperOrientation " + paperOrientation.ToString());
                        break;
                    default:
                        log.Info("EXCEL2PDF:PaperOrientation disabled");
                        break;
                }

                foreach (Aspose.Cells.Worksheet worksheet in sheets)
                {
                    Aspose.Cells.PageSetup pageSetup = worksheet.PageSetup;

                    if ("inherit" != PageArea)
                    {
                        pageSetup.PrintArea = PageArea;
                    }

                    if (cData.enableExceltoPdfMargin)
                    {
                        pageSetup.LeftMargin = cData.exceltoPdfLeftMargin;
                        pageSetup.RightMargin = cData.exceltoPdfRightMargin;
                        pageSetup.TopMargin = cData.exceltoPdfTopMargin;
                        pageSetup.BottomMargin = cData.exceltoPdfBottomMargin;
                    }

                    if (bpapersize)
                    {
                        pageSetup.PaperSize = papersize;
                    }

                    // Fits each sheet to one page wide; a tall count of 0 leaves the number of
                    // pages down unconstrained.
                    if (cData.doFitAllColumnsToOnePage_Excel)
                    {
                        pageSetup.FitToPagesWide = 1;
                        pageSetup.FitToPagesTall = 0;
                    }

                    if (bpaperorientation)
                    {
                        pageSetup.Orientation = paperOrientation;
                    }

                    if (cData.IncludeSheetName)
                    {
                        // &A is the header code for the sheet name, placed in header section 1.
                        pageSetup.SetHeader(1, "&A");
                    }
                }

                var bportfolio = false;

                if (cData.extractIfPortfolioPDF)
                {
                    // Portfolio mode: each sheet's OLE objects are written to a folder named after
                    // the output path without its extension, as ole_<sheet>_<object>.<ext> with
                    // zero-based indices, and then cleared from the sheet.
                    for (int i = 0; i < excelDoc.Worksheets.Count; i++)
                    {
                        if (cData.outputFile.LastIndexOf('.') != -1) outputfolder = cData.outputFile.Substring(0, cData.outputFile.LastIndexOf('.'));
                        else outputfolder = cData.outputFile;

                        if (!Directory.Exists(outputfolder))
                        {
                            Directory.CreateDirectory(outputfolder);
                        }
                        Aspose.Cells.Drawing.OleObjectCollection obs = excelDoc.Worksheets[i].OleObjects;
                        for (int j = 0; j < obs.Count; j++)
                        {
                            bportfolio = true;
                            Aspose.Cells.Drawing.OleObject ob = obs[j];
                            string filename = outputfolder + "\\ole_" + i + "_" + j + ".";
                            switch (ob.FileFormatType)
                            {
                                case Aspose.Cells.FileFormatType.Doc:
                                    filename = filename + "doc";
                                    break;
                                case Aspose.Cells.FileFormatType.Xlsx:
                                    filename = filename + "Xlsx";
                                    break;
                                case Aspose.Cells.FileFormatType.Ppt:
                                    filename = filename + "Ppt";
                                    break;
                                case Aspose.Cells.FileFormatType.Pdf:
                                    filename = filename + "Pdf";
                                    break;
                                // Unknown formats get a Jpg extension; formats not listed use the
                                // object's label as file name, or keep the bare ole_i_j. name when
                                // the label is empty.
                                case Aspose.Cells.FileFormatType.Unknown:
                                    filename = filename + "Jpg";
                                    break;
                                default:
                                    if (ob.Label != "")
                                    {
                                        filename = "";
                                        filename = filename + outputfolder + "\\" + Path.GetFileName(ob.Label);
                                    }
                                    break;
                            }

                            // Embedded xlsx objects are reopened and saved as
                            // Excel_File<i>_<j>.out.xlsx with the hidden-workbook flag cleared;
                            // other objects are written as raw ObjectData bytes.
                            if (ob.FileFormatType == Aspose.Cells.FileFormatType.Xlsx)
                            {
                                MemoryStream temp = new MemoryStream();
                                temp.Write(ob.ObjectData, 0, ob.ObjectData.Length);
                                temp.Position = 0;
                                Aspose.Cells.Workbook tempExcel = new Aspose.Cells.Workbook(temp);
                                tempExcel.Settings.IsHidden = false;
                                tempExcel.Save(outputfolder + "\\" + "Excel_File" + i + "_" + j + ".out" + ".xlsx");
                            }
                            else
                            {
                                FileStream fs = File.Create(filename);
                                fs.Write(ob.ObjectData, 0, ob.ObjectData.Length);
                                fs.Close();
                            }
                        }
                        obs.Clear();
                    }

                    // The workbook, now without OLE objects, is saved into the folder under the
                    // input's file name; with no objects found the input is copied unchanged to
                    // outputFile.
                    if (bportfolio)
                    {
                        excelDoc.Save(outputfolder + "\\" + Path.GetFileName(cData.inputFile));
                        return true;
                    }
                    else
                    {
                        File.Copy(cData.inputFile, cData.outputFile);
                        return true;
                    }
                }

                switch (cData.type)
                {
                    case ConvertTo.TIFF:
                        excelDoc.Save(cData.outputFile, Aspose.Cells.SaveFormat.Tiff);
                        fSuccess = true;
                        break;
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // The legacy direct path saves PDF/A-1b from Cells; the standard path
                        // saves with no compliance setting and normalizes afterwards.
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            Aspose.Cells.PdfSaveOptions PDFoptions = new Aspose.Cells.PdfSaveOptions();
                            PDFoptions.Compliance = Aspose.Cells.Rendering.PdfCompliance.PdfA1b;
                            excelDoc.Save(cData.outputFile, PDFoptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            fSuccess = true;

                        }
                        else
                        {
                            Aspose.Cells.PdfSaveOptions newOptions = new Aspose.Cells.PdfSaveOptions();
                            newOptions.Compliance = GetAposeXLSCompliance();
                            excelDoc.Save(cData.outputFile, newOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    case ConvertTo.TEXT:
                        // Text output writes the sheets as CSV into one stream, one after another,
                        // by making each sheet the active one before each save.
                        var txtStream = File.Create(cData.outputFile);
                        for (int index = 0; index < excelDoc.Worksheets.Count; index++)
                        {
                            excelDoc.Worksheets.ActiveSheetIndex = index;
                            excelDoc.Save(txtStream, Aspose.Cells.SaveFormat.Csv);

                        }
                        txtStream.Close();
                        fSuccess = true;
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }

            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_XLS, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }

            return fSuccess;
        }

        /// <summary>
        /// Converts presentations to TIFF, PDF/PDF-A or plain text, or extracts embedded OLE frames
        /// in portfolio mode.
        /// </summary>
        public bool ConvertPPT(ConversionData cData)
        {
            bool fSuccess = false;
            string outputfolder = Path.GetDirectoryName(cData.outputFile);
            bool bportfolio = false;
            try
            {
                Aspose.Slides.Presentation pres = new Aspose.Slides.Presentation(cData.inputFile);
                if (cData.extractIfPortfolioPDF)
                {
                    if (cData.outputFile.LastIndexOf('.') != -1) outputfolder = cData.outputFile.Substring(0, cData.outputFile.LastIndexOf('.'));
                    else outputfolder = cData.outputFile;

                    if (!Directory.Exists(outputfolder))
                    {
                        Directory.CreateDirectory(outputfolder);
                    }
                    foreach (Aspose.Slides.ISlide sld in pres.Slides)
                    {
                        for (int i = 0; i < sld.Shapes.Count; i++)
                        {
                            // Embedded data is written as oleFrame<shape index><extension>; the
                            // index counts shapes within one slide, so frames at the same position
                            // on different slides get the same name.
                            var oleFrame = sld.Shapes[i] as Aspose.Slides.IOleObjectFrame;
                            if (oleFrame != null)
                            {
                                var inputObject = oleFrame.EmbeddedData.EmbeddedFileData;
                                // Path.GetFileName strips any directory part from the stored
                                // extension.
                                string fileExt = Path.GetFileName(oleFrame.EmbeddedData.EmbeddedFileExtension);
                                bportfolio = true;
                                File.WriteAllBytes(outputfolder + "\\" + String.Format("oleFrame{0}{1}", i, fileExt), inputObject);
                            }
                        }
                    }
                    foreach (Aspose.Slides.ISlide sld in pres.Slides)
                    {
                        // Removal walks the shape list backwards so removing one shape does not
                        // shift the shapes still to be visited.
                        for (int i = sld.Shapes.Count - 1; i >= 0; i--)
                        {
                            Aspose.Slides.IShape shape = sld.Shapes[i];
                            if (shape is Aspose.Slides.IOleObjectFrame)
                            {
                                sld.Shapes.Remove(shape);
                            }
                        }

                    }
                    // The stripped presentation is saved in PPTX format even when the input was
                    // another format, but under the input's original file name.
                    if (bportfolio)
                    {
                        pres.Save(outputfolder + "\\" + Path.GetFileName(cData.inputFile), Aspose.Slides.Export.SaveFormat.Pptx);
                        return true;
                    }
                    else
                    {
                        File.Copy(cData.inputFile, cData.outputFile);
                        return true;
                    }
                }
                switch (cData.type)
                {
                    case ConvertTo.TIFF:
                        pres.Save(cData.outputFile, Aspose.Slides.Export.SaveFormat.Tiff);
                        fSuccess = true;
                        break;
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // The legacy path saves PDF/A-1b from Slides; the standard path saves PDF
                        // 1.5 (GetAposePPTCompliance) and normalizes afterwards.
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            var pdfSaveOptions = new Aspose.Slides.Export.PdfOptions();
                            pdfSaveOptions.Compliance = Aspose.Slides.Export.PdfCompliance.PdfA1b;
                            pres.Save(cData.outputFile, Aspose.Slides.Export.SaveFormat.Pdf, pdfSaveOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            fSuccess = true;
                        }
                        else
                        {
                            var pdfOptions = new Aspose.Slides.Export.PdfOptions();
                            pdfOptions.Compliance = GetAposePPTCompliance();
                            pres.Save(cData.outputFile, Aspose.Slides.Export.SaveFormat.Pdf, pdfOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    case ConvertTo.TEXT:
                        // Create an instance of StreamWriter class to write text
                        StreamWriter sWriter = new StreamWriter(cData.outputFile);
                        //iterate for all slides of the presentation
                        for (int i = 0; i < pres.Slides.Count; i++)
                        {
                            // Iterate for all text boxes in all slides
                            foreach (Aspose.Slides.ITextFrame txtFrame in Aspose.Slides.Util.SlideUtil.GetAllTextBoxes(pres.Slides[i]))
                            {
                                // Iterate for all paragraphs in text box
                                foreach (Aspose.Slides.IParagraph para in txtFrame.Paragraphs)
                                {
                                    // Iterate for all portions of a paragraph
                                    foreach (Aspose.Slides.IPortion port in para.Portions)
                                    {
                                        // Each portion's text is written as is and every paragraph
                                        // ends with an empty WriteLine, so paragraphs come out one
                                        // per line.
                                        Aspose.Slides.Portion ts = (Aspose.Slides.Portion)port;
                                        sWriter.Write(ts.Text);
                                    }
                                    sWriter.WriteLine("");
                                }
                            }
                        }
                        sWriter.Close();
                        fSuccess = true;
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }

            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    Helper.SetError(ErrorCodes.EC_PPT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                }
                else
                {
                    Helper.SetError(ErrorCodes.EC_PPT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.InnerException.InnerException.Message);
                }
                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Shrinks images that exceed the usable area of their section: inline images are measured
        /// against the area inside the margins, floating ones against the whole page. The scale
        /// keeps proportions by taking the more constraining of the two ratios.
        /// </summary>
        public void UpdateShapes(Aspose.Words.Document doc, ConversionData cData = null)
        {
            foreach (Aspose.Words.Drawing.Shape shape in doc.GetChildNodes(Aspose.Words.NodeType.Shape, true))
            {
                if (shape.HasImage && shape.ParentParagraph != null)
                {
                    var pageSetup = shape.ParentParagraph.ParentSection.PageSetup;
                    var pageWidth = shape.IsInline ? pageSetup.PageWidth - pageSetup.LeftMargin - pageSetup.RightMargin : pageSetup.PageWidth;
                    var pageHeight = shape.IsInline ? pageSetup.PageHeight - pageSetup.TopMargin - pageSetup.BottomMargin : pageSetup.PageHeight;
                    if (shape.Width > pageWidth || shape.Height > pageHeight)
                    {
                        double scale = 1;
                        // Example: a 900 × 300 pt inline image in a section with 451 × 698 pt
                        // inside the margins has width ratio about 2.0 and height ratio 0.43, so
                        // scale = 451 / 900 ≈ 0.50.
                        scale = shape.Width / pageWidth > shape.Height / pageHeight ? pageWidth / shape.Width : pageHeight / shape.Height;
                        if (scale < 1)
                        {
                            // With the aspect ratio locked only the width is set and the height
                            // follows; otherwise both sides are scaled.
                            if (shape.AspectRatioLocked)
                            {
                                // A factor above 0 and up to 100 percent shrinks further: 50 turns
                                // scale 0.50 into 0.25. Values outside that range, or a null
                                // cData, use the plain scale.
                                if (cData != null && cData.htmltoPdfResizeScaleFactorPercent > 0.00 && cData.htmltoPdfResizeScaleFactorPercent <= 100.00)
                                {
                                    shape.Width = shape.Width * (scale * (cData.htmltoPdfResizeScaleFactorPercent / 100));
                                }
                                else
                                {
                                    shape.Width = shape.Width * scale; // set to pageWidth causes the image to stretch
                                }
                            }
                            else
                            {
                                if (cData != null && cData.htmltoPdfResizeScaleFactorPercent > 0.00 && cData.htmltoPdfResizeScaleFactorPercent <= 100.00)
                                {
                                    shape.Width = shape.Width * (scale * (cData.htmltoPdfResizeScaleFactorPercent / 100));
                                    shape.Height = shape.Height * (scale * (cData.htmltoPdfResizeScaleFactorPercent / 100));
                                }
                                else
                                {
                                    shape.Width = shape.Width * scale;
                                    shape.Height = shape.Height * scale;
                                }
                            }
                        }
                    }
                }
            }
            // The layout is recomputed so later page counts see the new sizes.
            doc.UpdatePageLayout();
        }

        /// <summary>
        /// Alternative resizing: every shape whose size reaches its own section's page size
        /// (margins not subtracted) is resized to fit the first section's printable area while
        /// keeping its width-to-height ratio.
        /// </summary>
        public void ResizeImagesBasedOnSectionSize(Aspose.Words.Document doc)
        {
            var firstSection = doc.FirstSection.PageSetup;
            foreach (Aspose.Words.Drawing.Shape shape in doc.GetChildNodes(Aspose.Words.NodeType.Shape, true))
            {
                // This applies to every shape with a parent paragraph, not only pictures.
                if (shape.ParentParagraph != null)
                {
                    var currentImageHeight = shape.Height;
                    var currentImageWidth = shape.Width;
                    var sectionWidth = shape.ParentParagraph.ParentSection.PageSetup.PageWidth;
                    var sectionHeight = shape.ParentParagraph.ParentSection.PageSetup.PageHeight;
                    if (currentImageWidth >= sectionWidth || currentImageHeight >= sectionHeight)
                    {
                        log.Debug("SectionWidth:=" + sectionWidth + "  SectionHeight:=" + sectionHeight);
                        log.Debug("CurrentImageWidth:=" + currentImageWidth + " CurrentImageHeight:=" + currentImageHeight);
                        log.Debug("Image size is greater than section size,resizing the image");
                        var pageWidth = firstSection.PageWidth - firstSection.LeftMargin - firstSection.RightMargin;
                        var pageHeight = firstSection.PageHeight - firstSection.TopMargin - firstSection.BottomMargin;
                        // Example: a first section of 612 × 792 pt with 72 pt margins gives 468 ×
                        // 648; a 1000 × 500 shape has ratios 2.14 and 0.77, so the height becomes
                        // (int)(648 × 0.77 / 2.14) = 234 and the shape ends up 468 × 234.
                        var widthRatio = shape.Width / pageWidth;
                        var heightRatio = shape.Height / pageHeight;
                        if (widthRatio > heightRatio)
                        {
                            pageHeight = (int)(pageHeight * (heightRatio / widthRatio));
                        }
                        else if (widthRatio < heightRatio)
                        {
                            pageWidth = (int)(pageWidth * (widthRatio / heightRatio));
                        }
                        // Sizes are truncated to whole points.
                        shape.Width = (int)pageWidth;
                        shape.Height = (int)pageHeight;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes trailing paragraphs of the last section whose text is blank and that hold no
        /// shapes, removing a section once its body is empty.
        /// </summary>
        public void RemoveEmptyParagraphs(Aspose.Words.Document document)
        {
            while (document.LastSection.Body.LastParagraph.ToString(Aspose.Words.SaveFormat.Text).Trim().Equals("") && (document.LastSection.Body.LastParagraph.GetChildNodes(Aspose.Words.NodeType.Shape, true).Count == 0))
            {
                // Stops when the node before the last paragraph is not a paragraph, a table for
                // instance, and leaves that paragraph in place.
                if (document.LastSection.Body.LastParagraph.PreviousSibling != null && document.LastSection.Body.LastParagraph.PreviousSibling.NodeType != Aspose.Words.NodeType.Paragraph)
                {
                    break;
                }
                document.LastSection.Body.LastParagraph.Remove();
                if (!document.LastSection.Body.HasChildNodes)
                {
                    document.LastSection.Remove();
                }
                // Ends the loop once the whole document is empty.
                if (!document.HasChildNodes)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Rewrites tables declared with width="100%" through PreprocessTableWithHr into a sibling
        /// file named &lt;name&gt;_out.html and points cData.inputFile at it; the original input
        /// file is left untouched.
        /// </summary>
        public void ProcessHtmlTable(ConversionData cData)
        {
            var inputFileContent = File.ReadAllText(cData.inputFile);
            var modifiedHtml = Path.GetDirectoryName(cData.inputFile) + "\\" + Path.GetFileNameWithoutExtension(cData.inputFile) + "_out.html";
            // Singleline lets .*? span line breaks, and the lazy match ends at the first </table>,
            // so a nested table ends the match early.
            var htmltoPdfWorkaroundInlineTablesRegex = new Regex(@"<table\s+width=""100%""[^>]*>(.*?)</table>", RegexOptions.Singleline);
            var evaluator = new MatchEvaluator(PreprocessTableWithHr);
            inputFileContent = htmltoPdfWorkaroundInlineTablesRegex.Replace(inputFileContent, evaluator);
            File.WriteAllText(modifiedHtml, inputFileContent);
            log.Info("Original FileName " + cData.inputFile);
            cData.inputFile = modifiedHtml;
            log.Info("New FileName " + cData.inputFile);
        }

        /// <summary>
        /// In a table with a &lt;td width="*"&gt; cell, replaces the "*" widths with a number
        /// derived from the first middle-aligned cell's width: (576 − width) / 2 − 1 in integer
        /// arithmetic, so width 200 gives 187. The same number replaces the width of an &lt;hr
        /// size="1" width="100%" rule.
        /// </summary>
        public static string PreprocessTableWithHr(Match m)
        {
            string htmlIn = m.Value;
            if (!htmlIn.Contains("<td width=\"*\">"))
            {
                return htmlIn;
            }
            Regex widthInPx = new Regex(@"<td width=""(\d+)"" align=""middle""[^>]*>");

            // If no cell matches that pattern the capture is empty and int.Parse throws, which
            // ends the surrounding conversion in its caller's catch.
            int actualWidth = int.Parse(widthInPx.Match(htmlIn).Groups[1].Value);
            int newPercentageWidth = ((576 - actualWidth) / 2) - 1;

            htmlIn = htmlIn.Replace(@"width=""*""", string.Format(@"width=""{0}""", newPercentageWidth));
            htmlIn = htmlIn.Replace(@"<hr size=""1"" width=""100%""", string.Format(@"<hr size=""1"" width=""{0}""", newPercentageWidth));
            return htmlIn;
        }

        /// <summary>
        /// Sets every table, nested ones included, to 100% preferred width; when cData is given and
        /// a fixed-column flag is set, column widths are fixed first.
        /// </summary>
        public void UpdateTable(Aspose.Words.Document doc, ConversionData cData = null)
        {
            foreach (Aspose.Words.Tables.Table table in doc.GetChildNodes(Aspose.Words.NodeType.Table, true))
            {
                if (cData != null)
                {
                    if (cData.enableHtmlFixedColumnWidths || cData.enableEMLFixedColumnWidths)
                    {
                        table.AutoFit(Aspose.Words.Tables.AutoFitBehavior.FixedColumnWidths);
                    }
                }
                table.PreferredWidth = Aspose.Words.Tables.PreferredWidth.FromPercent(100);
            }
        }

        /// <summary>
        /// Clears the left and right padding of each table's first cell and autofits the table to
        /// the window width.
        /// </summary>
        public void FitTableToWindow(Aspose.Words.Document doc)
        {
            foreach (Aspose.Words.Tables.Table table in doc.GetChildNodes(Aspose.Words.NodeType.Table, true))
            {
                if (table.ParentNode.NodeType != Aspose.Words.NodeType.Table)
                {
                    table.FirstRow.FirstCell.CellFormat.LeftPadding = 0;
                    table.FirstRow.FirstCell.CellFormat.RightPadding = 0;
                    table.AutoFit(Aspose.Words.Tables.AutoFitBehavior.AutoFitToWindow);
                }
            }
        }

        /// <summary>
        /// Sets the header with page number.
        /// </summary>
        public void DispalyPageNumber(Aspose.Words.Document document)
        {
            // Writes "Page " followed by a PAGE field, centred, into the primary header of the
            // builder's current section.
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(document);
            builder.MoveToHeaderFooter(Aspose.Words.HeaderFooterType.HeaderPrimary);
            builder.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
            builder.Write("Page ");
            builder.InsertField("PAGE");
        }

        /// <summary>
        /// Scans the input line by line for an attachment list in its header lines: on the start
        /// marker the text after the first colon is taken, later lines are appended trimmed and
        /// without separators, and scanning stops at the end marker. Returns whether attList ended
        /// up non-empty.
        /// </summary>
        public bool CheckAttachmetList(ConversionData cData, ref string attList)
        {
            bool hasAttList = false;

            try
            {
                log.Info("Check for attachment list in the file");
                string str = "";
                using (StreamReader file = new StreamReader(cData.inputFile))
                {
                    while ((str = file.ReadLine()) != null)
                    {
                        str = str.Trim();
                        // The end marker is tested before the start marker, so the list stops at
                        // the end line and that line is not appended.
                        if (str.ToLower().StartsWith("x-dorvolin-attlist-end:"))
                        {
                            log.Info("File has attachment list tag");
                            break;
                        }
                        if (str.ToLower().StartsWith("x-dorvolin-attlist-start:") || hasAttList)
                        {
                            hasAttList = true;
                            if (str.ToLower().StartsWith("x-dorvolin-attlist-start:"))
                            {
                                // Only the text after the first colon of the start line is kept,
                                // leading space included: a start line ending in ": a.pdf, b.doc"
                                // contributes " a.pdf, b.doc".
                                int attListStartPos = (str.IndexOf(':') + 1);
                                attList = attList + str.Substring(attListStartPos, (str.Length - attListStartPos));
                            }
                            else //multiline attachmentLists
                            {
                                // Once the list has started, every further line is appended, blank
                                // ones included, until the end marker or the end of the file.
                                attList = attList + str;
                            }
                        }
                    }
                    file.Close();
                }
                if (!hasAttList)
                {
                    log.Info("No attachmentlist tag in the file");
                }
            }
            catch (Exception e)
            {
                // Read errors are only logged; whatever was collected before the failure still
                // decides the return value.
                log.Error("Error while checking the attachment list in the file." + e.ToString());
            }
            // attList is appended to, not reset, so callers pass an empty string to get only this
            // file's list.
            return attList.Length > 0;
        }

        /// <summary>
        /// Reloads the MHT as an email, adds the attachment list as a pseudo-attachment when
        /// enableAttachmentList is set, saves it as temp_&lt;pid&gt;.eml in the output folder and
        /// converts that copy with ConvertEML.
        /// </summary>
        public bool convertMHTViaEML(string attList, ConversionData cData)
        {
            bool bconvert = false;
            try
            {
                Aspose.Email.Attachment att = Aspose.Email.Attachment.CreateAttachmentFromString("empty", "attachment");
                att.Name = attList;
                Aspose.Email.MailMessage message = Aspose.Email.MailMessage.Load(cData.inputFile, new Aspose.Email.EmlLoadOptions());
                if (cData.enableAttachmentList)
                {
                    message.AddAttachment(att);
                }
                string filepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(cData.outputFile), string.Format("temp_{0}.eml", Process.GetCurrentProcess().Id.ToString()));
                log.Info("Converting MHT file to temporary EML file " + filepath);
                message.Save(filepath, Aspose.Email.SaveOptions.DefaultEml);
                // cData.inputFile now points at the temporary EML and is not restored.
                cData.inputFile = filepath;
                log.Info("Converting temporary EML file to " + cData.type);
                // false keeps ConvertEML from reading the list again and adding a second
                // pseudo-attachment.
                bconvert = ConvertEML(cData, false);
                log.Info("Deleting temporary EML file...");
                // The temporary EML is deleted after ConvertEML returns.
                System.IO.File.Delete(filepath);
            }
            catch (Exception e)
            {
                bconvert = false;
                Helper.SetError(ErrorCodes.EC_MHT, "Converting MHT to EML failed with exception " + e.Message);
            }
            return bconvert;
        }

        /// <summary>
        /// 0 disables the limit; otherwise more pages than inlinePageCountLimit fails. With a limit
        /// of 10, a 10-page document passes and an 11-page one fails.
        /// </summary>
        private bool IsPageCountOK(int pageCount, ConversionData cData)
        {
            if (cData.inlinePageCountLimit == 0)
            {
                return true;
            }
            else if (pageCount > cData.inlinePageCountLimit)
            {
                log.Debug("Skipping document convertion, because number of pages [ " + pageCount.ToString() + " ] in ducument (inline or Emailbody) is greater than configured limit [ " + cData.inlinePageCountLimit.ToString() + " ]");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts MHT input. Direct MHT files (isMht true) may use the standalone HTML engine; an
        /// attachment list in the file reroutes the conversion through an EML copy; otherwise Words
        /// loads the MHT, margins are forced from the mhttoPdf settings and the result is saved as
        /// PDF/PDF-A or text.
        /// </summary>
        public bool ConvertMHT(ConversionData cData, bool isMht = false)
        {
            bool fSuccess = false;
            // The non-short-circuit & evaluates both operands, which gives the same result as &&
            // here since both are plain bools.
            if ((cData.mhtConversionEngine == 2) & isMht)
            {
                var encoding = Helper.GetEncodingOrDefault(cData.inputFile, cData.encodingType);
                fSuccess = ConvertHtmlToPdfUsingStandardEngine(cData, cData.inputFile, cData.mhttoPdfTopMargin, cData.mhttoPdfBottomMargin, cData.mhttoPdfLeftMargin, cData.mhttoPdfRightMargin, cData.mhtToPdfPageSize, encoding);
                return fSuccess;
            }

            //Check for "Attachmentlist" tag in the input MHT file. If present, convert MHT to EML and then convert EML to back to required format
            string attList = "";

            // The list check reads the raw file before any parsing.
            bool hasAttList = CheckAttachmetList(cData, ref attList);

            if (hasAttList == true)
            {
                fSuccess = convertMHTViaEML(attList, cData);
                return fSuccess;
            }

            try
            {
                HtmlLoadOptions loadOptions = new HtmlLoadOptions();
                LinkedResourceLoading linkLoading = new LinkedResourceLoading(cData);
                loadOptions.LoadFormat = Aspose.Words.LoadFormat.Mhtml;
                loadOptions.SupportVml = true;
                loadOptions.ResourceLoadingCallback = linkLoading;
                Aspose.Words.Document document;
                GetEncodingOrDefault(cData, loadOptions);
                document = new Aspose.Words.Document(cData.inputFile, loadOptions);
                if (cData.mhttoPdfFitTablesToWindow)
                {
                    FitTableToWindow(document);
                }

                if (!IsPageCountOK(document.PageCount, cData))
                {
                    return false;
                }

                //Factor to be multipled to margins, to match the previous behavior of margin input values which where entered in mm in older versions
                float mmToPtRatio = 10;
                // Margins are always applied here, unlike FormatHeaderAndConvert where they are
                // optional; the same ×10 factor turns a value of 1.5 into 15 mm.
                foreach (Aspose.Words.Section sec in document.Sections)
                {
                    sec.PageSetup.LeftMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.mhttoPdfLeftMargin * mmToPtRatio);
                    sec.PageSetup.RightMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.mhttoPdfRightMargin * mmToPtRatio);
                    sec.PageSetup.TopMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.mhttoPdfTopMargin * mmToPtRatio);
                    sec.PageSetup.BottomMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(cData.mhttoPdfBottomMargin * mmToPtRatio);
                }

                RemoveEmptyParagraphs(document);

                // Oversized images are scaled without any extra factor and all tables go to 100%
                // preferred width.
                UpdateShapes(document);

                UpdateTable(document);

                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            RemoveDocAttachmentList(cData, document);
                            var documentBuilder = new Aspose.Words.DocumentBuilder(document);

                            PdfSaveOptions saveOptions = new PdfSaveOptions();
                            if (cData.mhttoPdfRemoveRedundantObjects)
                            {
                                saveOptions.OptimizeOutput = true;
                            }
                            saveOptions.Compliance = PdfCompliance.PdfA1b;
                            saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                            documentBuilder.Document.Save(cData.outputFile, saveOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            fSuccess = true;
                        }
                        else
                        {
                            RemoveDocAttachmentList(cData, document);
                            PdfSaveOptions saveOptions = new PdfSaveOptions();
                            if (cData.mhttoPdfRemoveRedundantObjects)
                            {
                                saveOptions.OptimizeOutput = true;
                            }
                            saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                            // The standard path sets no compliance on the Words save and relies on
                            // ConvertPDFtoPDFA for the PDF/A level.
                            document.Save(cData.outputFile, saveOptions);
                            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                            if (cData.type != ConvertTo.PDF)
                            {
                                fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                            }
                            else
                            {
                                fSuccess = true;
                            }
                        }
                        break;
                    case ConvertTo.TEXT:
                        // Text output reloads the original MHT, so the margin and table changes do
                        // not affect it.
                        Aspose.Words.Document tempDoc = new Aspose.Words.Document(cData.inputFile, new Aspose.Words.Loading.LoadOptions { LoadFormat = Aspose.Words.LoadFormat.Mhtml });
                        Aspose.Words.Saving.TxtSaveOptions txtSaveOptions = new Aspose.Words.Saving.TxtSaveOptions();
                        txtSaveOptions.Encoding = new System.Text.UTF8Encoding(false);
                        txtSaveOptions.SaveFormat = Aspose.Words.SaveFormat.Text;
                        tempDoc.Save(cData.outputFile, txtSaveOptions);
                        fSuccess = true;
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_MHT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Converts HTML through Aspose.Pdf with landscape pages for PDF targets, or through Words
        /// for text.
        /// </summary>
        public bool ConvertHTML(string inputFile, string outputFile, string inputImagesFolder, ConversionData cData)
        {
            bool fSuccess = false;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:

                        // The document is read from cData.inputFile through a stream, and the path
                        // given to HtmlLoadOptions serves as the base for relative resources.
                        FileStream sr = new FileStream(cData.inputFile, FileMode.Open);
                        Aspose.Pdf.HtmlLoadOptions htmlLoadOptions = new Aspose.Pdf.HtmlLoadOptions(cData.inputFile);
                        htmlLoadOptions.PageInfo.IsLandscape = true;
                        Aspose.Pdf.Document doc = new Aspose.Pdf.Document(sr, htmlLoadOptions);
                        doc.Save(outputFile);
                        if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(outputFile, outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    case ConvertTo.TEXT:
                        Aspose.Words.Document doc1 = new Aspose.Words.Document(cData.inputFile, new Aspose.Words.Loading.LoadOptions { LoadFormat = Aspose.Words.LoadFormat.Html });
                        doc1.Save(cData.outputFile, Aspose.Words.SaveFormat.Text);
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_HTML, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Picks one of four text-to-PDF routes in order of priority: the obsolete Method_PDF
        /// route, legacy direct normalization, the line-by-line legacy route, and the default
        /// Words-based route.
        /// </summary>
        public bool ConvertTXT(ConversionData cData)
        {
            bool fSuccess = false;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        // Method_PDF wins even for PDF/A targets, and that route performs no PDF/A
                        // step.
                        if (cData.txtToPdfConversionMethod == "Method_PDF")
                        {
                            fSuccess = ConvertTXT2PDF(cData);
                        }
                        else if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            fSuccess = DirectNormalizationUsingWords(cData);
                        }
                        else if (cData.txtToPdfLegacyConversion)
                        {
                            fSuccess = LegacyTxtConvertion(cData);
                        }
                        else
                        {
                            fSuccess = StandardTxt2PdfConversion(cData);
                        }

                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;

                }

            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_TXT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);

                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Handles PDF input: extracts attachments and embedded files in portfolio mode, unpacks
        /// PDF portfolios, flattens XFA/AcroForm documents through a configured service or Aspose,
        /// or converts plain PDFs to TIFF, PDF or PDF/A. The finally block runs blank-page removal
        /// on any output and deletes the extraction folder if it ended up empty.
        /// </summary>
        public bool ConvertPDF(ConversionData cData)
        {
            // Starts as true so portfolio unpacking, which never sets it, counts as success.
            bool fSuccess = true;
            string outputfolder = cData.outputFolder;
            try
            {
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document(cData.inputFile);

                var isAcroForm = false;
                // A dynamic form marks isAcroForm true, which later decides whether fields are
                // flattened.
                switch (doc.Form.Type)
                {
                    case FormType.Dynamic:
                        isAcroForm = true;
                        break;
                    case FormType.Standard:
                        log.Info("Input PDF is Standard Acro form");
                        break;
                }

                //Checking if the resulting PDF has attachments either as annotations or as floating fiels on the doc
                var bportfolio = false;
                var hasAnnotation = false;
                if (doc.Pages != null && doc.Pages.Count > 0)
                {
                    // Pages are 1-based; the loop stops at the first page that has any annotation
                    // of any kind.
                    for (int i = 1; i <= doc.Pages.Count && !hasAnnotation; i++)
                    {
                        hasAnnotation = doc.Pages[i].Annotations.Count > 0 ? true : false;
                    }
                }
                var hasEmbeddedFiles = doc.EmbeddedFiles != null && doc.EmbeddedFiles.Count > 0;

                // Without an explicit outputFolder, annotated input gets a folder named after the
                // output file without its extension (out.pdf gives out); otherwise the output's
                // own directory is used.
                if (string.IsNullOrEmpty(outputfolder))
                {
                    if (hasAnnotation)
                    {
                        outputfolder = cData.outputFile.Substring(0, cData.outputFile.LastIndexOf('.'));
                        if (!Directory.Exists(outputfolder))
                        {
                            Directory.CreateDirectory(outputfolder);
                        }
                    }
                    else
                    {
                        outputfolder = Path.GetDirectoryName(cData.outputFile);
                    }
                }
                else
                {
                    outputfolder = cData.outputFolder;
                }

                // Attachment extraction runs only for ordinary PDFs; portfolios (Collection not
                // null) are unpacked further below.
                if ((cData.extractIfPortfolioPDF == true) && (doc.Collection == null))
                {
                    // Each page's annotations are copied to a list before the loop, so deleting
                    // from page.Annotations does not disturb the iteration.
                    if (hasAnnotation)
                    {
                        // Loop through the pages
                        foreach (Aspose.Pdf.Page page in doc.Pages)
                        {
                            // Loop through the annotations
                            foreach (Aspose.Pdf.Annotations.Annotation annotation in page.Annotations.Cast<Aspose.Pdf.Annotations.Annotation>().ToList())
                            {
                                // Find the attachments (if any)
                                if (annotation is Aspose.Pdf.Annotations.FileAttachmentAnnotation)
                                {
                                    if (!bportfolio)
                                    {
                                        log.Info("Input PDF file has attachments");
                                        log.Info(ObreVel.Properties.Resource.MSG_ExtractingFiles);
                                        bportfolio = true;
                                    }
                                    // Save the file
                                    Aspose.Pdf.Annotations.FileAttachmentAnnotation attach = annotation as Aspose.Pdf.Annotations.FileAttachmentAnnotation;
                                    // Build the filename
                                    var filename = string.Format("{0}\\{1}", outputfolder, Path.GetFileName(attach.File.Name));
                                    // An existing file gets a numeric suffix instead of being
                                    // overwritten.
                                    filename = CheckDuplicateFixFileName(filename);
                                    SaveStreamToFile(attach.File, filename);
                                    log.Info(filename);
                                    // Remove the filespec from the page's annotations collection
                                    page.Annotations.Delete(annotation);
                                }
                            }
                        }
                    }

                    if (hasEmbeddedFiles)
                    {
                        string filename = string.Empty;
                        log.Info("Input PDF file has embedded files");
                        log.Info(ObreVel.Properties.Resource.MSG_ExtractingFiles);
                        bportfolio = true;

                        // Embedded files use Name, or UnicodeName when Name is empty, with the
                        // same duplicate-suffix rule.
                        foreach (Aspose.Pdf.FileSpecification fileSpec in doc.EmbeddedFiles)
                        {

                            if (!string.IsNullOrEmpty(fileSpec.Name))
                            {
                                filename = string.Format("{0}\\{1}", outputfolder, Path.GetFileName(fileSpec.Name));
                            }
                            else
                            {
                                filename = string.Format("{0}\\{1}", outputfolder, Path.GetFileName(fileSpec.UnicodeName));
                            }
                            filename = CheckDuplicateFixFileName(filename);
                            SaveStreamToFile(fileSpec, filename);
                            log.Info(filename);

                        }
                    }
                }

                // After extraction the stripped PDF is saved into outputfolder under the input's
                // name and the method returns true; no conversion to the requested target takes
                // place.
                if (bportfolio)
                {
                    string fileName = Path.GetFileName(cData.inputFile);
                    string outputPDFFile = string.Format("{0}\\{1}", outputfolder, fileName);
                    // Embedded files are deleted from the saved copy; extracted attachment
                    // annotations were already removed above.
                    if (hasEmbeddedFiles)
                    {
                        doc.EmbeddedFiles.Delete();
                    }

                    doc.Save(outputPDFFile);
                    return true;
                }
                else if (doc.Collection != null)
                {
                    int i = 0;
                    log.Info(ObreVel.Properties.Resource.MSG_PortfolioPDF);
                    log.Info(string.Format(ObreVel.Properties.Resource.MSG_ExtractingFiles));
                    // sortOrderPrefix prefixes a three-digit counter in the collection's sort
                    // order, so the first file becomes 000_name and the next 001_name. If sorting
                    // throws, the plain collection order is used.
                    if (cData.sortOrderPrefix)
                    {
                        IList<Aspose.Pdf.FileSpecification> orderedFiles = new List<Aspose.Pdf.FileSpecification>();
                        try
                        {
                            orderedFiles = doc.Collection.GetSortedCollection();
                        }
                        catch(Exception)
                        {
                            log.Warn("Failed to compare two elements in the array. Order of the attachments is not retained.");
                            orderedFiles = doc.Collection.ToList();
                        }
                        foreach (Aspose.Pdf.FileSpecification fileSpec in orderedFiles)
                        {
                            string counter = i.ToString();
                            counter = counter.PadLeft(3, '0');
                            var destFileName = string.Format("{0}\\{1}_{2}", outputfolder, counter, Path.GetFileName(fileSpec.Name));
                            SaveFileToFolder(fileSpec, destFileName);
                            i++;
                        }
                    }
                    else
                    {
                        foreach (Aspose.Pdf.FileSpecification fileSpec in doc.Collection)
                        {
                            var destFileName = string.Format("{0}\\{1}", outputfolder, Path.GetFileName(fileSpec.Name));
                            SaveFileToFolder(fileSpec, destFileName);
                        }
                    }
                }
                else
                {
                    // Portfolio mode on a PDF with nothing to extract copies the input unchanged.
                    if (cData.extractIfPortfolioPDF)
                    {
                        File.Copy(cData.inputFile, cData.outputFile);
                        fSuccess = true;
                    }
                    else
                    {
                        // The document counts as a form when XFA data exists on a non-Standard
                        // form, or when the form has any fields.
                        if ((doc.Form.XFA != null && doc.Form.Type != FormType.Standard) || doc.Form.Count > 0)
                        {
                            // IsXfa stays set on this instance and changes the error mask of later
                            // standard PDF/A runs.
                            IsXfa = true;
                            log.Info("Input PDF is XFA or Acro form");
                            List<string> passwordCipherList = Helper.DecodePasswords(cData.UnlockCiphers);

                            // A failure to unlock is recorded but processing continues.
                            if (Helper.IsPdfEncrypted(cData.inputFile) && !Helper.TryUnlockingPdf(cData.inputFile, passwordCipherList, true))
                            {
                                Helper.SetError(ErrorCodes.EC_PDF, "Failed to decrypt Password protected PDF file");
                            }
                            if (string.IsNullOrEmpty(outputfolder))
                            {
                                outputfolder = Path.GetDirectoryName(cData.outputFile);
                            }
                            Process curproc = Process.GetCurrentProcess();
                            // The flattened form goes to static_<pid>.pdf in outputfolder; the
                            // target switch below moves, converts or deletes it.
                            string staticfile = string.Format("{0}\\static_{1}.pdf", outputfolder, curproc.Id);
                            // A configured adobeLiveCycleUrl takes precedence: the stored cipher
                            // is decrypted into a SecureString and ALCConverter flattens the form
                            // into staticfile, and a failure returns false at once.
                            if (cData.adobeLiveCycleUrl != "")
                            {
                                log.Info("Url:" + cData.adobeLiveCycleUrl);
                                log.Info("user:" + cData.adobeLiveCycleUserName);
                                log.Info("Converting Dynamic PDF to static using Adobe Live Cycle...");
                                SecureString adobeLiveCyclePwd;
                                Encryption.DecryptAsSecureString(cData.adobeLiveCycleCipher, out adobeLiveCyclePwd, Encryption.ConvFlags.SHORT_PREFIX);
                                ALCConverter converter = new ALCConverter();
                                fSuccess = converter.FlattenXFAForm(cData.inputFile, staticfile, cData.adobeLiveCycleUrl, cData.adobeLiveCycleUserName, adobeLiveCyclePwd, cData.type, cData.ALCWebServiceTimeout, cData.RetainPDFFormState);
                                log.Info(string.Format("adobeLiveCyclePwd: After Call: isSuccess={0}", fSuccess));
                                if (!fSuccess)
                                {
                                    return false;
                                }
                            }
                            else if ("aspose" == cData.PDF2PDFAConverter.ToLower())
                            {
                                // Aspose flattening runs only when TryFlatteningXFAWithoutALC is
                                // set; otherwise an exception is raised and reported by the outer
                                // catch.
                                if (cData.TryFlatteningXFAWithoutALC && cData.adobeLiveCycleUrl == "")
                                {
                                    // Standard AcroForms with fields are saved as they are; other
                                    // forms are switched to a static form type first. Standard
                                    // forms with fields and dynamic forms (isAcroForm from above)
                                    // then have every field flattened in the saved file.
                                    if (doc.Form.Type == FormType.Standard && doc.Form.Count > 0)
                                    {
                                        isAcroForm = true;
                                        doc.Save(staticfile);
                                    }
                                    else
                                    {
                                        doc.Form.Type = FormType.Static;
                                        doc.Save(staticfile);
                                    }
                                    if (isAcroForm)
                                    {
                                        Aspose.Pdf.Facades.Form form = new Aspose.Pdf.Facades.Form();
                                        form.BindPdf(staticfile);
                                        form.FlattenAllFields();
                                        form.Save(staticfile);
                                        log.Info(ObreVel.Properties.Resource.MSG_FlatteningFields);
                                    }
                                }
                                else
                                {
                                    throw new Exception("Cannot flatten XFA form, because Adobe Live Cycle is not configured");
                                }
                            }
                            else
                            {

                                // With any other PDF2PDFAConverter value the document is saved
                                // unchanged to staticfile, which becomes the input.
                                doc.Save(staticfile);
                                cData.inputFile = staticfile;
                            }
                            // PDF output moves the static file into place, replacing an existing
                            // output; TIFF and PDF/A read it and then delete it.
                            switch (cData.type)
                            {
                                case ConvertTo.TIFF:
                                    fSuccess = ConvertPDFToTiff(staticfile, cData.outputFile);
                                    File.Delete(staticfile);
                                    break;
                                case ConvertTo.PDF:
                                    if (File.Exists(cData.outputFile))
                                    {
                                        File.Delete(cData.outputFile);
                                    }
                                    File.Move(staticfile, cData.outputFile);
                                    fSuccess = true;
                                    break;
                                case ConvertTo.PDFA1A:
                                case ConvertTo.PDFA1B:
                                case ConvertTo.PDFA2A:
                                case ConvertTo.PDFA2B:
                                case ConvertTo.PDFA2U:
                                case ConvertTo.PDFA3A:
                                case ConvertTo.PDFA3B:
                                case ConvertTo.PDFA3U:
                                case ConvertTo.PDFA1AN:
                                case ConvertTo.PDFA1BN:
                                case ConvertTo.PDFA2AN:
                                case ConvertTo.PDFA2BN:
                                case ConvertTo.PDFA2UN:
                                case ConvertTo.PDFA3AN:
                                case ConvertTo.PDFA3BN:
                                case ConvertTo.PDFA3UN:
                                    fSuccess = ConvertPDFtoPDFA(staticfile, cData.outputFile, cData);
                                    File.Delete(staticfile);
                                    break;
                                default:
                                    Helper.SetError(ErrorCodes.EC_PDF, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                                    fSuccess = false;
                                    break;
                            }
                            return fSuccess;
                        }

                        switch (cData.type)
                        {
                            case ConvertTo.TIFF:
                                fSuccess = ConvertPDFToTiff(cData.inputFile, cData.outputFile);
                                break;
                            case ConvertTo.PDF:
                                try
                                {
                                    // Plain PDF output: documents at 1.7 or lower are converted to
                                    // version 1.5; a conversion error is logged and the save in
                                    // finally still writes the document.
                                    if (doc.PdfFormat <= Aspose.Pdf.PdfFormat.v_1_7)
                                    {
                                        var convertOption = new Aspose.Pdf.PdfFormatConversionOptions(GetAsposePdfFormat());
                                        doc.Convert(convertOption);
                                    }
                                }
                                catch (Exception e)
                                {
                                    log.Info("Converting into default pdf format : " + e.Message);
                                }
                                finally
                                {
                                    doc.Save(cData.outputFile, Aspose.Pdf.SaveFormat.Pdf);
                                }
                                break;
                            case ConvertTo.PDFA1A:
                            case ConvertTo.PDFA1B:
                            case ConvertTo.PDFA2A:
                            case ConvertTo.PDFA2B:
                            case ConvertTo.PDFA2U:
                            case ConvertTo.PDFA3A:
                            case ConvertTo.PDFA3B:
                            case ConvertTo.PDFA3U:
                            case ConvertTo.PDFA1AN:
                            case ConvertTo.PDFA1BN:
                            case ConvertTo.PDFA2AN:
                            case ConvertTo.PDFA2BN:
                            case ConvertTo.PDFA2UN:
                            case ConvertTo.PDFA3AN:
                            case ConvertTo.PDFA3BN:
                            case ConvertTo.PDFA3UN:
                                fSuccess = ConvertPDFtoPDFA(cData.inputFile, cData.outputFile, cData);
                                break;
                            default:
                                Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                                fSuccess = false;
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_PDF, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            finally
            {
                // Runs on every exit, the early returns above included, whenever a file exists at
                // outputFile.
                if (System.IO.File.Exists(cData.outputFile) == true)
                {
                    Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
                }
                // An extraction folder that received no files is removed again.
                if (Directory.Exists(outputfolder) && Directory.GetFiles(outputfolder).Length == 0)
                {
                    Directory.Delete(outputfolder);
                }
            }
            return fSuccess;
        }

        /// <summary>
        /// Returns filePath unchanged if no such file exists, otherwise the first free name with
        /// _1, _2 and so on inserted before the extension: with a.pdf and a_1.pdf present, a_2.pdf
        /// is returned.
        /// </summary>
        private string CheckDuplicateFixFileName(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return filePath;
            }

            string filenameWithTokens = String.Empty;
            string indexTokenFormat = "_{0}";
            string fileExtenstion;
            if (Path.HasExtension(filePath))
            {
                fileExtenstion = Path.GetExtension(filePath);
                // LastIndexOf on the extension text puts the placeholder just before the final
                // extension, even when the same text appears earlier in the path.
                filenameWithTokens = filePath.Insert(filePath.LastIndexOf(fileExtenstion), indexTokenFormat);
            }
            else
            {
                filenameWithTokens = filePath + indexTokenFormat;
            }

            int counter = 1;
            while (true)
            {
                var attempt = string.Format(filenameWithTokens, counter);
                if (!File.Exists(attempt))
                {
                    return attempt;
                }
                counter++;
            }
        }

        /// <summary>
        /// Renders every page, blank ones included, into one LZW-compressed TIFF at 300 dpi;
        /// exceptions go to the caller, and otherwise success is always reported.
        /// </summary>
        private bool ConvertPDFToTiff(string inputFile, string outputFile)
        {
            Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(inputFile);
            Aspose.Pdf.Devices.Resolution resolution = new Aspose.Pdf.Devices.Resolution(300);

            Aspose.Pdf.Devices.TiffSettings tiffSettings = new Aspose.Pdf.Devices.TiffSettings();
            tiffSettings.Brightness = 1.0f;
            tiffSettings.Compression = Aspose.Pdf.Devices.CompressionType.LZW;
            tiffSettings.Depth = Aspose.Pdf.Devices.ColorDepth.Default;
            tiffSettings.Shape = Aspose.Pdf.Devices.ShapeType.None;
            tiffSettings.SkipBlankPages = false;

            Aspose.Pdf.Devices.DocumentDevice docDevice = (new Aspose.Pdf.Devices.TiffDevice(resolution, tiffSettings));
            docDevice.Process(pdfDoc, outputFile);
            return true;
        }

        /// <summary>
        /// Standard PDF/A engine: copies the input to a working file, sets up Pdf2Pdf with the
        /// compliance level, optional source embedding and an error mask, converts, and then judges
        /// the outcome against cData.AllowedErrors, optionally falling back to the plain PDF. The
        /// working file is deleted at the end.
        /// </summary>
        private bool ConvertPDFtoPDFAWith3Heights(string inputFile, string outputFile, ConversionData cData)
        {
            bool fSuccess = false;
            var logFile = string.Empty;
            string origFileName = string.Empty;
            try
            {
                Pdf2Pdf.SetLicenseKey(THREEHEIGHTSLICENSE);
                // The working copy's name has no directory part, so it is created in the process's
                // current directory: invoice.pdf becomes invoice3pdfa.pdf there.
                origFileName = Path.GetFileNameWithoutExtension(inputFile);
                origFileName += "3pdfa.pdf";
                if (File.Exists(origFileName))
                {
                    File.Delete(origFileName);
                }
                File.Copy(inputFile, origFileName);

                fSuccess = false;
                // The default compliance is PDF/A-1b; each N variant maps to the same level as its
                // base type.
                PDFCompliance compliance = PDFCompliance.PDF_A_1b;

                switch (cData.type)
                {
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1AN:
                        compliance = PDFCompliance.PDF_A_1a;
                        break;
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA1BN:
                        compliance = PDFCompliance.PDF_A_1b;
                        break;
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2AN:
                        compliance = PDFCompliance.PDF_A_2a;
                        break;
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2BN:
                        compliance = PDFCompliance.PDF_A_2b;
                        break;
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA2UN:
                        compliance = PDFCompliance.PDF_A_2u;
                        break;
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3AN:
                        compliance = PDFCompliance.PDF_A_3a;
                        break;
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3BN:
                        compliance = PDFCompliance.PDF_A_3b;
                        break;
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA3UN:
                        compliance = PDFCompliance.PDF_A_3u;
                        break;
                }

                using (Pdf2Pdf pdf2Pdf = new Pdf2Pdf())
                {
                    pdf2Pdf.Compliance = compliance;
                    string password;
                    // Source embedding applies only to PDF/A-3 levels and never while
                    // concatenating; the embedded file is cData.inputFilePath, shown under the
                    // original source name.
                    if (cData.attachSource && !cData.concatenatePDFFiles)
                    {
                        //adding embeded files to the output file
                        if ((pdf2Pdf.Compliance == PDFCompliance.PDF_A_3a)
                            || (pdf2Pdf.Compliance == PDFCompliance.PDF_A_3b)
                            || (pdf2Pdf.Compliance == PDFCompliance.PDF_A_3u))
                        {
                            string nameForEmbeddedFile = Path.GetFileName(cData.originalSourceName);
                            pdf2Pdf.AddEmbeddedFile(cData.inputFilePath, nameForEmbeddedFile);
                        }
                    }

                    //Setting the input output and log file paths
                    logFile = Path.GetDirectoryName(Helper.GetLogFilePath());
                    // The engine log sits in the application log's directory under a GUID name; it
                    // is deleted on success, and on failure each of its lines is reported as an
                    // error.
                    logFile = Path.Combine(logFile, "StandardPDFAEngine_" + Guid.NewGuid().ToString() + ".log");
                    log.Info(string.Format("Standard PDF to PDF/A conversion engine log file path: {0} ", logFile));

                    pdf2Pdf.ReportSummary = true;
                    pdf2Pdf.ReportDetails = true;
                    // The mask decides which conversion events count as critical; allowDowngrade
                    // swaps in a different starting mask before the instance flags flip further
                    // bits.
                    pdf2Pdf.ConversionErrorMask = ALLERROREVENTS;// Allows convert all the errors

                    // The password that opened the file earlier (SuccessfulPassword) is reused for
                    // the working copy.
                    password = Helper.SecureStringToString(cData.SuccessfulPassword);
                    pdf2Pdf.AllowDowngrade = cData.allowDowngrade;
                    if (pdf2Pdf.AllowDowngrade)
                    {
                        pdf2Pdf.ConversionErrorMask = 54008;// Disallow convert all the errors but all the errors from post analysis step
                    }

                    if (this.IsXfa)
                    {
                        pdf2Pdf.ConversionErrorMask ^= IGNORE_XFA_ERRORS;
                    }
                    if (this.IsOdg || IsVsd)
                    {
                        pdf2Pdf.ConversionErrorMask ^= IGNORE_REMOVING_TRANSPARENCY;
                    }
                    if (this.IsMpp)
                    {
                        pdf2Pdf.ConversionErrorMask ^= IGNORE_CORRUPT_INPUT_DOCUMENT;
                    }

                    // Convert returning false does not always mean failure: the branches below
                    // accept some combinations of errors.
                    if (pdf2Pdf.Convert(origFileName, password, outputFile, logFile) == false)
                    {
                        string ErrorsEncountered = "";
                        // Builds a description of each PDFConversionError flag present in
                        // ConversionErrors, marking it critical when that flag is also set in the
                        // mask.
                        foreach (PDFConversionError error in Enum.GetValues(typeof(PDFConversionError)))
                        {
                            if ((error & (PDFConversionError)pdf2Pdf.ConversionErrors) != 0)
                            {
                                ErrorsEncountered += string.Format("{0} {1} {2}", error, pdf2Pdf.ErrorMessage, ((error & (PDFConversionError)pdf2Pdf.ConversionErrorMask) != 0 ? " (critical)" : " (non critical)"));
                            }
                        }

                        // when soft mask analysis failed, the output would be a degenerated content, not readable at all. Failing in this case.
                        if (File.Exists(outputFile) && (Helper.GetPageCount(outputFile) == 0))
                        {
                            if (!string.IsNullOrEmpty(ErrorsEncountered))
                            {
                                Helper.SetError(ErrorCodes.EC_PDFA, string.Format("Normalization FAILED with error - {0} and ErrorCode - {1}", ErrorsEncountered, pdf2Pdf.ErrorCode));
                            }
                            else
                            {
                                Helper.SetError(ErrorCodes.EC_PDFA, string.Format("Normalization FAILED with error - {0} and ErrorCode - {1}", pdf2Pdf.ErrorMessage, pdf2Pdf.ErrorCode));
                            }
                            fSuccess = false;
                        }
                        // Post-analysis failures are accepted only when they are configured as allowed errors
                        else if (pdf2Pdf.ErrorCode == PDFErrorCode.PDFNET_PDFA_POST_ANALYSIS_FAILED)
                        {
                            // Accepted only when ALLOW_POST_ANALYSIS_ERRORS is set in
                            // AllowedErrors; otherwise fSuccess stays false and the fallback or
                            // cleanup below decides the outcome.
                            if ((cData.AllowedErrors & ALLOW_POST_ANALYSIS_ERRORS) == ALLOW_POST_ANALYSIS_ERRORS)
                            {
                                log.Info(string.Format("File normalized to PDF/A with {0}", pdf2Pdf.ErrorMessage));
                                fSuccess = true;
                            }                            
                        }
                        else
                        {
                            // if no conversion errors are allowed, fail on any error
                            if (cData.AllowedErrors == 0 && (pdf2Pdf.ConversionErrors > 0 || pdf2Pdf.ErrorCode != 0))
                            {
                                Helper.SetError(ErrorCodes.EC_PDFA, string.Format("File normalized to PDF/A FAILED with conversion error/s - {0} and ErrorCode: {1}", pdf2Pdf.ConversionErrors, pdf2Pdf.ErrorCode));
                                fSuccess = false;
                            }
                            //allow the allowed errors. if pdf2Pdf.ConversionErrors!=0, then really some errors occur and they are configured to be allowed
                            else if (pdf2Pdf.ConversionErrors > 0 && (pdf2Pdf.ConversionErrors & cData.AllowedErrors) == pdf2Pdf.ConversionErrors)
                            {
                                // The AND test needs every reported error bit to be allowed: with
                                // AllowedErrors 0b1110, errors 0b0110 pass, while 0b0011 fails
                                // because bit 0b0001 is not allowed.
                                log.Info(string.Format("File normalized to PDF/A with configured allowed conversion error/s - {0}({1})", ErrorsEncountered, pdf2Pdf.ConversionErrors));
                                fSuccess = true;
                            }
                            else
                            {
                                if (pdf2Pdf.ErrorCode != 0)
                                {
                                    if (pdf2Pdf.ErrorCode == PDFErrorCode.PDFNET_XFA_RENDER_CHECK_UNFINISHED)
                                    {
                                        Helper.SetError(ErrorCodes.EC_PDFA, string.Format("Normalizing XFA form FAILED due to unrendered XFA fields with Error Code - {0}", PDFErrorCode.PDFNET_XFA_RENDER_CHECK_UNFINISHED));
                                    }
                                    else
                                    {
                                        Helper.SetError(ErrorCodes.EC_PDFA, string.Format(@"File normalization to PDF/A FAILED with ErrorCode -  {0}, ErrorMessage - '{1}'", pdf2Pdf.ErrorCode, pdf2Pdf.ErrorMessage));
                                    }
                                    fSuccess = false;
                                }
                                else
                                {
                                    Helper.SetError(ErrorCodes.EC_PDFA, string.Format("Failed to normalize file to PDF/A with conversion error/s  - {0} Note: Failed as this error is not configured to be allowed. Allowed errors configured - {1} Error encountered - {2}", ErrorsEncountered, cData.AllowedErrors, pdf2Pdf.ConversionErrors));
                                    fSuccess = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        log.Info("Succesfully normalize file to PDF/A ");
                        fSuccess = true;
                    }
                    // With FallBackToPDF the unmodified working copy replaces any partial output
                    // and the call counts as success; otherwise partial output is deleted.
                    if (!fSuccess)
                    {
                        if (cData.FallBackToPDF)
                        {
                            log.Info(string.Format("FallBackToPDF flag set to : {0}", cData.FallBackToPDF));
                            log.Info(string.Format("Input file converted to PDF as PDFA conversion failed"));
                            if (File.Exists(outputFile))
                            {
                                File.Delete(outputFile);
                            }
                            File.Move(origFileName, outputFile);
                            fSuccess = true;
                        }
                        else
                        {
                            if (File.Exists(outputFile))
                            {
                                File.Delete(outputFile);
                            }
                        }
                    }

                    if (fSuccess && File.Exists(logFile))
                    {
                        File.Delete(logFile);
                    }

                    // Each line of the engine log is reported as a separate error.
                    if (!fSuccess && File.Exists(logFile))
                    {
                        string line = String.Empty;
                        using (StreamReader logContent = new StreamReader(logFile))
                        {
                            while ((line = logContent.ReadLine()) != null)
                            {
                                Helper.SetError(ErrorCodes.EC_PDFA, line);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                fSuccess = false;
                string error = string.Format("Exception raised is - {0}.", e.Message);
                if(e.InnerException != null)
                {
                    error += string.Format("Inner exception raised is - {0}. ", e.InnerException.Message);
                }
                Helper.SetError(ErrorCodes.EC_PDFA, "Normalizing PDF failed using Standard PDF to PDF/A conversion engine. Error message is - " + error);
            }
            // Also runs after the catch, so the working copy does not outlive the call; after a
            // fallback it was already moved away.
            if (File.Exists(origFileName))
            {
                File.Delete(origFileName);
            }
            return fSuccess;
        }

        /// <summary>
        /// Chooses the PDF/A level from cData.type, optionally skips conversion for inputs that
        /// match the enabled checks, and then runs either the standard engine or Aspose.Pdf
        /// conversion. Returns the engine's result, or true when conversion was skipped.
        /// </summary>
        private bool ConvertPDFtoPDFA(string inputFile, string outputFile, ConversionData cData, bool isConcatenate = false)
        {
            bool fSuccess = true;
            // PDF/A-1b is the level for any type not listed, plain PDF included.
            var newformat = Aspose.Pdf.PdfFormat.PDF_A_1B;
            switch (cData.type)
            {
                case ConvertTo.PDFA1A:
                case ConvertTo.PDFA1AN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_1A;
                    break;
                case ConvertTo.PDFA1B:
                case ConvertTo.PDFA1BN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_1B;
                    break;
                case ConvertTo.PDFA2A:
                case ConvertTo.PDFA2AN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_2A;
                    break;
                case ConvertTo.PDFA2B:
                case ConvertTo.PDFA2BN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_2B;
                    break;
                case ConvertTo.PDFA2U:
                case ConvertTo.PDFA2UN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_2U;
                    break;
                case ConvertTo.PDFA3A:
                case ConvertTo.PDFA3AN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_3A;
                    break;
                case ConvertTo.PDFA3B:
                case ConvertTo.PDFA3BN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_3B;
                    break;
                case ConvertTo.PDFA3U:
                case ConvertTo.PDFA3UN:
                    newformat = Aspose.Pdf.PdfFormat.PDF_A_3U;
                    break;
            }
            bool isInputValid = false;
            // Each enabled check (already PDF/A, signed, has attachments, has unknown fonts) that
            // matches turns conversion off, and all checks are skipped when concatenating; for
            // example inputPDFisSigned with a signed input leaves the file as it is.
            if (cData.inputPDFisaValidPDFA && fSuccess && !isConcatenate)
            {
                if (Helper.IsInputPDFisaValidPDFA(inputFile))
                    fSuccess = false;
            }
            if (cData.inputPDFisSigned && fSuccess && !isConcatenate)
            {
                if (Helper.IsInputPDFisSigned(inputFile))
                    fSuccess = false;
            }
            if (cData.inputPDFhasAttachments && fSuccess && !isConcatenate)
            {
                if (Helper.IsInputPDFhasAttachments(inputFile))
                    fSuccess = false;
            }
            if (cData.inputPDFhasUnknownFonts && fSuccess && !isConcatenate)
            {
                if (Helper.isInputPDFhasUnknownFonts(inputFile))
                    fSuccess = false;
            }
            // A skipped conversion copies cData.inputFile over cData.outputFile and reports
            // success.
            if (!fSuccess)
            {
                if (File.Exists(cData.outputFile))
                {
                    File.Delete(cData.outputFile);
                }
                File.Copy(cData.inputFile, cData.outputFile);
                return true;
            }


            // An empty value or anything other than "aspose" (case-insensitive) selects the
            // standard engine.
            if (string.IsNullOrEmpty(cData.PDF2PDFAConverter) || cData.PDF2PDFAConverter.ToLower() != "aspose")
            {
                log.Info("User configured PDF2PDFA engine is Standard(Recommended)");
                isInputValid = ConvertPDFtoPDFAWith3Heights(inputFile, outputFile, cData);
            }
            else
            {
                try
                {
                    log.Info("User configured PDF2PDFA engine is Legacy(Limited support)");
                    log.Info(ObreVel.Properties.Resource.MSG_NormalizingPDF + newformat);
                    using (Aspose.Pdf.Document document = new Aspose.Pdf.Document(inputFile, Helper.SecureStringToString(cData.SuccessfulPassword)))
                    {
                        if (Helper.IsPdfEncrypted(inputFile))
                        {
                            document.Decrypt();
                        }
                        // The conversion log goes to <pid>PDFtoPDFA.xml in the temp folder; it is
                        // dumped at debug level and deleted after a successful save.
                        string logFile = Path.GetTempPath() + Process.GetCurrentProcess().Id.ToString() + "PDFtoPDFA.xml";
                        Aspose.Pdf.PdfFormatConversionOptions convertOption = new Aspose.Pdf.PdfFormatConversionOptions(newformat);
                        convertOption.LogFileName = logFile;
                        // Objects that cannot be converted are deleted (ConvertErrorAction.Delete)
                        // and transparency is handled with masks.
                        convertOption.ErrorAction = Aspose.Pdf.ConvertErrorAction.Delete;
                        convertOption.TransparencyAction = Aspose.Pdf.ConvertTransparencyAction.Mask;
                        convertOption.NonSpecificationCases.CheckDifferentNamesInFontDictionaries = true;

                        document.Convert(convertOption);

                        if (log.IsDebugEnabled == true)
                        {
                            try
                            {
                                string strInner = GetXMLAsString(logFile);
                                log.Debug(strInner);
                            }
                            catch (Exception e)
                            {
                                log.Debug("Exception while reading the xml log file(PDF to PDFA)" + e.ToString());
                            }
                        }

                        document.Save(outputFile);
                        isInputValid = true;
                        File.Delete(logFile);
                    }
                }
                catch (Exception e)
                {
                    isInputValid = false;
                    Helper.SetError(ErrorCodes.EC_PDFA, ObreVel.Properties.Resource.ERROR_NormalizingPDFFailed + " - " + e.Message);
                }
            }
            return isInputValid;
        }

        /// <summary>
        /// Rasterizes an ODG drawing into a PDF page the size of the drawing, then normalizes for
        /// PDF/A; IsOdg is raised first for the standard engine's mask.
        /// </summary>
        public bool ConvertODGFile(ConversionData cData)
        {
            bool fSuccess = false;
            IsOdg = true;
            try
            {
                switch (cData.type)
                {
                    case ConvertTo.PDF:
                    case ConvertTo.PDFA1A:
                    case ConvertTo.PDFA1B:
                    case ConvertTo.PDFA2A:
                    case ConvertTo.PDFA2B:
                    case ConvertTo.PDFA2U:
                    case ConvertTo.PDFA3A:
                    case ConvertTo.PDFA3B:
                    case ConvertTo.PDFA3U:
                    case ConvertTo.PDFA1AN:
                    case ConvertTo.PDFA1BN:
                    case ConvertTo.PDFA2AN:
                    case ConvertTo.PDFA2BN:
                    case ConvertTo.PDFA2UN:
                    case ConvertTo.PDFA3AN:
                    case ConvertTo.PDFA3BN:
                    case ConvertTo.PDFA3UN:
                        using (Aspose.Imaging.Image odtImage = Aspose.Imaging.Image.Load(cData.inputFile))
                        {
                            var rasterizationOptions = new Aspose.Imaging.ImageOptions.OdRasterizationOptions();
                            rasterizationOptions.PageSize = odtImage.Size;
                            var imageOptions = new Aspose.Imaging.ImageOptions.PdfOptions()
                            {
                                PdfDocumentInfo = new Aspose.Imaging.FileFormats.Pdf.PdfDocumentInfo(),
                                VectorRasterizationOptions = rasterizationOptions
                            };
                            odtImage.Save(cData.outputFile, imageOptions);
                        }

                        // The legacy direct path reopens the PDF and converts it in place to
                        // PDF/A-1b with the same error and transparency handling as the legacy
                        // engine in ConvertPDFtoPDFA.
                        if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
                        {
                            log.Info("Normalization using legacy conversion engine");
                            Aspose.Pdf.Document doc = new Aspose.Pdf.Document(cData.outputFile);
                            Aspose.Pdf.PdfFormatConversionOptions convertOption = new Aspose.Pdf.PdfFormatConversionOptions(Aspose.Pdf.PdfFormat.PDF_A_1B);
                            convertOption.ErrorAction = Aspose.Pdf.ConvertErrorAction.Delete;
                            convertOption.TransparencyAction = Aspose.Pdf.ConvertTransparencyAction.Mask;
                            convertOption.NonSpecificationCases.CheckDifferentNamesInFontDictionaries = true;
                            doc.Convert(convertOption);
                            doc.Save(cData.outputFile);
                            fSuccess = true;
                        }
                        else if (cData.type != ConvertTo.PDF)
                        {
                            fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                        }
                        else
                        {
                            fSuccess = true;
                        }
                        break;
                    default:
                        Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                        fSuccess = false;
                        break;
                }
            }
            catch (Exception e)
            {
                fSuccess = false;
                Helper.SetError(ErrorCodes.EC_ODG, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            return fSuccess;
        }

        /// <summary>
        /// Copies an embedded file's contents to filename and then sets the file's creation and
        /// modification times from the file specification when they hold real dates.
        /// </summary>
        private void SaveStreamToFile(Aspose.Pdf.FileSpecification fs, string filename)
        {
            Stream str = fs.Contents;

            using (Stream fout = System.IO.File.Create(filename))
            {//ensure that the FileStream is closed by putting it in a 'using' block
                Write(str, fout);
            }

            try
            {
                // Dates are applied only when strictly between DateTime.MinValue and MaxValue, so
                // an unset MinValue date leaves the file's own timestamp. Errors are recorded
                // without aborting, since the file is already written.
                int after = DateTime.Compare(fs.Params.CreationDate, DateTime.MinValue);
                int before = DateTime.Compare(fs.Params.CreationDate, DateTime.MaxValue);

                if (after > 0 && before < 0)
                {
                    System.IO.File.SetCreationTimeUtc(filename, fs.Params.CreationDate);
                }
            }
            catch (Exception ex)
            {
                Helper.SetError(ErrorCodes.EC_PDF, "Exception occured while parsing Creation date - " + ex.Message);
            }

            try
            {
                int after = DateTime.Compare(fs.Params.ModDate, DateTime.MinValue);
                int before = DateTime.Compare(fs.Params.ModDate, DateTime.MaxValue);

                if (after > 0 && before < 0)
                {
                    // The modification date sets both the last-access and the last-write time.
                    System.IO.File.SetLastAccessTimeUtc(filename, fs.Params.ModDate);
                    System.IO.File.SetLastWriteTimeUtc(filename, fs.Params.ModDate);
                }
            }
            catch (Exception ex)
            {
                Helper.SetError(ErrorCodes.EC_PDF, "Exception occured while parsing Modification date : " + ex.Message);
            }
        }

        /// <summary>
        /// Saves under a name that does not collide and logs the final path.
        /// </summary>
        private void SaveFileToFolder(Aspose.Pdf.FileSpecification fs, string destFileName)
        {
            destFileName = CheckDuplicateFixFileName(destFileName);
            SaveStreamToFile(fs, destFileName);
            log.Info(destFileName);
        }

        /// <summary>
        /// Copies byte by byte until ReadByte returns -1; neither stream is closed here.
        /// </summary>
        private void Write(Stream from, Stream to)
        {
            int x = from.ReadByte();
            while (x != -1)
            {
                to.WriteByte((byte)x);
                x = from.ReadByte();
            }
        }

        /// <summary>
        /// Loads the XML file and returns its serialized text as a string.
        /// </summary>
        public string GetXMLAsString(string xmlFile)
        {
            XmlDocument docInner = new XmlDocument();
            docInner.Load(xmlFile);
            StringWriter swInner = new StringWriter();
            XmlTextWriter xtwInner = new XmlTextWriter(swInner);
            docInner.WriteTo(xtwInner);
            return swInner.ToString().ToString();
        }

        /// <summary>
        /// Sets loadOptions.Encoding from the encoding detected in the input, falling back to
        /// cData.encodingType when nothing is detected or .NET does not know the detected name. If
        /// the fallback name is also invalid, the error is recorded and ArgumentException is
        /// thrown.
        /// </summary>
        public void GetEncodingOrDefault(ConversionData cData, LoadOptions loadOptions)
        {
            string encodingName = string.Empty;
            encodingName = Helper.GetEncoding(cData.inputFile);
            if (string.IsNullOrEmpty(encodingName))
            {
                try
                {
                    loadOptions.Encoding = System.Text.Encoding.GetEncoding(cData.encodingType);
                }
                catch (Exception)
                {
                    Helper.SetError(ErrorCodes.EC_ENCODE, "Invalid configured default encoding type - " + cData.encodingType);
                    throw new ArgumentException();
                }
            }
            else
            {
                try
                {
                    loadOptions.Encoding = System.Text.Encoding.GetEncoding(encodingName);
                }
                catch (Exception exp)
                {
                    log.Error(exp.Message + ". Invalid encoding in input file - " + encodingName);
                    try
                    {
                        loadOptions.Encoding = System.Text.Encoding.GetEncoding(cData.encodingType);
                    }
                    catch (Exception)
                    {
                        log.Error("Invalid configured default encoding type - " + cData.encodingType);
                        Helper.SetError(ErrorCodes.EC_ENCODE, "Invalid configured default encoding type - " + cData.encodingType);
                        throw new ArgumentException();
                    }
                }
            }
        }

        /// <summary>
        /// Target version for plain PDF re-saves: PDF 1.5.
        /// </summary>
        private Aspose.Pdf.PdfFormat GetAsposePdfFormat()
        {
            return Aspose.Pdf.PdfFormat.v_1_5;
        }

        /// <summary>
        /// Words writes PDF 1.7 before any PDF/A normalization.
        /// </summary>
        private Aspose.Words.Saving.PdfCompliance GetAposeWordCompliance()
        {
            return Aspose.Words.Saving.PdfCompliance.Pdf17;
        }

        /// <summary>
        /// Cells PDF output is saved without a compliance setting.
        /// </summary>
        private Aspose.Cells.Rendering.PdfCompliance GetAposeXLSCompliance()
        {
            return Aspose.Cells.Rendering.PdfCompliance.None;
        }

        /// <summary>
        /// Slides PDF output is saved as PDF 1.5.
        /// </summary>
        private Aspose.Slides.Export.PdfCompliance GetAposePPTCompliance()
        {
            return Aspose.Slides.Export.PdfCompliance.Pdf15;
        }

        /// <summary>
        /// Reports whether the extension, dot removed and case ignored, is one of the Word,
        /// spreadsheet, presentation, HTML/MHT or RTF types listed; a file without an extension
        /// gives false.
        /// </summary>
        public bool IsOfficeDocument(string inputFile)
        {
            bool fSuccess = false;
            try
            {
                string fileExt = Path.GetExtension(inputFile).Replace(".", "").ToLower();
                switch (fileExt)
                {
                    case "doc":
                    case "docx":
                    case "dot":
                    case "dotm":
                    case "dotx":
                    case "docm":
                    case "odt":
                    case "xmlw":
                    case "xls":
                    case "xlsx":
                    case "xlm":
                    case "xlt":
                    case "xlsm":
                    case "xltx":
                    case "xltm":
                    case "xlsb":
                    case "xlam":
                    case "csv":
                    case "ods":
                    case "ppt":
                    case "pot":
                    case "pps":
                    case "pptx":
                    case "pptm":
                    case "potx":
                    case "potm":
                    case "ppsx":
                    case "ppsm":
                    case "sldx":
                    case "sldm":
                    case "odp":
                    case "mht":
                    case "mhtml":
                    case "htm":
                    case "html":
                    case "xht":
                    case "xhtml":
                    case "rtf":
                        fSuccess = true;
                        break;
                    default:
                        fSuccess = false;
                        break;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_DOC, e.Message);
                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Default text route: Words loads the text, applies line spacing, font, page size and
        /// margins, checks the page limit, saves PDF and normalizes for PDF/A.
        /// </summary>
        private bool StandardTxt2PdfConversion(ConversionData cData)
        {
            bool fSuccess = false;
            try
            {
                var txtOptions = new Aspose.Words.Loading.TxtLoadOptions();
                txtOptions.LoadFormat = Aspose.Words.LoadFormat.Text;
                Aspose.Words.Document document = new Aspose.Words.Document(cData.inputFile, txtOptions);
                Aspose.Words.Saving.PdfSaveOptions pdfOptions = new Aspose.Words.Saving.PdfSaveOptions();
                pdfOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;

                Aspose.Pdf.Text.Font pdfFont = null;
                try
                {
                    // An unknown font keeps the document's own font while the font size is still
                    // changed.
                    pdfFont = Aspose.Pdf.Text.FontRepository.FindFont(cData.txtToPdfFontType);
                }
                catch (Exception e)
                {
                    log.Error(cData.txtToPdfFontType + " font not installed.Default font will be picked" + e.Message);
                    log.Error(cData.txtToPdfFontType + " font not installed.Default font will be picked " + e.Message);
                    pdfFont = null;
                }

                if (document != null)
                {
                    //Set Line Spacing
                    SetLineSpacing(document, cData.txtToPdfLieSpacing);

                    FontChanger fontChanger = new FontChanger();
                    if (pdfFont != null)
                    {
                        fontChanger.mNewFontName = pdfFont.FontName;
                    }
                    fontChanger.mNewFontSize = cData.txtToPdfFontSize;
                    document.Accept(fontChanger);

                    if (cData.txtToPdfPageSize != 0)
                    {
                        // Only the paper size is set here; orientation keeps its default of 0,
                        // which leaves it unchanged.
                        SetPageSizeAndOrientation(document, cData.txtToPdfPageSize);
                    }
                    SetMargin(document, cData.txtToPdfTopMargin, cData.txtToPdfBottomMargin, cData.txtToPdfLeftMargin, cData.txtToPdfRightMargin);
                }

                // A document over the limit returns false before saving; deleting an outputFile
                // that does not exist yet does nothing.
                if (!IsPageCountOK(document.PageCount, cData))
                {
                    File.Delete(cData.outputFile);
                    return false;
                }

                // Save(string) picks the format from the file extension, so outputFile is expected
                // to end in .pdf.
                document.Save(cData.outputFile);

                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);

                if (cData.type != ConvertTo.PDF)
                {
                    fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                }
                else
                {
                    fSuccess = true;
                }
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_TXT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }

            return fSuccess;
        }

        /// <summary>
        /// Paper size codes 1 to 5 map to Letter, Legal, A3, A4 and A5; orientation 1 is portrait
        /// and 2 landscape; 0 or any other value leaves that setting alone. Applied to every
        /// section.
        /// </summary>
        private void SetPageSizeAndOrientation(Aspose.Words.Document document, int pageSize, int paperOrientation = 0)
        {
            foreach (Aspose.Words.Section sect in document)
            {
                if (pageSize != 0)
                {
                    if (pageSize == 1)
                    {
                        sect.PageSetup.PaperSize = Aspose.Words.PaperSize.Letter;
                    }
                    else if (pageSize == 2)
                    {
                        sect.PageSetup.PaperSize = Aspose.Words.PaperSize.Legal;
                    }
                    else if (pageSize == 3)
                    {
                        sect.PageSetup.PaperSize = Aspose.Words.PaperSize.A3;
                    }
                    else if (pageSize == 4)
                    {
                        sect.PageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                    }
                    else if (pageSize == 5)
                    {
                        sect.PageSetup.PaperSize = Aspose.Words.PaperSize.A5;
                    }
                }
                if (paperOrientation != 0)
                {
                    if (paperOrientation == 1)
                    {
                        sect.PageSetup.Orientation = Aspose.Words.Orientation.Portrait;
                    }
                    else if (paperOrientation == 2)
                    {
                        sect.PageSetup.Orientation = Aspose.Words.Orientation.Landscape;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the four margins to every section using the ×10 factor: 2.5 becomes 25 mm ≈ 70.9
        /// pt.
        /// </summary>
        private void SetMargin(Aspose.Words.Document document, double topMargin, double bottomMargin, double leftMargin, double rightMargin)
        {
            //Factor to be multipled to margins, to match the previous behavior of margin input values which where entered in mm in older versions
            float mmToPtRatio = 10;
            foreach (Aspose.Words.Section sect in document)
            {
                sect.PageSetup.LeftMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(leftMargin * mmToPtRatio);
                sect.PageSetup.RightMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(rightMargin * mmToPtRatio);
                sect.PageSetup.TopMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(topMargin * mmToPtRatio);
                sect.PageSetup.BottomMargin = Aspose.Words.ConvertUtil.MillimeterToPoint(bottomMargin * mmToPtRatio);
            }
        }

        /// <summary>
        /// Sets multiple-line spacing with the given value on every paragraph in the document,
        /// including paragraphs in tables and headers.
        /// </summary>
        private void SetLineSpacing(Aspose.Words.Document document, double linespacingValue)
        {
            foreach (Aspose.Words.Paragraph para in document.GetChildNodes(Aspose.Words.NodeType.Paragraph, true))
            {
                para.ParagraphFormat.LineSpacingRule = Aspose.Words.LineSpacingRule.Multiple;
                para.ParagraphFormat.LineSpacing = linespacingValue;
            }
        }

        /// <summary>
        /// Makes a bookmarked copy of each file next to it (&lt;name&gt;_Bookmareked.pdf): a new
        /// top-level outline "Document N", N counting from 1, points to page 1, and the file's
        /// existing top-level outlines are moved under it. The copies are returned in input order.
        /// </summary>
        public List<string> AddBookmarks(List<string> fileNames)
        {
            List<string> bookmarkFileNames = new List<string>();
            int num = 0;
            for (int i = 0; i < fileNames.Count; i++)
            {
                string tempFileName = Path.GetDirectoryName(fileNames[i]) + "\\" + Path.GetFileNameWithoutExtension(fileNames[i]) + "_Bookmareked.pdf";
                num++;
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document(fileNames[i]);
                Aspose.Pdf.OutlineCollection outlines = doc.Outlines;
                Aspose.Pdf.OutlineItemCollection outline1 = new Aspose.Pdf.OutlineItemCollection(outlines);
                outline1.Destination = new Aspose.Pdf.Annotations.GoToAction(doc.Pages[1]);
                outline1.Title = "Document " + num;

                foreach (Aspose.Pdf.OutlineItemCollection item in outlines)
                {
                    outline1.Add(item);
                }
                // The old outlines are cleared after being attached to the new item, and then only
                // the new item is added at the top level.
                doc.Outlines.Delete();
                doc.Outlines.Add(outline1);
                doc.Save(tempFileName);
                bookmarkFileNames.Add(tempFileName);
            }
            return bookmarkFileNames;
        }

        /// <summary>
        /// Stamps "Page # of N" in 8-point Times Roman on every page of each file, # becoming the
        /// page number from 1 and N the file's own page count, and saves to &lt;name&gt;_Num.pdf
        /// next to the source. After merging, a 3-page and a 2-page file read 1 of 3 to 3 of 3,
        /// then 1 of 2 and 2 of 2.
        /// </summary>
        public List<string> AddPageNum(List<string> fileNames)
        {
            List<string> pageFileNames = new List<string>();
            for (int i = 0; i < fileNames.Count; i++)
            {
                string tempFileName = Path.GetDirectoryName(fileNames[i]) + "\\" + Path.GetFileNameWithoutExtension(fileNames[i]) + "_Num.pdf";
                Aspose.Pdf.Facades.PdfFileStamp pdfStamp = new Aspose.Pdf.Facades.PdfFileStamp();
                pdfStamp.BindPdf(fileNames[i]);
                Aspose.Pdf.Facades.PdfFileInfo pinfo = new Aspose.Pdf.Facades.PdfFileInfo(fileNames[i]);
                int totalPages = pinfo.NumberOfPages;
                Aspose.Pdf.Facades.FormattedText formattedText = new Aspose.Pdf.Facades.FormattedText("Page # of " + totalPages, System.Drawing.Color.Black, Aspose.Pdf.Facades.FontStyle.TimesRoman, Aspose.Pdf.Facades.EncodingType.Winansi, false, 8);
                pdfStamp.StartingNumber = 1;
                pdfStamp.AddPageNumber(formattedText, 0);
                pdfStamp.Save(tempFileName);
                pageFileNames.Add(tempFileName);
                pdfStamp.Close();
            }
            return pageFileNames;
        }

        /// <summary>
        /// Merges the given files in list order into cData.outputFile with the facade editor.
        /// </summary>
        public void ConcatenateUsingFacadesAPI(List<string> fileNames, ConversionData cData)
        {
            Aspose.Pdf.Facades.PdfFileEditor pdfEditor = new Aspose.Pdf.Facades.PdfFileEditor();
            pdfEditor.Concatenate(fileNames.ToArray(), cData.outputFile);
        }

        /// <summary>
        /// Standalone HTML engine for HTML and MHT/MHTML: builds a page size in centimetres from
        /// the size code, adds an optional page header through a user stylesheet, blocks network
        /// access unless external resources are allowed, converts into cData.outputFile and
        /// normalizes for PDF/A. Other input extensions are not converted.
        /// </summary>
        private bool ConvertHtmlToPdfUsingStandardEngine(ConversionData cData, string inputFile, double topMargin, double bottomMargin, double leftMargin, double rightMargin, int pageSize, string encoding)
        {
            Helper.LoadHtmlLicence(Helper.GetDecrypteBytes());
            bool fSuccess = false;
            var inputFileExtension = Path.GetExtension(inputFile).ToLower();
            Tuple<double, double> convertPageSize = GetPageSize(pageSize);
            string pageHeaderText = string.Empty;
            // The header needs both enablePageHeader and emlConversionEngine 2; otherwise the
            // @page rule's content stays empty.
            if (cData.enablePageHeader && cData.emlConversionEngine == 2)
            {
                pageHeaderText = @"""Page "" currentPageNumber()";
            }

            // Direct legacy normalization is refused on this engine: an error is logged and false
            // returned.
            if (cData.doDirectConversion && cData.type != ConvertTo.PDF && cData.PDF2PDFAConverter.ToLower() == "aspose")
            {
                log.Error("Legacy conversion is not supported when advanced html conversion is enabled.");
                return false;
            }


            using (var configuration = new Aspose.Html.Configuration())
            {
                log.Info("Enabled advanced html conversion");
                var userAgentService = configuration.GetService<Aspose.Html.Services.IUserAgentService>();

                // The user stylesheet puts the header text into the top-centre margin box of every
                // page.
                userAgentService.UserStyleSheet = @"@page{
                @top-center{
                     -aspose-content: " + pageHeaderText + @";
                    };
                }";
                userAgentService.CharSet = encoding;
                // Margins here are in centimetres; with the ×10 factor on the Words paths, the
                // same setting of 2 means 20 mm there, which is also 2 cm.
                var options = new Aspose.Html.Saving.PdfSaveOptions
                {
                    PageSetup =
                     {
                        AnyPage = new Aspose.Html.Drawing.Page
                        {
                            Margin =
                            {
                                Top = Aspose.Html.Drawing.Unit.FromCentimeters(topMargin),
                                Right = Aspose.Html.Drawing.Unit.FromCentimeters(rightMargin),
                                Bottom = Aspose.Html.Drawing.Unit.FromCentimeters(bottomMargin),
                                Left = Aspose.Html.Drawing.Unit.FromCentimeters(leftMargin)
                            },
                            Size = new Aspose.Html.Drawing.Size(Aspose.Html.Drawing.Unit.FromCentimeters(convertPageSize.Item1), Aspose.Html.Drawing.Unit.FromCentimeters(convertPageSize.Item2))
                        },
                        PageLayoutOptions = Aspose.Html.Rendering.PageLayoutOptions.ScaleToPageWidth
                    }
                };

                if (!cData.LoadExternalResources)
                {
                    var networkService = configuration.GetService<Aspose.Html.Services.INetworkService>();
                    // Inserting NetworkDisabledMessageHandler at position 0 puts it first in the
                    // handler chain, ahead of the existing handlers.
                    networkService.MessageHandlers.Insert(0, new NetworkDisabledMessageHandler());
                }

                if (inputFileExtension == ".html" || inputFileExtension == ".htm")
                {
                    using (var inputFileHTML = new Aspose.Html.HTMLDocument(inputFile, configuration))
                    {
                        Aspose.Html.Converters.Converter.ConvertHTML(inputFileHTML, options, cData.outputFile);
                        fSuccess = true;
                    }
                }

                if (inputFileExtension == ".mht" || inputFileExtension == ".mhtml")
                {
                    using (var fileStream = File.OpenRead(inputFile))
                    {
                        Aspose.Html.Converters.Converter.ConvertMHTML(fileStream, configuration, options, cData.outputFile);
                    }
                    fSuccess = true;
                }

            }
            // Blank-page removal runs before the PDF/A step.
            Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);
            switch (cData.type)
            {
                case ConvertTo.PDF:
                case ConvertTo.PDFA1A:
                case ConvertTo.PDFA1B:
                case ConvertTo.PDFA2A:
                case ConvertTo.PDFA2B:
                case ConvertTo.PDFA2U:
                case ConvertTo.PDFA3A:
                case ConvertTo.PDFA3B:
                case ConvertTo.PDFA3U:
                case ConvertTo.PDFA1AN:
                case ConvertTo.PDFA1BN:
                case ConvertTo.PDFA2AN:
                case ConvertTo.PDFA2BN:
                case ConvertTo.PDFA2UN:
                case ConvertTo.PDFA3AN:
                case ConvertTo.PDFA3BN:
                case ConvertTo.PDFA3UN:
                    // For plain PDF the conversion result stands; PDF/A levels replace it with the
                    // normalization result.
                    if (cData.type != ConvertTo.PDF)
                    {
                        fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                    }
                    break;
                default:
                    Helper.SetError(ErrorCodes.EC_UNSUPPORTEDFILEFORMAT, ObreVel.Properties.Resource.ERROR_UnsupportedFileFormat);
                    fSuccess = false;
                    break;
            }
            return fSuccess;
        }

        /// <summary>
        /// Obsolete route: the whole text becomes one text fragment on a page with 100-point
        /// margins; the page limit is checked after saving and blank pages are removed, but no
        /// PDF/A step follows.
        /// </summary>
        [Obsolete("ConversionMethod=Method_PDF is obsolete as there is no configuration parameter in the UI/INI")]
        private bool ConvertTXT2PDF(ConversionData cData)
        {
            log.Info("ConversionMethod=Method_PDF is now obsolete");
            bool fSuccess = false;
            try
            {
                System.IO.TextReader reader = new System.IO.StreamReader(cData.inputFile, Encoding.UTF8, true);
                var doc = new Aspose.Pdf.Document();
                var page = doc.Pages.Add();
                page.PageInfo.Margin = new Aspose.Pdf.MarginInfo(100, 100, 100, 100);
                var fragment = new Aspose.Pdf.Text.TextFragment(reader.ReadToEnd());
                page.Paragraphs.Add(fragment);
                doc.Save(cData.outputFile);

                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);

                reader.Close();
                if (!IsPageCountOK(doc.Pages.Count, cData))
                {
                    File.Delete(cData.outputFile);
                    return false;
                }
                fSuccess = true;
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_TXT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }

            return fSuccess;
        }

        /// <summary>
        /// Legacy route: each line of the text, read as UTF-8 unless a byte-order mark says
        /// otherwise, becomes its own paragraph in txtToPdfFontType when that font is installed;
        /// the page limit is checked after saving and output over the limit is deleted.
        /// </summary>
        private bool LegacyTxtConvertion(ConversionData cData)
        {
            bool fSuccess = false;
            log.Info("Backword compatibility flag is enabled for text to pdfa conversion using old method");
            try
            {
                System.IO.TextReader reader = new System.IO.StreamReader(cData.inputFile, Encoding.UTF8, true);
                var doc = new Aspose.Pdf.Document();
                var page = doc.Pages.Add();
                Aspose.Pdf.Text.Font pdfFont = null;
                try
                {
                    pdfFont = Aspose.Pdf.Text.FontRepository.FindFont(cData.txtToPdfFontType);
                }
                catch (Exception e)
                {
                    log.Error(cData.txtToPdfFontType + " font not installed.Default font will be picked " + e.Message);
                    pdfFont = null;
                }
                string line = null;
                while ((line = reader.ReadLine()) != null)
                {
                    var fragment = new Aspose.Pdf.Text.TextFragment(line);
                    if (pdfFont != null)
                    {
                        fragment.TextState.Font = pdfFont;
                    }
                    page.Paragraphs.Add(fragment);
                }
                doc.Save(cData.outputFile);

                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);

                reader.Close();

                if (!IsPageCountOK(doc.Pages.Count, cData))
                {
                    File.Delete(cData.outputFile);
                    return false;
                }

                if (cData.type != ConvertTo.PDF)
                {
                    fSuccess = ConvertPDFtoPDFA(cData.outputFile, cData.outputFile, cData);
                }
                else
                {
                    fSuccess = true;
                }

            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_TXT, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }

            return fSuccess;
        }

        /// <summary>
        /// Reloads cData.inputFile with Words, letting it detect the format from the stream, and
        /// saves it straight as PDF/A-1b before removing blank pages. Optimization follows
        /// htmltoPdfRemoveRedundantObjects whichever input type called it.
        /// </summary>
        private bool DirectNormalizationUsingWords(ConversionData cData)
        {
            bool fSuccess = false;
            log.Info("Normalization using legacy conversion engine");
            try
            {
                FileStream srTemp = new FileStream(cData.inputFile, FileMode.Open);
                var documentLegacyTemp = new Aspose.Words.Document(srTemp);
                Aspose.Words.DocumentBuilder tempDocumentBuilder = new Aspose.Words.DocumentBuilder(documentLegacyTemp);
                PdfSaveOptions saveOptions = new PdfSaveOptions();
                if (cData.htmltoPdfRemoveRedundantObjects)
                {
                    saveOptions.OptimizeOutput = true;
                }
                saveOptions.Compliance = PdfCompliance.PdfA1b;
                saveOptions.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                tempDocumentBuilder.Document.Save(cData.outputFile, saveOptions);

                Helper.RemoveBlankPagesFromPdf(cData.outputFile, cData.removeBlankPages, cData.blankPageSensitivity);

                fSuccess = true;
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_PDFA, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
                fSuccess = false;
            }
            return fSuccess;
        }

        /// <summary>
        /// Maps page size codes to (width, height) in centimetres for the HTML engine, with 0 and
        /// unknown codes falling back to A4; Letter and Legal are given as rounded 22 × 28 and 22 ×
        /// 36 cm.
        /// </summary>
        public Tuple<double, double> GetPageSize(int pageSize)
        {
            double pageWidth;
            double pageHeight;

            switch (pageSize)
            {
                //Letter
                case 1:
                    pageWidth = 22d;
                    pageHeight = 28d;
                    break;
                //Legal
                case 2:
                    pageWidth = 22d;
                    pageHeight = 36d;
                    break;
                //A3
                case 3:
                    pageWidth = 29.7;
                    pageHeight = 42d;
                    break;
                //A4
                case 4:
                    pageWidth = 21d;
                    pageHeight = 29.7;
                    break;
                //A5
                case 5:
                    pageWidth = 14.8;
                    pageHeight = 21d;
                    break;
                default:
                    pageWidth = 21d;
                    pageHeight = 29.7;
                    break;
            }

            return new Tuple<double, double>(pageWidth, pageHeight);
        }

        /// <summary>
        /// Renders an email file to &lt;output name&gt;_intermediate.mht next to the output, with
        /// "Sent:" relabelled "Date:", the default date format and full addresses in the header.
        /// Returns that path even when saving failed, after recording the error.
        /// </summary>
        private string ConvertEmailtoMht(string inputFile, string outputFile)
        {
            string mhtInFile = Path.GetDirectoryName(outputFile) + "\\" + Path.GetFileNameWithoutExtension(outputFile) + "_intermediate.mht";
            try
            {
                // Loaded without explicit load options, so both EML and MSG callers use the same
                // call.
                Aspose.Email.MailMessage message = Aspose.Email.MailMessage.Load(inputFile);
                Aspose.Email.MhtSaveOptions mhtSaveOptions = Aspose.Email.SaveOptions.DefaultMhtml;
                if (!string.IsNullOrEmpty(mhtSaveOptions.FormatTemplates["Sent"]))
                {
                    mhtSaveOptions.FormatTemplates["Sent"] = mhtSaveOptions.FormatTemplates["Sent"].Replace("Sent:", "Date:");
                }
                mhtSaveOptions.FormatTemplates["DateTime"] = DEFAULTDATETIMEFORMAT;
                mhtSaveOptions.MhtFormatOptions = Aspose.Email.MhtFormatOptions.WriteHeader | Aspose.Email.MhtFormatOptions.WriteCompleteEmailAddress | Aspose.Email.MhtFormatOptions.HideExtraPrintHeader | Aspose.Email.MhtFormatOptions.WriteCompleteFromEmailAddress;

                message.Save(mhtInFile, mhtSaveOptions);
            }
            catch (Exception e)
            {
                Helper.SetError(ErrorCodes.EC_RTF, ObreVel.Properties.Resource.ERROR_WhileConverting + " - " + e.Message);
            }
            return mhtInFile;
        }

    }
}
