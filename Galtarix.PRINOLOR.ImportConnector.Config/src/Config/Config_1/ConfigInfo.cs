/*
 * Holds the connector's saved configuration, a language id and a list of connections, and reads
 * and writes it as XML under the root element "PRINOLOR". The file path comes from the brand
 * provider registry when the class is first used. Load reads the file and returns a default
 * instance if the file is missing or blank. SaveConfig writes the current instance back and keeps
 * a ".bkp" copy of the old file while the new one is written. The class also offers password
 * encoding helpers, lookup of connections by id, a document-level-processing check on batch
 * classes used by destination validation, and shared constants.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Galtarix.ACFaxShare;
using Galtarix.ACFaxShare.AscentCaptureData;
using System.IO;
using System.Reflection;
using Galtarix.ACFaxShare.Tools;
using log4net;

using FileAttributes = Galtarix.AscentCaptureAdminMod.FileAttributes;
using Galtarix.PRINOLOR.ImportConnector.Config.ExchangeConnectorService;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Common;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;


#endregion Imports

namespace Galtarix.PRINOLOR.ImportConnector.Config.Config_1
{
    /// <summary>
    /// This class holds all information about import connector configuration
    /// </summary>
    /// <value>
    /// defines the root xml element for serialization
    /// </value>    
    [XmlRootAttribute("PRINOLOR")]
    public class ConfigInfo
    {
        /// <summary>
        /// One static log4net logger, used by the instance methods and the static methods.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(ConfigInfo));

        /// <summary>
        /// Starts at the shared default language id, so a new or empty configuration still has a
        /// language.
        /// </summary>
        [XmlElement("LanguageId")]
        public string LanguageId = Constants.RegKeyLanguageIdDefault;

        /// <summary>
        /// Xml optimized Connection configurations
        /// </summary>
        [XmlArray("ConnectionConfigurations")]
        public List<ConnectionConfig> Connections = new List<ConnectionConfig>();

        #region Methods

        /// <summary>
        /// encrypt
        /// </summary>
        /// <param name="password">value for auth</param>
        /// <returns>A string representing encrypted password</returns>
        public static string EncryptPassword(string password)
        {
            // EncryptPassword and DecryptPassword each create a new CombinedEncryption keyed with
            // the same constant. Changing the constant would decode previously stored values with
            // a different key.
            CombinedEncryption comenc = new CombinedEncryption();
            comenc.SetPassword(ENCRYPTION_KEY);
            return comenc.CombinedEncodeString(password);
        }

        /// <summary>
        /// decrypt
        /// </summary>
        /// <param name="password">value for auth</param>
        /// <returns>A string representing decrypted password</returns>
        public static string DecryptPassword(string password)
        {
            CombinedEncryption comenc = new CombinedEncryption();
            comenc.SetPassword(ENCRYPTION_KEY);
            return comenc.CombinedDecodeString(password);
        }

        /// <summary>
        /// Finds the max id in the current configuration
        /// </summary>
        /// <returns>An integer representing max id</returns>
        internal int GetMaxId()
        {
            // Returns the largest connection id, but never less than 1. For ids 3, 7 and 5 the
            // loop returns 7, and for an empty list it returns 1.
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GetMaxId");
            int num = 1;

            foreach (ConnectionConfig connection in Connections)
            {
                if (connection.Id > num)
                {
                    num = connection.Id;
                }
            }

            _logger.Debug($"New Connection Id = {num}");
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GetMaxId");
            return num;
        }

        internal ConnectionConfig GetConnection(int connectionId)
        {
            // List.Find returns the first connection with a matching id, or null if there is none.
            // Callers must handle a missing id.
            var connection = this.Connections.Find(new Predicate<ConnectionConfig>((ConnectionConfig connection) => connection.Id == connectionId));

            return connection;
        }

        /// <summary>
        /// Returns true only when the batch class exists and its DocumentLevelProcessing value is
        /// exactly "1". An unknown name or any other value gives false.
        /// </summary>
        public static bool IsDocumentLevelProcesing(String batchClassName)
        {
            bool bRetVal = false;
            BatchClass bc = ACMetadataWrapper.GetBatchClass(batchClassName);
            if (bc != null)
            {
                String sDL = bc.DocumentLevelProcessing;
                bRetVal = (sDL != null) && (sDL == "1");
            }
            return bRetVal;
        }

        /// <summary>
        /// An existing file is copied to the backup path, deleted, and then written again. The
        /// backup is removed only after Serialize returns, so if writing throws, the ".bkp" copy of
        /// the previous configuration is left on disk.
        /// </summary>
        internal void SaveConfig()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "SaveConfig");
            LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Checking configuration file on {0}", _configPath);
            if (System.IO.File.Exists(_configPath))
            {
                _logger.Debug("Config file exists.");

                // Save a config bkp just in case.
                _logger.Debug("Backup old config.");
                // File.Copy without overwrite throws if the destination exists, so any old backup
                // is removed first.
                if (File.Exists(_configBkpFile))
                {
                    File.Delete(_configBkpFile);
                }
                File.Copy(_configPath, _configBkpFile);
                File.Delete(_configPath);

                this.Serialize();
                _logger.Debug("New Configuration saved.");

                System.IO.File.Delete(_configBkpFile);
                _logger.Debug("Backup configration copy deleted.");
            }
            else
            {
                this.Serialize();
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "SaveConfig");
        }

        /// <summary>
        /// Both a missing file and an empty file give a new default ConfigInfo, so callers always
        /// receive an instance. Only non-empty text is deserialized.
        /// </summary>
        public static ConfigInfo Load()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "Load");
            string str = string.Empty;
            if (System.IO.File.Exists(_configPath))
            {
                _logger.Debug(string.Format("Reading configuration from {0}", _configPath));
                str = System.IO.File.ReadAllText(_configPath);
            }

            if (string.IsNullOrEmpty(str))
            {
                _logger.Debug("Configuration empty");
                LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Load");
                return new ConfigInfo();
            }
            ConfigInfo info = Deserialize(str);

            _logger.Debug(String.Format("{0} connections found in configuration.", info.Connections.Count));

            LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Load");
            return info;
        }

        private static ConfigInfo Deserialize(string xml)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "Deserialize");
            Serializer bs2 = new Serializer();
            ConfigInfo obj2 = (ConfigInfo)bs2.Deserialize(xml, typeof(ConfigInfo));
            LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "Deserialize");
            return obj2;
        }

        private void Serialize()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "Serialize");

            _logger.Debug($"Serializing to path {_configPath}");


            Serializer bs2 = new Serializer();
            // FileMode.Create creates the file or truncates an existing one, so nothing from an
            // earlier, longer file remains.
            FileStream w = new FileStream(_configPath, FileMode.Create, FileAccess.Write);
            bs2.Serialize(w, this, typeof(ConfigInfo));
            w.Close();
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "Serialize");
        }

        #region Internal methods

        public static string GetKcConnectorVersion()
        {
            Version version = Assembly.GetCallingAssembly().GetName().Version;
            return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }

        #endregion Internal methods

        /// <summary>
        /// Secret key used for password encryption.
        /// </summary>
        [XmlIgnore()]
        private const string ENCRYPTION_KEY = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// Maximum number of connections acceptable for importconnector
        /// </summary>
        [XmlIgnore()]
        public const int MAX_CONNECTION_NUMBER = 20;

        /// <summary>
        /// Task completed successfully.
        /// </summary>
        [XmlIgnore()]
        public const int TCSRV_SEV_SUCCESS = 0;

        /// <summary>
        /// Task completed with a recoverable error.
        /// </summary>
        [XmlIgnore()]
        public const int TCSRV_SEV_WARNING = 1;
        /// <summary>
        /// Task completed with an unrecoverable error.
        /// </summary>
        [XmlIgnore()]
        public const int TCSRV_SEV_FATAL = 2;

        /// <summary>
        /// Language resource id
        /// </summary>
        [XmlIgnore()]
        public const string RegKeyLanguageId = "LanguageIdImport";
        /// <summary>
        /// Default language resource id
        /// </summary>
        [XmlIgnore()]
        public const string RegKeyLanguageIdDefault = Constants.RegKeyLanguageIdDefault;

        /// <summary>
        /// Image resolution available at kOut.
        /// </summary>
        [XmlIgnore()]
        public const string IMAGE_RESOLUTION_OPTION_200x200_DPI = "200x200 DPI";

        /// <summary>
        /// Image resolution available at kOut.
        /// </summary>
        [XmlIgnore()]
        public const string IMAGE_RESOLUTION_OPTION_300x300_DPI = "300x300 DPI";

        /// <summary>
        /// Image resolutioin available at kOut.
        /// </summary>
        [XmlIgnore()]
        public const string IMAGE_RESOLUTION_OPTION_NO_CHANGE = "None";

        /// <summary>
        /// Predefined AC values defining document classes as "Loose_pages".
        /// </summary>
        [XmlIgnore()]
        public const string DOC_CLASS_LOOSE_PAGES = "$Loose$";

        /// <summary>
        /// Predefined AC values defining form types as "Undefined".
        /// </summary>
        [XmlIgnore()]
        public const string FORM_TYPE_UNDEFINED = "$Undefined$";

        /// <summary>
        /// Title used for information message boxes
        /// </summary>
        [XmlIgnore()]
        public const String MESSAGEBOX_TITLE = "PRINOLOR - Capture Connector";

        /// <summary>
        /// Location of configuration file.
        /// </summary>
        private static string _configPath = BrandProviderRegistry.Instance().GetConfigFilePath();
        /// <summary>
        /// Static fields are initialized in the order they are written, so _configPath already
        /// holds the registry path here. If the two lines were swapped, this field would be just
        /// ".bkp".
        /// </summary>
        private static string _configBkpFile = _configPath + ".bkp";

        /// <summary>
        /// Load uses this constructor to build the default configuration: the default language id
        /// and an empty connection list.
        /// </summary>
        public ConfigInfo()
        {
        }

        #endregion Methods
    }
}
