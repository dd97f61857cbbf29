/*
 * Keeps a catalogue of XML types on disk. Each type lives in its own numbered subfolder under a
 * root folder given by the brand registry, and that subfolder holds schema.xsd, a sample XML file
 * and, for EDI types, Mapping.exe. Load scans these folders and builds an in-memory list. The
 * folder name gives the id, the schema gives the target namespace and prefix, and each XML file
 * gives the root element's local name. AddXmlType matches a chosen schema and sample to an
 * existing entry by namespace and root element, or gives it a new id. It then copies and rewrites
 * the files into the type folder, validates the sample and records the entry. Entries are keyed on
 * the namespace plus root element pair, and Add replaces any entry with the same pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using System.Xml.Schema;
using System.Xml;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;


namespace Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping
{
    public class XmlTypes
    {
        /// <summary>
        /// One catalogue entry, describing the files and identity of a single XML type folder.
        /// </summary>
        public class XmlTypeItem
        {
            public XmlTypeItem(int id,
                               string schemaFileName,
                               string xmlDataFileName,
                               string nameSpace,
                               string prefix,
                               string rootElement,
                               string path,
                               bool isEdiType)
            {
                _id = id;
                _schemaFileName = schemaFileName;
                _xmlDataFileName = xmlDataFileName;
                _nameSpace = nameSpace;
                _prefix = prefix;
                _rootElement = rootElement;
                _isEdiType = isEdiType;
                _path = path;
            }

            #region [ Properties ]

            public bool IsEDIType
            {
                get { return _isEdiType; }
                set { _isEdiType = value; }
            }

            public string SchemaFileName
            {
                get { return _schemaFileName; }
                set { _schemaFileName = value; }
            }

            public string Path
            {
                get { return _path; }
                set { _path = value; }
            }

            public string XmlDataFileName
            {
                get { return _xmlDataFileName; }
                set { _xmlDataFileName = value; }
            }

            public string Namespace
            {
                get { return _nameSpace; }
                set { _nameSpace = value; }
            }

            public string Prefix
            {
                get { return _prefix; }
                set { _prefix = value; }
            }
            public string RootElement
            {
                get { return _rootElement; }
                set { _rootElement = value; }
            }

            #endregion

            #region [ Class Members ]

            /// <summary>
            /// The id has no public property; the outer class reads it directly to build the
            /// four-digit folder name and to reuse an id when an existing type is updated.
            /// </summary>
            internal int _id;
            private bool _isEdiType;
            private string _schemaFileName;
            private string _path;
            private string _xmlDataFileName;
            private string _nameSpace;
            private string _prefix;
            private string _rootElement;

            #endregion
        }

        /// <summary>
        /// The two file names below are the fixed names given to the copied schema and sample
        /// inside every type folder.
        /// </summary>
        private const string XMLTYPES_FOLDER_NAME = "XmlTypes";
        private const string XMLTYPES_SCHEMA_FILENAME = "schema.xsd";
        private const string XMLTYPES_SAMPLE_FILENAME = "sample.xml";
        private readonly string _xmlTypesPath;
        /// <summary>
        /// Shared in-memory catalogue, filled by Load and kept in step with the folders by
        /// AddXmlType and RemoveXmlType.
        /// </summary>
        private List<XmlTypeItem> _xmlTypes = new List<XmlTypeItem>();
        public string XmlTypesPath { get { return _xmlTypesPath; } }

        /// <summary>
        /// The root folder is fixed at construction, so every folder path built later is relative
        /// to this one value.
        /// </summary>
        public XmlTypes()
        {
            _xmlTypesPath = BrandProviderRegistry.Instance().GetXmlTypesPath();
        }

        /// <summary>
        /// A missing root folder is not an error: it yields an empty catalogue.
        /// </summary>
        public static XmlTypes Load()
        {
            XmlTypes xmlTypes = new XmlTypes();
            if (!Directory.Exists(xmlTypes._xmlTypesPath))
                return xmlTypes;

            // Subdirectories
            string[] subfolders = Directory.GetDirectories(xmlTypes._xmlTypesPath);
            // Each subfolder must be named with an integer id and contain schema.xsd. A
            // non-numeric folder name makes Int32.Parse throw, and a missing schema makes
            // GetNamespace throw, so either one aborts the whole load.
            foreach (string subfolder in subfolders)
            {
                // Xml data
                string[] xmls = Directory.GetFiles(subfolder, "*.xml");
                // One entry is added per XML file found. Because Add replaces entries with the
                // same namespace and root element, files that share these collapse into the last
                // one read.
                foreach (string xml in xmls)
                {
                    // XmmlType Id
                    string path = Path.GetDirectoryName(xml);
                    // The id is the last segment of the file's directory, so a file in folder
                    // "0012" gives id 12.
                    int index = path.LastIndexOf(Path.DirectorySeparatorChar);
                    String stringId = path.Substring(index + 1);
                    int typeId = Int32.Parse(stringId);

                    // Path
                    string schemaPath = Path.Combine(path, XMLTYPES_SCHEMA_FILENAME);

                    // Namespace & (Prefix)
                    string prefix = string.Empty;
                    // The namespace comes from the fixed schema.xsd, while XmlDataFileName records
                    // the actual XML file name found.
                    string nameSpace = xmlTypes.GetNamespace(schemaPath, ref prefix);

                    // Is EDI
                    string mappingExePath = Path.Combine(path, "Mapping.exe");
                    bool isEdiType = File.Exists(mappingExePath);  // Only EDI contains the mapping.exe file

                    // Root name
                    bool isXmlMappingNamespace = false;
                    // The mapping-namespace flag is filled in but not used here.
                    string rootName = GetRootElement(xml, ref isXmlMappingNamespace);

                    // Fill the XmlTypes collection
                    xmlTypes.Add(typeId, XMLTYPES_SCHEMA_FILENAME, Path.GetFileName(xml), nameSpace, prefix, rootName, path, isEdiType);
                }
            }

            return xmlTypes;
        }

        /// <summary>
        /// Returns the live list itself, so changes made by a caller alter the catalogue.
        /// </summary>
        public List<XmlTypeItem> GetDataSource()
        {
            return _xmlTypes;
        }

        public List<XmlTypeItem> GetDataSource(bool isEdi)
        {
            // FindAll builds a new list holding only the EDI or only the non-EDI entries.
            return _xmlTypes.FindAll(p => p.IsEDIType == isEdi);
        }

        /// <summary>
        /// Adding a new XmlType
        /// </summary>        
        public void AddXmlType(bool isEdiType)
        {
            // Runs the schema dialog, then an information prompt, then the sample dialog. The
            // overload below is called only if all three are confirmed, and its result is ignored.
            using (OpenFileDialog openFileDialogSchema = new OpenFileDialog())
            {
                string sSchemaPath = string.Empty;
                string sXmlDataPath = string.Empty;

                // Select Schema file
                openFileDialogSchema.Filter = Resources.XmlTypeOpenSchemaDialogFilter;
                openFileDialogSchema.Title = Resources.XmlTypeOpenSchemaDialogTitle;
                if (openFileDialogSchema.ShowDialog() == DialogResult.OK &&
                    DialogResult.OK == MessageBox.Show(Resources.XmlTypeXmlDataInfo, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    DialogResult result = DialogResult.Cancel;

                    //Select xml data
                    using (OpenFileDialog openFileDialog = new OpenFileDialog
                    {
                        Filter = Resources.XmlTypeOpenXmlDataDialogFilter,
                        Title = Resources.XmlTypeOpenXmlDataDialogTitle
                    })
                    {
                        result = openFileDialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            sSchemaPath = openFileDialogSchema.FileName;
                            sXmlDataPath = openFileDialog.FileName;
                            AddXmlType(sSchemaPath, sXmlDataPath, isEdiType);                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides between updating and inserting. An entry with the same target namespace and root
        /// element counts as the same type, and the user must confirm overwriting it. Returns false
        /// if the user cancels.
        /// </summary>
        public bool AddXmlType(string sSchemaSourceFilePath, string sXmlSourceFilePath, bool isEdiType)
        {
            // Type Namespace & (prefix)
            string prefix = string.Empty;
            string nameSpace = GetNamespace(sSchemaSourceFilePath, ref prefix);

            // Type Xml root
            bool isXmlMappingNamespace = false;
            string rootName = GetRootElement(sXmlSourceFilePath,ref isXmlMappingNamespace);

            // Search collection to decide whether the new xml type is already in or not
            var xmlType = _xmlTypes.Find(delegate(XmlTypeItem item) { return (item.Namespace == nameSpace) && (item.RootElement == rootName); });
            bool allowInsert = true;
            if ((xmlType != null) && (DialogResult.OK != MessageBox.Show(Resources.XmlTypeSchemaUpdateInfo, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Information)))
                allowInsert = false;

            // Proceed inserting in TypeDefinition directory                                     
            if (allowInsert)
            {
                // An existing type keeps its id and folder. A new one takes the highest id plus
                // one, so with ids 3 and 7 present the new type gets 8 and the folder "0008".
                int Id = (xmlType != null) ? xmlType._id : GetMaxXmlTypeId() + 1;
                // Passing true for bExistingType makes the next overload skip folder creation,
                // since the folder is expected to exist already.
                return AddXmlType(Id, sSchemaSourceFilePath, sXmlSourceFilePath, (xmlType != null), isEdiType);
            }

            return false;
        }

        /// <summary>
        /// Namespace and root element are read again from the source files here, because this
        /// overload can also be called directly with an explicit id.
        /// </summary>
        public bool AddXmlType(int Id, string sSchemaSourceFilePath, string sXmlSourceFilePath, bool bExistingType, bool isEdiType)
        {
            string sSchemaFileName = XMLTYPES_SCHEMA_FILENAME;
            string sXmlSampleFileName = XMLTYPES_SAMPLE_FILENAME;
            // The folder path is fixed before anything is copied, and it is also used in the error
            // message if a later step fails.
            string sPath = Path.Combine(_xmlTypesPath, GetXmlTypeSubfolderById(Id));

            // Nampespace & Prefix
            string prefix = string.Empty;
            string nameSpace = GetNamespace(sSchemaSourceFilePath, ref prefix);

            // Xml root name 
            bool isXmlMappingNamespace = false;
            string rootName = GetRootElement(sXmlSourceFilePath,ref isXmlMappingNamespace);

            // Create directory if not exists
            if (!bExistingType)
                CreateDirectory(sPath);

            // Gathers every schema the sample must be validated against. The main schema is
            // registered first, followed by four shared schemas from the config file's folder and
            // then anything the main schema includes or imports.
            IncludedSchemasInfo includedSchemasInfo = new IncludedSchemasInfo();
            try
            {
                // Copy physical files to target directory
                string sCommonSchemaSourceFolderPath = Path.GetDirectoryName(sSchemaSourceFilePath);
                string sValidationSchemaFilename = Path.GetFileName(sSchemaSourceFilePath);

                XmlSchema mainSchema = InputSchema.GetSchemaFromFile(sSchemaSourceFilePath,true);

                // add main schema to the list, for being processed first
                includedSchemasInfo.AddSchemaPath2FileName(sSchemaSourceFilePath, sValidationSchemaFilename);
                
                // add related chema to the list
                includedSchemasInfo.AddSchemaPath2FileName(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()), InputSchema.SchemaName);
                includedSchemasInfo.AddSchemaPath2FileName(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()), InputSchema.MsgHeaderSchemaName);
                includedSchemasInfo.AddSchemaPath2FileName(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()), InputSchema.DefaultSchemaName);
                includedSchemasInfo.AddSchemaPath2FileName(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()), Batch2Schema.SchemaName);

                // Extract include/import downlevel schemas
                InputSchema.ExtractIncludes(sCommonSchemaSourceFolderPath, mainSchema, includedSchemasInfo);

                // Generate Path2filename schema list dictionary
                var schemaPath2XmlSchemaList = InputSchema.CreateSchemaPath2XmlSchemaList(includedSchemasInfo);
                
                // Copy sample file in destination folder
                File.Copy(sXmlSourceFilePath, Path.Combine(sPath, XMLTYPES_SAMPLE_FILENAME), true);
                
                // Copy Mapping.exe if required
                if (isEdiType)
                {
                    // For EDI types, Mapping.exe must sit beside the source schema. If it is
                    // absent, File.Copy throws and the catch below reports the failure.
                    string sMappingSourceFile = Path.Combine(sCommonSchemaSourceFolderPath, "Mapping.exe");
                    string sMappingDestFile = Path.Combine(sPath, "Mapping.exe");
                    File.Copy(sMappingSourceFile, sMappingDestFile, true);
                }
                
                // Add Schema location to the sample xml
                SetSchemaLocationInXmlSample(Path.Combine(sPath, XMLTYPES_SAMPLE_FILENAME), XMLTYPES_SCHEMA_FILENAME, nameSpace);

                // Copy XmlSchema files to destination Path                
                InputSchema.WriteSchemaToFile(Path.Combine(sPath, XMLTYPES_SCHEMA_FILENAME), mainSchema);
                foreach (var pair in schemaPath2XmlSchemaList)
                {
                    // Each dependent schema is written under its own file name beside schema.xsd,
                    // so relative include and import references resolve inside the type folder.
                    InputSchema.WriteSchemaToFile(Path.Combine(sPath, Path.GetFileName(pair.Key)), pair.Value);
                }                

                // Finally, validate sample xml (we want to ensure Schema and Sample are right)
                includedSchemasInfo.m_xmlSchemaList.Add(mainSchema); 
                // The main schema is added to the list just before this call, so the copied sample
                // is checked against it together with every dependent schema. The first problem
                // throws.
                Validate(includedSchemasInfo, Path.Combine(sPath, XMLTYPES_SAMPLE_FILENAME));

                // Add to the list
                Add(Id, sSchemaFileName, sXmlSampleFileName, nameSpace, prefix, rootName, sPath, isEdiType);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception. Its message is the original
                // message, a newline, then the resource text followed by the type folder path.
                string msg = Resources.MessageErrorAddingXMLType + sPath;
                throw new Exception(ex.Message + "\n" + msg);
            }                        
        }        

        /// <summary>
        /// The list entry is removed only if the type folder exists; if the folder is gone, the
        /// entry stays in the catalogue.
        /// </summary>
        public void RemoveXmlType(XmlTypes.XmlTypeItem xmlType)
        {
            string sPath = Path.Combine(_xmlTypesPath, GetXmlTypeSubfolderById(xmlType._id));
            if (Directory.Exists(sPath))
            {
                // delete directory content
                DeleteDirectory(sPath);

                // remove item from the collection
                this.Remove(xmlType);
            }
        }

        public void EditXmlData()
        { }

        /// <summary>
        /// Does nothing if the folder exists. A creation failure is rethrown with a message built
        /// from the path and the original error text.
        /// </summary>
        public void CreateDirectory(string sPath)
        {
            if (!Directory.Exists(sPath))
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                }
                catch (Exception ex)
                {
                    string msg = string.Format(Resources.MessageErrorCreatingDirectory, sPath, ex.Message);
                    throw new Exception(msg);
                }
            }
        }

        /// <summary>
        /// Top-level files are deleted one by one before a recursive delete, which also removes any
        /// subfolders.
        /// </summary>
        public void DeleteDirectory(string sPath)
        {
            string[] files = Directory.GetFiles(sPath);
            foreach (string file in files)
            {
                File.Delete(file);
            }
            Directory.Delete(sPath, true);
        }

        /// <summary>
        /// The schemas are added to the document's schema set before Validate runs.
        /// </summary>
        private void Validate(IncludedSchemasInfo includedSchemasInfo, string sXmlSampleFilePath)
        {
            // Validation Document
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch any external resources the sample refers
            // to.
            xmlDoc.XmlResolver = null;

            // Load sample file
            xmlDoc.Load(sXmlSampleFilePath);

            // Provide Schema
            foreach (XmlSchema xmlSchema in includedSchemasInfo.m_xmlSchemaList)
                xmlDoc.Schemas.Add(xmlSchema);

            // Validation
            xmlDoc.Validate(delegate(object sender, ValidationEventArgs e)
            {
                // The handler throws on its first call, so validation stops at the first reported
                // issue, with a message naming the sample file.
                string error = string.Format(Resources.MessageErrorXmlTypesXmlSampleValidation, Path.GetFileName(sXmlSampleFilePath), e.Message);
                throw new Exception(error);
            });
        }

        /// <summary>
        /// Set schma location, to the correponding xml sample
        /// </summary>
        public static void SetSchemaLocationInXmlSample(string sXmlSampleFilePath, string sSchemaFileName, string sNameSpace)
        {
            // Xml document
            XmlDocument xmlDoc = new XmlDocument();
            // Rewrites the sample file in place. Any load failure is reported with the file name.
            xmlDoc.XmlResolver = null;

            // Load sample file
            try { xmlDoc.Load(sXmlSampleFilePath); }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.MessageErrorXmlTypesXmlData, Path.GetFileName(sXmlSampleFilePath), ex.Message);
                throw new Exception(msg);
            }

            // The document's last child node is treated as the root element.
            XmlNode rootElement = xmlDoc.LastChild;

            // if exist schemaLocation, remove it
            if (rootElement.Attributes != null)
            {
                // The name test is case-insensitive and matches both xsi:schemaLocation and
                // xsi:noNamespaceSchemaLocation. Only the first matching attribute is removed
                // before the new one is added.
                var hasAttributeSchemaLocation = rootElement.Attributes.Cast<XmlAttribute>().Any(a => a.Name.ToLower().Contains("schemalocation"));
                if (hasAttributeSchemaLocation)
                {
                    XmlAttribute attributeSchemaLocation = rootElement.Attributes.Cast<XmlAttribute>().First(a => a.Name.ToLower().Contains("schemalocation"));
                    rootElement.Attributes.Remove(attributeSchemaLocation);
                }
            }

            // add attribute schemaLocation
            string schemaLocation;
            string sFormatter;
            // With namespace "urn:a" and file "schema.xsd", xsi:schemaLocation gets "urn:a
            // schema.xsd". With an empty namespace, xsi:noNamespaceSchemaLocation gets just
            // "schema.xsd".
            if (!string.IsNullOrEmpty(sNameSpace))
            {
                schemaLocation = string.Format("{0} {1}", sNameSpace, sSchemaFileName);
                sFormatter = "schemaLocation";
            }
            else
            {
                schemaLocation = string.Format("{0}", sSchemaFileName);
                sFormatter = "noNamespaceSchemaLocation";
            }

            // The xsi prefix is declared on the root element so the attribute created next
            // serializes with that prefix.
            xmlDoc.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

            XmlAttribute attribute = xmlDoc.CreateAttribute("xsi", sFormatter, "http://www.w3.org/2001/XMLSchema-instance");
            attribute.Value = schemaLocation;
            xmlDoc.DocumentElement.SetAttributeNode(attribute);

            // Save
            xmlDoc.Save(sXmlSampleFilePath);
        }

        /// <summary>
        /// The "0000" format pads to at least four digits: 5 gives "0005", and 12345 stays "12345".
        /// Load parses these names back with Int32.Parse.
        /// </summary>
        public string GetXmlTypeSubfolderById(int Id)
        {
            return Id.ToString("0000");
        }

        public XmlTypeItem GetXmlTypeById(int id)
        {
            // Returns the first entry with this id, or null when none matches.
            return _xmlTypes.Find(delegate(XmlTypeItem xmlType) { return (id == xmlType._id); });
        }

        public XmlTypeItem GetXmlTypeByNspcAndRootElement(string nameSpace, string rootElement)
        {
            // A null namespace is normalised to empty, because entries built by this class store
            // an empty string when a schema has no target namespace.
            nameSpace = nameSpace ?? string.Empty;
            return _xmlTypes.Find(delegate(XmlTypeItem xmlType) { return ((nameSpace == xmlType.Namespace) && (rootElement == xmlType.RootElement)); });
        }

        /// <summary>
        /// Removes any entry with the same namespace and root element before appending, so entries
        /// added through this method never duplicate a pair.
        /// </summary>
        private XmlTypeItem Add(int Id, string sSchemaFileName, string sXmlSampleFileName, string sNamespace, string sPrefix, string sRootElement, string path, bool isEdiType)
        {
            // Cleaning
            var item = _xmlTypes.Find(delegate(XmlTypeItem xmlType) { return (xmlType.Namespace == sNamespace) && (xmlType.RootElement == sRootElement); });
            if (item != null)
                _xmlTypes.Remove(item);

            // Add/Update
            XmlTypeItem xmlTypeItem = new XmlTypeItem(Id, sSchemaFileName, sXmlSampleFileName, sNamespace, sPrefix, sRootElement, path, isEdiType);
            _xmlTypes.Add(xmlTypeItem);

            return xmlTypeItem;
        }

        /// <summary>
        /// The lookup compares item references, so only the exact instance held in the list is
        /// removed.
        /// </summary>
        private void Remove(XmlTypeItem XmlType)
        {
            if(_xmlTypes.Contains(XmlType))
                _xmlTypes.Remove(XmlType);
        }

        /// <summary>
        /// Returns 0 for an empty catalogue, so the first new type gets id 1 and folder "0001".
        /// </summary>
        internal int GetMaxXmlTypeId()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GetMaxXmlTypeId");
            int maxId = 0;
            foreach (XmlTypeItem xmlTypeItem in _xmlTypes)
            {
               if (xmlTypeItem._id > maxId)
                {
                    maxId = xmlTypeItem._id;
                }
            }

            // Log
            _logger.Debug(string.Format("Max XmlType Id = {0}", maxId));
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GetMaxXmlTypeId");

            return maxId;
        }

        #region Xml related functions

        /// <summary>
        /// Used as the handler while a schema is read. Any reported issue throws, and
        /// GetNamespace's catch then rewraps it as an invalid-schema message with the file name.
        /// </summary>
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            string sErrorMessage = string.Format(Resources.MessageErrorXmlTypesXmlSchemaValidation, args.Message);
            throw new Exception(sErrorMessage);
        }                  

        /// <summary>
        /// Returns the schema's target namespace, or an empty string if it has none. The prefix
        /// bound to that namespace is returned through sPrefix.
        /// </summary>
        private string GetNamespace(string schemaPath, ref string sPrefix)
        {
            // Namespaces
            XmlReader sourceFileReader = XmlReader.Create(schemaPath);
            XmlSchema schema;
            try
            {
                schema = XmlSchema.Read(sourceFileReader, new ValidationEventHandler(ValidationCallBack));
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.MessageErrorXmlTypesXmlSchemaInvalid, Path.GetFileName(schemaPath), ex.Message);
                throw new Exception(msg);
            }
            finally
            {
                sourceFileReader.Close();
            }

            // Get target namespace
            string sTargetNamespace = schema.TargetNamespace ?? string.Empty;

            // Get prefix related to target namespace
            sPrefix = string.Empty;
            // The prefix is the name of the first namespace declaration whose URI equals the
            // target namespace. xmlns:po="urn:po" with targetNamespace "urn:po" gives "po", while
            // a default-namespace declaration gives an empty prefix.
            if (!string.IsNullOrEmpty(sTargetNamespace))
            {
                var ns = schema.Namespaces.ToArray();
                foreach (var qname in ns)
                {
                    if (sTargetNamespace == qname.Namespace)
                    {
                        sPrefix = qname.Name;
                        break;
                    }
                }
            }

            return schema.TargetNamespace ?? string.Empty;
        }

        /// <summary>
        /// Returns the local name of the document's last child, so a root of po:Order yields
        /// "Order". Malformed XML and other load failures are reported with different messages.
        /// </summary>
        public static string GetRootElement(string xmlDataPath, ref bool bIsXmlMappingNamespace)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(xmlDataPath);
            }
            catch (XmlException ex)
            {
                string msg = string.Format(Resources.MessageErrorXmlTypesXmlDataInvalid, Path.GetFileName(xmlDataPath), ex.Message);
                throw new Exception(msg);
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.MessageErrorXmlTypesXmlData, Path.GetFileName(xmlDataPath), ex.Message);
                throw new Exception(msg);
            }

            XmlNode rootElement = xmlDoc.LastChild;

            // Only element nodes carry attributes. For any other last node the flag is left
            // unchanged.
            if (rootElement.Attributes == null)
                return rootElement.LocalName;

            // The flag becomes true when any root attribute value equals the mapping namespace,
            // for example an xmlns declaration of that URI.
            bIsXmlMappingNamespace = rootElement.Attributes.Cast<XmlAttribute>().Any(attr => attr.Value == InputSchema.XmlMappingNameSpace);

            return rootElement.LocalName;
        }
        #endregion    

        #region Member Variables
        /// <summary>
        /// Shared by all instances and written to while the highest id is computed.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(XmlTypes));
        #endregion
    }
}
