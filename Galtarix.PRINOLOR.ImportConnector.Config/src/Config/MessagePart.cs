/*
 * MessagePart carries a part's content type, file name, content ID and a metadata dictionary.
 * XmlPart adds its content as an XmlDocument and BinaryPart adds it as a byte array; the content
 * and the metadata are marked XmlIgnore, so XML serialization writes only the descriptive fields.
 * ReRoutingScript is an abstract base for reroute scripts: subclasses implement ReRoute and can
 * call convertToXML. That method picks a mapping folder from the loaded XmlTypes entries, runs its
 * Mapping.exe on an attachment file into a temp XML file, loads the result and collects it in a
 * per-instance list read through GetXMLDocuments. ChangeDestination records a new destination name
 * on the message.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class MessagePart
    {
        public string ContentType;
        private string _Filename;
        public string Filename
        {
            get { return this._Filename; }
            set { this._Filename = value; }
        }
        private string _ContentID;
        public string ContentID
        {
            get { return this._ContentID; }
            set { this._ContentID = value; }
        }

        /// <summary>
        /// XmlSerializer cannot handle Dictionary types, so XmlIgnore is required here; the field
        /// has no initializer and stays null until a caller assigns it.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> MetaInfo;

    }

    public class XmlPart : MessagePart
    {
        /// <summary>
        /// The document is left out of serialization, so a serialized XmlPart holds only the fields
        /// inherited from MessagePart.
        /// </summary>
        [XmlIgnore]
        public XmlDocument Content;
    }

    public class BinaryPart : MessagePart
    {
        /// <summary>
        /// The raw bytes are likewise skipped by XML serialization.
        /// </summary>
        [XmlIgnore]
        public byte[] Content;

    }

    /// <summary>
    /// Base class for scripts that want to functions from a message object's extension (like message parts)
    /// </summary>
    public abstract class ReRoutingScript : Scripting.IReRouteScript
    {
        /// <summary>
        /// Union module meant to allow easier development of Script.NET modules, as token providers do not
        /// work inside Script.NET
        /// </summary>
        /// <param name="message">Catapult compatible message</param>
        /// <param name="extension">Message object's extension</param>
        /// <returns>Script module result</returns>
        public abstract Galtarix.PRINOLOR.ImportConnector.Messages.eMessageScriptCode ReRoute(PRINOLOR.ImportConnector.Messages.Message message, object extension);

        #region Common Utilities for easy development
        /// <summary>
        /// Looks up rootxml + "_" + custType first, then rootxml alone, and converts with the first
        /// matching entry; if neither matches it throws ScriptException. The method therefore
        /// returns true or throws, never false. Example: rootxml "Root" and custType "Cust" try
        /// "Root_Cust" first, then "Root".
        /// </summary>
        protected bool convertToXML(string rootxml, string custType,PRINOLOR.ImportConnector.Messages.Attachment msg, out string xmlfile)
        {
            bool isConverted = false;
            bool bNoMappingFound = true;
            bool bCustomTypeFound = false; ;
            xmlfile = null;
            Config.XmlMapping.XmlTypes xmlTyps = PRINOLOR.ImportConnector.Config.XmlMapping.XmlTypes.Load();

            if (custType != null)
            {
                // This lookup runs only when custType is non-null; a null custType goes straight
                // to the plain rootxml search below.
                string customsubtype = rootxml + "_" + custType;

                foreach (Config.XmlMapping.XmlTypes.XmlTypeItem item in xmlTyps.GetDataSource())
                {
                    if (item.RootElement.Equals(customsubtype))
                    {
                        Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Custom xml type found {0} ",customsubtype);
                        bCustomTypeFound = true;

                        string mappingLocation = item.Path;
                        bNoMappingFound = false;

                        string mappingFileName = System.IO.Path.Combine(mappingLocation, "Mapping.exe");

                        // The folder is named from the service name plus the attachment's
                        // HierarchicalPosition, so parts at the same position share a folder; the
                        // GUID file name keeps repeated conversions from overwriting each other.
                        string dirName = Config.Brand.BrandProviderRegistry.Instance().GetServiceName() + "_A_" + msg.HierarchicalPosition;
                        var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), dirName);
                        if (!System.IO.Directory.Exists(path))
                        {
                            System.IO.Directory.CreateDirectory(path);
                        }
                        string xml = System.IO.Path.Combine(path, Guid.NewGuid().ToString() + ".xml");
                        EDIMappingXmlExe mappingXmlExe = new EDIMappingXmlExe(msg.FilePath, xml,mappingFileName);

                        CmdLineExeHost cmdLineExe = new CmdLineExeHost(mappingXmlExe);
                        // The out result of Execute is discarded and xmlfile is assigned whatever
                        // happens. AddXmlDocument then quietly skips the file if the mapping
                        // produced nothing.
                        cmdLineExe.Execute(out _);
                        xmlfile = xml;
                        AddXmlDocument(xml);
                        isConverted = true;
                        Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Edi file: {0} converted to xml {1}", msg.FilePath, xml);
                        // Only the first matching entry is used, even if later entries share the
                        // same RootElement.
                        break;
                    }
                }
            }
            
            // Reached when custType is null or no custom entry matched. With a null custType the
            // log shows "Root_", because concatenating null adds nothing.
            if(!bCustomTypeFound)
            {
                Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Custom xml type {0} not found.Looking for {1} ", (rootxml + "_" + custType), rootxml);
                foreach (Config.XmlMapping.XmlTypes.XmlTypeItem item in xmlTyps.GetDataSource())
                {
                    if (item.RootElement.Equals(rootxml))
                    {
                        string mappingLocation = item.Path;
                        bNoMappingFound = false;

                        string mappingFileName = System.IO.Path.Combine(mappingLocation, "Mapping.exe");

                        string dirName = Config.Brand.BrandProviderRegistry.Instance().GetServiceName() + "_A_" + msg.HierarchicalPosition;
                        var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), dirName);
                        if (!System.IO.Directory.Exists(path))
                        {
                            System.IO.Directory.CreateDirectory(path);
                        }
                        string xml = System.IO.Path.Combine(path, Guid.NewGuid().ToString() + ".xml");
                        EDIMappingXmlExe mappingXmlExe = new EDIMappingXmlExe(msg.FilePath, xml, mappingFileName);

                        CmdLineExeHost cmdLineExe = new CmdLineExeHost(mappingXmlExe);
                        cmdLineExe.Execute(out _);
                        xmlfile = xml;
                        AddXmlDocument(xml);
                        Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Edi file: {0} converted to xml {1}", msg.FilePath, xml);
                        isConverted = true;
                        break;
                    }
                }

            }

            // Set only when neither search found an entry, so no mapping was run.
            if (bNoMappingFound)
            {
                Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "rootXmlType '{0}' not found", rootxml);
                throw new Scripting.ScriptException(string.Format("rootXmlType '{0}' not found", rootxml));

            }

            // Always true at this point, since every path that leaves isConverted false has
            // already thrown.
            return isConverted;

        }

        /// <summary>
        /// The XML documents convertToXML produced, one per split part of the message.
        /// </summary>
        private List<XmlDocument> _xmlDocuments = new List<XmlDocument>();

        /// <summary>
        /// Hands out the live list, not a copy. Documents from later convertToXML calls appear in
        /// it, and they accumulate for the lifetime of the script instance.
        /// </summary>
        public void GetXMLDocuments(out List<XmlDocument> documents)
        {
            documents = _xmlDocuments;
        }

        /// <summary>
        /// A missing output file is skipped without error. XmlDocument.Load throws if the file is
        /// not well-formed XML, and that exception leaves convertToXML after xmlfile has already
        /// been set.
        /// </summary>
        private void AddXmlDocument(string xmlFile)
        {
            if (System.IO.File.Exists(xmlFile))
            {
                XmlDocument document = new XmlDocument();
                document.Load(xmlFile);
                _xmlDocuments.Add(document);
            }
        }

        protected void ChangeDestination(PRINOLOR.ImportConnector.Messages.Message message, string destinationName)
        {
            // Only stores the name on the message; nothing here checks that the destination
            // exists.
            message.changedDestinationName = destinationName;
        }
        #endregion
    }
}
