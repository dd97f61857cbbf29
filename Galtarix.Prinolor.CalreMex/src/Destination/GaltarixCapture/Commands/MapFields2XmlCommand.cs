/*
 * Maps an incoming message to batch data through an XSLT step. Execute calls
 * PerformXsltTransformation, which builds an "Input" document in the configured namespace from
 * three parts: the message header fields named by the metadata schema, an optional root XML
 * attachment, and a Pages list of the attachments to import. That document is stored on the
 * message and transformed with the project folder's stylesheet. GetBatchParameters then reads the
 * batch class, name, description, priority and separation flag from the result into the message.
 * After that, Execute copies batch fields and expected totals into the message's dictionaries.
 * Failures are reported as numeric codes, where 0 means success.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
	internal class MapFields2XmlCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
	{
		private DestinationConfig _config;
		private Message _message;
        private ILog _logger = log4net.LogManager.GetLogger(typeof(MapFields2XmlCommand));

		public MapFields2XmlCommand( DestinationConfig config, Message msg )
		{
			this._config = config;
			this._message = msg;
		}
		
		/// <summary>
		/// Returns true only when mapping returned 0. A nonzero code is passed to OnMessageError
		/// and logged, and fields are only extracted on success.
		/// </summary>
		public bool Execute() 
		{
			int result;
			// A cancelled message is skipped and returns false without an error being raised.
			if (_message.ConfirmStatus == eMessageStatus.SEND_TO_DAPI_CANCELLED)
			{
				return false;
			}
			result = PerformXsltTransformation(_message, _config);
			if(result != 0) 
			{
				OnMessageError(_message, result);
				_logger.Error(string.Format("Xml mapping error '{0}'", ResolveErrorCode(result)));
			}
			else
			{
				// Extraction is skipped when the message holds no mapped output document.
				if (_message.OutputMappedXml != null)
				{
					ExtractBatchGlobalFields("//BatchFields/*", _message.MappedBatchFields);
					// SmartKeyOrder reads element names under ExpectedBatchTotalFields. Other
					// modes read Name/Value attributes under ExpectedBatchTotals.
					string path = (_config.XmlMappingMode == eXmlMappingMode.SmartKeyOrder) ? "//ExpectedBatchTotalFields/*" : "//ExpectedBatchTotals/*";
                    ExtractBatchGlobalFields( path , _message.MappedExpectedTotalFields);
				}
			}
			if( result != 0) 
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies name/value pairs from the nodes matched by sXPathExpr into fieldsDictionary. In
		/// SmartKeyOrder mode, the element name is the key and its text is the value. In other
		/// modes, the Name and Value attributes are used. Nodes with an empty name are skipped.
		/// When a name repeats, the later value wins and an error is logged. For example,
		/// Name="Amount" with Value 5 and then 7 leaves Amount=7.
		/// </summary>
		private void ExtractBatchGlobalFields(string sXPathExpr, IDictionary<string, string> fieldsDictionary)
		{
			if (fieldsDictionary != null) // could be null if unknown by given message instance
			{
				XmlNodeList nodes = _message.OutputMappedXml.SelectNodes(sXPathExpr);
				foreach (XmlNode node in nodes)
				{
					string sName = string.Empty;
					string sValue = string.Empty;
					if (_config.XmlMappingMode == eXmlMappingMode.SmartKeyOrder)
					{
						sName = node.Name;
						sValue = node.InnerText;
					}
					else
					{
						// old mapping types <Field Name="" Value="" />
						sName = GetNameValueAttributes(node, "Name");
						sValue = GetNameValueAttributes(node, "Value");
					}
					if (!String.IsNullOrEmpty(sName))
					{
						if (!fieldsDictionary.ContainsKey(sName))
						{
							fieldsDictionary.Add(sName, sValue);
						}
						else
						{
							_logger.Error(string.Format("Two different values are mapped to the same batch field {0}, first value {1} gets overwritten", sName, fieldsDictionary[sName]));
							fieldsDictionary.Remove(sName);
							fieldsDictionary.Add(sName, sValue);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds and transforms the input document and returns 0 on success or an error code. 111
		/// means there is no folder ID, or the folder is missing outside Passthrough mode. 108
		/// means a session holds more than one batch. 121 means a session has no Batch element. 122
		/// means a session has neither a stylesheet nor a root element. 110 means the stylesheet is
		/// missing. 109 covers any exception.
		/// </summary>
		private int PerformXsltTransformation(Message msg, DestinationConfig destConfig)
		{
            bool isSessionEnvelope = false;
			XmlDocument domDoc = new XmlDocument();
			
			// This check runs before any mode test, so even Passthrough mode needs a folder ID.
			if (string.IsNullOrEmpty(destConfig.FolderID))
			{
				// project not defined
				return 111;
			}
            string sProjectFolderPath = Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), destConfig.FolderID);
            string sInputSchemaFilePath = Path.Combine(sProjectFolderPath, InputSchema.XmlSampleName);

            // This setting chooses the namespace below. The root element lookup may change it,
            // because it is passed by ref, but only when the mode is SmartKeyOrder or Generic and
            // the sample file exists.
            bool isOldXmlMappingVersionActivated = Properties.Settings.Default.Galtarix_CalreMex_XmlMapping_Version_2_3;
            if (destConfig.XmlMappingMode == eXmlMappingMode.SmartKeyOrder ||
                destConfig.XmlMappingMode == eXmlMappingMode.Generic )
            {
                if (File.Exists(sInputSchemaFilePath))
                {
                    if (isOldXmlMappingVersionActivated)
                    {
                        // backup mode
                        XmlTypes.GetRootElement(sInputSchemaFilePath, ref isOldXmlMappingVersionActivated);
                    }
                }
            }

            // With the flag set, the fixed mapping namespace from InputSchema is used. Otherwise
            // the XML type namespace from the configuration is used.
            string sInputNsUri = isOldXmlMappingVersionActivated ? InputSchema.XmlMappingNameSpace : destConfig.XmlTypeNamespace;
			string sXsltSchemaFilePath = Path.Combine(sProjectFolderPath, InputSchema.MappingXsltName);

             // Passthrough mode continues without a project folder, since it uses no stylesheet
             // from it.
             if (!Directory.Exists(sProjectFolderPath) && destConfig.XmlMappingMode != eXmlMappingMode.Passthrough)
            {
                // project not found
                return 111;
            }
            
			// create the DOM structure
			try
			{
                // The children are appended in a fixed order: MessageHeader, then RootXml when a
                // root element is configured, then Pages.
                XmlElement inputXml = domDoc.CreateElement("Input", sInputNsUri);

                AddMsgHeaderXml(inputXml, msg, sInputNsUri);
                if (!string.IsNullOrEmpty(destConfig.XmlTypeRootElement))
                {
                    // A false result, meaning no root attachment or more than one, does not stop
                    // the mapping. The input then simply lacks RootXml.
                    AddRootXml(inputXml, msg, sInputNsUri);
                }
				
				// create form reference batches
                AddFileNames(inputXml, msg, sInputNsUri);

				domDoc.AppendChild(inputXml);
				// Stored on the message before the transformation runs, so it stays available even
				// when a later step fails.
				msg.InputXml = domDoc;

				if (_logger.IsDebugEnabled)
				{
					// log produced xml
					LogRegistry.GetLoggerInstance().LogDebug(this.GetType(), "Dumping the generated input.xml ...");
					Serializer ser = new Serializer();
					string genXml = ser.Serialize(domDoc, typeof(XmlNode));
					this._logger.Debug(genXml);
				}

                if ((destConfig.XmlMappingMode == eXmlMappingMode.Generic) || (destConfig.XmlMappingMode == eXmlMappingMode.TypeMapping))
                {
                    if (msg.XmlRootElement == "ImportSession")
                    {
                        // input is an Import Session (batch envelope, multi batch payload)
                        isSessionEnvelope = true;
                        XmlNodeList batchSections = domDoc.SelectNodes("//Batches/Batch");

                        if (batchSections != null)
                        {
                            // For example, two Batch elements give 108, while zero or one lets
                            // processing continue.
                            if (batchSections.Count > 1)
                            {
                                _logger.Error(string.Format("Import session contains {0} batches which is not supported (maximum 1 batch per Xml file allowed)", batchSections.Count));
                                return 108;
                            }
                        }
                    }
                }

                // execute the XSLT transformation
                if (destConfig.XmlMappingMode != eXmlMappingMode.Passthrough)
                {
                    if (File.Exists(sXsltSchemaFilePath))
                    {
                        StreamReader sr = File.OpenText(sXsltSchemaFilePath);
                        string sXsltTxt = sr.ReadToEnd();
                        // The whole input document is transformed, and the result replaces any
                        // previous output document on the message.
                        msg.OutputMappedXml = XsltNodeTransformToXmlDocument(domDoc, sXsltTxt);

                        // then see what the result tree tells us about the batch name, class and form type
                        GetBatchParameters(msg);

                        if (_logger.IsDebugEnabled)
                        {
                            // log produced xml
                            LogRegistry.GetLoggerInstance().LogDebug(this.GetType(), "Dumping the generated output.xml ...");
                            Serializer ser = new Serializer();
                            string genXml = ser.Serialize(msg.OutputMappedXml, typeof(XmlNode));
                            this._logger.Debug(genXml);
                        }
                    }
                    else
                    {
                        // Without a stylesheet, only ImportSession input can go on, by copying its
                        // Batch element. Any other input fails with 110.
                        if (isSessionEnvelope)
                        {
                            if (!string.IsNullOrEmpty(destConfig.XmlTypeRootElement))
                            {
                                // process input.xml from xml type mapping file
                                // <ImportSession>/<Batches>/<Batch> component
                                // will be extracted and added to output.xml
                                XmlNode batchNode = domDoc.SelectSingleNode("//ImportSession/Batches/Batch");
                                if (batchNode != null)
                                {
                                    // Makes a deep copy of the Batch subtree into the message's
                                    // existing output document, then reads batch settings from it.
                                    XmlNode batchNodeImport = msg.OutputMappedXml.ImportNode(batchNode, true);
                                    msg.OutputMappedXml.AppendChild(batchNodeImport);
                                    GetBatchParameters(msg);
                                }
                                else
                                {
                                    _logger.Error((string.Format("Received <ImportSession> element corrupted (no batch element available)")));
                                    // "Received <ImportSession> element corrupted"
                                    return 121;
                                }
                            }
                            else
                            {
                                _logger.Error((string.Format("Xslt stylesheet and XmlType missing for <ImportSession> input, but Xml Mapping activated")));
                                // "Xslt stylesheet and XmlType missing for <ImportSession> input, but Xml Mapping activated"
                                return 122;
                            }
                        }                        
                        else
                        {
                            _logger.Error((string.Format("Xslt stylesheet missing (deactivate Xml mapping or create the mapping stelesheet)")));
                            // "Xslt stylesheet missing (deactivate Xml mapping or create the mapping stelesheet)"
                            return 110;
                        }
                    }
                }
                else
                {
					// no XSLT transformation
					GetBatchParameters(msg);
					// In Passthrough mode no transformation runs. Batch settings come from the
					// configuration defaults, because the generic element lookup applies only to
					// the Generic and TypeMapping modes.
					return 0;
				}
				
			}
			catch (Exception e)
			{
				// This also catches failures inside GetBatchParameters, such as a non-numeric
				// Priority attribute, so they all end as code 109.
				_logger.Error("Error performing Xslt transformation for Xml mapping:", e);
				return 109;
			}
			return 0;
		}
        /// <summary>
        /// Evaluates the batch settings, as they are set by the XSLT transformation
        /// to the ImportMessage object
        /// </summary>
        /// <param name="msg"></param>
        private void GetBatchParameters(Message msg)
        {
            // The configuration's batch class always becomes the starting value. The
            // configuration's priority is used only when the message has none yet.
            XmlNode outputMappedXml = msg.OutputMappedXml;

            // first we set it to the default
            msg.BatchClassName = _config.BatchClass;
            if (!msg.IsBatchPrioritySet())
            {
                msg.BatchPriority = _config.BatchPriority;
            }
            // if we have a batch generic mapping schema
            // we allow changes in here overwriting the defaults from config
            if ((_config.XmlMappingMode == eXmlMappingMode.Generic) || (_config.XmlMappingMode == eXmlMappingMode.TypeMapping))
            {
                // Only the first match of the generic root element is read. Without one, the
                // configuration defaults set above remain.
                XmlNode GenericBatch = outputMappedXml.SelectSingleNode(
                                        Batch2Schema.GENERIC_SCHEMA_ROOT_ELEMENT);
                if (GenericBatch != null)
                {
                    XmlAttribute batchClassAttrib = GenericBatch.Attributes["BatchClassName"];
                    if (batchClassAttrib != null)
                    {
                        if (!string.IsNullOrEmpty(batchClassAttrib.InnerText))
                        {
                            // An empty BatchClassName keeps the configuration default. Name and
                            // Description, by contrast, are copied even when empty.
                            msg.BatchClassName = batchClassAttrib.InnerText;
                        }
                    }
                    XmlAttribute batchNameAttrib = GenericBatch.Attributes["Name"];
                    if (batchNameAttrib != null)
                    {
                        msg.BatchName = batchNameAttrib.InnerText;
                    }
                    XmlAttribute batchDescriptionAttrib = GenericBatch.Attributes["Description"];
                    if (batchDescriptionAttrib != null)
                    {
                        msg.BatchDescription = batchDescriptionAttrib.InnerText;
                    }
                    XmlAttribute priorityAttrib = GenericBatch.Attributes["Priority"];
                    if (priorityAttrib != null)
                    {
                        if (!string.IsNullOrEmpty(priorityAttrib.InnerText))
                        {
                            // Checked again so that a priority already on the message is never
                            // replaced by the stylesheet value.
                            if (!msg.IsBatchPrioritySet())
                            {
                                // Non-numeric text throws here, and the caller turns that into
                                // code 109.
                                msg.BatchPriority = Convert.ToInt32(priorityAttrib.InnerText);
                            }
                        }
                    }
                    XmlAttribute enableAutomaticSeparationAndFormIDAttrib = GenericBatch.Attributes["EnableAutomaticSeparationAndFormID"];
                   
                    // disable by default
                    msg.BatchEnableAutomaticSeparationAndFormID = false;
                    
                    if (enableAutomaticSeparationAndFormIDAttrib != null)
                    {
                        if (!string.IsNullOrEmpty(enableAutomaticSeparationAndFormIDAttrib.InnerText))
                        {
                            // Only "1" or "true" in any letter case enables the flag. Any other
                            // text, such as "yes", leaves it false.
                            if ((enableAutomaticSeparationAndFormIDAttrib.InnerText == "1") || ((enableAutomaticSeparationAndFormIDAttrib.InnerText.ToLower() == "true")))
                            {
                                msg.BatchEnableAutomaticSeparationAndFormID = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the complex type MessageEntryType in the metadata schema and walks its sequence.
        /// For each schema element whose name is a key in msg.Fields, it adds a child with that
        /// value. Elements therefore follow schema order, not field order. If the type is not
        /// found, no MessageHeader element is added at all.
        /// </summary>
        private void AddMsgHeaderXml(XmlNode inputXml, Message msg, string sXmlmapingNs)
        {
            string sTypeName = InputSchema.MsgHeaderSchemaName;
            XmlSchema msgMetaDataSchema = BrandProviderRegistry.Instance().MESSAGE_METADATA_SCHEMA;
            XmlSchemaObjectEnumerator e = msgMetaDataSchema.Items.GetEnumerator();
            XmlSchemaSequence sequence = null;

            while (e.MoveNext())
            {
                // The exact type comparison means only complex types are examined, and the first
                // one with the matching name ends the search.
                if (e.Current.GetType() == typeof(XmlSchemaComplexType))
                {
                    XmlSchemaComplexType complex = (XmlSchemaComplexType)e.Current;
                    if (complex.Name == "MessageEntryType")
                    {
                        sequence = (XmlSchemaSequence)complex.Particle;
                        break;
                    }
                }
            }

            if (sequence != null)
            {
                XmlElement msgHeader = inputXml.OwnerDocument.CreateElement("MessageHeader", sXmlmapingNs);
                foreach (XmlSchemaObject xso in sequence.Items)
                {
                    if (xso.GetType() == typeof(XmlSchemaElement))
                    {
                        XmlSchemaElement xse = (XmlSchemaElement)xso;

                        if (msg.Fields.ContainsKey(xse.Name)) // convert only existing elements into Xml
                        {
                            string value = msg.Fields[xse.Name];
                            XmlElement el = inputXml.OwnerDocument.CreateElement(xse.Name, sXmlmapingNs);
                            el.InnerText = value;
                            msgHeader.AppendChild(el);
                        }
                    }
                }
                inputXml.AppendChild(msgHeader);
            }
        }

        /// <summary>
        /// Returns true only when exactly one attachment carries root XML. That document's last
        /// child is deep-copied under a RootXml element. With more than one such attachment, an
        /// error is logged and nothing is added.
        /// </summary>
        private bool AddRootXml(XmlNode inputXml, Message msg, string sXmlmapingNs)
        {
            bool bResult = false;
            List<Attachment> rootXmlAttachments = msg.BodyAttachments.FindAll(att => att.rootXml != null );
            if (rootXmlAttachments.Count > 1) // there should be only one rootXml attachment, there is no rootXmlXsd we can validate against
            {
                _logger.Error(string.Format("More than one {0} rootXml attachments in one message.", rootXmlAttachments.Count));
                return bResult;
            }
            if (rootXmlAttachments.Count == 1)
            {
                
                XmlNode rootXml = inputXml.OwnerDocument.ImportNode(rootXmlAttachments[0].rootXml.LastChild, true);
                string sRootXmlRootName = rootXml.Name;
                XmlElement rootXmlElement = inputXml.OwnerDocument.CreateElement("RootXml", sXmlmapingNs);
                rootXmlElement.AppendChild(rootXml);
                inputXml.AppendChild(rootXmlElement);
                bResult = true;
            }
            return bResult;
        }
        
        /// <summary>
        /// This method adds the original file names, types and content dispositions
        /// of all those files to which the current message points.
        /// </summary>
        /// <param name="msg">The message containing the files to import</param>
        private void AddFileNames(XmlNode inputXml, Message msg, string sXmlmapingNs)
        {
            // create the pages element
            XmlElement filenames = inputXml.OwnerDocument.CreateElement("Pages", sXmlmapingNs);

            // check which filenames to pass
            List<string> originalFilenames = new List<string>();
            List<string> fileTypes = new List<string>();
            List<string> dispositions = new List<string>();
            GetFileNames(msg, ref originalFilenames, ref fileTypes, ref dispositions);

            // fill the structure
            int i = 0;
            // The three lists are parallel, filled in the same order by GetFileNames, and i
            // indexes the second and third. Each import file becomes one Page element with
            // ImportFileName, FileType and ContentDisposition attributes.
            foreach (string originalFilename in originalFilenames)
            {
                XmlElement page = inputXml.OwnerDocument.CreateElement("Page", sXmlmapingNs);

                XmlAttribute prinolorFilename = inputXml.OwnerDocument.CreateAttribute("ImportFileName");
                prinolorFilename.InnerText = originalFilename;
                page.SetAttributeNode(prinolorFilename);

                string fileType = fileTypes[i];
                XmlAttribute fileTypeAti = inputXml.OwnerDocument.CreateAttribute("FileType");
                fileTypeAti.InnerText = fileType;
                page.SetAttributeNode(fileTypeAti);

                string disposition = dispositions[i++];
                XmlAttribute contentDisposition = inputXml.OwnerDocument.CreateAttribute("ContentDisposition");
                contentDisposition.InnerText = disposition;
                page.SetAttributeNode(contentDisposition);

                filenames.AppendChild(page);
            }

            // The Pages element is appended even when it is empty, so the input document always
            // has one.
            inputXml.AppendChild(filenames);
        }

        /// <summary>
        /// Copies the original file names, content types and content dispositions of the
        /// attachments to import to the given lists, if the attachment had not been marked as deleted
        /// </summary>
        /// <param name="msg">The message from which to copy the visible pages</param>
        /// <param name="PRINOLORFileNames">receives all filenames, the 'nice' name</param>
        /// <param name="PRINOLORFileTypes">receives all content types</param>
        private void GetFileNames(Message msg, ref List<string> PRINOLORFileNames, ref List<string> PRINOLORFileTypes, ref List<string> ContentDispositions)
        {
            // Handle attachments
            List<string> arlTemp = new List<string>();
            //Add to PRINOLORFileList
            foreach (Attachment a in msg.BodyAttachments)
            {
                //  trying to check that attachment isn't deleted
                if ((a.pageInfo == null) || (!a.pageInfo.IsDeleted))
                {
                    // An attachment counts only when it is not marked deleted and DoImport is
                    // true. An attachment with no page info counts as not deleted.
                    if (a.DoImport == true)
                    {
                        PRINOLORFileTypes.Add(a.ContentType);
                        PRINOLORFileNames.Add(a.OriginalFileName);
                        ContentDispositions.Add(a.ContentDisposition);
                        arlTemp.Add(a.HierarchicalPosition);
                    }
                }
            }

        }

        /// <summary>
        /// Compiles the stylesheet from text on every call. It then transforms a navigator over
        /// node into a memory stream and parses that stream into a new document.
        /// </summary>
        private XmlDocument XsltNodeTransformToXmlDocument(XmlNode node, string sXslt)
        {
            XmlDocument domReader = new XmlDocument();
            // With no resolver, loading the transformation result resolves no external resources.
            domReader.XmlResolver = null;
            XsltArgumentList p = new XsltArgumentList();
            XslCompiledTransform t = new XslCompiledTransform();
            t.Load(XmlReader.Create(new StringReader(sXslt)));

            MemoryStream s = new MemoryStream();

            t.Transform(node.CreateNavigator(), p, s);
            // The stream must be rewound after the transform writes to it. Otherwise Load would
            // start at the end and find no content.
            s.Seek(0, SeekOrigin.Begin);
            domReader.Load(s);
            return domReader;
        }

        /// <summary>
        /// Returns an empty string when the attribute is missing, so the caller's empty-name check
        /// drops that node.
        /// </summary>
        private string GetNameValueAttributes(XmlNode Node, string sName)
        {
            string sResult = string.Empty;
            XmlAttribute xmlAttr = Node.Attributes[sName];
            if (xmlAttr != null)
            {
                sResult = xmlAttr.InnerText;
            }
            return sResult;
        }

    }
}
