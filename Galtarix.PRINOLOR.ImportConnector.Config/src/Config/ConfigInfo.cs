namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using Brand;
    using Galtarix.ACFaxShare.AscentCaptureData;
    using Galtarix.ACFaxShare.Tools;
    using log4net;
    using Logging;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// This class contanins all the configuration settings for the PRINOLOR.
    /// </summary>
    [XmlRoot("PRINOLOR")]
    public class ConfigInfo
    {

        #region Help
        // for help
        public const int HELP_CONTEXT_ID = 0xf;
        public const int HELP_MAIN_CONNECTIONS_TAB_MAP_ID = 4;
        public const int HELP_MAIN_DESTINATIONS_TAB_MAP_ID = 9;
        public const int HELP_CONNECTION_SOURCE_TAB_MAP_ID = 5;
        public const int HELP_CONNECTION_DEST_MAPPINGS_TAB_MAP_ID = 7;
        public const int HELP_DEST_MAPPINGS_MAP_ID = 8;
        public const int HELP_DESTINATION_SETTINGS_TAB_MAP_ID = 11;
        public const int HELP_DESTINATION_MAPPINGS_TAB_MAP_ID = 12;
        public const int HELP_DESTINATION_ADVANCED_TAB_MAP_ID = 13;
        public const int HELP_KC_SETTINGS_MAP_ID = 10;
        public const int HELP_POP3_MAP_ID = 6;
        public const int HELP_TECH_SUPPORT_MAP_ID = 3;
        public const int HELP_USING_HELP_MAP_ID = 2;
        [DllImport("hhctrl.ocx", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr HtmlHelp(IntPtr hwnd, string HelpFile, int Command, int TopicID);
        #endregion

        #region constants
        [XmlIgnore]
        private const string ENCRYPTION_KEY = "ENCRYPTION_KEY_PLACEHOLDER";
        [XmlIgnore]
        public const int MAX_CONNECTION_NUMBER = 20;
        [XmlIgnore]
        public const string RegKeyLanguageId = "LanguageIdImport";
        [XmlIgnore]
        public const string RegKeyLanguageIdDefault = "en";

        #region image formats and acquisition modes
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_200x200_T6 = "200 T6";
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_200x200_JPEG = "200 JPEG";
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_200x200_JPEG_GRAYSCALE = "200 JPEGGRAYSCALE";
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_300x300_T6 = "300 T6";
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_300x300_JPEG = "300 JPEG";
        [XmlIgnore]
        public const string IMAGE_FORMAT_OPTION_300x300_JPEG_GRAYSCALE = "300 JPEGGRAYSCALE";
        #endregion
        #region Email related constants
        //  for e-mail specific
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_ALL = "ALL";
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_ALL_BODY_FIRST = "ALL_BODY_FIRST";
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_ALL_BODY_LAST = "ALL_BODY_LAST";
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_BODY = "BODY";
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_ATTACHMENTS = "ATTACHMENT";
        [XmlIgnore]
        public const string MESSAGE_IMPORT_CONTENT_NONE = "$None$";


        [XmlIgnore]
        public const string IMAGE_CONVERT_MODE_NO_IMAGE_CONVERSION = "NO_IMAGE_CONVERSION";
        [XmlIgnore]
        public const string IMAGE_CONVERT_MODE_CONVERT_ALL = "CONVERT_ALL";
        [XmlIgnore]
        public const string EMAIL_HEADER_EXCLUDE = "EMAIL_HEADER_EXCLUDE";
        [XmlIgnore]
        public const string EMAIL_HEADER_INLCUDE = "EMAIL_HEADER_INCLUDE";
        [XmlIgnore]
        public const string EMAIL_HEADER_INCLUDE_EMBEDDED = "EMAIL_HEADER_INCLUDE_EMBEDDED";
        [XmlIgnore]
        public const string IMAGE_CONVERT_MODE_NO_IMAGE_CONVERSION_AND_NORAMALIZE_IMAGE = "NO_IMAGE_CONVERSION_AND_NORAMLIZE_IMAGES";

        #endregion
        #region image format and scaling
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_DISABLED = "DISABLED";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_LETTER = "LETTER";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_LEGAL= "LEGAL";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_A3 = "A3";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_A4 = "A4";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_A5 = "A5";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_BEST_MATCH = "BEST_MATCH";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_BEST_EURO_MATCH = "BEST_EURO_MATCH";
        [XmlIgnore]
        public const string IMAGE_SCALE_TO_BEST_US_MATCH = "BEST_US_MATCH";
        [XmlIgnore]
        public const int IMAGE_QUALITY_DEFAULT = 75;
        #endregion
        #region default document class and folder class
        [XmlIgnore]
        public const string DOC_CLASS_LOOSE_PAGES = "$Loose$";
        [XmlIgnore]
        public const string DOC_CLASS_UNCLASIFIED = "$Unclasified$";
        [XmlIgnore]
        public const string FORM_TYPE_UNDEFINED = "$Undefined$";
        [XmlIgnore]
        public const string FOLDER_CLASS_UNDEFINED = "$Undefined$";
        #endregion
        #endregion

        #region encode/decode

        /// <summary>
        /// Encrypt password
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncryptPassword(string password)
        {
            // A new encryptor keyed with the fixed key is created on every call, so encrypting and
            // decrypting always use the same key.
            CombinedEncryption encryption = new CombinedEncryption();
            encryption.SetPassword(ENCRYPTION_KEY);
            return encryption.CombinedEncodeString(password);
        }

        /// <summary>
        /// Decrypt password
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string DecryptPassword(string password)
        {
            CombinedEncryption encryption = new CombinedEncryption();
            encryption.SetPassword(ENCRYPTION_KEY);
            return encryption.CombinedDecodeString(password);
        }

        #endregion

        private static ILog _logger = LogManager.GetLogger(typeof(ConfigInfo));
        /// <summary>
        /// This is static, so it is shared by every ConfigInfo in the process and is not written to
        /// the file.
        /// </summary>
        public static bool IsConfigAltered = false; // has configuration been altered?

        /// <summary>
        /// if time of fax or captured doc in UTC format
        /// </summary>
        [XmlElement("CaptureUseUtcTime")]
        public bool CaptureUseUtcTime = false;

        /// <summary>
        /// field is willingly hi-jacked to store current Service version
        /// </summary>
        [XmlAttribute("Version")]
        public string Version = "2.5";

        [XmlElement("LockStorePath")]
        public string LockStorePath = string.Empty;

        private string _customLogFilePath = string.Empty;

        [XmlElement("CustomLogFilePath")]
        public string CustomLogFilePath
        {
            get { return _customLogFilePath; }
            set 
            { 
                _customLogFilePath = value;
                // This setter also runs during deserialization, so loading a file that contains
                // CustomLogFilePath passes that path on to the brand registry.
                BrandProviderRegistry.Instance().SetCustomLogFilePath(value);
            }
        }

        /// <summary>
        /// Controlls overall multithreaded VR.NET support. Some block plans hose
        /// themselves when accessed by multiple VRS threads
        /// </summary>
        [XmlElement("VRSMultiThreadingSupport")]
        public bool VRSMultiThreadingSupport = false;

        /// <summary>
        /// If VRS join() is to be called after completing a multi-tiff document
        /// this value should be true
        /// </summary>
        public static bool MergeSingelTiffPagesAfterVRS = false;

        [XmlElement("LockStoreActionTimeoutMin")]
        public int LockStoreActionTimeoutMin = 360; // 6 hours

        [XmlElement("LockStoreOKTimeoutMin")]
        public int LockStoreOKTimeoutMin = 1440 ; // 1 day

        // set to true if we want to preoritize transfer id provided by source (such as ICA) over internal
        // mechanism of composing IDs. This is needed for a "thin" solution like Sharepoint connector which relies
        // on items GUID provided in OCR service XML file.
        [XmlElement("LockStorePreferSourceTransferID")]
        public bool LockStorePreferSourceTransferID = false;

        /// <summary>
        /// Switches operation to the delete confirmation mode.
        /// </summary>
        [XmlElement("LockStoreAllowDeleteWorkerConfirmation")]
        public bool LockStoreAllowDeleteWorkerConfirmation = false;

        [XmlElement("LockStoreEnabled")]
        public bool LockStoreEnabled = false;

        /// <summary>
        /// If KC uses per default 100 for the max passive inputs.
        /// </summary>
        [XmlElement("MaxPassiveInputs")]
        public int MaxPassiveInputs = 100;

        [XmlArray("CaptureImportMaxFileNameLength")]
        public List<FileDetails> CalreMexMaxFileLength = new List<FileDetails>();

        /// <summary>
        /// Each default is added only when no entry with that extension exists, compared without
        /// regard to case. Existing values are never overwritten: .pdf and "default" get 259, .tif
        /// and .tiff get 126.
        /// </summary>
        private void InitalizeCalreMexMaxFileLength()
        {
            FileDetails pdfFileDetailsObj = CalreMexMaxFileLength.Find(delegate(FileDetails fileObj)
            {
                return fileObj.Extension.ToLower() == ".pdf";
            });
            if (pdfFileDetailsObj == null)
                CalreMexMaxFileLength.Add(new FileDetails(".pdf", Helper.MaxFileLength_PDF));

            FileDetails tiffFileDetailsObj = CalreMexMaxFileLength.Find(delegate(FileDetails fileObj)
            {
                return fileObj.Extension.ToLower() == ".tiff";
            });
            if (tiffFileDetailsObj == null)
                CalreMexMaxFileLength.Add(new FileDetails(".tiff", Helper.MaxFileLength_Tiff));

            FileDetails tifFileDetailsObj = CalreMexMaxFileLength.Find(delegate(FileDetails fileObj)
            {
                return fileObj.Extension.ToLower() == ".tif";
            });
            if (tifFileDetailsObj == null)
                CalreMexMaxFileLength.Add(new FileDetails(".tif", Helper.MaxFileLength_Tiff));

            FileDetails defaultFileDetailsObj = CalreMexMaxFileLength.Find(delegate(FileDetails fileObj)
            {
                return fileObj.Extension.ToLower() == "default";
            });
            if (defaultFileDetailsObj == null)
                CalreMexMaxFileLength.Add(new FileDetails("default", Helper.MaxFileLength_default));
        }

        [XmlElement("CapturePassword")]
        /// <summary>
        /// encrypted password for Capture login.
        /// </summary>
        public string CapturePassword = string.Empty;

        [XmlElement("CaptureUserId")]
        /// <summary>
        /// Capture login user ID.
        /// </summary>
        public string CaptureUserId = string.Empty;

        /// <summary>
        /// used to toggle the private instance to existing or new instance
        /// </summary>
        [XmlElement("CaptureCacheImportInstance")]
        public bool CaptureCacheImportInstance = true;

        /// <summary>
        /// Size of the import instances pool
        /// </summary>
        [XmlElement("CaptureCacheImportPoolSize")]
        public int CaptureCacheImportPoolSize = 1;

        [XmlArray("ConnectionConfigurations")]
        /// <summary>
        /// connection configuration list.
        /// </summary>
        public List<ConnectionConfig> Connections = new List<ConnectionConfig>();

        [XmlArray("DestinationConfigurations")]
        /// <summary>
        /// destination configuration list.
        /// </summary>
        public List<DestinationConfig> Destinations = new List<DestinationConfig>();

        /// <summary>
        /// MergeTiffPagesAfterVRS
        /// </summary>
        [XmlElement("MergeTiffPagesAfterVRS")]
        public bool MergeTiffPagesAfterVRS = true;

        /// <summary>
        /// the language ID - the ID of the installed language used in PRINOLOR, connector dialog box, and notification messages.
        /// </summary>
        [XmlElement("LanguageId")]
        public string LanguageId = RegKeyLanguageIdDefault;

        /// <summary>
        /// WebservicesConfiguration
        /// </summary>
        [XmlElement("WebservicesConfiguration")]
        public WebServicesConfiguration WebservicesConfiguration = new WebServicesConfiguration();

        /// <summary>
        /// InstanceConfiguration
        /// </summary>
        [XmlElement("InstanceConfiguration")]
        public InstanceConfiguration InstanceConfiguration = new InstanceConfiguration();

        /// <summary>
        /// Gets the Capture password. When setting a password, the password is encrypted.
        /// </summary>
        /// <returns>Capture password string</returns>
        public string GetCapturePassword()
        {
            // The stored field holds the encrypted form. This returns the plain text.
            return DecryptPassword(this.CapturePassword);
        }

        /// <summary>
        /// Set the Capture password in an encrypted format.
        /// </summary>
        /// <param name="password">password that needs to be set.</param>
        public void SetCapturePassword(string password)
        {
            // Only the encrypted form is kept in CapturePassword, and that form is what gets
            // serialized.
            this.CapturePassword = EncryptPassword(password);
        }

        /// <summary>
        /// Get the max connection ID.
        /// </summary>
        /// <returns>maximum connection ID from the available list of connections.</returns>
        internal int GetMaxConnectionId()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "GetMaxConnectionId");
            // The search starts at 1, so an empty list returns 1, and ids of 0 or below never
            // lower the result. The same holds for the other GetMax methods.
            int maxId = 1;
            foreach (ConnectionConfig connection in Connections)
            {
                if (connection.Id > maxId)
                {
                    maxId = connection.Id;
                }
            }
            _logger.Debug(string.Format("Max Connection Id = {0}", maxId));
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "GetMaxConnectionId");
            return maxId;
        }

        /// <summary>
        /// Get the Max destination ID.
        /// </summary>
        /// <returns>the max desitnation ID from the available destination list.</returns>
        internal int GetMaxDestinationId()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "GetMaxDestinationId");
            int maxId = 1;
            foreach (DestinationConfig destination in Destinations)
            {
                if (destination.Id > maxId)
                {
                    maxId = destination.Id;
                }
            }
            _logger.Debug(string.Format("Max Destination Id = {0}", maxId));
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "GetMaxDestinationId");
            return maxId;
        }

        /// <summary>
        /// Gets the max mapping ID from the available connection.
        /// </summary>
        /// <param name="connection">source of messages or documents.</param>
        /// <returns>the max mapping ID</returns>
        internal int GetMaxMappingId(ConnectionConfig connection)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "GetMaxMappingId");
            int maxId = 1;
            foreach (ConnectionConfig.ConnectionDestinationMapping mapping in connection.DesinationMappings)
            {
                if (mapping.Id > maxId)
                {
                    maxId = mapping.Id;
                }
            }
            _logger.Debug(string.Format("Max Mapping Id = {0}", maxId));
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "GetMaxMappingId");
            return maxId;
        }

        /// <summary>
        /// Gets the max mailbox ID from the connection.
        /// </summary>
        /// <param name="connection">source of the message.</param>
        /// <returns>the max mailbox ID.</returns>
        internal int GetMaxPop3MailboxId(ConnectionConfig connection)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "GetMaxPop3MailboxId");
            int maxId = 1;
            foreach (Pop3MailBox mailbox in connection.Pop3MailboxList)
            {
                if (mailbox.Id > maxId)
                {
                    maxId = mailbox.Id;
                }
            }
            _logger.Debug(string.Format("Max mailbox Id = {0}", maxId));
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "GetMaxPop3MailboxId");
            return maxId;
        }

        public ConnectionConfig GetConnection(int connectionId)
        {
            // This returns null when no connection has the id. If ids repeat, the first match is
            // returned.
            return Connections.Find(delegate(ConnectionConfig connection)
            {
                return connection.Id == connectionId;
            });
        }

        /// <summary>
        /// Gets the max passive input ID.
        /// </summary>
        /// <param name="connection">source of the message.</param>
        /// <param name="t">type of import - either folder,fax,email based upon what is selected.</param>
        /// <returns></returns>
        internal int GetMaxPassiveInputID(ConnectionConfig connection, Type t)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "GetMaxPassiveInputID");
            int maxId = 1;
            ICollection list = null;

            // Only folder and fax types are looked up. Any other type leaves list null, and the
            // method returns 1.
            if (t == typeof(FolderImportConfig))
            {
                list = connection.FolderImportConfigList;
            }

            if (t == typeof(FaxImportConfig))
            {
                list = connection.FaxImportConfigList;
            }

            if (list != null)
            {
                foreach (PassiveInput input in list)
                {
                    if (input.Id > maxId)
                    {
                        maxId = input.Id;
                    }
                }
            }

            return maxId;
        }

        /// <summary>
        /// this function returns the digits found at the 
        /// end of the input string but in reverse order.  
        /// </summary>
        internal string RFindDigitInString(string str)
        {
            string num = string.Empty;
            for (int i = str.Length - 1; i > -1; i--)
            {
                // A character only counts as a digit if it lies in the range '0' to '9'. Other
                // Unicode digits stop the scan.
                if (Convert.ToInt32(str[i]) < 0x30 || Convert.ToInt32(str[i]) > 0x39)
                {
                    break;
                }
                num += str[i];
            }
            return num;
        }

        /// <summary>
        /// Search the destinations by destination ID.
        /// </summary>
        /// <param name="destinationId">destination ID.</param>
        /// <returns>Destination configuration</returns>
        public DestinationConfig GetDestination(int destinationId)
        {
            // This returns null when no destination has the id.
            return Destinations.Find(delegate(DestinationConfig destination)
            {
                return destination.Id == destinationId;
            });

        }

        /// <summary>
        /// Returns the destination(s) if found in the configuration based upon the output type and namespace
        /// </summary>
        /// <param name="nameSpace"></param>
        /// <param name="rootElement"></param>
        /// <returns></returns>
        public List<DestinationConfig> GetDestinationByXmlType(string nameSpace, string rootElement)
        {
            // An empty list is returned when nothing matches. Both the namespace and the root
            // element must match exactly.
            return Destinations.FindAll(delegate(DestinationConfig destination)
            {
                return (nameSpace == destination.XmlTypeNamespace && rootElement == destination.XmlTypeRootElement);
            });
        }

        /// <summary>
        /// This method proposes a new name for a given list. The new name is generated
        /// by finding the max of all of the number ending strings in the list and increasing 
        /// that max by one and appending that new max to the given name pattern string.
        /// </summary>
        /// <typeparam name="T">list of any sort</typeparam>
        /// <param name="namePattern">the base name pattern. If this is empty or null it is assumed that the
        /// values in the list are what you want to base your new name off of.</param>
        /// <param name="list">the list whose items you want your new name to be based off of.</param>
        /// <returns>the new name, if none is found new name will equal namePattern + number.
        /// if one is found the new name will be matchname + maxNumberInList + 1.</returns>
        internal string ProposeNewName<T>(string namePattern, List<T> list)
        {
            // Starting at 0 means a list with no matching numbered names proposes namePattern +
            // "1".
            int currentMax = 0;
            foreach (T item in list)
            {
                string curItem = item.ToString();
                // An empty namePattern matches every item. A null namePattern makes StartsWith
                // throw.
                if (!(string.IsNullOrEmpty(curItem)) && curItem.StartsWith(namePattern))
                {
                    char[] digits = RFindDigitInString(curItem).ToCharArray();
                    Array.Reverse(digits);
                    string num = new string(digits);
                    int curNum = 0;
                    // Items whose name does not end in digits give an empty string, which fails
                    // TryParse, so they are ignored.
                    bool success = int.TryParse(num, out curNum);
                    if (success && curNum > currentMax)
                    {
                        currentMax = curNum;
                    }
                }
            }
            return namePattern + (currentMax + 1).ToString();
        }

        /// <summary>
        /// This method will return true if the batch class has document level processing setting in Advanced
        /// </summary>
        /// <param name="batchClassName"></param>
        /// <returns></returns>
        public static bool IsDocumentLevelProcesing(string batchClassName)
        {
            bool useDLP = false;

            BatchClass curBatchClass = ACMetadataWrapper.GetBatchClass(batchClassName);
            if (curBatchClass != null)
            {
                string documentLevelProcessing = curBatchClass.DocumentLevelProcessing;
                // Only the exact text "1" enables document level processing. A missing batch class
                // or a null value gives false.
                useDLP = documentLevelProcessing!=null && documentLevelProcessing == "1";
            }

            return useDLP;
        }

        /// <summary>
        /// User profiles are enabled in KC 10.0
        /// </summary>
        /// <returns></returns>
        public static bool IsKCUserProfilesEnabled()
        {
            try
            {
                // Any failure while reading the setting is logged and treated as profiles being
                // disabled.
                return ACMetadataWrapper.UserProfileEnabled;
            }
            catch (Exception e)
            {
                _logger.Error("Error getting information about user profiles from KC",e);
                return false;
            }
        }

        /// <summary>
        /// Gets the lock store path, falling back to the Capture server path.
        /// </summary>
        public string GetlockStorePath()
        {
            // A configured path takes precedence. Otherwise the path is built from the Capture
            // ServerPath registry value plus "ImportConnectorLockStore".
            if (!String.IsNullOrEmpty(this.LockStorePath))
            {
                _logger.Info("Using lock store path configured in KIC :" + this.LockStorePath);
                return this.LockStorePath;
            }
            _logger.Info("Lock store path is empty. Reading server path from Capture registry.");
            try
            {
                string serverPath = ACMetadataWrapper.ReadACRegValue("ServerPath", null);
                string lockStorePath = Path.Combine(serverPath, "ImportConnectorLockStore");

                _logger.Info("Lock store path:" + lockStorePath);
                return lockStorePath;
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to read Capture server path from registry", ex);
                // all else fails, fall back to this
                return this.LockStorePath;
            }
        }

        /// <summary>
        /// save the configuration to config path.
        /// </summary>
        internal void SaveConfig()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "SaveConfig");
            LogRegistry.GetLoggerInstance().LogDebug(this.GetType(), "Checking configuration file on {0}", _configPath);

            // This runs before the comparison, so any default entries it adds are part of this
            // instance and get written to disk. If the file lacks them, that alone makes the two
            // sets unequal.
            InitalizeCalreMexMaxFileLength(); // initalize MaxFileSize in Preferences if not exits

            // Load rereads the file on disk, and it also has side effects. It runs the version
            // upgrade, clears and refills Helper.MaxFileLengthList, and resets
            // MergeSingelTiffPagesAfterVRS, so SaveConfig loads the file again once it has been
            // written, leaving that static state matching this save.
            ConfigInfo storedConfig = Load();
            bool isConfigurationEquals = false;
            try
            {
                //Has configuration been altered?
                //If the configuration has been altered, it should be altered only once.
                if (Equals(this, storedConfig) && Equals(storedConfig, this))
                {
                    isConfigurationEquals = true;
                }
            }
            catch (Exception e)
            {
                _logger.Warn("Error during comparing the config files", e);
            }
            if(!isConfigurationEquals) 
            {
              // The flag is set here but never cleared anywhere in this class, so once any save
              // detects a change it stays true for the rest of the process.
              IsConfigAltered = true;
            }

            if (File.Exists(_configPath))
            {
                _logger.Debug("Config file exists.");
                _logger.Debug("Backup old config.");
                // delete old
                if (File.Exists(_configBkpFile))
                {
                    File.Delete(_configBkpFile);
                }
                // The old file is copied to the backup before it is deleted. If Serialize then
                // throws, the previous settings still survive in the .bkp file.
                File.Copy(_configPath, _configBkpFile);
                File.Delete(_configPath);
                Serialize();
                bool confirm = true;
                _logger.Debug("New Configuration saved.");

                if (!isConfigurationEquals)
                {
                    string bkp = File.ReadAllText(_configBkpFile);
                    string original = File.ReadAllText(_configPath);

                    // A change was detected but the new file reads back byte-for-byte the same as
                    // the old one, so the write is treated as not having taken effect.
                    if (bkp.Equals(original))
                    { 
                        // warn the user.
                        MessageBox.Show("Your configuration changes haven't been properly saved.", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _logger.Debug("Config file was not properly saved.");
                        confirm = false;
                    }
                }
                else
                {
                    _logger.Info("There were no changes in the configuration.");
                }
                // The backup is kept when the save was not confirmed, or when debug logging is on,
                // so it can be compared with the new file afterwards.
                if (confirm && !_logger.IsDebugEnabled)
                {
                    File.Delete(_configBkpFile);
                    _logger.Debug("Backup configuration copy deleted.");
                }
            }
            else
            {
                // With no existing file there is nothing to back up or compare against, so the
                // settings are just written.
                Serialize();
            }
            Load();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "SaveConfig");
        }


        #region static methods

        /// <summary>
        /// This is the highest file version the upgrade knows about. Files with a lower Version
        /// attribute are rewritten to this value.
        /// </summary>
        private static float configVersion = 2.5f;

        private static string _configPath = BrandProviderRegistry.Instance().GetConfigFilePath();

        /// <summary>
        /// The backup always sits next to the config file with ".bkp" appended.
        /// </summary>
        private static string _configBkpFile = _configPath + ".bkp";

        /// <summary>
        /// Updates the EmailImportHeader to the new values introduced in 2.5
        /// </summary>
        private static void UpdateImportHeader()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "UpdateImportHeader");
            try
            {
                if (File.Exists(_configPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(_configPath);
                    // A file with no Version attribute throws here. The catch below logs it, and
                    // the file is left unchanged.
                    string fileversion = doc.DocumentElement.Attributes["Version"].Value;
                    float iver = 0.0f;
                    // The version text is parsed as a float with the invariant culture, and it is
                    // compared numerically with configVersion. For example, "2.0" is less than
                    // 2.5, so it is upgraded, while "2.5" is left as it is.
                    bool success = float.TryParse(fileversion, NumberStyles.Float, CultureInfo.InvariantCulture, out iver);
                    if (success)
                    {
                        if (iver < configVersion)
                        {
                            _logger.Info("Updating configuration verson to " + configVersion);
                            doc.DocumentElement.Attributes["Version"].Value = configVersion.ToString(CultureInfo.InvariantCulture);
                            XmlNodeList nodeList = doc.SelectNodes("PRINOLOR/DestinationConfigurations/DestinationConfig");

                            foreach (XmlNode node in nodeList)
                            {
                                XmlNode dih = node.SelectSingleNode("DocumentImportMessageHeader");
                                if (dih != null)
                                {
                                    // An older boolean header setting is mapped to the new names.
                                    // "true" becomes EMAIL_HEADER_INCLUDE.
                                    if (dih.InnerText.Trim().ToLower() == "true")
                                    {
                                        node.SelectSingleNode("DocumentImportMessageHeader").InnerText = EMAIL_HEADER_INLCUDE;
                                    }
                                    else
                                    {
                                        // Values that already start with EMAIL_HEADER are left as
                                        // they are, so running the upgrade again does not
                                        // overwrite a setting that has already been converted. Any
                                        // other value becomes EMAIL_HEADER_EXCLUDE.
                                        if (!(dih.InnerText.Trim().ToUpper().StartsWith("EMAIL_HEADER")))
                                            node.SelectSingleNode("DocumentImportMessageHeader").InnerText = EMAIL_HEADER_EXCLUDE;
                                    }
                                }
                            }
                            // The upgraded XML is written back to the same path before Load reads
                            // it, so deserialization always sees the converted values.
                            doc.Save(_configPath);
                            _logger.Info("Configuration file updated to version to " + configVersion);
                        }
                    }
                    else
                    {
                        _logger.Info("Unable to retrieve the Version value from the configuration file");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error occurred while updating configuration file" + ex.ToString());
            }
            LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "UpdateImportHeader");
        }

        private static void UpdateVersion()
        {
            UpdateImportHeader();
        }

        /// <summary>
        /// Load the configuration from the configuration path
        /// </summary>
        /// <returns>configuration that was loaded.</returns>
        public static ConfigInfo Load()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "Load");
            // The file is upgraded in place before it is read, so the serializer never has to
            // parse older header values.
            UpdateVersion();
            string xml = string.Empty;
            if (File.Exists(_configPath))
            {
                _logger.Debug(string.Format("Reading configuration from {0}", _configPath));
                using (FileStream stream = new FileStream(_configPath, FileMode.Open,FileAccess.Read,FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                    {

                        // Read file
                        xml = sr.ReadToEnd();
                        sr.Close();
                    }
                    stream.Close();
                }
            }
            // A missing or empty file yields a fresh ConfigInfo with default values and skips the
            // static setup below, so Helper.MaxFileLengthList keeps whatever it held before.
            if (string.IsNullOrEmpty(xml))
            {
                _logger.Debug("Configuration empty");
                LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Load");
                return new ConfigInfo();
            }

            ConfigInfo result = Deserialize(xml);

            _logger.Debug(string.Format("{0} connections found in configuration.",result.Connections.Count));
            LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Load");
            // The VRS parameter strings are derived after deserialization. EqualsList ignores them
            // for that reason.
            foreach (DestinationConfig destination in result.Destinations)
            {
                destination.SetVRSParameterString();
            }

            // The static table is cleared so that entries from a previous load do not carry over.
            Helper.MaxFileLengthList.Clear();
            MergeSingelTiffPagesAfterVRS = result.MergeTiffPagesAfterVRS;
            // Looping to fill the hashtable that will be used while creating the IRC files.
            try
            {
                // Fill from the configuration file.
                foreach(FileDetails fileDetailsObj in result.CalreMexMaxFileLength)
                {
                    // Keys are lowercased, and for duplicate extensions the first entry wins. For
                    // example, ".PDF" and ".pdf" both map to ".pdf", and only the first length is
                    // kept.
                    if (!Helper.MaxFileLengthList.ContainsKey(fileDetailsObj.Extension.ToLower()))
                        Helper.MaxFileLengthList.Add(fileDetailsObj.Extension.ToLower(), fileDetailsObj.Length);
                }
            }
            catch(Exception)
            {
                _logger.Error("Error in retrieving CaptureImportMaxFileNameLength");
            }

            // When the file lists no lengths, the helper falls back to its own defaults so the
            // table is never left empty.
            if(Helper.MaxFileLengthList.Count == 0) // no values found in the configuration file.
                Helper.FillMaxFileLengthList();
                
            return result;
        }

        /// <summary>
        /// Deserialize the xml to config info
        /// </summary>
        /// <param name="xml">xml string to be parsed</param>
        /// <returns></returns>
        private static ConfigInfo Deserialize(string xml)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "Deserialize");
            Serializer serializer = new Serializer();
            ConfigInfo configInfo = (ConfigInfo)serializer.Deserialize(xml, typeof(ConfigInfo));
            LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Deserialize");
            return configInfo;
        }

        /// <summary>
        /// Serialize the config to xml
        /// </summary>
        private void Serialize()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "Serialize");
            _logger.Debug(string.Format("Serializing to path {0}", _configPath));
            Serializer serializer = new Serializer();
            // FileMode.Create truncates any existing file, so a failure partway through leaves a
            // partial file behind. The .bkp copy made in SaveConfig covers that case.
            FileStream fileStream = new FileStream(_configPath, FileMode.Create, FileAccess.Write);
            serializer.Serialize(fileStream, this, typeof(ConfigInfo));
            fileStream.Close();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "Serialize");
        }

        #endregion

        #region equals/compare methods

        /// <summary>
        /// Gets the connector version from the calling assembly.
        /// </summary>
        public static string GetKcConnectorVersion()
        {
            // The version comes from the assembly that calls this method, not from this one. Minor
            // and build are padded to two digits, e.g. 1.2.3 becomes "1.02.03".
            Version connectionVersion = Assembly.GetCallingAssembly().GetName().Version;
            return string.Format("{0}.{1}.{2}", connectionVersion.Major, connectionVersion.Minor.ToString("D2"), connectionVersion.Build.ToString("D2"));
        }

        /// <summary>
        /// Compares two Object
        /// </summary>
        /// <param name="objNew">object to be compared</param>
        /// <param name="objOld">object to be compared</param>
        /// <returns></returns>
        public static Boolean Equals(object objNew, object objOld)
        {
            if (objNew != null)
            {
                if (objOld == null)
                    return false;
                Type type = objNew.GetType();
                // DateTime and string are compared through their ToString text instead of field by
                // field.
                if (type == typeof(DateTime))
                {
                    if (!(objNew.ToString().Equals(objOld.ToString())))
                        return false;
                }
                else if (type == typeof(string))
                {
                    if (!(objNew.ToString().Equals(objOld.ToString())))
                        return false;
                }
                else
                {
                    // All instance fields are compared, private ones included, so backing fields
                    // such as _customLogFilePath take part too. Static fields are excluded.
                    BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                    FieldInfo[] fieldInfo = type.GetFields(flag);
                    foreach (FieldInfo field in fieldInfo)
                    {
                        LogRegistry.GetLoggerInstance().DebugEntry(objNew.GetType(), "Field name: " + field.Name + " value: " + field.GetValue(objNew));
                        Type fieldType = field.FieldType;

                        // Primitive fields are compared by their text form, e.g. true against
                        // true, or 360 against 360.
                        if (fieldType.IsPrimitive)
                        {
                            Object value1 = field.GetValue(objNew);
                            Object value2 = field.GetValue(objOld);

                            if (!(value1.ToString().Equals(value2.ToString())))
                                return false;
                        }
                        else if (fieldType.IsClass)
                        {
                            if (!fieldType.IsGenericType)
                            {
                                Object value1 = field.GetValue(objNew);
                                Object value2 = field.GetValue(objOld);
                                if (!Equals(value1, value2))
                                    return false;
                            }
                            else
                            {
                                // Generic class fields are assumed to be lists. Their element type
                                // comes from the first generic argument of the actual value.
                                IList value1 = field.GetValue(objNew) as IList;
                                IList value2 = field.GetValue(objOld) as IList;
                                Type objType = value1.GetType().GetGenericArguments()[0];
                                FieldInfo[] flds = objType.GetFields(flag);
                                if (!EqualsList(value1, value2, flds))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (objOld != null)
                    return false;
            }
            return true;
        }

        public static Boolean EqualsList(IList objNewList, IList objOldList, FieldInfo[] fields)
        {
            int index = 0;

            // Items are matched by position, so the same items in a different order compare as
            // unequal. Extra items in objOldList are not seen here, which is why SaveConfig also
            // calls the comparison the other way round.
            foreach (Object val1 in objNewList)
            {
                foreach (FieldInfo field in fields)
                {
                    // VRSParameterString is skipped because Load rebuilds it for every destination
                    // through SetVRSParameterString, so it is derived rather than configured.
                    if (field.Name != "VRSParameterString")
                    {
                        Object value1 = field.GetValue(val1);
                        Object value2 = null;
                        // objNewList is longer than objOldList, so the lists cannot be equal.
                        if (index < objOldList.Count)
                        {
                            value2 = field.GetValue(objOldList[index]);
                        }
                        else
                        {
                            //old index is greater than the list so it is not equal
                            return false;
                        }
                        if (value1 != null)
                        {
                            Type fieldType = value1.GetType();
                            // A generic field value is treated as a nested list and compared item
                            // by item with the fields of its first type argument.
                            if (fieldType.IsGenericType)
                            {
                                Type objType = value1.GetType().GetGenericArguments()[0];
                                FieldInfo[] newfields = objType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                if (!EqualsList(value1 as IList, value2 as IList, newfields))
                                    return false;
                            }
                            else
                            {
                                if (!Equals(value1, value2))
                                    return false;
                            }
                        }
                        else
                        {
                            //value1 == null
                            if (value2 != null)
                            {
                                //value2 is not null
                                return false;
                            }
                        }
                    }
                }
                index++;
            }
            //Since you have compared the super set of the list and it has returned Equals no need to compare the reverse subset.
            return true;
        }
        #endregion
    }

    public class WebServicesConfiguration
    {
        public bool UseSSL = false;
        public int Port = 8001;
        public string ThumbPrint = "";
    }

    public class InstanceConfiguration
    {
        public int Count = 1;
    }
}
