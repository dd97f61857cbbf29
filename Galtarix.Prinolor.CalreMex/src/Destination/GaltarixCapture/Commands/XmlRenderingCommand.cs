/*
 * Renders the XML carried by a message into document attachments. DoXmlRendering writes the
 * message XML to a temporary file, runs an XSLT transform through a command-line host to produce
 * an RTF file, and sends that RTF to a docconv web service that returns PDF and/or TIFF
 * alternatives. Each returned format becomes an xml.pdf or xml.tif attachment, inserted right
 * after the first attachment that has a rootXml, or at the front of the list if there is none. A
 * failure along the way, or a format missing from the response, leads to AttachOriginal, which
 * attaches the input XML as Original.xml with the error text. The temporary XML and RTF files are
 * deleted at the end in every case.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.docconv;
using System.Xml;
using System.Text;
using System.Xml.Serialization;


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    public class XmlRenderingCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        /// <summary>
        /// Logger used for debug notes on each attachment decision and for the error raised by a
        /// failed rendering.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(XmlRenderingCommand));

        /// <summary>
        /// The message whose InputXml is rendered and whose BodyAttachments list receives the new
        /// attachments.
        /// </summary>
        private Message _msg;
        /// <summary>
        /// Gives the docconv service URL (TwsUrl) and the optional encrypted password used for its
        /// credentials.
        /// </summary>
        private Config.ConnectionConfig _connectionConfig;
        private DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;

        /// <summary>
        /// Only stores its arguments; the rendering happens when Execute is called.
        /// </summary>
        public XmlRenderingCommand(GaltarixCaptureImportWrapper importer, Config.ConnectionConfig connectionConfig, DestinationConfig config, Message msg)
        {
            this._msg = msg;
            this._connectionConfig = connectionConfig;
            this._config = config;
            this._importer = importer;
        }

        /// <summary>
        /// Always returns true, because DoXmlRendering catches every exception itself and reports
        /// failures through an Original.xml attachment.
        /// </summary>
        public bool Execute()
        {
            DoXmlRendering();
            return true;
        }

        /// <summary>
        /// GetBytes on a UTF8Encoding never emits a byte-order mark, so the result holds only the
        /// encoded characters.
        /// </summary>
        private byte[] String2ByteArray(string str)
        {
            var encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }

        private void DoXmlRendering()
        {
            // XmlRenderingCommand is a practical implemetation of XML data rendering
            // it uses XSLT transformation on the xml data present in the _msg object.

            XmlDocument doc = _msg.InputXml;
            Attachment Att;
            DateTime dt = DateTime.Now;
            string InputSchemaDir = string.Empty;
            // A non-empty FolderID takes precedence over DestinationName when choosing the schema
            // subfolder that holds the stylesheets.
            if (string.IsNullOrEmpty(_config.FolderID))
            {
                InputSchemaDir = Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), _config.DestinationName);
            }
            else
            {
                InputSchemaDir = Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), _config.FolderID);
            }
            string xsltPath = Path.Combine(InputSchemaDir, InputSchema.RENDER_XSLT);
            // Fields are not zero-padded, so on day 5, month 3 at 14:07:09.042 the stem is
            // "out-53147942." and the two files become out-53147942.xml and out-53147942.rtf in
            // the temp folder.
            string filestem = string.Format(@"out-{0}{1}{2}{3}{4}{5}.", dt.Day, dt.Month, dt.Hour, dt.Minute, dt.Second, dt.Millisecond);
            string xmlFileName = Path.Combine(Path.GetTempPath(), filestem + @"xml");
            string rtfFileName = Path.Combine(Path.GetTempPath(), filestem + @"rtf");
            try
            {
                // The destination-specific stylesheet is tried first and the default one second;
                // only when both are missing does rendering fail. A missing stylesheet is reported
                // before a missing document because of this order.
                if (!File.Exists(xsltPath))
                {
                    string errorxsltPath = xsltPath;
                    // return to default xslt 
                    xsltPath = Path.Combine(InputSchemaDir, InputSchema.RENDER_XSLT_DEFAULT);
                    if (!File.Exists(xsltPath))
                    {
                        throw new Exception(string.Format("Neither rendering Xslt style sheet {0} nor the default one {1} found", errorxsltPath, xsltPath));
                    }
                }
                if (doc == null)
                {
                    throw new Exception("Message does not contain xml data for rendering");
                }
                // The transform reads its input from this file, so the document must be saved
                // before the host runs.
                doc.Save(xmlFileName);

                // call local xslt server
                AltovaXmlExe script = new AltovaXmlExe(xsltPath, xmlFileName, rtfFileName);
                CmdLineExeHost host = new CmdLineExeHost(script);
                string message = string.Empty;
                // After this call, the RTF path given to the script is read as the conversion
                // input.
                host.Execute(out message);

                // create a document 
                docconvService service = new docconvService();
                try
                {
                    ConvertToBinary param = new ConvertToBinary();
                    param.Options = new OptionsType();
                    param.Options.ConversionDetails = CreateConversionDetailsEx(_config.ConversionImageFormatOption);
                    // Setting a format flag to 1 requests it here; the same value of 1 is checked
                    // later to decide which alternatives in the response must be present.
                    if (_config.DocumentConversionOptionPdf)
                    {
                        param.Options.Pdf = 1;
                    }
                    if (_config.DocumentConversionOptionTiff)
                    {
                        param.Options.Tif = 1;
                    }
                    string errorText = string.Format("Document conversion of RTF file {0} failed. Convert did not create ", rtfFileName);
                    // With XmlSerializer-generated proxies, WaitTimeSec is only sent when
                    // WaitTimeSecSpecified is true.
                    param.Options.WaitTimeSec = 120;
                    param.Options.WaitTimeSecSpecified = true;
                    param.Content = new ConvertToBinaryContent();
                    // The RTF bytes pass through a Base64 string and are decoded straight back, so
                    // FileContent holds the raw file bytes.
                    param.Content.FileContent = Convert.FromBase64String(FileContentToBase64(rtfFileName));
                    param.Content.FileName = Path.GetFileName(rtfFileName);
                    // With a stored password, the licence element is built from the decrypted
                    // password; otherwise only the operation name is passed.
                    if (!string.IsNullOrEmpty(_connectionConfig.McPassword))
                    {
                        service.credentials = MessageSource.MC.Licensing.GetDocconvLicenseElement("ConvertToBinary", "process",
                            ConfigInfo.DecryptPassword(_connectionConfig.McPassword));
                    }
                    else
                    {
                        service.credentials = MessageSource.MC.Licensing.GetDocconvLicenseElement("ConvertToBinary");
                    }
                    service.Url = _connectionConfig.TwsUrl;
                    ConvertToBinaryResponse response = service.Convert(param);
                    if (response != null)
                    {
                        if (response.Alternatives != null)
                        {
                            // BodyAttachments add document types
                            int insertIdx = _msg.BodyAttachments.FindIndex(delegate(Attachment att) { return att.rootXml != null; }); // rootXml != null for emails to insert at the begining
                            if (1 == param.Options.Pdf)
                            {
                                if (response.Alternatives.PDF != null && response.Alternatives.PDF.Content != null)
                                {
                                    // Insert xml.pdf only if it's not already there
                                    List<Attachment> pdfDocAttachmentList = _msg.BodyAttachments.FindAll(p => p.FileName == "xml.pdf" && p.IsXmlRendering == true);
                                    if (pdfDocAttachmentList == null || pdfDocAttachmentList.Count == 0)
                                    {
                                        // create attachment XML.PDF
                                        Att = new Attachment();
                                        Att.IsXmlRendering = true;
                                        Att.ContentType = "application/pdf";
                                        // The extension comes from the service's file name, while
                                        // FileName is always fixed to xml.pdf.
                                        Att.Extension = Path.GetExtension(response.Alternatives.PDF.FileName);
                                        Att.FileName = "xml.pdf";
                                        // The PDF content is written to a temporary file named
                                        // after the attachment and linked to it.
                                        string pdfDoc = Galtarix.PRINOLOR.ImportConnector.Helper.GetTempFile(Att.FileName);
                                        Att.ConvertByteArrayToFile(response.Alternatives.PDF.Content, pdfDoc);
                                        _msg.BodyAttachments.Insert(++insertIdx, Att);
                                        _logger.Debug("Inserted xml.pdf in attachment list");
                                    } 
                                    else
                                    {
                                        _logger.Debug("Skipped adding xml.pdf in attachment list as the list already contains it");
                                    }
                                }
                                else
                                {
                                    // A requested PDF with no content does not stop processing;
                                    // the original XML is attached with the error, and the TIFF
                                    // branch still runs.
                                    AttachOriginal(String.Format("{0}ConvertToBinaryResponse.Alternatives.PDF", errorText));
                                }
                            }
                            if (1 == param.Options.Tif)
                            {
                                if (response.Alternatives.TIF != null && response.Alternatives.TIF.Content != null)
                                {
                                    // Insert xml.tif only if it's not already there
                                    List<Attachment> tifDocAttachmentList = _msg.BodyAttachments.FindAll(p => p.FileName == "xml.tif" && p.IsXmlRendering == true);
                                    if (tifDocAttachmentList == null || tifDocAttachmentList.Count == 0)
                                    {
                                        // create attachment XML.TIF
                                        Att = new Attachment();
                                        Att.IsXmlRendering = true;
                                        Att.Extension = Path.GetExtension(response.Alternatives.TIF.FileName);
                                        Att.ContentType = "image/tiff";
                                        Att.FileName = "xml.tif";
                                        string tifDoc = Galtarix.PRINOLOR.ImportConnector.Helper.GetTempFile(Att.FileName);
                                        Att.ConvertByteArrayToFile(response.Alternatives.TIF.Content, tifDoc);
                                        _msg.BodyAttachments.Insert(++insertIdx, Att);
                                        _logger.Debug("Inserted xml.tif in attachment list");
                                    } 
                                    else
                                    {
                                        _logger.Debug("Skipped adding xml.tif in attachment list as the list already contains it");
                                    }
                                }
                                else
                                {
                                    AttachOriginal(String.Format("{0}ConvertToBinaryResponse.Alternatives.TIF", errorText));
                                }
                            }
                        }
                        else
                        {
                            // The exceptions thrown here are caught by the outer catch, after the
                            // inner finally has disposed the service, and end up in
                            // AttachOriginal.
                            throw new Exception(String.Format("{0}ConvertToBinaryResponse.Alternatives", errorText));
                        }
                    }
                    else
                    {
                        throw new Exception(String.Format("{0}ConvertToBinaryResponse", errorText));
                    }
                }
                finally
                {
                    if (service != null)
                    {
                        ((IDisposable)service).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure lands here: missing stylesheets, null document, transform or file
                // errors, service errors and unparsable conversion settings. Each is logged and
                // recorded on an Original.xml attachment.
                string error = String.Format("Exception in XML rendering:{0}", ex.Message);
                _logger.Error(error);
                AttachOriginal(error);
            }
            finally
            {
                // Exceptions from deleting the temp files are swallowed, so a cleanup problem
                // never replaces the outcome of the rendering.
                try
                {
                    if (File.Exists(xmlFileName))
                    {
                        File.Delete(xmlFileName);
                    }
                    if (File.Exists(rtfFileName))
                    {
                        File.Delete(rtfFileName);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds Original.xml only while the number of rendered Original.xml attachments is below
        /// the number of enabled formats. With both PDF and TIFF enabled and both failing, two
        /// copies are added; with no format enabled, the count is 0 and nothing is ever added.
        /// </summary>
        private void AttachOriginal(string errorText)
        {

            List<Attachment> origAttachmentList = _msg.BodyAttachments.FindAll(p => p.FileName == "Original.xml" && p.IsXmlRendering == true);
            int creationConversionOptionCount = 0;
            if (_config.DocumentConversionOptionPdf)
            {
                creationConversionOptionCount++;
            }
            if (_config.DocumentConversionOptionTiff)
            {
                creationConversionOptionCount++;
            }

            // Insert Original.xml only if it is not already there
            if (origAttachmentList != null && origAttachmentList.Count >= creationConversionOptionCount)
            {
                _logger.Debug("Skipped adding Original.xml in attachment list as the list already contains it");
                return;
            }
            // create attachment ORIGINAL.XML
             Attachment origAtt = new Attachment();
            origAtt.IsXmlRendering = true;
            origAtt.DocConversionError = errorText;
            origAtt.FileName = "Original.xml";
            origAtt.Extension = "xml";
            // The attachment content is the UTF-8 bytes of the whole input document's OuterXml.
            origAtt.Content = System.Text.Encoding.UTF8.GetBytes(_msg.InputXml.OuterXml);
            origAtt.ContentType = "text/xml";
            origAtt.IsOriginal = true;
            // Uses the same insertion rule as the rendered documents: just after the first
            // attachment with a rootXml, or at index 0 if there is none.
            int insertIdx = _msg.BodyAttachments.FindIndex(delegate(Attachment att) { return att.rootXml != null; }); // rootXml != null for emails to insert at the begining
            _msg.BodyAttachments.Insert(++insertIdx, origAtt);
            _logger.Debug("Inserted Original.xml in attachment list");
        }

        /// <summary>
        /// Converts a file in byte array and returns a Base64-encoding string
        /// </summary>
        /// <param name="filePath">Path to the file</param>
        /// <returns>An array of Base64-encoding string</returns>
        private string FileContentToBase64(string filePath)
        {
            // Sizes the buffer to the file length, fills it with a single Read call and returns
            // the buffer encoded as Base64.
            FileStream fs;
            byte[] buffer;
            try
            {
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);
                fs.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                return System.Convert.ToBase64String(buffer, 0, buffer.Length);
            }
            catch (ArgumentNullException nex)
            {
                throw nex;
            }
        }

        /// <summary>
        /// The coding name must exactly match a ConversionDetailsTypeImageCoding member; otherwise
        /// Enum.Parse throws, and during rendering that exception is handled by the outer catch in
        /// DoXmlRendering.
        /// </summary>
        private ConversionDetailsType CreateConversionDetailsEx(string setting)
        {
            ConversionDetailsType details = new ConversionDetailsType();
            int resolution;
            string coding;
            SplitConversionDetails(setting, out resolution, out coding);

            details.ImageResolution = resolution;
            details.ImageCoding = (ConversionDetailsTypeImageCoding)Enum.Parse(typeof(ConversionDetailsTypeImageCoding), coding);
            return details;
        }

        /// <summary>
        /// Expects "resolution coding" separated by a single space, for example "300 T6" giving 300
        /// and T6. Any other part count, such as "300" or "300  T6" with two spaces, falls back to
        /// 200 and T6. A non-numeric first part makes int.Parse throw.
        /// </summary>
        private void SplitConversionDetails(string setting, out int resolution, out string coding)
        {
            string[] parts = setting.Split(' ');
            if (parts != null && parts.Length == 2)
            {
                resolution = int.Parse(parts[0]);
                coding = parts[1];
            }
            else
            {
                resolution = 200;
                coding = "T6";
            }
        }
    }
}
