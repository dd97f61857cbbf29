/*
 * Resolves the paths the tool needs: its own executable folder, a fixed per-machine folder under
 * common application data, and the log4net configuration file. The configuration file is looked up
 * in the executable folder tree first. If it is not found there, the path falls back to a
 * LogConfig folder under the application data path, which is seeded from the executable folder's
 * copy when one exists. Program.SetLogger calls this before it configures log4net.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using PerceptiveDocumentFilters.Properties;

namespace PerceptiveDocumentFilters {
    public static class Helper {
        private static readonly string Log4netConfig = @"DocumentFiltersLog4net.config";

        public static string GetExecPath() {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Creates the folder on every call when it is missing. The literal ends with a backslash,
        /// so the returned path ends with a separator.
        /// </summary>
        public static string GetAppPath() {
            var path = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                @"Galtarix\KIC-ED\MC\");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>
        /// Returns the first DocumentFiltersLog4net.config found anywhere under the base directory,
        /// including subfolders. Failing that, it returns the LogConfig path under GetAppPath, even
        /// when no file exists there.
        /// </summary>
        public static string GetLog4NetFilePath() {
            // When called from SetLogger, log4net has not yet been configured by that method at
            // this point.
            ILog log = LogManager.GetLogger(typeof (Converter));
            var currentPath = AppDomain.CurrentDomain.BaseDirectory;
            var fileName = Directory.GetFiles(currentPath, Log4netConfig, SearchOption.AllDirectories).FirstOrDefault();

            if (fileName == null || fileName.Length <= 0) {
                var configPath = Path.Combine(GetAppPath(), "LogConfig");
                if (!Directory.Exists(configPath)) Directory.CreateDirectory(configPath);

                fileName = Path.Combine(configPath, Log4netConfig);
                log.Info(Resources.MSG_ConfigPath + fileName);
                if (!File.Exists(fileName)) {
                    log.Error(Resources.ERROR_ConfigMissing);
                    var defPath = Path.Combine(GetExecPath(), Log4netConfig);

                    log.Info(Resources.MSG_ConfigPath + fileName);

                    if (File.Exists(defPath)) {
                        File.Copy(defPath, fileName);
                    }
                }
            }

            // The returned path may name a file that does not exist; the caller passes it straight
            // to XmlConfigurator.
            log.Info(Resources.MSG_ConfigPath + fileName);
            return fileName;
        }
    }
}
