using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    /// <summary>
    /// What differs between the two brands (PRINOLOR, AEFI): paths, names, registry keys, message fields,
    /// connection tests and the brand's edit forms.
    /// </summary>
    public interface IBrandProvider
    {
        int GetBreakCodeForMessageException();
        void SetCustomLogFilePath(string path);
        void SetLastError(int error, string description);
        void GetLastError(out int errorNumber, out string description);
        string GetGaltarixProductName();
        string GetGaltarixProductVersion();
        int GetDefaultPort();
        bool TestConnection(string url, out string connectMessage);
        bool TestConnection(string url, string user, string password, out string connectMessage);
        Form CreateNewDestMappingForm(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, ConfigInfo configuration);
        Form CreateNewEditConnectionForm(ConnectionConfig connection, ConfigInfo configuration);
        IConfigValidationProvider GetConfigValidator();
        string GetHelpPath();
        string GetWebHelpPath();
        string GetPanelLogFilePath();
        string GetConfigLogFilePath();
        string GetLogFilePath();
        string GetLog4NetFilePath();
        string GetConfigFilePath();
        string GetXmlTypesPath();
        string GetSchemasPath();
        string GetDefaultUrl();
        string MessageSelectContentOption();
        string MessageSelectCoversionOption();
        string GetServiceName();
        string GetMessageConnectorServiceName();
        string GetServerWebServiceInterfaceFriendlyName();
        string GetServiceDisplayName();
        string GetServiceDescription();
        string GetLicenseDisplayName();
        string MAIN_SCREEN_TITLE { get; }
        string PRODUCT_NAME { get; }
        string MESSAGEBOX_TITLE { get; }
        string GetProductFriendlyName();
        string GetServerProductFriendlyName();
        string GetProductShortName();
        string GetWebserviceName();
        string GetCustomLogPathSubfolderSuffix();
        string GetVRSProfileConfigurationFileName();
        bool IsConnectorSystemField(string fieldName);
        string[] GetConnectorMessageFields();
        string GetConnectorExtenstionFieldMask();
        string GetConnectorStandardFieldMask();
        string GetConnectorMappingPrefix();
        string MESSAGE_CONNECTOR_SINGLE_MSG_BATCH_CLASS { get; }
        string MESSAGE_CONNECTOR_SINGLE_MSG_DOC_CLASS { get; }
        string MESSAGE_CONNECTOR_SINGLE_MSG_FORM_TYPE { get; }
        string MESSAGE_CONNECTOR_MULTI_MSG_BATCH_CLASS { get; }
        string MESSAGE_CONNECTOR_MULTI_MSG_DOC_CLASS { get; }
        string MESSAGE_CONNECTOR_MULTI_MSG_FORM_TYPE { get; }
        string MESSAGE_CONNECTOR_FIELD_NOTIFTWSURL { get; }
        string MESSAGE_CONNECTOR_FIELD_NOTIFCORRELATION { get; }
        string MESSAGE_CONNECTOR_FIELD_CAPTURE_FILE_NAMES { get; }
        string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAMES { get; }
        string MESSAGE_CONNECTOR_FIELD_HIERARCHICAL_POSITIONS { get; }
        string MESSAGE_CONNECTOR_FIELD_MESSAGE_ID { get; }
        string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAME { get; }
        string MESSAGE_ORIGINATOR_FIELD_SERVICE { get; }
        string MESSAGE_ORIGINATOR_FIELD_NUMBER { get; }
        string MESSAGE_ORIGINATOR_FIELD_ADDRESSBOOK { get; }
        string MESSAGE_ORIGINATOR_FIELD_SHORTNAME { get; }
        string MESSAGE_ORIGINATOR_FIELD_NAME { get; }
        string MESSAGE_ORIGINATOR_FIELD_TITLE { get; }
        string MESSAGE_ORIGINATOR_FIELD_COMPANY { get; }
        string MESSAGE_ORIGINATOR_FIELD_DEPARTMENT { get; }
        string MESSAGE_ORIGINATOR_FIELD_FREETEXT { get; }
        string MESSAGE_ORIGINATOR_FIELD_CORREL1 { get; }
        string MESSAGE_ORIGINATOR_FIELD_CORREL2 { get; }
        string MESSAGE_ORIGINATOR_FIELD_CORREL3 { get; }
        string MESSAGE_ORIGINATOR_FIELD_CORREL4 { get; }
        string MESSAGE_RECIPIENT_FIELD_SERVICE { get; }
        string MESSAGE_RECIPIENT_FIELD_NUMBER { get; }
        string MESSAGE_RECIPIENT_FIELD_ADDRESSBOOK { get; }
        string MESSAGE_RECIPIENT_FIELD_SHORTNAME { get; }
        string MESSAGE_RECIPIENT_FIELD_NAME { get; }
        string MESSAGE_RECIPIENT_FIELD_TITLE { get; }
        string MESSAGE_RECIPIENT_FIELD_COMPANY { get; }
        string MESSAGE_RECIPIENT_FIELD_DEPARTMENT { get; }
        string MESSAGE_RECIPIENT_FIELD_FREETEXT { get; }
        string MESSAGE_RECIPIENT_FIELD_CORREL1 { get; }
        string MESSAGE_RECIPIENT_FIELD_CORREL2 { get; }
        string MESSAGE_RECIPIENT_FIELD_CORREL3 { get; }
        string MESSAGE_RECIPIENT_FIELD_CORREL4 { get; }
        string MESSAGE_MESSAGE_FIELD_CORRELATION { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID { get; }
        string MESSAGE_POLLFOLDER_ROUTING { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD1 { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD2 { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD3 { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD4 { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_NAME_POSTED { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME { get; }
        string MESSAGE_MESSAGE_ATTACHMENT_LIST { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT { get; }
        string MESSAGE_MESSAGE_FIELD_GENERAL_PAGES { get; }
        string MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_COST_CENTER { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_ERROR_CODE { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_NOTE { get; }
        string MESSAGE_MESSAGE_FIELD_DELIVERY_COST { get; }
        System.Xml.Schema.XmlSchema MESSAGE_METADATA_SCHEMA { get; }
        string MESSAGE_ARCHIVE_FIELD_BATCH_ID { get; }
        string MESSAGE_ARCHIVE_FIELD_BATCH_NAME { get; }
        string MESSAGE_ARCHIVE_FIELD_BATCH_CLASS { get; }
        string MESSAGE_ARCHIVE_FIELD_HOST_NAME { get; }
        string MESSAGE_ARCHIVE_FIELD_PROCESS_ID { get; }
        string MESSAGE_ARCHIVE_FIELD_SHORT_DATE { get; }
        string MESSAGE_ARCHIVE_FIELD_LONG_DATE { get; }
        string[] GetArchiveFields();
        string MESSAGE_MESSAGE_SENDTIME { get; }
        string MESSAGE_MESSAGE_TO_RECIPIENTS { get; }
        string MESSAGE_MESSAGE_CC_RECIPIENTS { get; }
        string MESSAGE_MESSAGE_BCC_RECIPIENTS { get; }
        string MESSAGE_MESSAGE_TO_RECIPIENT_SERVICES { get; }
        string MESSAGE_MESSAGE_CC_RECIPIENT_SERVICES { get; }
        string MESSAGE_MESSAGE_BCC_RECIPIENT_SERVICES { get; }
        string MESSAGE_NORMALIZED_ADDRESS { get; }
        string MESSAGE_LOCALIZED_ADDRESS { get; }
        string MESSAGE_MESSAGE_ROUTINGNUMBER { get; }
        string MESSAGE_MESSAGE_FIELD_RECEPTION_CALLERID { get; }
        string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORLEVEL { get; }
        string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORINFO { get; }
        string MESSAGE_MESSAGE_ORIGINALRECIPIENTS { get; }
        string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING { get; }
        string MESSAGE_MESSAGE_FIELD_ARCHIVE_LOCATION { get; }
    }
}
