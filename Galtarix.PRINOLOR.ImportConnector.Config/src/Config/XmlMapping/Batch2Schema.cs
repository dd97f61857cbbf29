/*
 * Builds an XSD describing a batch's XML output plus a sample XML stub, and writes both through
 * InputSchema.Save. In Simple mode BuildSchema reads batch, document and folder class definitions
 * through ACMetadataWrapper and assembles a root "Batch" element from up to five optional
 * sections, each a sequence with one element per field; Generic mode loads an existing output.xsd
 * instead. BuildSampleXmlData creates only the sample's root element. Field names become tag names
 * through a reversible escaping, with the raw name kept as annotation. Save writes whatever the
 * two members hold, so both builders run before it.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.ACFaxShare.AscentCaptureData;

namespace Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping
{
    public class Batch2Schema
    {
        #region Constants

        private const string SCHEMA_NAMESPACE = "http://www.w3.org/2001/XMLSchema";
        /// <summary>
        /// Both root names are "Batch", so the mapping mode does not change the sample's root
        /// element name.
        /// </summary>
        public  static string SIMPLE_SCHEMA_ROOT_ELEMENT = "Batch";
        public  static string GENERIC_SCHEMA_ROOT_ELEMENT = "Batch";
        public  static string SCHEMA_FILENAME = "output.xsd";
        public  static string OUTPUT_XMLSAMPLE_FILENAME = "Output.xml";
        /// <summary>
        /// Escape character for tag names: a space becomes two of it, and any other invalid
        /// character becomes it followed by four lowercase hex digits.
        /// </summary>
        private const char XmlNamesQuote = '_';
        #endregion

        #region properies

        public static string SchemaName
        {
            get { return SCHEMA_FILENAME; }
        }

        public static string XmlSampleName
        {
            get
            {
                return OUTPUT_XMLSAMPLE_FILENAME;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Schema under construction; Simple mode fills it, while Generic mode replaces it with one
        /// loaded from file.
        /// </summary>
        private XmlSchema m_xmlSchema = null;
        /// <summary>
        /// Holds only one root element, so BuildSampleXmlData works once per instance; a second
        /// call fails and surfaces as the wrapped exception below.
        /// </summary>
        private XmlDocument m_SampleXml = null;
        #endregion

        #region Constructors

        public Batch2Schema()
        {
            m_xmlSchema = new XmlSchema();
            m_SampleXml = new XmlDocument();
        }

        #endregion


        #region Methods

        public void BuildSampleXmlData(string sBatchName,
                                       eXmlMappingMode xmlmappingMode) 
        {
            try
            {

                string root_element = xmlmappingMode == eXmlMappingMode.Generic ? GENERIC_SCHEMA_ROOT_ELEMENT :
                                                                                  SIMPLE_SCHEMA_ROOT_ELEMENT;

                XmlElement rootEl = m_SampleXml.CreateElement(root_element);
                rootEl.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

                // Created in the XMLSchema-instance namespace with prefix xsi, giving the root
                // xsi:noNamespaceSchemaLocation="output.xsd", so the sample names the schema by
                // that relative file name.
                XmlAttribute nmSpaceAttr = m_SampleXml.CreateAttribute("xsi", "noNamespaceSchemaLocation",
                                                  "http://www.w3.org/2001/XMLSchema-instance");
                nmSpaceAttr.Value = SCHEMA_FILENAME;
                rootEl.SetAttributeNode(nmSpaceAttr);

                m_SampleXml.AppendChild(rootEl);

            }
            catch (Exception ex)
            {
                // Any failure is replaced by a new Exception whose message combines a resource
                // text, the sample file name and the original message.
                string msg = String.Format(Resources.MessageErrorXmlTypesXmlData,
                                           OUTPUT_XMLSAMPLE_FILENAME, ex.Message);
                throw new Exception(msg);
            }
        }

        
        public void BuildSchema(string sBatchName, string sDocumentName, string sFolderName,
                                             eXmlMappingMode xmlmappingMode)
        {
            if (xmlmappingMode == eXmlMappingMode.Simple)
            {
                m_xmlSchema.ElementFormDefault = XmlSchemaForm.Qualified;
                m_xmlSchema.AttributeFormDefault = XmlSchemaForm.Unqualified;
                m_xmlSchema.Version = "1.0";
                m_xmlSchema.Namespaces = new XmlSerializerNamespaces();
                m_xmlSchema.Namespaces.Add("xs", SCHEMA_NAMESPACE);

                // Get field collections 
                BatchClass batchClass = ACMetadataWrapper.GetBatchClass(sBatchName);
                DocumentClass docClass = ACMetadataWrapper.GetDocumentClass(sBatchName, sDocumentName);
                FolderClass folderClass = ACMetadataWrapper.GetFolderClass(sBatchName, sFolderName);

                // A missing folder or document class yields an empty field list, so its sections
                // are simply left out.
                IndexFieldDefinition[] folderFields;
                if (folderClass != null)
                {
                    folderFields = ACMetadataWrapper.GetAllFolderFieldDefinitions(folderClass);
                }
                else
                {
                    folderFields = new IndexFieldDefinition[] { };
                }

                IndexFieldDefinition[] docFields;

                if (docClass != null)
                {
                    docFields = ACMetadataWrapper.GetAllIndexFieldDefinitions(docClass);
                }
                else
                {
                    docFields = new IndexFieldDefinition[] { };
                }

                // Expected batch totals are document fields with BatchTotals "1", document-level
                // fields those with no table name; the filters are independent, so a flagged field
                // without a table appears in both sections.
                IndexFieldDefinition[] expBatchFields = Array.FindAll(docFields, delegate(IndexFieldDefinition indField)
                {
                    
                    return indField.BatchTotals == "1";
                });
                IndexFieldDefinition[] docScFields = Array.FindAll(docFields, delegate(IndexFieldDefinition indField)
                {
                    return indField.TableName == null || indField.TableName == "";
                });
                BatchFieldDefinition[] batchFields = batchClass.BatchFieldDefinitions;

                List<XmlSchemaElement> elementList = new List<XmlSchemaElement>();

                // Receives each section's computed minOccurs through ref; section calls overwrite
                // it, and it is read back only in the table loop.
                int batchOccs =0;
                // Sections are added only when they have fields, in this fixed order, which
                // becomes their order in the root sequence.
                if (batchFields != null && batchFields.Length > 0)
                {
                   
                        elementList.Add(GenerateFieldsSequence("BatchFields", sBatchName, batchFields, ref batchOccs));
                }

                if (expBatchFields != null && expBatchFields.Length > 0)
                {
                    
                        elementList.Add(GenerateFieldsSequence("ExpectedBatchTotalFields", sBatchName, expBatchFields, ref batchOccs));
                    
                }

                if (folderFields != null && folderFields.Length > 0)
                {
                    
                        elementList.Add(GenerateFieldsSequence("FolderFields", sBatchName, folderFields, ref batchOccs));
                    
                }

                if (docScFields != null && docScFields.Length > 0)
                {
                    
                        elementList.Add(GenerateFieldsSequence("DocumentFields", sBatchName, docScFields, ref batchOccs));
                    
                    
                }

                List<XmlSchemaElement> tablesList;
                int tableOccs;

                // Each table becomes an element named by its escaped table name and annotated with
                // the raw name, holding one "Row" element whose children are the document fields
                // carrying that TableName.
                if (docClass != null && docClass.TableDefinitions != null && docClass.TableDefinitions.Length != 0 )
                {
                    tablesList = new List<XmlSchemaElement>();
                    tableOccs = 0;
                    Predicate<IndexFieldDefinition> predicate = null;
                    TableDefinition currentTable;
                    foreach (TableDefinition tab in docClass.TableDefinitions)
                    {
                        currentTable = tab;
                        // The predicate is created once, but it reads currentTable, which is reassigned on
                        // every pass. Each FindAll therefore filters by the current table's name.
                        if (predicate == null)
                        {
                            predicate = indField => indField.TableName == currentTable.Name;
                        }
                        IndexFieldDefinition[] rowFields;
                        rowFields = Array.FindAll(docFields, predicate);
                        XmlSchemaElement seqElement = GenerateFieldsSequence("Row", sBatchName, rowFields, ref batchOccs);
                        tablesList.Add(GenerateSeqElement(FieldName2XmlTagName(tab.Name), tab.Name, seqElement, batchOccs));
                        // Sums the table minOccurs values; for example tables with 0, 1 and 1 give
                        // 2, which the next line clamps to 1, making DocumentTables required.
                        tableOccs += batchOccs;

                    }
                    tableOccs = tableOccs > 0 ? 1 : 0;
                    
                    elementList.Add(GenerateSeqElement("DocumentTables", null, tablesList, tableOccs));
                }

                // -1 leaves MinOccurs at its default of 1, so the root element is required.
                XmlSchemaElement rootElement = GenerateSeqElement(SIMPLE_SCHEMA_ROOT_ELEMENT, null, elementList, -1);
                m_xmlSchema.Items.Add(rootElement);

            }
            else
            {
                // Generic mode ignores the batch, document and folder names and loads output.xsd
                // from the configuration file's directory.
                m_xmlSchema = InputSchema.GetSchemaFromFile(Path.Combine(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()),
                                                            SCHEMA_FILENAME), false);
            }
            
        }

        public void Save(string sSchemaFilePath, string sXmlSampleFilePath)
        {
            InputSchema.Save(sSchemaFilePath, m_xmlSchema,  null, sXmlSampleFilePath, m_SampleXml, true);
            
        }

        /// <summary>
        /// Generate element containing sequence of single field
        /// </summary>
        /// <param name="oFieldsArr">Array of BatchFieldDefinition or
        /// IndexFieldDefinition with 0 length is skipped</param>

        private XmlSchemaElement GenerateFieldsSequence(string sElementName, string sBatchName,
                                                        object[] oFieldsArr, ref int containerMinOccurs)
        {
            List<XmlSchemaElement> elementList = new List<XmlSchemaElement>();

            int minOccurs = 0;
            foreach (object oFld in oFieldsArr)
            {
                string sFieldName = String.Empty;
                string sFieldType = String.Empty;
                string sRequired = String.Empty;
                // Exact type comparison: an element of any other type, a subclass included, keeps
                // empty name, type and required strings.
                if (oFld.GetType() == typeof(BatchFieldDefinition))
                {
                     sFieldName = ((BatchFieldDefinition)oFld).Name;
                     sFieldType = ((BatchFieldDefinition)oFld).FieldTypeName;
                     sRequired = ((BatchFieldDefinition)oFld).Required;
                }
                else if (oFld.GetType() == typeof(IndexFieldDefinition))
                {
                    sFieldName = ((IndexFieldDefinition)oFld).Name;
                    sFieldType = ((IndexFieldDefinition)oFld).FieldTypeName;
                    sRequired = ((IndexFieldDefinition)oFld).Required;
                
                }

                // The type is looked up by name within the batch, but GetXmlType as shown does not
                // use it.
                FieldType fType = ACMetadataWrapper.GetFieldType(sFieldType, sBatchName);

                int maxStrLength;
                int maxDigitLength;
                int maxDecimalLength;
                string xmlType = GetXmlType(fType, out maxStrLength,
                                                    out maxDigitLength, out maxDecimalLength);

                XmlSchemaElement fieldEl = new XmlSchemaElement();
                AddAnnotation(fieldEl, sFieldName);
                fieldEl.Name = FieldName2XmlTagName(sFieldName);
                
                // Only Required "1" makes the field mandatory; any other value makes it optional.
                fieldEl.MinOccurs = sRequired == "1" ? 1 : 0;
                minOccurs += (int)fieldEl.MinOccurs;

                if (xmlType != null)
                {
                    // -1 means no length facet, so the element just takes the named built-in type.
                    if (maxStrLength != -1)
                    {
                        XmlSchemaSimpleType simpleType = new XmlSchemaSimpleType();
                        fieldEl.SchemaType = simpleType;
                        XmlSchemaSimpleTypeRestriction restict = new XmlSchemaSimpleTypeRestriction();
                        restict.BaseTypeName = new XmlQualifiedName(xmlType, SCHEMA_NAMESPACE);
                        XmlSchemaLengthFacet maxLen = new XmlSchemaLengthFacet();
                        maxLen.Value = maxStrLength.ToString();
                        restict.Facets.Add(maxLen);
                        simpleType.Content = restict;
                    }
                    else
                    {
                        fieldEl.SchemaTypeName = new XmlQualifiedName(xmlType, SCHEMA_NAMESPACE);
                    
                    }
                }
                elementList.Add(fieldEl);

            }

            // The container is required when any field is: Required values "1", "0", "1" give
            // minOccurs 2 and a container minOccurs of 1, also passed back through ref. An empty
            // array gives an empty sequence with minOccurs 0.
            containerMinOccurs = minOccurs > 0 ? 1: 0;
            return GenerateSeqElement(sElementName, null, elementList, containerMinOccurs);
        }

        /// <summary>
        /// Wraps the single element in a list and delegates to the list overload.
        /// </summary>
        private XmlSchemaElement GenerateSeqElement(string sElementName, string sAnnotation, XmlSchemaElement elem,
                                                        int minOccurs)
        {
           
            List<XmlSchemaElement> elemList = new List<XmlSchemaElement>();
            elemList.Add(elem);
            return GenerateSeqElement(sElementName, sAnnotation, elemList, minOccurs);
        }

        // generates complex element containing sequence of other elements
        // sAnnoText - text value of the element annotation
        private XmlSchemaElement GenerateSeqElement(string sElementName, string sAnnoText,
                                                    List<XmlSchemaElement> elemList, int minOccurs)
        {
            XmlSchemaElement newEl = new XmlSchemaElement();
            XmlSchemaComplexType complexTypeFields = new XmlSchemaComplexType();
            XmlSchemaSequence batchTotalFieldsSeq = new XmlSchemaSequence();

            newEl.Name = sElementName;
            newEl.SchemaType = complexTypeFields;

            // -1 leaves MinOccurs unset, so the default of 1 applies.
            if (minOccurs != -1)
            {
                newEl.MinOccurs = minOccurs;
            }

            // Null means no annotation; table elements pass their raw table name here.
            if (sAnnoText != null)
            {
                AddAnnotation(newEl, sAnnoText);
            }

            elemList.ForEach(delegate(XmlSchemaElement elem)
            {
                batchTotalFieldsSeq.Items.Add(elem);
            });
            
            complexTypeFields.Particle = batchTotalFieldsSeq;

            return newEl;
        }

        /// <summary>
        /// Mapp UI Field Name to XML Tag Name
        /// there are char quoting: 
        ///           '_'  => "_XXXX" ;
        ///           ' ' => "__"
        /// (all unvalid chars are quoted in the same way
        /// as the quote char) 
        /// </summary>
        public string FieldName2XmlTagName(string sFieldName)
        {
            // Regex character class of characters allowed first in an XML name; '_' and '-' are
            // outside it, so a literal underscore in a field name is always escaped, which keeps
            // the mapping reversible.
            string nameStartChar = ":A-Z" +
                                    "a-z" +
                                    "\x00c0-\x00d6" +
                        "\x00d8-\x00f6" +
                        "\x00f8-\x02ff" +
                        "\x0370-\x037d" +
                        "\x037f-\x1fff" +
                        "\x200c-\x200d" +
                        "\x2070-\x218f" +
                        "\x2c00-\x2fef" +
                        "\x3001-\xd7ff" +
                        "\xf900-\xfdcf" +
                        "\xfdf0-\xfffd";

            // valid start tokens
            Regex startReg = new Regex(String.Format("^[^{0}]{{0,1}}", nameStartChar));
            // sFieldName must be non-empty, since Substring(0, 1) throws on "". The start regex
            // matches the first character only when it cannot begin a name; otherwise it matches
            // nothing and the evaluator adds nothing. For example "1" becomes "_0031".
            string name = startReg.Replace(sFieldName.Substring(0, 1), FieldName2XmlMatchEvaluatorMethod);
            
            //xml element name character set may contain also 
            nameStartChar += "\\.0-9\\u00B7\\u0300-\\u036F\\u203F-\\u2040";

            // valid tokens
            Regex invalChReg = new Regex(String.Format("[^{0}]+", nameStartChar));
            // After the first character, digits, '.' and some combining ranges are also allowed;
            // each run of other characters is passed to the evaluator as a whole.
            string nameTokens = invalChReg.Replace(sFieldName.Substring(1), FieldName2XmlMatchEvaluatorMethod);
                    
            // Tracing "1st Name": "1" gives "_0031", "st" stays, the space gives "__", so the tag
            // is "_0031st__Name".
            string xmlTokenName = name + nameTokens;

            return xmlTokenName;
        }

        
        /// <summary>
        /// A space becomes "__"; every other character becomes '_' plus its UTF-16 code in four
        /// lowercase hex digits, so '#' gives "_0023" and '_' gives "_005f". A character outside
        /// the Basic Multilingual Plane yields two escapes, one per surrogate.
        /// </summary>
        public string FieldName2XmlMatchEvaluatorMethod(Match match)
        {
            if (match.Success)
            {
                string matchValue = match.Value;
                char[] charArr = matchValue.ToCharArray();
                string hexChar = String.Empty;
 
                StringBuilder sb = new StringBuilder();
                foreach (char ch in charArr)
                {
                    if (ch == ' ')
                    {
                        sb.Append(XmlNamesQuote);
                        sb.Append(XmlNamesQuote);
                        continue;
                    }

                    int intChar = ch;
                    hexChar = String.Format("{0}{1:x4}", XmlNamesQuote, intChar);
                    sb.Append(hexChar);
                }

                return sb.ToString();
            }
            return String.Empty;
        }


        /// <summary>
        /// Mapp XML Tag Name to UI Field Name 
        /// there are char quoting
        /// </summary>
        public string XmlTagName2FieldName(string sXmlTagName)
        {
            string quoteCharsRegex = String.Empty;

            // The pattern matches either '_' with four hex digits or a doubled '_', scanning left
            // to right; "_0031st__Name" turns back into "1st Name".
            quoteCharsRegex = String.Format("{0}([0-9A-Fa-f]{{4}})|({1}{2})", XmlNamesQuote,
                                            XmlNamesQuote, XmlNamesQuote);

            Regex substReg = new Regex(quoteCharsRegex);
            string name = substReg.Replace(sXmlTagName, XmlTagName2FieldNameMatchEvaluatorMethod);

            return name;
        }

        public string XmlTagName2FieldNameMatchEvaluatorMethod(Match match)
        {
            if (match.Success)
            {
                string matchValue = match.Value;
                StringBuilder sb = new StringBuilder();

                if (matchValue == (String.Format("{0}{1}", XmlNamesQuote, XmlNamesQuote)))
                {
                    sb.Append(" ");
                }
                else
                {
                    string hexVal = matchValue.Substring(1);
                    // The four hex digits after the quote, in either case, are parsed back into a
                    // single char.
                    int intChar = int.Parse(hexVal,  System.Globalization.NumberStyles.HexNumber);
                    sb.Append((char)intChar);
                }
                return sb.ToString();
            }
            return String.Empty;
        }



        /// <summary>
        /// Add xml schema annotation to sepcified element
        /// </summary>

        private void AddAnnotation(XmlSchemaElement el, string sAnnoText)
        {
            XmlSchemaAnnotation xmlAnn = new XmlSchemaAnnotation();
            XmlSchemaDocumentation xmlAnnDoc = new XmlSchemaDocumentation();

            // The raw field name becomes the documentation text, so the original spelling stays in
            // the schema beside the escaped tag name.
            xmlAnnDoc.Markup = TextToNodeArray(sAnnoText);
            xmlAnn.Items.Add(xmlAnnDoc);
            el.Annotation = xmlAnn;

        }

        /// <summary>
        /// Convert Galtarix Capture field type to xml type
        /// </summary>
        private string GetXmlType(FieldType fldType, out int maxStrLength, out int maxDigitLength, out int maxDecimalLength)
        {
            // Whatever fldType is, the result is "string" with all three lengths -1, which callers
            // read as no length limit.
            string xmlType = "string";

            maxStrLength = -1;
            maxDigitLength = -1;
            maxDecimalLength = -1;

            return xmlType;
        }

        public XmlNode[] TextToNodeArray(string text)
        {

            // The text node comes from a separate XmlDocument that is not kept; only the node is
            // returned.
            XmlDocument doc = new XmlDocument();
#pragma warning disable 612
            XmlNode[] nodes = new XmlNode[] { doc.CreateTextNode(text) };
#pragma warning restore 612
            return nodes;
        }



        #endregion
    }

}
