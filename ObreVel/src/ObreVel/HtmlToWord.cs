/*
 * Converts an HTML document, passed in as bytes, into a Word .docx document returned as bytes,
 * using Aspose.Words. Convert drives the whole path: it writes the input to a temporary file,
 * validates the arguments, applies an encrypted embedded license and reads page size and margins
 * from an XML request. It then loads the HTML, with external CSS spliced in when a path is given,
 * and either inserts a table of contents or strips page breaks. Finally it sets paper size,
 * orientation and margins on every section, saves, reads the result back and deletes both
 * temporary files.
 */
using Galtarix.Common.DORVOLINLog;
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ObreVel
{
    public class HtmlToWord
    {
        /// <summary>
        /// Each value is taken from the first matching child of the ConversionDetails root. A
        /// missing element leaves its ref argument unchanged, so the string.Empty that Convert
        /// passes in means "not given". Malformed XML makes LoadXml throw, and Convert's catch
        /// handles it.
        /// </summary>
        private void ReadInputParameters(string xmlConversionRequest, ref string pageSize, ref string letfMargin, ref string rightMargin, ref string topMargin, ref string bottomMargin)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlConversionRequest.ToString());
            XmlNodeList nodeList = doc.SelectNodes("/ConversionDetails/PageSize");
            if (nodeList.Count > 0)
            {
                pageSize = nodeList[0].InnerText.ToString();
            }
            XmlNodeList nodeLeftMargin = doc.SelectNodes("/ConversionDetails/LeftMargin");
            if (nodeLeftMargin.Count > 0)
            {
                letfMargin = nodeLeftMargin[0].InnerText.ToString();
            }
            XmlNodeList nodeRightMargin = doc.SelectNodes("/ConversionDetails/RightMargin");
            if (nodeRightMargin.Count > 0)
            {
                rightMargin = nodeRightMargin[0].InnerText.ToString();
            }

            XmlNodeList nodeTopMargin = doc.SelectNodes("/ConversionDetails/TopMargin");
            if (nodeTopMargin.Count > 0)
            {
                topMargin = nodeTopMargin[0].InnerText.ToString();
            }

            XmlNodeList nodeBottomMargin = doc.SelectNodes("/ConversionDetails/BottomMargin");
            if (nodeBottomMargin.Count > 0)
            {
                bottomMargin = nodeBottomMargin[0].InnerText.ToString();
            }
            
        }

        /// <summary>
        /// Loads an AES-encrypted license file embedded in this assembly, decrypts it and applies
        /// it to Aspose.Words. It returns false, after logging, on any failure; a missing resource
        /// gives a null stream, and the exception that follows is caught here as well.
        /// </summary>
        private bool LoadLicences()
        {
            Logger log = Logger.GetLoggerInstance(typeof(Converter));

            try
            {
                #region Aspose

                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                // The resource name is built from the assembly's simple name, so it must match the
                // name under which the file is embedded.
                string path = thisAssembly.GetName().Name + ".Import.License.Aspose.Total.Encrypted.lic";

                Stream input = thisAssembly.GetManifestResourceStream(path);

                BinaryReader reader = new BinaryReader(input);
                // The buffer is sized to the whole stream and filled by a single Read call.
                byte[] array = new byte[input.Length];

                input.Read(array, 0, array.Length);

                // close input
                reader.Close();
                input.Close();

                byte[] decryptedAsposeLicFileStream = null;
                try
                {
                    using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                    {
                        // A decryption failure is logged with its own message and returns false
                        // before any license is applied.
                        decryptedAsposeLicFileStream = EncryptFile.SymmetricEncryption.DecryptByteArray(aes, array, "<LICENSE_DECRYPTION_KEY>", default(int?), 1000);
                    }
                }
                catch (Exception ex)
                {
                    log.Error(String.Format("{0}.{1}", "Decryption of License File Failed", ex.Message));
                    return false;
                }

                // SetLicense reads the license from a MemoryStream over the decrypted bytes.
                MemoryStream memStreamLicense = new MemoryStream(decryptedAsposeLicFileStream);

                {
                    memStreamLicense = new MemoryStream(decryptedAsposeLicFileStream);
                    Aspose.Words.License license = new Aspose.Words.License();
                    license.SetLicense(memStreamLicense);
                }

                #endregion Aspose
            }
            catch (Exception ex)
            {
                log.Error(string.Format("{0}.{1}", Properties.Resource.ERROR_ExceptionInSettingLicence, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Return codes: 0 when valid, 1 when the input is empty, 2 when a CSS path is given but no
        /// file exists there. A null or empty CSS path means no external CSS and passes.
        /// </summary>
        private int ValidateParamters(Logger log, byte[] inputFileByteArray, string externalCSSFilePath)
        {
            if (inputFileByteArray.Length == 0)
            {
                log.Error("Input file byte array is of zero length");
                return 1;
            }

            if (!string.IsNullOrEmpty(externalCSSFilePath) && !File.Exists(externalCSSFilePath))
            {
                log.Error(string.Format("External CSS file '{0}' does not exist", externalCSSFilePath));
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Removes explicit page breaks.
        /// </summary>
        private void RemovePageBreaks(Aspose.Words.Document doc)
        {
            // GetChildNodes with true searches the whole document, so paragraphs nested in tables
            // and other containers are included.
            foreach (Aspose.Words.Paragraph paragraph in doc.GetChildNodes(Aspose.Words.NodeType.Paragraph, true))
            {
                // Remove page break before.
                if (paragraph.ParagraphFormat.PageBreakBefore)
                {
                    paragraph.ParagraphFormat.PageBreakBefore = false;
                }

                // Remove manual page breaks.
                foreach (Aspose.Words.Run run in paragraph.Runs)
                {
                    // Only the page-break control character is removed; the rest of the run's text
                    // stays.
                    if (run.Text.Contains(Aspose.Words.ControlChar.PageBreak))
                    {
                        run.Text = run.Text.Replace(Aspose.Words.ControlChar.PageBreak, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Splits a run in two at a character position while keeping its formatting. The deep clone
        /// carries the formatting and takes the tail, and the original keeps the head. Example:
        /// "abc" at position 1 leaves "a" and inserts "bc" after it. The tail is returned so that a
        /// caller can keep splitting it.
        /// </summary>
        private Aspose.Words.Run SplitRun(Aspose.Words.Run run, int position)
        {
            Aspose.Words.Run afterRun = (Aspose.Words.Run)run.Clone(true);
            afterRun.Text = run.Text.Substring(position);
            run.Text = run.Text.Substring(0, position);
            run.ParentNode.InsertAfter(afterRun, run);

            return afterRun;
        }

        /// <summary>
        /// Returns 0 on success, 1 or 2 from ValidateParamters and 3 when the license cannot be
        /// applied; outputFileByteArray is then empty. Other failures are logged, both temporary
        /// files are deleted and the exception is rethrown. Every call uses the same two fixed file
        /// names under the common application data folder.
        /// </summary>
        public int Convert(string xmlConversionRequest, byte[] inputFileByteArray, out byte[] outputFileByteArray, string externalCSSFilePath = "", bool generateTableOfContents = false)
        {
            Logger log = Logger.GetLoggerInstance(typeof(Converter));
            string inputFileName = "inputHtmlFile.html";
            string outputFileName = "outputWordFile.docx";
            
            try
            {
                string commonApplicationDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                inputFileName = Path.Combine(commonApplicationDataDirectoryPath, inputFileName);
                outputFileName = Path.Combine(commonApplicationDataDirectoryPath, outputFileName);

                log.Debug("Input Html file path: " + inputFileName);
                log.Debug("Output Word file path: " + outputFileName);

                // The input is written to disk before validation, and the load without CSS reads
                // it back from this file.
                File.WriteAllBytes(inputFileName, inputFileByteArray);

                int retValue = ValidateParamters(log, inputFileByteArray, externalCSSFilePath);
                if (retValue != 0)
                {
                    outputFileByteArray = new Byte[0];
                    return retValue;
                }

                {
                    bool isValidLicence = LoadLicences();

                    if (!isValidLicence)
                    {
                        outputFileByteArray = new Byte[0];
                        log.Info(Properties.Resource.ERROR_Nolicence);
                        return 3;
                    }
                }
                #region Generate Word from Html

                string pageSize = string.Empty;
                string letfMargin = string.Empty;
                string rightMargin = string.Empty;
                string topMargin = string.Empty;
                string bottomMargin = string.Empty;

                ReadInputParameters(xmlConversionRequest, ref pageSize, ref letfMargin, ref rightMargin, ref topMargin, ref bottomMargin);

                // With external CSS, the @EXTERNALCSS@ placeholder in the HTML is replaced by the
                // CSS file's text, and the result is loaded from UTF-8 bytes in memory. Without
                // it, the temporary file is loaded directly.
                string html = File.ReadAllText(inputFileName);
                string css = string.Empty;

                Aspose.Words.Document doc = null;

                if (!string.IsNullOrEmpty(externalCSSFilePath))
                {
                    css = File.ReadAllText(externalCSSFilePath);
                    html = html.Replace("@EXTERNALCSS@", css);

                    doc = new Aspose.Words.Document(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(html)), new Aspose.Words.Loading.LoadOptions() { LoadFormat = Aspose.Words.LoadFormat.Html });
                }
                else
                {
                    doc = new Aspose.Words.Document(inputFileName, new Aspose.Words.Loading.LoadOptions() { LoadFormat = Aspose.Words.LoadFormat.Html });
                }

                if (generateTableOfContents)
                {
                    // Every run is split into one-character runs so that the layout collector can
                    // tell where each character falls on a page. ToArray takes a snapshot first
                    // because splitting inserts new runs. Example: "Hi!" (length 3) loops for i =
                    // 1 and 2, giving "H", "i", "!".
                    foreach (Aspose.Words.Run run in doc.GetChildNodes(Aspose.Words.NodeType.Run, true).ToArray())
                    {
                        int textLength = run.Text.Length;
                        Aspose.Words.Run afterRun = run;
                        for (int i = 1; i < textLength; i++)
                            afterRun = SplitRun(afterRun, 1);
                    }

                    Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);

                    // The runs are collected again after splitting so that the new
                    // single-character runs are included.
                    Aspose.Words.NodeCollection runs = doc.GetChildNodes(Aspose.Words.NodeType.Run, true);

                    Aspose.Words.Layout.LayoutCollector collector = new Aspose.Words.Layout.LayoutCollector(doc);

                    int pageIndex = 1;

                    for (int i = 0; i < runs.Count; i++)
                    {
                        Aspose.Words.Run run = (Aspose.Words.Run)runs[i];

                        if (collector.GetStartPageIndex(run) == 2)
                        {
                            builder.MoveTo(run);
                            builder.InsertTableOfContents("\\o \"1-3\" \\h \\z \\u");
                            builder.Writeln();

                            break;
                        }

                        pageIndex = pageIndex + 1;
                    }

                    // Layout is rebuilt and fields are updated so that the new table of contents
                    // gets its entries and page numbers.
                    doc.UpdatePageLayout();
                    doc.UpdateFields();
                }
                else
                {
                    RemovePageBreaks(doc);
                }

                // Each margin value from the request is multiplied by this ratio and then treated
                // as millimetres. Example: "2.5" becomes 25 mm, about 70.87 points.
                float ratio = 10;
                foreach (Aspose.Words.Section section in doc.Sections)
                {
                    // Page size is matched case-insensitively; an empty or unrecognised value
                    // falls back to A4.
                    if (string.Compare(pageSize, "LETTER", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.Letter;

                    }
                    else if (string.Compare(pageSize, "LEGAL", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.Legal;
                    }
                    else if (string.Compare(pageSize, "A3", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.A3;
                    }
                    else if (string.Compare(pageSize, "A4", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                    }
                    else if (string.Compare(pageSize, "A5", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.A5;
                    }
                    else
                    {
                        section.PageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                    }
                    // Every section is set to landscape, whatever the request says.
                    section.PageSetup.Orientation = Aspose.Words.Orientation.Landscape;

                    if (letfMargin != string.Empty)
                    {
                        section.PageSetup.LeftMargin = Aspose.Words.ConvertUtil.MillimeterToPoint((System.Convert.ToDouble(letfMargin)) * ratio);
                    }

                    if (rightMargin != string.Empty)
                    {
                        section.PageSetup.RightMargin = Aspose.Words.ConvertUtil.MillimeterToPoint((System.Convert.ToDouble(rightMargin)) * ratio);
                    }

                    if (topMargin != string.Empty)
                    {
                        section.PageSetup.TopMargin = Aspose.Words.ConvertUtil.MillimeterToPoint((System.Convert.ToDouble(topMargin)) * ratio);
                    }

                    if (bottomMargin != string.Empty)
                    {
                        section.PageSetup.BottomMargin = Aspose.Words.ConvertUtil.MillimeterToPoint((System.Convert.ToDouble(bottomMargin)) * ratio);
                    }
                }

                // Aspose picks the save format from the .docx extension. The file is read back
                // into the output array before both temporary files are deleted.
                doc.Save(outputFileName);

                outputFileByteArray = File.ReadAllBytes(outputFileName);

                if (File.Exists(inputFileName))
                    File.Delete(inputFileName);

                if (File.Exists(outputFileName))
                    File.Delete(outputFileName);

                #endregion Generate Word from Html

            }
            catch (Exception ex)
            {
                log.Error(string.Format("Exception caught while converting input file '{0}' to the output file '{1}'. Message is '{2}'",
                    inputFileName, outputFileName, ex.Message));

                // Temporary files are removed on failure too, before the exception is rethrown to
                // the caller.
                if (File.Exists(inputFileName))
                    File.Delete(inputFileName);

                if (File.Exists(outputFileName))
                    File.Delete(outputFileName);
                throw ex;
            }

            return 0;
        }
    }
}
