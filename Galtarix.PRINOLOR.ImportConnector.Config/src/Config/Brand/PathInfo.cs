/*
 * Works out the filesystem locations the connector's configuration tool uses: log files, the
 * log4net configuration, the main configuration file, the XML type and schema folders, and the
 * help folder. Most locations sit under a root folder inside the machine-wide common application
 * data directory. The configuration, XML type and schema folders can instead come from registry
 * values read through the injected RegistryUtil. Log file paths switch to a custom folder once
 * SetCustomLogFilePath has supplied one. Several getters create missing directories as a side
 * effect, so even a read-only query can create folders.
 */
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    class PathInfo
    {
        private RegistryUtil _regReader;
        private string _commonAppRoot; 
        private string _logFilePrefix;
       
        private string _configFileName;

        /// <summary>
        /// Stays null until SetCustomLogFilePath runs, and the log getters fall back to the default
        /// location while it is null.
        /// </summary>
        private string _customLogFilePath;
        /// <summary>
        /// Kept so IsCustomPathSet can tell whether the supplied base path added anything to the
        /// suffix.
        /// </summary>
        private string _customLogFilePathSuffix;

        public PathInfo(RegistryUtil regReader, string commonAppRoot,
                            string logFilePrefix, string configFileName)
        {
            _regReader = regReader;
            _commonAppRoot = commonAppRoot;
            _logFilePrefix = logFilePrefix;
            _configFileName = configFileName;
        }

        public void SetCustomLogFilePath(string path, string customLogPathSuffix)
        {
            _customLogFilePathSuffix = customLogPathSuffix;
            // Path.Combine returns the suffix unchanged when the base path is empty or the suffix
            // is rooted. For example, ("", "Logs") gives "Logs", which IsCustomPathSet then treats
            // as no custom path.
            _customLogFilePath = Path.Combine(path, customLogPathSuffix);
        }

        public string GetExecPath()
        {
            // CodeBase is a file URI, so it is turned into a local path through Uri.LocalPath
            // before the directory part is taken.
            return Path.GetDirectoryName(
                new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        }

        public string GetAppPath()
        {
            string path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                _commonAppRoot);
                    
            // Creates the root on every call when it is missing, so callers can write below it
            // without checking first.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public string GetPanelLogFilePath()
        {
            if (!IsCustomPathSet())
            {
                // In the default case the file goes in a Log subfolder, for example <app
                // root>\Log\ABC_Connector_Panel.log for prefix "ABC". This method does not create
                // that folder. In the custom case the file goes directly in the custom folder.
                return Path.Combine(GetAppPath(), string.Format(@"Log\{0}_Connector_Panel.log", _logFilePrefix));
            }
            else
            {
                return Path.Combine(_customLogFilePath, string.Format(@"{0}_Connector_Panel.log", _logFilePrefix));
            }
        }

        public string GetConfigLogFilePath()
        {
            if (!IsCustomPathSet())
            {
                return Path.Combine(GetAppPath(), string.Format(@"Log\{0}_Connector_Config.log", _logFilePrefix));
            }
            else
            {
                return Path.Combine(_customLogFilePath, string.Format(@"{0}_Connector_Config.log", _logFilePrefix));
            }
        }

        public string GetLogFilePath()
        {
            if (!IsCustomPathSet())
            {
                return Path.Combine(GetAppPath(),
                                    string.Format(@"Log\{0}_Connector.log", _logFilePrefix));
            }
            else
            {
                return Path.Combine(_customLogFilePath,
                                    string.Format(@"{0}_Connector.log", _logFilePrefix));
            }
        }

        /// <summary>
        /// Returns the LogConfig copy. On first use it seeds that copy from the log4net.config next
        /// to the executable. If neither file exists, it still returns the path to a file that does
        /// not exist.
        /// </summary>
        public string GetLog4NetFilePath()
        {
            string appPath = GetAppPath();
            string configDir = Path.Combine(appPath, "LogConfig");
            if (!Directory.Exists(configDir))
            {
                Directory.CreateDirectory(configDir);
            }

            string filepath = Path.Combine(configDir, @"log4net.config");
            if (!File.Exists(filepath))
            {
                string execPath = Path.Combine(GetExecPath(),"log4net.config");
                if (File.Exists(execPath))
                {
                    File.Copy(execPath, filepath);
                }
            }
            return filepath;
        }

        public string GetConfigFilePath()
        {
            // A missing or empty ConfigPath registry value falls back to <app root>\Config. The
            // chosen folder is created either way.
            string path = _regReader.ReadRegValue("ConfigPath", "");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(GetAppPath(), "Config");
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // Unlike the XmlTypes and Schemas getters, this returns a full file path, not a
            // folder.
            return Path.Combine(path, _configFileName);
        }

        public string GetXmlTypesPath()
        {
            string path = _regReader.ReadRegValue("XmlTypesPath", "");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(GetAppPath(), "XmlTypes");
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public string GetSchemasPath()
        {
            string path = _regReader.ReadRegValue("SchemasPath", "");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(GetAppPath(), @"Config\Schemas");
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public string GetHelpPath()
        {
            return GetExecPath();
        }

        /// <summary>
        /// True only when a custom path was set and combining actually changed the suffix. An empty
        /// base path or a rooted suffix leaves the default log location in use.
        /// </summary>
        private bool IsCustomPathSet()
        {
            return ((_customLogFilePath != null) && (_customLogFilePath != _customLogFilePathSuffix));
        }
    }
}
