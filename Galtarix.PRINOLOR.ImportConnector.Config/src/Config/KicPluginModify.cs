/*
 * Writes encrypted password values into the import connector XML configuration file, whose path
 * comes from BrandProviderRegistry. UpdateKCpluginConfigValue handles a single field: it turns a
 * path like Conn(1)/FolderImportId(2)/Field into an XPath and stores the encrypted form of a
 * base64 value there. UpdateKCpluginConfig takes an uploaded XML file and validates it against
 * ModifyKicConfig.xsd. CalculateModifyPaths, Findxpathelements and EditConfigXML then run in that
 * order, each filling the list the next one reads. The live config is saved only if every
 * collected field exists in it and passes the '.:' and base64 checks; failures are reported
 * through the shared returnStaus and alertMessage fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Galtarix.Security;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// This class is used to Update the KCplugin config file.
    /// </summary>
    public class KicPluginModify
    {
        Galtarix.Common.DORVOLINLog.Logger _logger = Galtarix.Common.DORVOLINLog.Logger.GetLoggerInstance(typeof(KicPluginModify));

        /// <summary>
        /// Holds the latest failure text. Each error path overwrites it before logging it or
        /// printing it.
        /// </summary>
        string alertMessage = "";

        /// <summary>
        /// This global Variable used for xpath difference Validation and encription 
        /// </summary>
        private List<string> updpaths = new List<string>();
        /// <summary>
        /// Field-level XPaths built by Findxpathelements: each import item path from updpaths plus
        /// one child element name, e.g. ".../FolderImportConfig[Id='2']/Password". EditConfigXML
        /// reads them.
        /// </summary>
        private List<string> updxpaths = new List<string>();

        /// <summary> 
        /// This global variable used for XML load
        /// </summary>
        XmlDocument doc = new XmlDocument();
        XmlDocument upddoc = new XmlDocument();
        /// <summary>
        /// Set by LoadingXmls and UpdateKCpluginConfigValue before use. EditConfigXML saves upddoc
        /// back to this path.
        /// </summary>
        string configFilePath;
        /// <summary>
        /// This global variable used for update the configs
        /// </summary>
        private string updConfigFilePath;
        /// <summary>
        /// This boolean variable is for fail proof check
        /// </summary>
        bool returnStaus = true;

        /// <summary>
        /// {0} is the connection Id and {1} the import item Id. The paths start at a root named
        /// PRINOLOR, so SelectSingleNode finds them only when the config's root element has that
        /// name.
        /// </summary>
        private const string _folderImportConfigString = "/PRINOLOR/ConnectionConfigurations/ConnectionConfig[Id='{0}']/FolderImportConfigList/FolderImportConfig[Id='{1}']";
        private const string _mailboxImportConfigString = "/PRINOLOR/ConnectionConfigurations/ConnectionConfig[Id='{0}']/Pop3MailboxList/Pop3MailBox[Id='{1}']";
        private const string _faxImportConfigString = "/PRINOLOR/ConnectionConfigurations/ConnectionConfig[Id='{0}']/FaxImportConfigList/FaxImportConfig[Id='{1}']";

        /// <summary>
        /// Expects at least three '/'-separated segments: connection, import item and field name;
        /// fewer throw IndexOutOfRangeException, which the caller's catch reports. Each id is the
        /// text after the first '(' minus the final character: "Conn(20)" has '(' at 4, so
        /// Substring(5, 8-4-2=2) gives "20". A segment with no '(' loses only its last character,
        /// and any segments after the third are ignored.
        /// </summary>
        private void ReadUpdateConfigValueParams(string updateConfigString, out string updateConnectionId, out string updateImportConnectorId, out _eUpdateFieldType updateImportConnectorType, out string updateFieldName)
        {
            updateImportConnectorType = _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_NONE;

            // supported update strings are: ID/ImportConnectorID/FieldName
            string[] strDividedParams = updateConfigString.Split('/');

            // Case-insensitive substring tests, run in this order. A middle segment that matches
            // none of them leaves the type NONE.
            if (strDividedParams[1].IndexOf("FolderImportId", StringComparison.OrdinalIgnoreCase) != -1)
            {
                updateImportConnectorType = _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_FOLDER;
            }
            else if (strDividedParams[1].IndexOf("MailboxImport", StringComparison.OrdinalIgnoreCase) != -1)
            {
                updateImportConnectorType = _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_MAILBOX;
            }
            else if (strDividedParams[1].IndexOf("FaxImport", StringComparison.OrdinalIgnoreCase) != -1)
            {
                updateImportConnectorType = _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_FAX;
            }

            int iIndex = strDividedParams[0].IndexOf('(');
            int iXMLBefore = strDividedParams[1].IndexOf('(');

            updateConnectionId = strDividedParams[0].Substring(iIndex + 1, strDividedParams[0].Length - iIndex - 2);
            updateImportConnectorId = strDividedParams[1].Substring(iXMLBefore + 1, strDividedParams[1].Length - iXMLBefore - 2);

            updateFieldName = strDividedParams[2];
        }

        /// <summary>
        /// This method is used to Update the given config field value in KCPlugin.xml.
        /// </summary>
        /// <param name="updateConfigValueParams"> field path, switch and Value</param> 
        /// <returns>True or False</returns>

        public bool UpdateKCpluginConfigValue(string[] updateConfigValueParams)
        {
            bool isValueUpdated = false;
            string strFieldPath = string.Empty;

            try
            {
                configFilePath = BrandProviderRegistry.Instance().GetConfigFilePath();

                // Separate the field path from the parameters.
                // Example for updateConfigValueParams parameters: predecessor(uuid='20')/FolderImportId(uuid='227')/ProcessingConfig.Email.IsEmailEnabled
                strFieldPath = updateConfigValueParams[1];

                string updateConnectionId;
                string updateImportConnectorId;
                _eUpdateFieldType updateImportConnectorType = _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_NONE;
                string updateFieldPath;

                ReadUpdateConfigValueParams(strFieldPath, out updateConnectionId, out updateImportConnectorId, out updateImportConnectorType, out updateFieldPath);

                string strConfigField = string.Empty;
                // For type NONE strConfigField stays empty, so the lookup below becomes "/" +
                // field name, evaluated from the document root.
                if (updateImportConnectorType == _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_FOLDER)
                {
                    strConfigField = string.Format(_folderImportConfigString, updateConnectionId, updateImportConnectorId);
                }
                else if (updateImportConnectorType == _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_MAILBOX)
                {
                    strConfigField = string.Format(_mailboxImportConfigString, updateConnectionId, updateImportConnectorId);
                }
                else if (updateImportConnectorType == _eUpdateFieldType.UPDATE_IMPORT_CONNECTOR_TYPE_FAX)
                {
                    strConfigField = string.Format(_faxImportConfigString, updateConnectionId, updateImportConnectorId);
                }

                // Index 2 must equal "/base64" ignoring case, and IsBase64 runs on index 3 only
                // when it does. Index 0 is not read.
                int isBase64;
                if (string.Compare(updateConfigValueParams[2], "/base64", StringComparison.OrdinalIgnoreCase) == 0
                        && IsBase64(updateConfigValueParams[3]))
                {
                    isBase64 = 1;
                }
                else
                {
                    isBase64 = 0;
                }


                string updateString = string.Empty;
                if (isBase64 != 0)
                {
                    // The decoded bytes are read as UTF-8, and only the EncryptPassword result is
                    // written to the file.
                    updateString = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(updateConfigValueParams[3]));

                    // Load the KCplugin.xml file.
                    XmlDocument objXmlpluginConfig = new XmlDocument();
                    objXmlpluginConfig.Load(configFilePath);

                    // Now update with the AttributeValue to the value
                    XmlNode objFieldElmt = objXmlpluginConfig.DocumentElement.SelectSingleNode(strConfigField + "/" + updateFieldPath);
                    // When the node is missing nothing is saved, and the result stays false.
                    if (objFieldElmt != null)
                    {
                        objFieldElmt.InnerText = EncryptPassword(updateString);
                        objXmlpluginConfig.Save(configFilePath);
                        isValueUpdated = true;
                    }
                    else
                    {
                        alertMessage = string.Format("The config field '{0}' not found in the xml file.", strFieldPath);
                        System.Console.WriteLine(alertMessage);
                    }
                }
                else
                {
                    alertMessage = string.Format("Either '/base64' switch is mising or the value of the last argument is not in base64 format", strFieldPath);
                    System.Console.WriteLine(alertMessage);
                }

            }
            catch (Exception ex)
            {
                // Any exception ends here, including a params array shorter than four entries, a
                // malformed path, or a failed load or save. The result stays false, and the
                // message goes to the console rather than to _logger.
                alertMessage = string.Format("Exception occured while updating the config field '{0}'\n\r.Exception message: '{1}'", strFieldPath, ex.ToString());
                System.Console.WriteLine(alertMessage);
            }
            return isValueUpdated;
        }

        public void ConfigureKicXmlLogger()
        {

            // The log file is placed in the directory of the configured log file path, under a
            // fixed file name.
            StringBuilder strLogFilePath = new StringBuilder();
            strLogFilePath.Append(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigLogFilePath()));
            strLogFilePath.Append("\\");
            strLogFilePath.Append("KIC_ED_Connector_XmlConfig.txt");



            // The log4net configuration is applied first; a logger instance is then fetched and
            // given the file and listener name.
            Galtarix.Common.DORVOLINLog.Logger.SetLogConfigaration(BrandProviderRegistry.Instance().GetLog4NetFilePath());
            Galtarix.Common.DORVOLINLog.Logger logger = Galtarix.Common.DORVOLINLog.Logger.GetLoggerInstance(typeof(KicPluginModify));
            logger.sLogFile = strLogFilePath.ToString();
            logger.sListenerName = "PRINOLORImportConnectorConfig";
        }
        /// <summary>
        /// This Method Starts the Process of XML loading,Validation against XSD and Modification
        /// </summary>
        /// <param name="updConfigPath"> Updatable Config File Path</param>
        /// <returns></returns>
        public bool UpdateKCpluginConfig(string updConfigPath)
        {
            // set up a generic Logger Config
            ConfigureKicXmlLogger();
            updConfigFilePath = updConfigPath;
            // The checks run in order and stop at the first failure: the file exists, the
            // extension is .xml in any letter case, both files load, and the uploaded file passes
            // the schema.
            if (!File.Exists(updConfigFilePath))
            {
                alertMessage = "The uploaded Path:" + updConfigFilePath + " did not have XML file";
                _logger.Error(alertMessage);
                returnStaus = false;
            }
            else if (System.IO.Path.GetExtension(updConfigFilePath).ToUpper() != ".XML")
            {
                alertMessage = "The uploaded file:" + updConfigFilePath + " is not a valid XML format";
                _logger.Error(alertMessage);
                returnStaus = false;
            }
            else if (!LoadingXmls())
            {
                returnStaus = false;
            }
            else
            {
                //Validating the config parameters elements and their xpath differences 
                CalculateModifyPaths();

                //This method is to find all the elements and its respective xpath from the DOC
                //doc holds the uploaded modify XML file
                Findxpathelements();

                //This method will edit the KCPlugin.xml
                //upddoc holds the KIC-ED-KCPlugIn.xml file
                EditConfigXML();

            }
            return returnStaus;
        }
        /// <summary>
        /// This Method is used to Load the Xml Files and do the XSD validation
        /// </summary>
        /// <returns></returns>
        private bool LoadingXmls()
        {
            try
            {
                // Refreshes configFilePath, which EditConfigXML later saves to.
                configFilePath = BrandProviderRegistry.Instance().GetConfigFilePath();
                // The schema is expected in the same directory as the live config file.
                var filepath = Path.GetDirectoryName(configFilePath) + "\\ModifyKicConfig.xsd";
                //Loading of XMLs
                doc.Load(updConfigFilePath);
                // Only doc, the uploaded file, is validated below; the live config is loaded as it
                // stands.
                upddoc.Load(configFilePath);
                _logger.Info("KIC-ED-KCPlugIn file and " + System.IO.Path.GetFileName(updConfigFilePath) + " files are Processed");

                //XSD and XML validation
                doc.Schemas.Add(null, filepath);
                try
                {
                    // Validate with a null handler throws on the first schema error, which lands
                    // in the inner catch. Failures loading either XML file or the schema land in
                    // the outer catch.
                    doc.Validate(null);
                    _logger.Info(Path.GetFileName(updConfigFilePath) + " file validated with the XSD file");
                }
                catch (Exception ex)
                {
                    alertMessage = "Updated XML file:" + updConfigFilePath + " is not as per the format";
                    _logger.Error(alertMessage + ex);
                    returnStaus = false;
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                alertMessage = "Loading Failed.." + e.Message;
                _logger.Error(alertMessage);
                returnStaus = false;
                return false;
            }
        }
        /// <summary>
        /// This method is use to Check the Passwords are in base64 format
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        private bool IsBase64(string base64String)
        {
            // Rejects null, empty, any length that is not a multiple of 4, and any space, tab, CR
            // or LF before attempting to decode; a 3-char value fails the length test without
            // decoding. Every false result clears returnStaus, and a decode failure is also
            // logged.
            if (string.IsNullOrEmpty(base64String) || base64String.Length % 4 != 0 || base64String.Contains(" ") || base64String.Contains("\t") || base64String.Contains("\r") || base64String.Contains("\n")) { returnStaus = false; return false; }
            try
            {
                Convert.FromBase64String(base64String);
                return true;
            }
            catch (Exception e) { alertMessage = "The password is not a valid base64 string " + e.ToString(); _logger.Error(alertMessage); returnStaus = false; }
            returnStaus = false;
            return false;
        }


        /// <summary>
        /// This method is used to Encrypt the password using  Security.Encryption
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private string EncryptPassword(string password)
        {
            // Null becomes empty, so EncryptString always receives a string.
            string enpassword = string.Empty;
            if (string.IsNullOrEmpty(password))
            {
                password = string.Empty;
            }
            Encryption.EncryptString(password, out enpassword, (Encryption.ConvFlags.EMPTY_VALUE | Encryption.ConvFlags.SHORT_PREFIX | Encryption.ConvFlags.DETECT_PREFIX));
            return enpassword;
        }
        /// <summary>
        /// This method is to Edit the ConfigFile With XML
        /// </summary>
        private void EditConfigXML()
        {
            // strError collects one line per rejected path; count counts the accepted ones.
            string strError = "";
            int count = 0;
            foreach (var config in updxpaths)
            {
                // The same path is evaluated under each document's own root name, so the two roots
                // may differ in name.
                XmlNodeList updnode = upddoc.DocumentElement.SelectNodes("/" + upddoc.DocumentElement.Name + config);
                if (updnode.Count > 0)
                {
                    XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/" + doc.DocumentElement.Name + config);
                    // Only the first match in each document is read or written. The path was
                    // collected from doc, so doc has a match.
                    var Password = nodeList[0].InnerText;
                    // The value must start with '.:', and the rest must pass IsBase64. The whole
                    // text, marker included, is then passed to EncryptPassword.
                    if (Password.StartsWith(".:", StringComparison.Ordinal))
                    {
                        if (IsBase64(Password.Substring(2, Password.Length - 2)))
                        {

                            updnode[0].InnerText = EncryptPassword(nodeList[0].InnerText);
                            count++;
                        }
                        else
                        {
                            strError = strError + "Password in this xpath is not in encoded base64 format" + config.ToString() + System.Environment.NewLine;
                        }
                    }
                    else
                    {
                        strError = strError + "Password in this xpath is not appended with .:" + config.ToString() + System.Environment.NewLine;
                    }
                }
                else
                {
                    strError = strError + "xpath are not found in KIC-ED-KCPlugIn.xml:" + config.ToString() + System.Environment.NewLine;
                    // Only a path missing from the live config clears returnStaus directly here.
                    // The other rejections clear it through IsBase64 or through the count check
                    // below.
                    returnStaus = false;
                }
            }
            // checks for the passwords validations
            if (count == updxpaths.Count)
            {
                // Written only when every path was accepted. When no paths were collected, count
                // and Count are both 0, and the unchanged document is saved.
                upddoc.Save(configFilePath);
                _logger.Info("KIC-ED-KCPlugIn Updated as per uploaded modify XML file");
            }
            else
            {
                alertMessage = "KIC-ED-KCPlugIn file not updated: Problems found in updated XML" + System.Environment.NewLine + strError;
                _logger.Error(alertMessage);
                returnStaus = false;
            }
        }
        /// <summary>
        /// Find the xpath of config fields
        /// </summary>
        private void Findxpathelements()
        {
            // Every child name except Id becomes a field path. An item
            // ".../FolderImportConfig[Id='2']" with children Id and Password adds
            // ".../FolderImportConfig[Id='2']/Password". A path matching several nodes adds its
            // fields once per node, so duplicates can occur.
            foreach (string loc in updpaths)
            {
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/" + doc.DocumentElement.Name + loc);
                if (nodeList.Count > 0)
                {
                    foreach (var importNode in nodeList)
                    {
                        foreach (XmlNode child in ((XmlNode)importNode).ChildNodes)
                        {
                            if (child.Name != "Id")
                                updxpaths.Add(loc + "/" + child.Name);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This method is used to find xpaths for all the connections
        /// Example "/ConnectionConfigurations/ConnectionConfig[Id='1']/FolderImportConfigList/FolderImportConfig[Id='2']"
        /// </summary>
        private void CalculateModifyPaths()
        {
            //building colletion of elements 
            string xpath = "/ConnectionConfigurations/ConnectionConfig";
            // id restarts empty for each connection and is set when its Id child is reached. Lists
            // that appear before Id in a ConnectionConfig therefore get a prefix without the
            // connection part.
            foreach (XmlNode connectionNode in doc.DocumentElement.SelectNodes("/" + doc.DocumentElement.Name + xpath))
            {
                string id = "";
                foreach (XmlNode node in connectionNode.ChildNodes)
                {

                    if (node.Name == "Id")
                        id = xpath + "[" + node.Name + "='" + node.InnerText + "']/";
                    else if (node.FirstChild != null)
                    {
                        // A list element with no children has no FirstChild and yields no paths,
                        // so it is skipped.
                        var searchList = Findxpaths(node.InnerXml, node.FirstChild.Name);
                        foreach (var importPath in searchList)
                        {
                            // With connection Id 1 and item Id 2 in FolderImportConfigList, the
                            // prefix "/ConnectionConfigurations/ConnectionConfig[Id='1']/" +
                            // "FolderImportConfigList" + "/FolderImportConfig[Id='2']" forms the
                            // stored path.
                            updpaths.Add(id + node.Name + importPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is to find the xpaths of the node
        /// </summary>
        /// <param name="strxml"></param>
        /// <param name="childname"></param>
        /// <returns></returns>
        private List<string> Findxpaths(string strxml, string childname)
        {
            // Reads the list's inner XML as a fragment because it can hold several top-level
            // items. For "<FolderImportConfig><Id>2</Id>...</FolderImportConfig>": the item start
            // adds "/FolderImportConfig", the Id start adds "[Id='", the following text node adds
            // "2']", and the item's end tag stores "/FolderImportConfig[Id='2']" and resets.
            List<string> xpaths = new List<string>();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            XmlReader reader = XmlReader.Create(new StringReader(strxml), settings);
            string currentXpath = "";
            string sCur = "";
            while (reader.Read())
            {
                // This test runs before the element test, so the node right after an Id start tag
                // supplies the value; <Id></Id> gives an empty value. An element named Id at any
                // depth inside the item adds to the path.
                if (sCur == "Id")
                {
                    currentXpath = currentXpath + reader.Value + "']";
                    sCur = "";
                }
                if (reader.NodeType == XmlNodeType.Element)
                {
                    sCur = reader.LocalName.ToString();
                    if (sCur == "Id")
                        currentXpath = currentXpath + "[" + sCur + "='";
                    else if (sCur == childname)
                        currentXpath = currentXpath + "/" + sCur;
                }
                // Only items named like the list's first child are collected. End tags of other
                // elements never store an entry.
                if ((reader.NodeType == XmlNodeType.EndElement) && (reader.LocalName.ToString() == childname))
                {
                    xpaths.Add(currentXpath);
                    currentXpath = "";
                }
            }
            return xpaths;
        }
        /// <summary>
        /// This enum used for update KC paln Xml file
        /// </summary>
        private enum _eUpdateFieldType
        {
            /// <summary>
            /// NONE is the fallback when the middle segment names no known import type.
            /// </summary>
            UPDATE_IMPORT_CONNECTOR_TYPE_NONE,
            UPDATE_IMPORT_CONNECTOR_TYPE_FOLDER,
            UPDATE_IMPORT_CONNECTOR_TYPE_MAILBOX,
            UPDATE_IMPORT_CONNECTOR_TYPE_FAX
        }
    }

}
