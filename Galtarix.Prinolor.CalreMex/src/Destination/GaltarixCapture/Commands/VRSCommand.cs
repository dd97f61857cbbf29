using System.Collections.Generic;
using System.IO;
using System.Xml;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Runs every image attachment of the message through VRS with the destination's VRS settings. The
    /// processed image replaces the attachment's file, and the pages VRS reports (blank, QC later) are
    /// kept as the attachment's page info. A VRS error marks the message (doVRSFailed, VRSErrorMsg) and
    /// its attachment (VRSErrorContext); the original image is imported then.
    /// </summary>
    class VRSCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private readonly Message _message;
        private readonly DestinationConfig _config;

        public VRSCommand(Message message, DestinationConfig config)
        {
            _message = message;
            _config = config;
        }

        public bool Execute()
        {
            bool ok = true;
            foreach (Attachment att in _message.BodyAttachments)
            {
                if (!att.IsImage || !att.DoImport || (att.pageInfo != null && att.pageInfo.IsDeleted))
                    continue;

                using (VRSProcessor vrs = new VRSProcessor())
                {
                    // The native engine gets the paths with this platform's separator (temp paths are built with '\\').
                    string inFile = att.FilePath.Replace('\\', Path.DirectorySeparatorChar);
                    string outFile = Attachment.GetTempFile(Path.GetFileNameWithoutExtension(inFile) + "-vrs" + Path.GetExtension(inFile)).Replace('\\', Path.DirectorySeparatorChar);
                    string errorDesc = string.Empty;
                    vrs.Settings = _config.VRSParameterString;
                    vrs.Init();
                    int err = vrs.LastVRSError;
                    if (err == 0)
                    {
                        err = vrs.Process(inFile, outFile, ref errorDesc);
                    }
                    else
                    {
                        errorDesc = "VRS initialization failed";
                    }

                    List<SinglePageInfo> pages = ReadPages(vrs.Result, ref errorDesc);
                    if (err != 0 || !File.Exists(outFile))
                    {
                        att.VRSErrorContext = string.Format("VRS error {0}: {1}", err, errorDesc);
                        _message.doVRSFailed = true;
                        _message.VRSErrorMsg = att.VRSErrorContext;
                        LogRegistry.GetLoggerInstance().LogError(GetType(), "VRS processing of {0} failed: {1}", att.FileName, att.VRSErrorContext);
                        ok = false;
                        continue;
                    }

                    foreach (SinglePageInfo page in pages)
                    {
                        page.FilePath = outFile;
                    }
                    att.vrsPages = pages;
                    if (pages.Count > 0)
                    {
                        att.pageInfo = pages[0];
                    }
                    att.FilePath = outFile;
                }
            }
            return ok;
        }

        /// <summary>
        /// The pages of a VRS result: &lt;vrs&gt;&lt;page id="n"&gt; with pageisblank, qclater and errinfo/errtext.
        /// </summary>
        private static List<SinglePageInfo> ReadPages(string result, ref string errorDesc)
        {
            List<SinglePageInfo> pages = new List<SinglePageInfo>();
            if (string.IsNullOrEmpty(result) || result.Trim().Length == 0)
                return pages;
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            try
            {
                xml.LoadXml(result);
            }
            catch (XmlException)
            {
                return pages;
            }
            foreach (XmlNode node in xml.SelectNodes("//page"))
            {
                SinglePageInfo page = new SinglePageInfo();
                XmlAttribute id = node.Attributes["id"];
                page.Id = id != null ? id.Value : (pages.Count + 1).ToString();
                page.IsBlankPage = node.SelectSingleNode("pageisblank") != null;
                page.IsVRSQCLater = node.SelectSingleNode("qclater") != null;
                page.VrsContext = node.OuterXml;
                XmlNode errText = node.SelectSingleNode("errinfo/errtext");
                if (errText != null)
                {
                    page.VrsErrorContext = errText.InnerText;
                    errorDesc = string.Format("Page {0}: {1}", page.Id, errText.InnerText);
                }
                pages.Add(page);
            }
            return pages;
        }
    }
}
