using System;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Schema;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    /// <summary>
    /// Summary description for PrinolorBrandProvider.
    /// </summary>
    internal class PrinolorBrandProvider : IBrandProvider
    {
        /// <summary>
        /// This is the folder under common application data used to build PathInfo paths.
        /// </summary>
        const string commonAppRoot = @"Galtarix\PRINOLOR\Capture Connector";
        /// <summary>
        /// The last-error values are read from and written to this key; every RegistryUtil in this
        /// class opens it again for each call.
        /// </summary>
        const string registryPath = @"SOFTWARE\Obdera\CaptureConnector\";

        private PathInfo _pathInfo = null;
        private XmlSchema _msgHeaderSchema = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrinolorBrandProvider()
        {
            RegistryUtil reg = new RegistryUtil(registryPath);
            // Every path getter in this class delegates to this PathInfo, so it must be built
            // before anything else in the constructor uses a path.
            _pathInfo = new PathInfo(reg, commonAppRoot, @"prinolor_kc", "PRINOLORConnector2.xml");
            // GetConfigFilePath reads _pathInfo, so this line must stay after _pathInfo is
            // assigned or it will fail on null. The header schema is loaded from the same folder
            // as the connector configuration file, once per provider instance, and is then served
            // as is by MESSAGE_METADATA_SCHEMA.
            _msgHeaderSchema = XmlMapping.InputSchema.GetSchemaFromFile(Path.Combine(Path.GetDirectoryName(GetConfigFilePath()), XmlMapping.InputSchema.MsgHeaderSchemaName), false);
        }

        /// <summary>
        /// Retrieve the correct break code for msg exceptions.
        /// </summary>
        /// <returns>Break code</returns>
        public int GetBreakCodeForMessageException()
        {
            // This is a fixed break code for this brand, returned no matter what the exception
            // was.
            return 4;
        }

        /// <summary>
        /// Set the custom logging path.
        /// </summary>
        /// <param name="path">Custom path</param>
        public void SetCustomLogFilePath(string path)
        {
            // The custom path is combined with the brand subfolder "PRINOLOR\Capture Connector\Log", so
            // callers pass only the base folder and not the subfolder.
            _pathInfo.SetCustomLogFilePath(path, GetCustomLogPathSubfolderSuffix());
        }

        /// <summary>
        /// Set error status
        /// </summary>
        /// <param name="error">Error code</param>
        /// <param name="description">Error description</param>
        public void SetLastError(int error, string description)
        {
            // Each call opens the registry key again, and the description is written before the
            // error number. A reader that polls between the two writes can see a new description
            // together with the old number.
            RegistryUtil reg = new RegistryUtil(registryPath);
            reg.SetRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR_DESCRIPTION, description);
            reg.SetRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR, error);
        }

        /// <summary>
        /// Retrieve the last error in panel
        /// </summary>
        /// <param name="errorNumber">Error number</param>
        /// <param name="description">Error description</param>
        public void GetLastError(out int errorNumber, out string description)
        {
            RegistryUtil reg = new RegistryUtil(registryPath);
            description = reg.ReadRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR_DESCRIPTION, "");
            // When the values are missing, the defaults are 0 and an empty description; callers
            // can take 0 to mean that no error has been stored.
            errorNumber = reg.ReadRegValueInt(BrandProviderCommon.REGISTRY_LAST_ERROR, 0);
        }

        /// <summary>
        /// Get the Galtarix product name
        /// </summary>
        public string GetGaltarixProductName()
        {
            // This returns an empty string; callers must cope with an empty product name.
            return "";
        }

        /// <summary>
        /// Get the Galtarix product version
        /// </summary>
        public string GetGaltarixProductVersion()
        {
            // This returns an empty string; callers must cope with an empty version.
            return "";
        }

        /// <summary>
        /// Get the default port.
        /// </summary>
        /// <returns>Default port</returns>
        public int GetDefaultPort()
        {
            return 25082;
        }

        public bool TestConnection(string url, out string connectMessage)
        {
            return tcsiHelper.TestPrinolorConnection(url, out connectMessage);
        }

        /// <summary>
        /// The user and password are not passed on; this overload tests the connection with the URL
        /// alone, just like the two-argument one.
        /// </summary>
        public bool TestConnection(string url, string user, string password, out string connectMessage)
        {
            return tcsiHelper.TestPrinolorConnection(url, out connectMessage);
        }

        /// <summary>
        /// Create a new destination mapping form
        /// </summary>
        /// <param name="connection">Source configuration</param>
        /// <param name="mapping">Destination mapping configuration</param>
        /// <param name="configuration">Configuration information</param>
        public Form CreateNewDestMappingForm(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, 
            ConfigInfo configuration)
        {
            // if the mapping that was passed is null, then we are creating a new mapping
            if (mapping == null)
            {
                // A null mapping selects the create form; any other value opens that mapping for
                // editing.
                return new frmEditPrinolorDestMapping(connection, configuration);
            }

            // if the mapping is not null, then we are passing in an existing mapping to edit
            return new frmEditPrinolorDestMapping(connection, mapping, configuration);
        }

        /// <summary>
        /// Create a new Edit Connection form
        /// </summary>
        /// <param name="connection">Connection that is being edited</param>
        /// <param name="configuration">Configuration information</param>
        public Form CreateNewEditConnectionForm(ConnectionConfig connection, ConfigInfo configuration)
        {
            // The concrete PRINOLOR form is returned through its frmEditConnector base type.
            frmEditConnector frm = new frmEditPrinolorConnection(connection, configuration);

            return frm;
        }

        /// <summary>
        /// Get the configuration validator for the panel.
        /// </summary>
        /// <returns>Entity that provides validation.</returns>
        public IConfigValidationProvider GetConfigValidator()
        {
            // The PRINOLOR source checks wrap the common validator, so both sets of checks come from
            // this one provider.
            return new PrinolorSourceValidator(new CommonValidator());
        }

        /// <summary>
        /// Get the path to the Connector help file
        /// </summary>
        /// <returns>Help path</returns>
        public string GetHelpPath()
        {
            // The help file name is fixed and is combined with the help folder from PathInfo.
            return Path.Combine(_pathInfo.GetHelpPath(), @"PrinolorCaptureConnector.chm");
        }

        /// <summary>
        /// Get the path to the Connector Web Help files.
        /// </summary>
        /// <returns>WebHelp path</returns>
        public string GetWebHelpPath()
        {
            string execPath = _pathInfo.GetExecPath();
            // Without an "\Import" segment (a layout other than the installed one) the help folder
            // is looked up under the executable folder itself. The compare ignores case, and only
            // the first match counts, so any earlier "\Import" in the path cuts the path there.
            int i = execPath.IndexOf(Path.DirectorySeparatorChar + "Import", 0, StringComparison.CurrentCultureIgnoreCase); // drop the executable path since the wanted folder is at the same level as EXE folder
            // Keeps everything before "\Import". For example, "C:\Prog\Galtarix\Import\Bin" becomes
            // "C:\Prog\Galtarix", and the web help is then looked up in
            // "C:\Prog\Galtarix\Web\WebHelp\kcc_help".
            if (i >= 0)
                execPath = execPath.Substring(0, i);

            return Path.Combine(execPath, @"Web\WebHelp\kcc_help");
        }

        /// <summary>
        /// Get the log file path for the import panel.
        /// </summary>
        /// <returns>Log file path.</returns>
        public string GetPanelLogFilePath()
        {
            return _pathInfo.GetPanelLogFilePath();
        }

        /// <summary>
        /// Get log file path for config log.
        /// </summary>
        /// <returns>Config log path</returns>
        public string GetConfigLogFilePath()
        {
            return _pathInfo.GetConfigLogFilePath();
        }

        /// <summary>
        /// Get log file path for service log and events log.
        /// </summary>
        /// <returns>Log path</returns>
        public string GetLogFilePath()
        {
            return _pathInfo.GetLogFilePath();
        }

        /// <summary>
        /// Get the log4net configuration file.
        /// </summary>
        /// <returns>log4net configuration file path</returns>
        public string GetLog4NetFilePath()
        {
            return _pathInfo.GetLog4NetFilePath();
        }

        /// <summary>
        /// Get the connector configuration file path.
        /// </summary>
        /// <returns>Configuration path.</returns>
        public string GetConfigFilePath()
        {
            return _pathInfo.GetConfigFilePath();
        }

        /// <summary>
        /// Get the path to xml types
        /// </summary>
        /// <returns>XML type path</returns>
        public string GetXmlTypesPath()
        {
            return _pathInfo.GetXmlTypesPath();
        }

        /// <summary>
        /// Get the path to the XML schemas.
        /// </summary>
        /// <returns>Schema path.</returns>
        public string GetSchemasPath()
        {
            return _pathInfo.GetSchemasPath();
        }

        /// <summary>
        /// Get the default url.
        /// </summary>
        /// <returns>Default url.</returns>
        public string GetDefaultUrl()
        {
            return "http://localhost:" + GetDefaultPort(); 
        }

        /// <summary>
        /// Get the content format message.
        /// </summary>
        /// <returns>Content format message.</returns>
        public string MessageSelectContentOption()
        {
            // select document conent and format
            return Resources.MessageSelectContentOption;
        }

        /// <summary>
        /// Get the conversion message.
        /// </summary>
        /// <returns>Conversion message</returns>
        public string MessageSelectCoversionOption()
        {
            return Resources.MessageSelectCoversionOption;
        }

        /// <summary>
        /// Get the service name for the brand.
        /// </summary>
        public string GetServiceName()
        {
            // The same string is used for PRODUCT_NAME and MESSAGEBOX_TITLE, so renaming the
            // service also renames both of them.
            return @"PRINOLOR Capture Connector";
        }

        /// <summary>
        /// Get the service name used in the [ ] of the Prinolor Server.
        /// </summary>
        /// <returns>Service name of the message connector attached in the server config [ ].</returns>
        public string GetMessageConnectorServiceName()
        {
            // Both this and the web interface friendly name return "TWS"; change them together if
            // they must stay equal.
            return @"TWS";
        }

        /// <summary>
        /// Get the name of the server web interface.
        /// </summary>
        /// <returns>Name of the web interface.</returns>
        public string GetServerWebServiceInterfaceFriendlyName()
        {
          return @"TWS";
        }

        /// <summary>
        /// Get the capture connector service name.
        /// </summary>
        /// <returns>Service display name.</returns>
        public string GetServiceDisplayName()
        {
            return @"Galtarix Communication Server – Capture Connector";
        }

        /// <summary>
        /// Get the description of the service.
        /// </summary>
        public string GetServiceDescription()
        {
            return @"Imports messages into Galtarix Capture";
        }

        /// <summary>
        /// Get the license name for component I share.
        /// </summary>
        /// <returns>License name.</returns>
        public string GetLicenseDisplayName()
        {
            // This returns an empty string; callers must cope with an empty license name.
            return "";
        }

        public string MAIN_SCREEN_TITLE
        {
            // The main screen title follows the service display name.
            get { return this.GetServiceDisplayName(); }
        }

        public string PRODUCT_NAME
        {
            get { return this.GetServiceName(); }
        }

        public string MESSAGEBOX_TITLE
        {
            get { return this.GetServiceName(); }
        }

        /// <summary>
        /// Get the integration friendly name  (used for into/status purposes).
        /// </summary>
        /// <returns>Integration friendly name.</returns>
        public string GetProductFriendlyName()
        {
            return "PRINOLOR Capture Connector";
        }

        /// <summary>
        /// Get the server's product friendly name .
        /// </summary>
        /// <returns>Server product name.</returns>
        public string GetServerProductFriendlyName()
        {
            return "Galtarix Communication Server";
        }

        /// <summary>
        /// Get the product short name for communication with PRINOLOR.
        /// </summary>
        /// <returns>Product short name.</returns>
        public string GetProductShortName()
        {
            return @"KCC";
        }

        /// <summary>
        /// Get the PRINOLOR web service name.
        /// </summary>
        /// <returns>Web service name.</returns>
        public string GetWebserviceName()
        {
            return @"PRINOLOR";
        }

        /// <summary>
        /// Get the custom log subfolder path.
        /// Do not include the common application data folder name (i.e., C:ProgramData).
        /// </summary>
        public string GetCustomLogPathSubfolderSuffix()
        {
            // This is relative to the common application data folder and has no leading separator,
            // so Path.Combine can append it.
            return "PRINOLOR\\Capture Connector\\Log";
        }

        /// <summary>
        /// Get the name of the VRS profile file.
        /// This is used to find the profile.
        /// </summary>
        public string GetVRSProfileConfigurationFileName()
        {
            return @"PRINOLORConnector-VRSProfiles.xml";
        }

        /// <summary>
        /// Check to see if the field name is a special connector field.
        /// </summary>
        /// <param name="fieldName">Name of the field to verify.</param>
        /// <returns>True if the field is a system/special one.</returns>
        public bool IsConnectorSystemField(string fieldName)
        {
            // use a case-insensitive compare since the field may be in mixed case
            return fieldName.ToLower().StartsWith("kcsconnector");
        }

        /// <summary>
        /// Get the list of connector message fields.
        /// </summary>
        /// <returns>Array of connector message field names.</returns>
        public string[] GetConnectorMessageFields()
        {
            // Only the fields added here are offered as connector message fields. Properties such
            // as MESSAGE_MESSAGE_SENDTIME, MESSAGE_MESSAGE_ROUTINGNUMBER, the reception caller id
            // and error fields, MESSAGE_MESSAGE_ORIGINALRECIPIENTS and the
            // MESSAGE_CONNECTOR_FIELD_* names are defined in this class but are not in the list.
            List<string> messageFields = new List<string>();
            messageFields.Add(MESSAGE_MESSAGE_FIELD_CORRELATION);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD1);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD2);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD3);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD4);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_NAME_POSTED);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME);
            messageFields.Add(MESSAGE_MESSAGE_ATTACHMENT_LIST);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_GENERAL_PAGES);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_COST_CENTER);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_ERROR_CODE);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_NOTE);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_COST);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_SERVICE);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_NUMBER);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_ADDRESSBOOK);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_SHORTNAME);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_NAME);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_TITLE);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_COMPANY);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_DEPARTMENT);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_FREETEXT);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_CORREL1);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_CORREL2);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_CORREL3);
            messageFields.Add(MESSAGE_ORIGINATOR_FIELD_CORREL4);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_SERVICE);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_NUMBER);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_ADDRESSBOOK);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_SHORTNAME);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_NAME);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_TITLE);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_COMPANY);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_DEPARTMENT);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_FREETEXT);
            messageFields.Add(MESSAGE_MESSAGE_TO_RECIPIENTS);
            messageFields.Add(MESSAGE_MESSAGE_CC_RECIPIENTS);
            messageFields.Add(MESSAGE_MESSAGE_BCC_RECIPIENTS);
            messageFields.Add(MESSAGE_MESSAGE_TO_RECIPIENT_SERVICES);
            messageFields.Add(MESSAGE_MESSAGE_CC_RECIPIENT_SERVICES);
            messageFields.Add(MESSAGE_MESSAGE_BCC_RECIPIENT_SERVICES);
            messageFields.Add(MESSAGE_LOCALIZED_ADDRESS);
            messageFields.Add(MESSAGE_NORMALIZED_ADDRESS);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_CORREL1);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_CORREL2);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_CORREL3);
            messageFields.Add(MESSAGE_RECIPIENT_FIELD_CORREL4);
            messageFields.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING);
            // The list is sorted by ordinal-culture string order before it is returned, so callers
            // get the names alphabetically and not in the order added here. Adding a field only
            // needs one Add call, and its place in the result is set by the sort.
            messageFields.Sort();

            return messageFields.ToArray();
        }

        /// <summary>
        /// Name of the mask (prefix) for this connector (on screen)
        /// </summary>
        public string GetConnectorExtenstionFieldMask()
        {
            // The text "name" here is a literal placeholder, not a format item.
            return "{PRINOLOR:name}";
        }

        /// <summary>
        /// Name of the mask (prefix) for this connector (on screen)
        /// </summary>
        public string GetConnectorStandardFieldMask()
        {
            // This is a composite format string. The doubled braces are literal braces, so
            // String.Format with "Subject" gives "{PRINOLOR:Subject}".
            return "{{PRINOLOR:{0}}}";
        }

        /// <summary>
        /// Name of the mask (prefix) for this connector (on screen)
        /// </summary>
        public string GetConnectorMappingPrefix()
        {
            // This must match the opening of the masks above ("{PRINOLOR:"), or prefix checks on mapped
            // names will not find them.
            return "{PRINOLOR:";
        }

        /// <summary>
        /// Get the batch class used for single messages.
        /// </summary>
        /// <returns>Galtarix Capture single message batch class.</returns>
        public string MESSAGE_CONNECTOR_SINGLE_MSG_BATCH_CLASS
        {
            get { return "PrinolorSingleMessageBatch"; }
        }

        /// <summary>
        /// Get the doc class used for single messages.
        /// </summary>
        /// <returns>Galtarix Capture single message doc class.</returns>
        public string MESSAGE_CONNECTOR_SINGLE_MSG_DOC_CLASS
        {
            get { return "PrinolorSingleDocument"; }
        }

        /// <summary>
        /// Get the form type used for single messages..
        /// </summary>
        /// <returns>Galtarix Capture single message form type.</returns>
        public string MESSAGE_CONNECTOR_SINGLE_MSG_FORM_TYPE
        {
            get { return "NWestSingle"; }
        }

        /// <summary>
        /// Get the batch class used for multi messages.
        /// </summary>
        /// <returns>Galtarix Capture multi message batch class.</returns>
        public string MESSAGE_CONNECTOR_MULTI_MSG_BATCH_CLASS
        {
            get { return "PrinolorMultiMessageBatch"; }
        }

        /// <summary>
        /// Get the doc class used for multi messages.
        /// </summary>
        /// <returns>Galtarix Capture multi message doc class.</returns>
        public string MESSAGE_CONNECTOR_MULTI_MSG_DOC_CLASS
        {
            get { return "PrinolorMultiDocument"; }
        }

        /// <summary>
        /// Get the form type used for multi messages..
        /// </summary>
        /// <returns>Galtarix Capture multi message form type.</returns>
        public string MESSAGE_CONNECTOR_MULTI_MSG_FORM_TYPE
        {
            get { return "NWestMulti"; }
        }

        /// <summary>
        /// Get the field name used for tracking the TWS URL for notifications.
        /// </summary>
        /// <returns>Name of the field used for storing the TWS URL.</returns>
        public string MESSAGE_CONNECTOR_FIELD_NOTIFTWSURL
        {
            get { return "PrinolorConnectorNotificationTwsUrl"; }
        }

        /// <summary>
        /// Get the field name used for tracking the correlation string for notifications.
        /// </summary>
        /// <returns>Name of the field used for storing the correlation string.</returns>
        public string MESSAGE_CONNECTOR_FIELD_NOTIFCORRELATION
        {
            get { return "PrinolorConnectorNotificationCorrel"; }
        }

        /// <summary>
        /// Get the field name used for comma-separted capture file names.
        /// </summary>
        /// <returns>Name of the field used for storing CSV of capture files.</returns>
        public string MESSAGE_CONNECTOR_FIELD_CAPTURE_FILE_NAMES
        {
            get { return "PrinolorConnectorCaptureFileNames"; }
        }

        /// <summary>
        /// Get the field name used for files of a PRINOLOR message.
        /// </summary>
        /// <returns>Name of the field used for storing PRINOLOR file names.</returns>
        public string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAMES
        {
            get { return "PrinolorConnectorPrinolorFileNames"; }
        }

        /// <summary>
        /// Get the field name used for hierarchical folder positions.
        /// </summary>
        /// <returns>Name of the field used for storing hierarchical folder positions.</returns>
        public string MESSAGE_CONNECTOR_FIELD_HIERARCHICAL_POSITIONS
        {
            get { return "PrinolorConnectorHierarchicalPos"; }
        }

        /// <summary>
        /// Get the field name used for message on disk id.
        /// </summary>
        /// <returns>Name of the field used for storing message id.</returns>
        public string MESSAGE_CONNECTOR_FIELD_MESSAGE_ID
        {
            get { return "PrinolorConnectorPrinolorMessageID"; }
        }

        /// <summary>
        /// Get the field name message on disk file name.
        /// </summary>
        /// <returns>Name of the field used for storing message file name.</returns>
        public string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAME
        {
            get { return "PrinolorConnectorPrinolorMessageFileName"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_SERVICE
        {
            get { return "PrinolorOriginatorService"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_NUMBER
        {
            get { return "PrinolorOriginatorNumber"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_ADDRESSBOOK
        {
            get { return "PrinolorOriginatorAddressBook"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_SHORTNAME
        {
            get { return "PrinolorOriginatorShortName"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_NAME
        {
            get { return "PrinolorOriginatorName"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_TITLE
        {
            get { return "PrinolorOriginatorTitle"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_COMPANY
        {
            get { return "PrinolorOriginatorCompany"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_DEPARTMENT
        {
            get { return "PrinolorOriginatorDepartment"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_FREETEXT
        {
            get { return "PrinolorOriginatorFreeText"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_CORREL1
        {
            get { return "PrinolorOriginatorCorrel1"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_CORREL2
        {
            get { return "PrinolorOriginatorCorrel2"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_CORREL3
        {
            get { return "PrinolorOriginatorCorrel3"; }
        }

        public string MESSAGE_ORIGINATOR_FIELD_CORREL4
        {
            get { return "PrinolorOriginatorCorrel4"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_SERVICE
        {
            get { return "PrinolorRecipientService"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_NUMBER
        {
            get { return "PrinolorRecipientNumber"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_ADDRESSBOOK
        {
            get { return "PrinolorRecipientAddressBook"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_SHORTNAME
        {
            get { return "PrinolorRecipientShortName"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_NAME
        {
            get { return "PrinolorRecipientName"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_TITLE
        {
            get { return "PrinolorRecipientTitle"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_COMPANY
        {
            get { return "PrinolorRecipientCompany"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_DEPARTMENT
        {
            get { return "PrinolorRecipientDepartment"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_FREETEXT
        {
            get { return "PrinolorRecipientFreeText"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_CORREL1
        {
            get { return "PrinolorRecipientCorrel1"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_CORREL2
        {
            get { return "PrinolorRecipientCorrel2"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_CORREL3
        {
            get { return "PrinolorRecipientCorrel3"; }
        }

        public string MESSAGE_RECIPIENT_FIELD_CORREL4
        {
            get { return "PrinolorRecipientCorrel4"; }
        }

        public string MESSAGE_MESSAGE_FIELD_CORRELATION
        {
            get { return "PrinolorMessageCorrelation"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID
        {
            get { return "PrinolorMessageID"; }
        }

        #region MESSAGE_MESSAGE_POLLFOLDER_ROUTING
        /// <summary>
        /// Holds the pollfolder-based routing field name. This is used to contain the 
        /// pollfolder routing number messages received by a configuration.
        /// Added for 3.0 Release.
        /// </summary>
        public string MESSAGE_POLLFOLDER_ROUTING
        {
            // This name has a "Dorvolin" prefix and not "Prinolor", so it does not pass
            // IsConnectorSystemField and is not in GetConnectorMessageFields.
            get { return "DorvolinImportFolderName"; }
        }
        #endregion

        public string MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE
        {
            get { return "PrinolorMessageOwnerReference"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD1
        {
            get { return "PrinolorMessageCustomField1"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD2
        {
            get { return "PrinolorMessageCustomField2"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD3
        {
            get { return "PrinolorMessageCustomField3"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD4
        {
            get { return "PrinolorMessageCustomField4"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_NAME_POSTED
        {
            get { return "PrinolorMessageNamePosted"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME
        {
            get { return "PrinolorMessageFileName"; }
        }

        public string MESSAGE_MESSAGE_ATTACHMENT_LIST
        {
            get { return "PrinolorMessageAttachmentList"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT
        {
            get { return "PrinolorMessageSubject"; }
        }

        public string MESSAGE_MESSAGE_FIELD_GENERAL_PAGES
        {
            get { return "PrinolorMessagePages"; }
        }
        public string MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED
        {
            get { return "PrinolorMessageReceptionTimeCreated"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE
        {
            get { return "PrinolorMessageDeliveryType"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY
        {
            get { return "PrinolorMessageDeliveryPriority"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_COST_CENTER
        {
            get { return "PrinolorMessageDeliveryCostCenter"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION
        {
            // This name is shortened to "Dupli"; the stored field name must match this exact text.
            get { return "PrinolorMessageDeliverySuspectedDupli"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_ERROR_CODE
        {
            get { return "PrinolorMessageDeliveryErrorCode"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_NOTE
        {
            get { return "PrinolorMessageDeliveryNote"; }
        }

        public string MESSAGE_MESSAGE_FIELD_DELIVERY_COST
        {
            get { return "PrinolorMessageDeliveryCost"; }
        }

        /// <summary>
        /// Get the schema definition for the header file XML.
        /// </summary>
        public System.Xml.Schema.XmlSchema MESSAGE_METADATA_SCHEMA
        {
            // This can be whatever GetSchemaFromFile returned in the constructor; nothing reloads
            // it afterwards.
            get { return _msgHeaderSchema; }
        }

        public string MESSAGE_ARCHIVE_FIELD_BATCH_ID
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_BATCH_ID; }
        }

        public string MESSAGE_ARCHIVE_FIELD_BATCH_NAME
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_BATCH_NAME; }
        }

        public string MESSAGE_ARCHIVE_FIELD_BATCH_CLASS
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_BATCH_CLASS; }
        }

        public string MESSAGE_ARCHIVE_FIELD_HOST_NAME
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_HOST_NAME; }
        }

        public string MESSAGE_ARCHIVE_FIELD_PROCESS_ID
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_PROCESS_ID; }
        }

        public string MESSAGE_ARCHIVE_FIELD_SHORT_DATE
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_SHORT_DATE; }
        }

        public string MESSAGE_ARCHIVE_FIELD_LONG_DATE
        {
            get { return BrandProviderCommon.MESSAGE_ARCHIVE_FIELD_LONG_DATE; }
        }

        /// <summary>
        /// Retrieve the archive index fields supported by the connector.
        /// </summary>
        /// <returns>List of archive fields.</returns>
        public string[] GetArchiveFields()
        {
            // The archive fields and their names come from BrandProviderCommon, so they are shared
            // with the other brands and are not PRINOLOR-specific.
            return BrandProviderCommon.GetArchiveFields();
        }

        public string MESSAGE_MESSAGE_SENDTIME
        {
            get { return "PrinolorMessageTimePosted"; }
        }
    

        /// <summary>
        /// This will contain the addresses as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_TO_RECIPIENTS
        {
            get {return "PrinolorRecipientsTo";}
        }

        /// <summary>
        /// This will contain the addresses as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_CC_RECIPIENTS
        {
            get {return "PrinolorRecipientsCc";}
        }

        /// <summary>
        /// This will contain the addresses as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_BCC_RECIPIENTS
        {
            get {return "PrinolorRecipientsBcc";}
        }

        /// <summary>
        /// This will contain the services as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_TO_RECIPIENT_SERVICES
        {
            get {return "PrinolorRecipientServicesTo";}
        }

        /// <summary>
        /// This will contain the services as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_CC_RECIPIENT_SERVICES
        {
            get {return "PrinolorRecipientServicesCc";}
        }

        /// <summary>
        /// This will contain the services as found in the getMessageInList response XML
        /// (the recipient tags).
        /// </summary>
        public string MESSAGE_MESSAGE_BCC_RECIPIENT_SERVICES
        {
            get {return "PrinolorRecipientServicesBcc";}
        }

        /// <summary>
        /// Normalized version of the address of this message
        /// </summary>
        public string MESSAGE_NORMALIZED_ADDRESS
        {
            get { return "PrinolorNormalizedAddress"; }
        }

        /// <summary>
        /// Localized version of the address of this message
        /// </summary>
        public string MESSAGE_LOCALIZED_ADDRESS
        {
            get { return "PrinolorLocalizedAddress"; }
        }

        public string MESSAGE_MESSAGE_ROUTINGNUMBER
        {
            get { return "PrinolorRoutingNumber"; }
        }

        public string MESSAGE_MESSAGE_FIELD_RECEPTION_CALLERID
        {
            get { return "PrinolorMessageReceptionCallerId"; }
        }

        public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORLEVEL
        {
            get { return "PrinolorMessageReceptionErrorLevel"; }
        }

        public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORINFO
        {
            get { return "PrinolorMessageReceptionErrorInfo"; }
        }

        public string MESSAGE_MESSAGE_ORIGINALRECIPIENTS
        {
            get { return "PrinolorOriginalRecipients"; }
        }

        public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING
        {
            get { return "PrinolorMessageReceptionErrorImporting"; }
        }

        public string MESSAGE_MESSAGE_FIELD_ARCHIVE_LOCATION
        {
            // This name contains a space and has no "Prinolor" prefix, unlike the other field names
            // here.
            get { return "Archive location"; }
        }
    }
}
