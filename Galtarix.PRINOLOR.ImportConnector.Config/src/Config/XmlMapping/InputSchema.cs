/*
 * Turns a template input schema and a template sample XML into the versions used for XML mapping,
 * optionally splicing in the schema and sample data of an extended XML type kept in a folder named
 * by the type id padded to four digits. BuildSchema reads the template schema and walks its
 * includes and imports recursively through ExtractIncludes, which gives each referenced file a
 * unique flat name, then rewrites the placeholder root element; BuildSampleXmlData makes the
 * matching edit on the sample document. Save then writes the main schema, each referenced schema
 * beside it and the sample, skipping files whose serialized text is unchanged. Referenced schemas
 * may be read from local paths or, as GetPathType decides, from URLs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Xml;
using System.Xml.Schema;
using System.Net;
using System.IO;

using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;

namespace Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping
{
    /// <summary>
    /// Builds input XML schema and sample XML for XML mapping.
    /// </summary>
    public class InputSchema
    {
        #region Constants declaration
        public static String RENDER_XSLT = "Render.xslt";
        public static String RENDER_XSLT_DEFAULT = "RenderDefault.xslt";

        /// <summary>
        /// File names and the mapping namespace; the public properties below expose them as
        /// read-only values.
        /// </summary>
        static public String INPUT_SCHEMA_FILENAME = "input.xsd";
        static public String INPUT_XMLSAMPLE_FILENAME = "input.xml";
        static public String INPUT_MSG_HEADER_SCHEMA_FILENAME = "MessageHeader.xsd";
        static public String INPUT_XSLT_FILENAME = "XmlMapping.xslt";
        public static String XML_MAPPING_NAMESPACE = "http://www.vendor.example/2013/KIC/XmlMapping";
        /// <summary>
        /// Location of the default exchange schema include that BuildSchema strips from the
        /// template.
        /// </summary>
        private static String DEFAULT_SCHEMA_FILENAME = "XmlAutoImport.xsd";
        /// <summary>
        /// Placeholder element searched for in both the sample and the schema; it is replaced by
        /// the extended type's root element when a type is given.
        /// </summary>
        private String DEFAULT_SCHEMA_ROOT_ELEMENT = "ImportSession";
        /// <summary>
        /// Wrapper element that is removed from the sample and the schema when no extended type is
        /// given.
        /// </summary>
        private const String NODE_ROOT_XML = "RootXml";

        #endregion

        /// <summary>
        /// Schema being built; it starts empty, so Save before BuildSchema writes an empty schema.
        /// </summary>
        private XmlSchema m_xmlSchema;
        /// <summary>
        /// Pairs of flat file name and schema for every referenced schema to be written next to the
        /// main one; it stays null until BuildSchema runs, and Save then writes no extra files.
        /// </summary>
        private List<KeyValuePair<string, XmlSchema>> m_schemaPath2XmlSchemaList; //<Path,XmlSchema>
        /// <summary>
        /// Sample document edited in place by BuildSampleXmlData and written by Save.
        /// </summary>
        private System.Xml.XmlDocument m_SampleXml;

        public static String SchemaName { get { return INPUT_SCHEMA_FILENAME; } }
        public static String XmlSampleName { get { return INPUT_XMLSAMPLE_FILENAME; } }
        public static String MsgHeaderSchemaName { get { return INPUT_MSG_HEADER_SCHEMA_FILENAME; } }
        public static String MappingXsltName { get { return INPUT_XSLT_FILENAME; } }
        public static String XmlMappingNameSpace { get { return XML_MAPPING_NAMESPACE; } }
        public static String DefaultSchemaName { get { return DEFAULT_SCHEMA_FILENAME; } }
        #region Construction
        public InputSchema()
        {
            m_xmlSchema = new XmlSchema();
            m_SampleXml = new XmlDocument();
            // No resolver, so Load does not fetch external DTDs or entities referenced by the
            // template.
            m_SampleXml.XmlResolver = null;
        }
        private string m_sTemplDirectory;
        #endregion

        #region Data building methods
        /// <summary>
        /// Build Input Sample XML data.
        /// </summary>
        /// <param name="sInputXmlSampleTemplate">Path to template of input XML file</param>
        /// <param name="sXmlTypesDirectory">Directory where all related files of XML Type are located</param>
        /// <param name="xmlType">Info about extended XML Type</param>
        public void BuildSampleXmlData(
            string sInputXmlSampleTemplate,
            string sXmlTypesDirectory,
            XmlTypes.XmlTypeItem xmlType)
        {
            string sMessage;
            try
            {
                // Any load failure is rethrown with only the file name and the original message.
                m_SampleXml.Load(sInputXmlSampleTemplate);
            }
            catch (Exception ex)
            {
                sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesXmlData,
                                            Path.GetFileName(sInputXmlSampleTemplate), ex.Message);
                throw new Exception(sMessage);
            }
            // The prefix is local to this lookup; it only has to be bound to the mapping namespace
            // for the XPath below to match.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(m_SampleXml.NameTable);
            nsmgr.AddNamespace("myPrefix", XmlMappingNameSpace);

            System.Xml.XmlNode xmlDefRootNode;
            // The descendant axis finds the placeholder at any depth; if several exist only the
            // first in document order is taken.
            xmlDefRootNode = m_SampleXml.SelectSingleNode(String.Format("//myPrefix:{0}", DEFAULT_SCHEMA_ROOT_ELEMENT), nsmgr);
            if (xmlDefRootNode == null)
            {
                sMessage = string.Format(Properties.Resources.MessageErrorXmlTypesXmlSampleWrongRoot,
                                            DEFAULT_SCHEMA_ROOT_ELEMENT, sInputXmlSampleTemplate);
                throw new Exception(sMessage);
            }

            // With a type, the placeholder is replaced by the type's root element; without one,
            // the RootXml wrapper is dropped.
            if (xmlType != null)
            {
                //Build path to extended XML file
                sXmlTypesDirectory = Path.Combine(sXmlTypesDirectory, String.Format("{0:0000}", xmlType._id));
                XmlDocument xmlSample = new XmlDocument();
                xmlSample.XmlResolver = null;
                string sPath;
                sPath = Path.Combine(sXmlTypesDirectory, xmlType.XmlDataFileName);
                try
                {
                    xmlSample.Load(sPath);
                }
                catch (Exception ex)
                {
                    sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesXmlData,
                                                xmlType.XmlDataFileName, ex.Message);
                    throw new Exception(sMessage);
                }
                XmlNamespaceManager nsmgrCust = new XmlNamespaceManager(xmlSample.NameTable);
                nsmgrCust.AddNamespace("myPrefix", xmlType.Namespace);
                System.Xml.XmlNode xmlCustRootNode;
                // The root element is looked up in the type's own namespace, so a sample whose
                // root is in another namespace is rejected.
                xmlCustRootNode = xmlSample.SelectSingleNode(String.Format("//myPrefix:{0}", xmlType.RootElement), nsmgrCust);
                if (xmlCustRootNode == null)
                {
                    sMessage = string.Format(Properties.Resources.MessageErrorXmlTypesXmlSampleWrongRoot, xmlType.RootElement,
                                                Path.Combine(sXmlTypesDirectory, xmlType.XmlDataFileName));
                    throw new Exception(sMessage);
                }

                //Remove schemalocation attribute from custom root XmlNode if any since it is useless at this point
                if (xmlCustRootNode.Attributes != null)
                {
                    // Matching attributes are collected first and removed afterwards, because
                    // removing from the attribute collection while enumerating it would break the
                    // loop.
                    List<XmlAttribute> attLst = new List<XmlAttribute>();
                    foreach (XmlAttribute att in xmlCustRootNode.Attributes)
                    {
                        string sAttribName = att.Name; //Full name with prefix
                        // The match is case-insensitive on the full name, so a prefixed attribute
                        // such as xsi:schemaLocation is also caught.
                        if (sAttribName.ToLower().Contains("schemalocation"))
                            attLst.Add(att);
                    }
                    attLst.ForEach(delegate(XmlAttribute attrib)
                    {
                        xmlCustRootNode.Attributes.Remove(attrib);
                    }
                    );
                }

                // Find RootXml element
                System.Xml.XmlNode xmlRootNode
                    = xmlDefRootNode.ParentNode;
                // The placeholder is removed before inserting so that FirstChild below refers to
                // what remains; if nothing remains, InsertAfter with a null reference puts the new
                // node first.
                xmlRootNode.RemoveChild(xmlDefRootNode);
                // The node belongs to another document and must be imported into the sample's
                // document before it can be inserted; the deep import copies its whole subtree.
                System.Xml.XmlNode xnImported = xmlRootNode.OwnerDocument.ImportNode(xmlCustRootNode, true);
                // The custom root ends up right after the first remaining child of the
                // placeholder's former parent.
                xmlRootNode.InsertAfter(xnImported, xmlRootNode.FirstChild);
            }
            else
            {
                XmlNamespaceManager nsmgrRoot = new XmlNamespaceManager(m_SampleXml.NameTable);
                nsmgrRoot.AddNamespace("myPrefix", XmlMappingNameSpace);
                System.Xml.XmlNode xmlRootXmlNode;
                // Searches for the RootXml wrapper rather than the placeholder, and removes it
                // with everything it contains.
                xmlRootXmlNode = m_SampleXml.SelectSingleNode(String.Format("//myPrefix:{0}", NODE_ROOT_XML), nsmgrRoot);
                if (xmlRootXmlNode == null)
                {
                    sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesXmlSampleWrongRoot,
                                                DEFAULT_SCHEMA_ROOT_ELEMENT, sInputXmlSampleTemplate);
                    throw new Exception(sMessage);
                }
                System.Xml.XmlNode xmlRootNode
                    = xmlRootXmlNode.ParentNode;
                xmlRootNode.RemoveChild(xmlRootXmlNode);
            }

        }


        /// <summary>
        /// Build Input XML schema.
        /// </summary>
        /// <param name="sInputSchemaTemplate">Path to template of input schema</param>
        /// <param name="sXmlTypesDirectory">Directory where all related files of XML Type are located</param>
        /// <param name="xmlType">Info about extended XML Type</param>
        public void BuildSchema(
            string sInputSchemaTemplate,
            string sXmlTypesDirectory,
            XmlTypes.XmlTypeItem xmlType)
        {
            IncludedSchemasInfo schemasInfo = new IncludedSchemasInfo();
            // Directory of the template, recorded here.
            m_sTemplDirectory = Path.GetDirectoryName(sInputSchemaTemplate);
            // Relative include locations in the template are resolved against the template's
            // directory in the next call.
            m_xmlSchema = GetSchemaFromFile(sInputSchemaTemplate, false);
            // Both the template's and the type schema's includes go into the same info object, so
            // a file referenced by both is loaded and named only once.
            ExtractIncludes(m_sTemplDirectory, m_xmlSchema, schemasInfo);
            XmlSchema xmlCustSchema = null; // Default
            if (xmlType != null)
            {
                //Build path to extended XML Schema file
                sXmlTypesDirectory = Path.Combine(sXmlTypesDirectory, string.Format("{0:0000}", xmlType._id));
                xmlCustSchema = GetSchemaFromFile(Path.Combine(sXmlTypesDirectory, xmlType.SchemaFileName), false);
                ExtractIncludes(sXmlTypesDirectory, xmlCustSchema, schemasInfo);
            }
            
            // Must run after every ExtractIncludes call, because it pairs the collected includes
            // with their loaded schemas by position.
            m_schemaPath2XmlSchemaList = CreateSchemaPath2XmlSchemaList(schemasInfo);

            if (xmlType != null && m_schemaPath2XmlSchemaList != null)
            {
                // The type's own schema is added under its original file name, so Save writes it
                // next to the main schema where the import added below expects it.
                m_schemaPath2XmlSchemaList.Add(new KeyValuePair<string,XmlSchema>(xmlType.SchemaFileName, xmlCustSchema));
            }

            // Remove default "use default exchange schema" element
            foreach (XmlSchemaObject objInc in m_xmlSchema.Includes)
            {
                XmlSchemaExternal xmlSchemaExternal = (XmlSchemaExternal)objInc;
                // The comparison uses the location as left by ExtractIncludes, which may have
                // rewritten it.
                if (xmlSchemaExternal.SchemaLocation == DEFAULT_SCHEMA_FILENAME)
                {
                    m_xmlSchema.Includes.Remove(xmlSchemaExternal);
                    // Leaving the loop right after the removal keeps the enumeration from running
                    // over a modified collection; only the first match is removed.
                    break;
                }
            }

            string sPrefix = string.Empty;

            if (xmlType != null)
            {
                // Add import of root element schema
                if (!string.IsNullOrEmpty(xmlType.Namespace))
                {
                    // With a namespace the type schema is imported and its namespace declared
                    // under the type's prefix, or as the default namespace when the prefix is
                    // empty.
                    XmlSchemaImport xmlNewInc = new XmlSchemaImport();
                    xmlNewInc.SchemaLocation = xmlType.SchemaFileName;
                    xmlNewInc.Namespace = xmlType.Namespace;
                    m_xmlSchema.Includes.Add(xmlNewInc);

                    sPrefix = string.IsNullOrEmpty(xmlType.Prefix) ? string.Empty : xmlType.Prefix;
                    m_xmlSchema.Namespaces.Add(sPrefix, xmlType.Namespace);
                }
                else
                {

                    // Without a namespace the schema is still referenced through an import
                    // element, just with no namespace attribute.
                    XmlSchemaExternal xmlNewInc = new XmlSchemaImport();
                    xmlNewInc.SchemaLocation = xmlType.SchemaFileName;
                    m_xmlSchema.Includes.Add(xmlNewInc);
                }
            }

            // Search "RootXml" element
            ReplaceRootXml((XmlSchemaElement)m_xmlSchema.Items[0], xmlType, sPrefix);

        }

        /// <summary>
        /// Create list of tuples that associates schemas and unique shcemas file names.
        /// Unique schema file name build using this schema target namespace.
        /// </summary>
        /// <param name="includedSchemasInfo">List of schemas and associated lists</param>
        /// <returns>List of associated schemas and generated  unique file names</returns>
        public static List<KeyValuePair<string, System.Xml.Schema.XmlSchema>> CreateSchemaPath2XmlSchemaList(IncludedSchemasInfo includedSchemasInfo)
        {
            // Keys are the includes' current SchemaLocation values, which ExtractIncludes has
            // replaced with unique names for files it loaded itself.
            List<KeyValuePair<string, XmlSchema>> xmlExtSchemaList = new List<KeyValuePair<string, XmlSchema>>();

            int i = 0;
            foreach (XmlSchemaExternal xmlSchemaExternal in includedSchemasInfo.m_xmlSchemaExternalList)
            {
                // Relies on the include list and the schema list being filled in step, so the i-th
                // include matches the i-th schema; a shorter schema list would throw here.
                XmlSchema xmlSchema = includedSchemasInfo.m_xmlSchemaList[i++];
                xmlExtSchemaList.Add(new KeyValuePair<string, XmlSchema>(xmlSchemaExternal.SchemaLocation, xmlSchema));
            }

            return xmlExtSchemaList;
        }

        /// <summary>
        /// Find "RootXml" element recursively and replace logical reference by ref instance
        /// </summary>
        /// <param name="el">Schema element</param>
        private bool ReplaceRootXml(XmlSchemaElement el,
                                    XmlTypes.XmlTypeItem xmlType,
                                    string sPrefix)
        {
            // Searches depth-first through sequences of anonymous complex types and stops at the
            // first element it handles, returning true so that every caller also stops.
            XmlSchemaSequence xssDel;

            // RootXml\rootElement
            if (el.Name == NODE_ROOT_XML && xmlType == null)
            {
                // Only reached when no type is given; the wrapper is dropped from its parent
                // sequence, which the code assumes is a sequence.
                xssDel = (XmlSchemaSequence)el.Parent;
                xssDel.Items.Remove(el);
                // Returning at once after the removal matters: the caller's foreach over that same
                // sequence ends before it would see the modified collection.
                return true;
            }

            // rootElement
            if (el.Name == DEFAULT_SCHEMA_ROOT_ELEMENT)
            {
                // Turns the placeholder into a reference: the name is cleared, the ref points to
                // the type's root element, and the type name is reset, since an element with a ref
                // may carry neither. For prefix "c" and root "Order" the ref becomes "c:Order";
                // with no prefix it is just "Order".
                el.Name = null;
                string sRootXmlFullName
                    = string.IsNullOrEmpty(sPrefix) ? xmlType.RootElement : sPrefix + ":" + xmlType.RootElement;
                XmlQualifiedName qRootXmlRef = new XmlQualifiedName(sRootXmlFullName);
                el.RefName = qRootXmlRef;
                el.SchemaTypeName = new XmlQualifiedName();

                return true;
            }

            // ComplexType
            if ((el.SchemaType != null) && (el.SchemaType.GetType() == (typeof(XmlSchemaComplexType))))
            {
                XmlSchemaComplexType cand = (XmlSchemaComplexType)el.SchemaType;
                // Only sequence particles are searched; choice or all groups and named complex
                // types are not followed.
                if (cand.Particle.GetType() == (typeof(XmlSchemaSequence)))
                {
                    XmlSchemaSequence seq = (XmlSchemaSequence)cand.Particle;
                    foreach (XmlSchemaObject obj in seq.Items)
                    {
                        if (obj.GetType() == (typeof(XmlSchemaElement)) && ReplaceRootXml((XmlSchemaElement)obj, xmlType, sPrefix))
                            return true;
                    }
                }
            }

            // Neither placeholder was found below this element.
            return false;
        }

        #endregion

        #region Save
        /// <summary>
        /// Save resulting XML Schema and XML Sample to files
        /// </summary>
        /// <param name="sSchemaFilePath">Path to XML schema file</param>
        /// <param name="sXmlSampleFilePath">Path to XML sample file</param>
        public void Save(string sSchemaFilePath, string sXmlSampleFilePath)
        {
            // Always checks for changes, so unchanged files are left untouched.
            Save(sSchemaFilePath, m_xmlSchema, m_schemaPath2XmlSchemaList, sXmlSampleFilePath, m_SampleXml, true);
        }
        /// <param name="sSchemaFilePath">Path to XML schema file</param>
        /// <param name="sXmlSampleFilePath">Path to XML sample file</param>
        public static void Save(string sSchemaFilePath,
            XmlSchema xmlSchema, List<KeyValuePair<string, System.Xml.Schema.XmlSchema>> xmlExtSchemaList,
            string sXmlSampleFilePath, XmlDocument sampleXml, bool bCheckChanges)
        {
            // Both flags start true, so without change checking, or when a target file does not
            // exist yet, that file is always written.
            bool bSampleNeedToBeUpdated = true;
            bool bSchemaNeedToBeUpdated = true;
            XmlSchema xmlCurSchema = null;

            Serializer sz = new Serializer();
            // New and current content go through the same serializer, so only differences that
            // survive serialization count, not layout differences in the file on disk.
            string sXmlNewSampleText = sz.Serialize(sampleXml, typeof(XmlNode));
            string sXmlNewSchemaText = sz.Serialize(xmlSchema, typeof(XmlSchema));

            if (bCheckChanges)
            {
                if (File.Exists(sXmlSampleFilePath))
                {
                    XmlDocument xmlCurSample = new XmlDocument();
                    xmlCurSample.XmlResolver = null;
                    // Reloaded and reserialized rather than read as text, so the comparison uses
                    // the same form as the new text.
                    xmlCurSample.Load(sXmlSampleFilePath);
                    string sXmlCurSampleText = sz.Serialize(xmlCurSample, typeof(XmlNode));
                    if (string.Compare(sXmlNewSampleText, sXmlCurSampleText) == 0)
                        bSampleNeedToBeUpdated = false;
                }
                if (File.Exists(sSchemaFilePath))
                {
                    // Kept for the cleanup below, which needs the includes of the schema being
                    // replaced.
                    xmlCurSchema = GetSchemaFromFile(sSchemaFilePath, false);
                    string sXmlCurSchemaText = sz.Serialize(xmlCurSchema, typeof(XmlSchema));
                    // An exact text match means the schema file and its referenced schemas are
                    // left as they are.
                    if (string.Compare(sXmlNewSchemaText, sXmlCurSchemaText) == 0)
                        bSchemaNeedToBeUpdated = false;
                }
            }

            if (bSampleNeedToBeUpdated)
            {
                // Overwrites the sample file with the serialized document.
                System.IO.File.WriteAllText(sXmlSampleFilePath, sXmlNewSampleText);

            }
            if (bSchemaNeedToBeUpdated)
            {
                // Delete old ext schemas from folder
                IncludedSchemasInfo schemasInfo;
                // Only when an old schema was read, which needs change checking and an existing
                // file; otherwise no old files are deleted.
                if (xmlCurSchema != null)
                {
                    schemasInfo = new IncludedSchemasInfo();
                    string sFolder = Path.GetDirectoryName(sSchemaFilePath);
                    // Extraction loads every referenced file of the old schema, so those files
                    // must still be readable for the cleanup to run.
                    ExtractIncludes(sFolder, xmlCurSchema, schemasInfo);
                    foreach (XmlSchemaExternal xmlSchemaExternal in schemasInfo.m_xmlSchemaExternalList)
                    {
                        // Each old referenced file is looked up in the schema's folder by the
                        // location recorded on its include.
                        string sFilePath = Path.Combine(sFolder, xmlSchemaExternal.SchemaLocation);
                        if (System.IO.File.Exists(sFilePath))
                            System.IO.File.Delete(sFilePath);
                    }
                }

                // The main schema is written after the old referenced files are deleted and before
                // the new ones are written, so a new file with the same name as an old one
                // survives.
                System.IO.File.WriteAllText(sSchemaFilePath, sXmlNewSchemaText);

                // Save external schemas
                if (xmlExtSchemaList != null)
                {
                    string sSchemaDir = Path.GetDirectoryName(sSchemaFilePath);
                    foreach (KeyValuePair<string, System.Xml.Schema.XmlSchema> kvSchema in xmlExtSchemaList)
                    {
                        // Every referenced schema lands in the main schema's folder under its key,
                        // matching the flat locations that ExtractIncludes put into the includes.
                        using (XmlTextWriter writer = new XmlTextWriter(Path.Combine(sSchemaDir, kvSchema.Key), Encoding.UTF8))
                        {
                            writer.Formatting = Formatting.Indented;
                            writer.Indentation = 2;

                            kvSchema.Value.Write(writer);
                            writer.Close();
                        }

                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Writes a schema indented by two spaces in UTF-8, like the referenced schemas written by
        /// Save.
        /// </summary>
        public static void WriteSchemaToFile(string sSchemaFilePath, XmlSchema xmlSchema)
        {
            using (XmlTextWriter writer = new XmlTextWriter(
                                    sSchemaFilePath, System.Text.Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                xmlSchema.Write(writer);
                writer.Close();
            }
        }

        /// <summary>
        /// Reader settings that do not resolve external resources.
        /// </summary>
        private static XmlReaderSettings GetSafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are parsed, but with no resolver no external DTD or entity is fetched.
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;
            return settings;
        }

        /// <summary>
        /// Deserialize schema file.
        /// </summary>
        /// <param name="sSchemaPath">Path to schema file.</param>
        /// <param name="bIncludeMode">If TRUE then schema is included in another otherwise it is main schema.
        /// Used for error reporting only.</param>
        /// <returns>Deserialized schema.</returns>
        public static XmlSchema GetSchemaFromFile(string sSchemaPath, bool bIncludeMode)
        {
            // The relative-path kind means the schema is read from the file system, not
            // downloaded.
            return GetSchemaFromFile(sSchemaPath, bIncludeMode, PathType.RelPath);
        }
        /// <summary>
        /// Deserialize schema file.
        /// </summary>
        /// <param name="sSchemaFullPath">Full path to schema file.</param>
        /// <param name="bIncludeMode">If TRUE then schema is included in another otherwise it is main schema.
        /// Used for error reporting only.</param>
        /// <returns>Deserialized schema.</returns>
        public static XmlSchema GetSchemaFromFile(string sSchemaFullPath, bool bIncludeMode, PathType pathTypeOfSchemaLocation)
        {
            XmlSchema xmlSchema = null;
            bool bFound = false;
            // URLs are downloaded into memory and parsed there; any failure, download or
            // validation, is rethrown with the URL, so a URL never falls through to the file read
            // below.
            if (pathTypeOfSchemaLocation == PathType.Url)
            {
                // Try web
                using (WebClient wc = new WebClient())
                {
                    try
                    {
                        byte[] data = wc.DownloadData(sSchemaFullPath);
                        // Set before parsing; the validation handler clears it again before
                        // throwing.
                        bFound = true;
                        using (MemoryStream mStream = new MemoryStream(data))
                        {
                            xmlSchema = XmlSchema.Read(XmlReader.Create(mStream, GetSafeReaderSettings()),
                                                        new ValidationEventHandler((object sender, ValidationEventArgs e) =>
                                                        {
                                                            bFound = false;
                                                            // Throwing from the handler turns any schema
                                                            // validation message into a failure, which the catch
                                                            // below wraps.
                                                            throw new Exception(e.Message);
                                                        }));
                        }
                    }
                    catch (Exception ex)
                    {
                        string sMessage;
                        sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesIncludedSchemaWeb, sSchemaFullPath, ex.Message);
                        throw new Exception(sMessage);
                    }
                }
            }
            // Reached for relative and absolute paths, and for a URL only after a successful
            // download, in which case this block is skipped.
            if (!bFound)
            {
                //Not found as relative, last chance - absolute
                try
                {
                    using (FileStream stream = new FileStream(sSchemaFullPath, FileMode.Open, FileAccess.Read))
                    {
                        // As above, any validation message aborts the read.
                        xmlSchema = XmlSchema.Read(XmlReader.Create(stream, GetSafeReaderSettings()), new ValidationEventHandler((object sender, ValidationEventArgs e) =>
                        {
                            throw new Exception(e.Message);
                        })
                                                );
                    }
                }
                catch (Exception ex)
                {
                    string sMessage;
                    // The include flag only picks which error text is reported.
                    if (bIncludeMode)
                        sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesIncludedSchema, sSchemaFullPath, ex.Message);
                    else
                        sMessage = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorXmlTypesMissingSchema, sSchemaFullPath, ex.Message);
                    throw new Exception(sMessage);
                }
            }

            return xmlSchema;
        }

        /// <summary>
        /// Determine type of path to included file
        /// </summary>
        /// <param name="sFilePath">Path from schemaLocation attribute</param>
        /// <returns><c>URL</c> if sFilePath. <c>RelPath</c> if <paramref name="sFilePath"/> is relative path, <c>AbsPath</c> otherwise</returns>
        public static PathType GetPathType(ref string sFilePath)
        {
            // The path may be rewritten through the ref parameter: a file URI becomes its local
            // path.
            PathType pathCurType = PathType.RelPath;

            Uri uriTest = null;
            try
            {
                // Strings that Uri cannot parse, such as "sub/a.xsd", throw here and fall through
                // to the rooted-path test below.
                uriTest = new Uri(sFilePath);
            }
            catch (Exception)
            {
                uriTest = null; //Obviously, path not in form that Uri() can parse
            }

            if (uriTest != null)
            {
                if (uriTest.IsFile != true)
                {
                    return PathType.Url;
                }

                // file:// at beginning
                if (uriTest.IsUnc)
                {
                    // UNC paths such as "\\server\share\a.xsd" count as absolute and are returned
                    // unchanged.
                    return PathType.AbsPath;
                }
                else
                {
                    if (uriTest.IsAbsoluteUri)
                    {
                        sFilePath = uriTest.LocalPath;
                        return PathType.AbsPath;
                    }
                }
            }

            // Reached for strings Uri could not parse; a rooted path counts as absolute, anything
            // else as relative.
            if (Path.IsPathRooted(sFilePath))
                pathCurType = PathType.AbsPath;
            else
                pathCurType = PathType.RelPath;
            return pathCurType;
        }

        public enum PathType
        {
            Url,
            RelPath,
            AbsPath
        }

        #region Import mapping schema
        /// <summary>
        /// Extract info about xml inludes in the schema
        /// </summary>
        /// <param name="path"></param>
        /// <param name="xmlSchema"></param>
        /// <param name="includedSchemasInfo"></param>
        public static void ExtractIncludes(string path, XmlSchema xmlSchema, IncludedSchemasInfo includedSchemasInfo)
        {

            // A null schema is accepted and adds nothing, which ends the recursion.
            if (xmlSchema != null)
            {
                foreach (XmlSchemaObject obj in xmlSchema.Includes)
                {
                    // XSD only allows include, import and redefine in this collection, all of
                    // which derive from this type.
                    XmlSchemaExternal inc = (XmlSchemaExternal)obj;

                    // Imports without a location, such as a bare namespace import, are skipped and
                    // keep their place unchanged.
                    if (!String.IsNullOrEmpty(inc.SchemaLocation))
                    {
                        string sSchemaFilePath = string.Empty;
                        string sSchemaLocation = inc.SchemaLocation;
                        PathType pathCurType = GetPathType(ref sSchemaLocation);
                        // Writes the normalized form back, so a file URI in the schema becomes a
                        // plain local path.
                        inc.SchemaLocation = sSchemaLocation;

                        if (pathCurType == PathType.RelPath)
                        {
                            pathCurType = PathType.RelPath; ;
                            string sBasePath = path;
                            // The base may itself be a URL, when this call came from a downloaded
                            // schema.
                            if (GetPathType(ref sBasePath) == PathType.Url)
                            {
                                sSchemaFilePath = new Uri(new Uri(path), inc.SchemaLocation).AbsoluteUri;
                                pathCurType = PathType.Url;
                            }
                            else
                            {
                                sSchemaFilePath = Path.Combine(path, inc.SchemaLocation);
                                // Normalized to a full path so that the same file reached through
                                // different relative paths is detected as a duplicate.
                                sSchemaFilePath = Path.GetFullPath(sSchemaFilePath);
                            }
                        }
                        else
                        {
                            sSchemaFilePath = inc.SchemaLocation;
                        }

                        // Deduplication by resolved path means each file is loaded once and
                        // circular includes end.
                        if (includedSchemasInfo.IsSchemaAlreadyAdded(sSchemaFilePath) == false)
                        {
                            // The include is recorded here and its schema at the matching position
                            // below, keeping both lists aligned for
                            // CreateSchemaPath2XmlSchemaList.
                            includedSchemasInfo.m_xmlSchemaExternalList.Add(inc);
                            string sInsertName = includedSchemasInfo.GetUniqueSchemaFileName(inc.SchemaLocation);
                            includedSchemasInfo.AddSchemaPath2FileName(sSchemaFilePath, sInsertName);

                            if (inc.Schema == null)
                            {
                                XmlSchema xmlChild = GetSchemaFromFile(sSchemaFilePath, true, pathCurType);
                                if (pathCurType == PathType.RelPath)
                                {
                                    // combine out schemas
                                    sSchemaFilePath = Path.Combine(path, Path.GetDirectoryName(inc.SchemaLocation));
                                }
                                else if (pathCurType == PathType.AbsPath)
                                {
                                    // For a URL the child's full URL is kept as the base, which
                                    // the URI resolution above treats relative to the child's
                                    // folder.
                                    sSchemaFilePath = Path.GetDirectoryName(sSchemaFilePath);
                                }
                                // The reference now points at the unique flat name under which
                                // Save writes the child next to the main schema.
                                inc.SchemaLocation = sInsertName;
                                includedSchemasInfo.m_xmlSchemaList.Add(xmlChild);
                                // Recurses with the child's own base, so its relative includes
                                // resolve from where the child was read.
                                ExtractIncludes(sSchemaFilePath, xmlChild, includedSchemasInfo);
                            }
                            else
                            {
                                includedSchemasInfo.m_xmlSchemaList.Add(inc.Schema);
                                // A schema already attached to the include is walked with the
                                // current base, and its location keeps its normalized form.
                                ExtractIncludes(path, inc.Schema, includedSchemasInfo);
                            }
                        }
                        else
                        {
                            // A repeated reference is pointed at the flat name given to the first
                            // occurrence, so every reference to one file uses the same name.
                            inc.SchemaLocation = includedSchemasInfo.GetFileNameForSchemaPath(sSchemaFilePath);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
