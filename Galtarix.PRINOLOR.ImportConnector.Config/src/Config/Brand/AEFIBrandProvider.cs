/*
 * Supplies one brand's settings to the import connector's configuration tool: error and product
 * data kept in the registry, file paths worked out by PathInfo, service and display names, the
 * forms for editing connections and mappings, a config validator, and the fixed message field
 * names used for mapping. The constructor builds the PathInfo from a registry key and an
 * application root, then loads the message header schema from the folder of the config file. Each
 * registry method opens its own RegistryUtil rather than sharing one. GetConnectorMessageFields
 * gathers some of the field name properties into a sorted array, and the mask and prefix methods
 * give the placeholder text that wraps a field name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Schema;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
	/// <summary>
	/// Holds no state beyond the PathInfo and the schema, both set once in the constructor; every
	/// other member returns a literal, forwards to PathInfo or a shared helper, or reads and writes
	/// the registry.
	/// </summary>
	class AEFIBrandProvider : IBrandProvider
	{
		/// <summary>
		/// Both constants end in a backslash and are passed to PathInfo and RegistryUtil as they
		/// are; how those classes join them to other parts is up to them.
		/// </summary>
		private const string commonAppRoot = @"Galtarix\KIC-ED\KCPlugIn\";
		private const string registryPath = @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn\";

		/// <summary>
		/// Every path getter below forwards to this object, so their results all depend on the
		/// registry key and application root given to it in the constructor.
		/// </summary>
		private PathInfo _pathInfo;
		/// <summary>
		/// Read once at construction and handed out unchanged by MESSAGE_METADATA_SCHEMA, so a
		/// schema file changed on disk later is not picked up by this instance.
		/// </summary>
		private XmlSchema _msgHeaderSchema;

		#region [Constructor and initialization]
		/// <summary>
		/// The order matters: the schema is loaded from the folder of GetConfigFilePath, which
		/// reads _pathInfo, so _pathInfo must be assigned first or that call would hit a null
		/// reference.
		/// </summary>
		public AEFIBrandProvider()
		{
			RegistryUtil registry = new RegistryUtil(registryPath);
			_pathInfo = new PathInfo(registry, commonAppRoot, "KIC_ED", "KIC-ED-KCPlugIn.xml");

			// Load schema for text field mapping
			_msgHeaderSchema = InputSchema.GetSchemaFromFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GetConfigFilePath()), InputSchema.MsgHeaderSchemaName), false);
		}
		#endregion

		#region - [IBrandProvider Members]
		/// <summary>
		/// Passes the fixed subfolder suffix from GetCustomLogPathSubfolderSuffix along with the
		/// caller's path; how the two are joined is decided inside PathInfo.
		/// </summary>
		public void SetCustomLogFilePath(string path)
		{
			_pathInfo.SetCustomLogFilePath(path, GetCustomLogPathSubfolderSuffix());
		}

		/// <summary>
		/// Writes both values under the same key that GetLastError reads, the description first and
		/// the number second, so the pair can be read back together later.
		/// </summary>
		public void SetLastError(int error, string description)
		{
			RegistryUtil registry = new RegistryUtil(registryPath);
			registry.SetRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR_DESCRIPTION, description);
			registry.SetRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR, error);

		}

		/// <summary>
		/// Reads back what SetLastError stored, giving "" and 0 as the defaults to RegistryUtil for
		/// values that are not present.
		/// </summary>
		public void GetLastError(out int errorNumber, out string description)
		{
			RegistryUtil registry = new RegistryUtil(registryPath);
			description = registry.ReadRegValue(BrandProviderCommon.REGISTRY_LAST_ERROR_DESCRIPTION, "");
			errorNumber = registry.ReadRegValueInt(BrandProviderCommon.REGISTRY_LAST_ERROR, 0);
		}

		/// <summary>
		/// Read fresh from the registry on each call, with "" given as the default; nothing is
		/// cached.
		/// </summary>
		public String GetGaltarixProductName()
		{
			RegistryUtil registry = new RegistryUtil(registryPath);
			return registry.ReadRegValue(BrandProviderCommon.REGISTRY_GALTARIX_PRODUCT_NAME, "");
		}

		public String GetGaltarixProductVersion()
		{
			RegistryUtil registry = new RegistryUtil(registryPath);
			return registry.ReadRegValue(BrandProviderCommon.REGISTRY_GALTARIX_PRODUCT_VERSION, "");
		}

		/// <summary>
		/// A fixed value, returned the same on every call.
		/// </summary>
		public int GetBreakCodeForMessageException()
		{
			return 5;
		}

		/// <summary>
		/// GetDefaultUrl builds on this value, so changing it also changes the default URL.
		/// </summary>
		public int GetDefaultPort()
		{
			return 25086;
		}

		/// <summary>
		/// Both overloads only forward to tcsiHelper; the bool result and connectMessage come from
		/// the helper unchanged.
		/// </summary>
		public bool TestConnection(string url, out string connectMessage)
		{
			return tcsiHelper.TestKCCConnection(url, out connectMessage);
		}

		public bool TestConnection(string url, string user, string password, out string connectMessage)
		{
			return tcsiHelper.TestKCCConnection(url, user, password, out connectMessage);
		}

		/// <summary>
		/// A null mapping selects the constructor for a new mapping; otherwise the existing mapping
		/// is passed in to be edited.
		/// </summary>
		public Form CreateNewDestMappingForm(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, ConfigInfo configuration)
		{
			if (mapping == null)
			{
				return new frmEditAEFIDestMapping(connection, configuration);
			}

			return new frmEditAEFIDestMapping(connection, mapping, configuration);
		}

		/// <summary>
		/// The form is typed as frmEditConnector, so frmEditAEFIConnection has to stay a subtype of
		/// it for this assignment to compile.
		/// </summary>
		public Form CreateNewEditConnectionForm(ConnectionConfig connection, ConfigInfo configuration)
		{
			frmEditConnector form = new frmEditAEFIConnection(connection, configuration);
			return form;
		}

		/// <summary>
		/// A new validator is built on each call, wrapping a new CommonValidator, so no validation
		/// state carries over between calls.
		/// </summary>
		public IConfigValidationProvider GetConfigValidator()
		{
			return new AEFISourceValidator(new CommonValidator());
		}

		/// <summary>
		/// The help file name is fixed here; only its folder comes from PathInfo.
		/// </summary>
		public string GetHelpPath()
		{
			return System.IO.Path.Combine(_pathInfo.GetHelpPath(), @"KCPlug-In.chm");
		}

		/// <summary>
		/// Cuts the exec path at the first "\bin" found, ignoring case, and appends the web help
		/// subfolder. For example "C:\App\bin\Release" gives index 6, Substring(0, 6) leaves
		/// "C:\App", and the web help path is joined onto that. The exec path must contain "\bin":
		/// if it does not, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
		/// </summary>
		public string GetWebHelpPath()
		{
			String execPath = _pathInfo.GetExecPath();
			int removeLength = execPath.IndexOf(System.IO.Path.DirectorySeparatorChar + "bin", 0, StringComparison.CurrentCultureIgnoreCase);
			execPath = execPath.Substring(0, removeLength);
			return System.IO.Path.Combine(execPath, @"Web\WebHelp\albacore_plugin_help");
		}

		/// <summary>
		/// This getter and the six path getters after it pass straight through to PathInfo without
		/// changing the result.
		/// </summary>
		public string GetPanelLogFilePath()
		{
			return _pathInfo.GetPanelLogFilePath();
		}

		public string GetConfigLogFilePath()
		{
			return _pathInfo.GetConfigLogFilePath();
		}

		public string GetLogFilePath()
		{
			return _pathInfo.GetLogFilePath();
		}

		public string GetLog4NetFilePath()
		{
			return _pathInfo.GetLog4NetFilePath();
		}

		public String GetConfigFilePath()
		{
			return _pathInfo.GetConfigFilePath();
		}

		public string GetXmlTypesPath()
		{
			return _pathInfo.GetXmlTypesPath();
		}

		public string GetSchemasPath()
		{
			return _pathInfo.GetSchemasPath();
		}

		public string GetDefaultUrl()
		{
			return "http://localhost:" + GetDefaultPort();
		}

		/// <summary>
		/// Both message methods return localized text from the resource file, so the wording
		/// follows the UI culture rather than being fixed here.
		/// </summary>
		public string MessageSelectContentOption()
		{
			return Resources.MessageSelectContentOption;
		}

		public string MessageSelectCoversionOption()
		{
			return Resources.MessageSelectCoversionOption;
		}

		/// <summary>
		/// PRODUCT_NAME and MESSAGEBOX_TITLE both return this value, so changing it renames all
		/// three at once.
		/// </summary>
		public String GetServiceName()
		{
			return "KIC-ED-KCPlugIn";
		}

		public String GetMessageConnectorServiceName()
		{
			return "KIC-ED-MC";
		}

		/// <summary>
		/// Returns the same text as GetServerProductFriendlyName; the two are separate literals, so
		/// changing one does not change the other.
		/// </summary>
		public string GetServerWebServiceInterfaceFriendlyName()
		{
			return "Message Connector";
		}

		public String GetServiceDescription()
		{
			return "Imports messages into Galtarix Capture";
		}

		public string GetServiceDisplayName()
		{
			return "Galtarix Import Connector - Electronic Documents - KC Plug-In";
		}

		/// <summary>
		/// This string uses an en dash where GetServiceDisplayName uses a plain hyphen, so
		/// comparing the two texts would not find them equal.
		/// </summary>
		public string GetLicenseDisplayName()
		{
			return "Galtarix Import Connector – Electronic Documents";
		}

		/// <summary>
		/// MAIN_SCREEN_TITLE, PRODUCT_NAME and MESSAGEBOX_TITLE hold no values of their own and
		/// call the getters above on each read.
		/// </summary>
		public String MAIN_SCREEN_TITLE
		{
			get { return GetServiceDisplayName(); }
		}

		public string PRODUCT_NAME
		{
			get { return GetServiceName(); }
		}

		public string MESSAGEBOX_TITLE
		{
			get { return GetServiceName(); }
		}

		public string GetProductFriendlyName()
		{
			return "KC Plug-In";
		}

		public string GetServerProductFriendlyName()
		{
			return "Message Connector";
		}

		public string GetProductShortName()
		{
			return "KIC";
		}

		public string GetWebserviceName()
		{
			return "KIC-Electronic-Documents";
		}

		/// <summary>
		/// Also used by SetCustomLogFilePath, so changing it moves where custom log files end up.
		/// </summary>
		public string GetCustomLogPathSubfolderSuffix()
		{
			return @"KCPlugIn\Log";
		}

		public string GetVRSProfileConfigurationFileName()
		{
			return @"KIC-ED-KCPlugIn-VRSProfiles.xml";
		}
		#endregion

		#region [IAEBrandProvider Members]
		/// <summary>
		/// Always returns false, so this provider never treats any field name as a connector system
		/// field.
		/// </summary>
		public bool IsConnectorSystemField(string fieldName)
		{
			return false;
		}
		#endregion

		/// <summary>
		/// Builds a new list on each call from 29 of the field name properties below; the connector
		/// batch fields, custom fields, address book, title, company, department, free text and
		/// correlation fields are not included. Callers get a new array each time and can change it
		/// without affecting other callers.
		/// </summary>
		public string[] GetConnectorMessageFields()
		{
			List<string> list = new List<string>();

			list.Add(MESSAGE_MESSAGE_FIELD_CORRELATION);
			list.Add(MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID);
			list.Add(MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT);
			list.Add(MESSAGE_MESSAGE_FIELD_GENERAL_PAGES);
			list.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE);
			list.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY);
			list.Add(MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION);
			list.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED);
			list.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_CALLERID);
			list.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORLEVEL);
			list.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING);
			list.Add(MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORINFO);

			list.Add(MESSAGE_ORIGINATOR_FIELD_SERVICE);
			list.Add(MESSAGE_ORIGINATOR_FIELD_NUMBER);
			list.Add(MESSAGE_ORIGINATOR_FIELD_NAME);

			list.Add(MESSAGE_RECIPIENT_FIELD_SERVICE);
			list.Add(MESSAGE_RECIPIENT_FIELD_NUMBER);
			list.Add(MESSAGE_RECIPIENT_FIELD_NAME);

			list.Add(MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE);
			list.Add(MESSAGE_MESSAGE_SENDTIME);
			list.Add(MESSAGE_MESSAGE_TO_RECIPIENTS);
			list.Add(MESSAGE_MESSAGE_CC_RECIPIENTS);
			list.Add(MESSAGE_MESSAGE_BCC_RECIPIENTS);
			list.Add(MESSAGE_MESSAGE_ROUTINGNUMBER);
			list.Add(MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME);
			list.Add(MESSAGE_POLLFOLDER_ROUTING);
			list.Add(MESSAGE_MESSAGE_ATTACHMENT_LIST);
			list.Add(MESSAGE_MESSAGE_ORIGINALRECIPIENTS);
			list.Add(MESSAGE_MESSAGE_FIELD_ARCHIVE_LOCATION);
			// List.Sort uses the current culture's string comparison, so the order can differ
			// between locales. "Archive location" is the only entry without the Dorvolin prefix and
			// sorts apart from the rest.
			list.Sort();

			return list.ToArray();
		}

		public string GetConnectorExtenstionFieldMask()
		{
			// Unlike the standard mask, this is not a format string. It holds the literal
			// placeholder "name" inside the same "{DORVOLIN:" prefix.
			return @"{DORVOLIN:name}";
		}

		public string GetConnectorStandardFieldMask()
		{
			// The doubled braces are escapes for string.Format. Formatting with "DorvolinMessageID"
			// yields "{DORVOLIN:DorvolinMessageID}", which begins with GetConnectorMappingPrefix.
			return @"{{DORVOLIN:{0}}}";
		}

		/// <summary>
		/// Both masks above begin with exactly this string, so changing it means changing both
		/// masks to match.
		/// </summary>
		public String GetConnectorMappingPrefix()
		{
			return "{DORVOLIN:";
		}

		#region [Batch class and multipage type]
		/// <summary>
		/// The single and multi message modes each have three names (batch class, document class
		/// and form type), kept as two parallel sets of properties.
		/// </summary>
		public string MESSAGE_CONNECTOR_SINGLE_MSG_BATCH_CLASS
		{
			get { return @"DorvolinSingleMessageBatch"; }
		}

		public string MESSAGE_CONNECTOR_SINGLE_MSG_DOC_CLASS
		{
			get { return @"DorvolinSingleDocument"; }
		}

		public string MESSAGE_CONNECTOR_SINGLE_MSG_FORM_TYPE
		{
			get { return @"NWestSingle"; }
		}

		public string MESSAGE_CONNECTOR_MULTI_MSG_BATCH_CLASS
		{
			get { return @"DorvolinMultiMessageBatch"; }
		}

		public string MESSAGE_CONNECTOR_MULTI_MSG_DOC_CLASS
		{
			get { return @"DorvolinMultiDocument"; }
		}

		public string MESSAGE_CONNECTOR_MULTI_MSG_FORM_TYPE
		{
			get { return @"NWestMulti"; }
		}
		#endregion

		#region [Batch level fields]
		/// <summary>
		/// None of these batch level names appear in GetConnectorMessageFields, so they are not
		/// offered there as message fields.
		/// </summary>
		public string MESSAGE_CONNECTOR_FIELD_NOTIFTWSURL
		{
			get { return @"DorvolinConnectorNotificationTwsUrl"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_NOTIFCORRELATION
		{
			get { return @"DorvolinConnectorNotificationCorrel"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_CAPTURE_FILE_NAMES
		{
			get { return @"DorvolinConnectorCaptureFileNames"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAMES
		{
			get { return @"DorvolinConnectorDorvolinFileNames"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_HIERARCHICAL_POSITIONS
		{
			get { return @"DorvolinConnectorHierarchicalPos"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_MESSAGE_ID
		{
			get { return @"DorvolinConnectorDorvolinMessageID"; }
		}

		public string MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAME
		{
			get { return @"DorvolinConnectorDorvolinMessageFileName"; }
		}
		#endregion

		#region - [Originator message]
		/// <summary>
		/// Of the originator names, only service, number and name are in GetConnectorMessageFields;
		/// the others are defined here but not listed there.
		/// </summary>
		public string MESSAGE_ORIGINATOR_FIELD_SERVICE
		{
			get { return @"DorvolinOriginatorService"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_NUMBER
		{
			get { return @"DorvolinOriginatorNumber"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_ADDRESSBOOK
		{
			get { return @"DorvolinOriginatorAddressBook"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_SHORTNAME
		{
			get { return @"DorvolinOriginatorShortName"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_NAME
		{
			get { return @"DorvolinOriginatorName"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_TITLE
		{
			get { return @"DorvolinOriginatorTitle"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_COMPANY
		{
			get { return @"DorvolinOriginatorCompany"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_DEPARTMENT
		{
			get { return @"DorvolinOriginatorDepartment"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_FREETEXT
		{
			get { return @"DorvolinOriginatorFreeText"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_CORREL1
		{
			get { return @"DorvolinOriginatorCorrel1"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_CORREL2
		{
			get { return @"DorvolinOriginatorCorrel2"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_CORREL3
		{
			get { return @"DorvolinOriginatorCorrel3"; }
		}

		public string MESSAGE_ORIGINATOR_FIELD_CORREL4
		{
			get { return @"DorvolinOriginatorCorrel4"; }
		}
		#endregion

		#region - [Recipient message]
		/// <summary>
		/// Matches the originator set one for one; again only service, number and name are added to
		/// the message field list.
		/// </summary>
		public string MESSAGE_RECIPIENT_FIELD_SERVICE
		{
			get { return @"DorvolinRecipientService"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_NUMBER
		{
			get { return @"DorvolinRecipientNumber"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_ADDRESSBOOK
		{
			get { return @"DorvolinRecipientAddressBook"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_SHORTNAME
		{
			get { return @"DorvolinRecipientShortName"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_NAME
		{
			get { return @"DorvolinRecipientName"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_TITLE
		{
			get { return @"DorvolinRecipientTitle"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_COMPANY
		{
			get { return @"DorvolinRecipientCompany"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_DEPARTMENT
		{
			get { return @"DorvolinRecipientDepartment"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_FREETEXT
		{
			get { return @"DorvolinRecipientFreeText"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_CORREL1
		{
			get { return @"DorvolinRecipientCorrel1"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_CORREL2
		{
			get { return @"DorvolinRecipientCorrel2"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_CORREL3
		{
			get { return @"DorvolinRecipientCorrel3"; }
		}

		public string MESSAGE_RECIPIENT_FIELD_CORREL4
		{
			get { return @"DorvolinRecipientCorrel4"; }
		}
		#endregion

		#region - [Message]
		/// <summary>
		/// The custom fields, name posted, cost center, error code, note and cost are not in
		/// GetConnectorMessageFields; the rest of this group is.
		/// </summary>
		public string MESSAGE_MESSAGE_FIELD_CORRELATION
		{
			get { return @"DorvolinMessageCorrelation"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_MESSAGE_ID
		{
			get { return @"DorvolinMessageID"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_OWNER_REFERENCE
		{
			get { return @"DorvolinMessageOwnerReference"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD1
		{
			get { return @"DorvolinMessageCustomField1"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD2
		{
			get { return @"DorvolinMessageCustomField2"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD3
		{
			get { return @"DorvolinMessageCustomField3"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_CUSTOM_FIELD4
		{
			get { return @"DorvolinMessageCustomField4"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_NAME_POSTED
		{
			get { return @"DorvolinMessageNamePosted"; }
		}

		public String MESSAGE_POLLFOLDER_ROUTING
		{
			get { return @"DorvolinImportFolderName"; }
		}

		public String MESSAGE_MESSAGE_FIELD_GENERAL_FILENAME
		{
			get { return @"DorvolinMessageFileName"; }
		}

		public String MESSAGE_MESSAGE_ATTACHMENT_LIST
		{
			get { return @"DorvolinMessageAttachmentList"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_SUBJECT
		{
			get { return @"DorvolinMessageSubject"; }
		}

		public string MESSAGE_MESSAGE_FIELD_GENERAL_PAGES
		{
			get { return @"DorvolinMessagePages"; }
		}

		public string MESSAGE_MESSAGE_FIELD_RECEPTION_TIME_CREATED
		{
			get { return @"DorvolinMessageReceptionTimeCreated"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_TYPE
		{
			get { return @"DorvolinMessageDeliveryType"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_PRIORITY
		{
			get { return @"DorvolinMessageDeliveryPriority"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_COST_CENTER
		{
			get { return @"DorvolinMessageDeliveryCostCenter"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_SUSPECT_DUPLICATION
		{
			get { return @"DorvolinMessageDeliverySuspectedDupli"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_ERROR_CODE
		{
			get { return @"DorvolinMessageDeliveryErrorCode"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_NOTE
		{
			get { return @"DorvolinMessageDeliveryNote"; }
		}

		public string MESSAGE_MESSAGE_FIELD_DELIVERY_COST
		{
			get { return @"DorvolinMessageDeliveryCost"; }
		}

		/// <summary>
		/// Returns the instance loaded in the constructor, the same object on every read.
		/// </summary>
		public XmlSchema MESSAGE_METADATA_SCHEMA
		{
			get { return _msgHeaderSchema; }
		}
		#endregion

		#region - [Archive message]
		/// <summary>
		/// Unlike the literals elsewhere in this class, the archive names come from
		/// BrandProviderCommon, so changing them there also changes them here.
		/// </summary>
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
		/// The archive field array comes from BrandProviderCommon and is separate from
		/// GetConnectorMessageFields, which holds only the archive location name defined in this
		/// class.
		/// </summary>
		public string[] GetArchiveFields()
		{
			return BrandProviderCommon.GetArchiveFields();
		}
		#endregion

		#region - [Message metadata]
		/// <summary>
		/// The recipient services for To, Cc and Bcc and the normalized and localized addresses are
		/// not in GetConnectorMessageFields; the other names in this group are.
		/// </summary>
		public String MESSAGE_MESSAGE_SENDTIME
		{
			get { return @"DorvolinMessageTimePosted"; }
		}

		public String MESSAGE_MESSAGE_TO_RECIPIENTS
		{
			get { return @"DorvolinRecipientsTo"; }
		}

		public String MESSAGE_MESSAGE_CC_RECIPIENTS
		{
			get { return @"DorvolinRecipientsCc"; }
		}

		public String MESSAGE_MESSAGE_BCC_RECIPIENTS
		{
			get { return @"DorvolinRecipientsBcc"; }
		}

		public string MESSAGE_MESSAGE_TO_RECIPIENT_SERVICES
		{
			get { return @"DorvolinRecipientServicesTo"; }
		}

		public string MESSAGE_MESSAGE_CC_RECIPIENT_SERVICES
		{
			get { return @"DorvolinRecipientServicesCc"; }
		}

		public string MESSAGE_MESSAGE_BCC_RECIPIENT_SERVICES
		{
			get { return @"DorvolinRecipientServicesBcc"; }
		}

		public String MESSAGE_NORMALIZED_ADDRESS
		{
			get { return @"DorvolinNormalizedAddress"; }
		}

		public String MESSAGE_LOCALIZED_ADDRESS
		{
			get { return @"DorvolinLocalizedAddress"; }
		}

		public String MESSAGE_MESSAGE_ROUTINGNUMBER
		{
			get { return @"DorvolinRoutingNumber"; }
		}

		public string MESSAGE_MESSAGE_FIELD_RECEPTION_CALLERID
		{
			get { return @"DorvolinMessageReceptionCallerId"; }
		}

		public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORLEVEL
		{
			get { return @"DorvolinMessageReceptionErrorLevel"; }
		}

		public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORINFO
		{
			get { return @"DorvolinMessageReceptionErrorInfo"; }
		}

		public String MESSAGE_MESSAGE_ORIGINALRECIPIENTS
		{
			get { return @"DorvolinOriginalRecipients"; }
		}

		public string MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING
		{
			get { return @"DorvolinMessageReceptionErrorImporting"; }
		}

		/// <summary>
		/// Unlike the other names, this one contains a space and has no Dorvolin prefix. Any lookup that
		/// relies on that prefix will not match it.
		/// </summary>
		public string MESSAGE_MESSAGE_FIELD_ARCHIVE_LOCATION
		{
			get { return @"Archive location"; }
		}
		#endregion
	}
}
