/*
 * Writes timestamped log lines to one text file through a single shared Logger object that every
 * caller gets from GetLoggerInstance. SetLogConfigaration reads an XML settings file, creating a
 * default one if it is absent, to set the debug level, size limit, backup retention and optionally
 * the output path. Nothing is written until a non-blank path is set. Each message goes through
 * LogMessage, which takes an in-process lock and then a named mutex derived from the file path so
 * that several processes can share the file. LogMessageInternal then rotates or deletes an
 * oversized file and appends the line, and any failure on that path turns logging off until the
 * configuration changes again.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using System.Linq;
using System.Globalization;
using System.ComponentModel;


namespace Galtarix.Common.DORVOLINLog
{
    /// <summary>
    /// The static fields hold the one instance and all shared state. The instance methods forward
    /// to the static LogMessage, which always writes through _objLog whichever reference was used
    /// to call them.
    /// </summary>
    public class Logger
    {
        #region FIELDS
        /// <summary>
        /// The single shared instance, created by GetLoggerInstance or SetLogConfigaration and read
        /// by LogMessage.
        /// </summary>
        private static Logger _objLog = null;
        /// <summary>
        /// Cross-process lock for the current log file. LogMessage creates it lazily, and
        /// AfterConfigurationChange sets it back to null so the next message builds one for the new
        /// path.
        /// </summary>
        private static Mutex _mutex = null;
        private static Object _staticLock = new Object(); //Used for process level lock
        /// <summary>
        /// Checked first in LogMessage. It is true only while the shared instance has a non-blank
        /// log file path, and it is forced to false after a logging failure.
        /// </summary>
        private static bool _isConfigured = false;

        /// <summary>
        /// Counts lines appended across all callers, incremented atomically after each successful
        /// write.
        /// </summary>
        private static long _OutputCount = 0;
        /// <summary>
        /// Upper bound for the mutex name; names of this length or longer are cut to 259
        /// characters.
        /// </summary>
        private const int MAX_PATH = 260;

        private string _sLogFile;
        private string _sLogConfigFile;     //PATH to the Configuration file that contains the log settings
        private string _sType;
        /// <summary>
        /// Rotation threshold in bytes, compared with the current file length plus the pending
        /// line.
        /// </summary>
        private Int64 _sSize;
        private bool _bIsDebugEnabled;
        private bool _sFilebackup;
        private bool _sEnableConsole;
        /// <summary>
        /// Retention in days for rotated files, used only when _sFilebackup is true.
        /// </summary>
        private int _sBackupdays;

        /// <summary>
        /// Only the member names reach the log line, through ToString; the Description attributes
        /// are not read in this class.
        /// </summary>
        public enum LogCategory
        {
            [Description("INFO")]
            INFO,
            [Description("DEBUG")]
            DEBUG,
            [Description("ERROR")]
            ERROR,
            [Description("Exception")]
            Exception,
            [Description("Warn")]
            WARN,
            [Description("Fatal")]
            FATAL
        };
        #endregion FIELDS

        #region PROPERTIES
        public string sLogFile
        {
            get
            {
                return _sLogFile;
            }
            set
            {
                // Takes the same lock as LogMessage so a write never sees a half-applied change.
                // AfterConfigurationChange then drops the mutex and recomputes _isConfigured from
                // the shared instance's path.
                lock (_staticLock)
                {
                    _sLogFile = value;
                    AfterConfigurationChange();
                }
            }
        }

        public string sLogConfigFile
        {
            get
            {
                return _sLogConfigFile;
            }
            set
            {
                _sLogConfigFile = value;
            }
        }


        /// <summary>
        /// Has no backing state: reads return an empty string and writes are discarded.
        /// </summary>
        public string sListenerName
        {
            get
            {
                //Do nothing
                return "";
            }
            set
            {
                //do nothing
            }
        }
        public string sType
        {
            get
            {
                return _sType;
            }
            set
            {
                // Changing this changes the label on every later line, because LogMessage writes
                // through the one shared instance.
                _sType = value;
            }
        }

        public Int64 sSize
        {
            get
            {
                return _sSize;
            }
            set
            {
                _sSize = value;
            }
        }

        public static long OutputCount
        {
            get
            {
                return _OutputCount;
            }
        }
        public bool IsDebugEnabled
        {
            get
            {
                return _bIsDebugEnabled;
            }
            set
            {
                _bIsDebugEnabled = value;
            }
        }

        public bool sFilebackup
        {
            get
            {
                return _sFilebackup;
            }
            set
            {
                _sFilebackup = value;
            }
        }

        public bool sEnableConsole
        {
            get
            {
                return _sEnableConsole;
            }
            set
            {
                _sEnableConsole = value;
            }
        }

        public int sBackupdays
        {
            get
            {
                return _sBackupdays;
            }
            set
            {
                _sBackupdays = value;
            }
        }
        #endregion PROPERTIES

        #region CONSTUCTOR
        /// <summary>
        /// Private, so instances come only from the static factory methods. The defaults match
        /// those in ConfigureLogger: no path, debug and backups off, and a 5,120,000-byte limit.
        /// The caller assigns the new object to _objLog right after this constructor clears it.
        /// </summary>
        private Logger(string sType)
        {
            _sLogFile = "";
            _sType = sType;
            _objLog = null;
            _sEnableConsole = false;
            _bIsDebugEnabled = false;
            _sFilebackup = false;
            _sBackupdays = 0;
            _sSize = 5120000;
            _sLogConfigFile = "";
        }
        #endregion CONSTUCTOR

        #region METHODS
        /// <summary>
        /// Delete the log files older than the max backup days configured
        /// </summary>
        private void CleanUpOlderBackupLogs()
        {
            string sLogDir = "";
            string sFileExtension = "";
            // Runs only when backups are on and a path is set. The search uses the rotated-name
            // form that LogMessageInternal produces, so for app.log it matches app_*.log in the
            // same directory.
            if (!(string.IsNullOrEmpty(sLogFile)) && sFilebackup)
            {
                //Get file extension
                sLogDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sLogFile));
                FileInfo info = new System.IO.FileInfo(sLogFile);
                sFileExtension = info.Extension;
                string sBaseFileName = info.Name;
                // The pattern is built from the name without its extension. For "app.v2.log" that
                // gives "app.v2_*.log".
                string sFileNameSearchPattern = System.IO.Path.GetFileNameWithoutExtension(sBaseFileName) + "_*" + sFileExtension;
                foreach ( string LoggerFile in Directory.EnumerateFiles(sLogDir, sFileNameSearchPattern))
                {
                    FileInfo file = new System.IO.FileInfo(LoggerFile);
                    //Find old files
                    Int32 iDays = (-1) * sBackupdays;
                    DateTime oldestAllowedDateTime = System.DateTime.Now.AddDays(iDays);
                    //Delete Old files
                    if (file.LastAccessTime < oldestAllowedDateTime)
                    { file.Delete(); }

                }
            }
        }

        /// <summary>
        /// Read the Logger Configutaion file for the __logger settings__ and for the backup policy.
        /// </summary>
        /// <param name="logConfigFilePath"></param>
        private static void ConfigureLogger(string logConfigFilePath, out bool debugEnabled, out bool fileBackup
            , out int backupDays, out Int64 size, out string sLogFile)
        {
            // These defaults are returned when the path is too short or an element is missing. The
            // caller treats an empty sLogFile as "keep the current path".
            debugEnabled = false;
            fileBackup = false;
            backupDays = 0;
            size = 5120000;
            sLogFile = "";
            Console.WriteLine("ConfigureLogger");
            //Get the Log path for logger Configuration
            if (logConfigFilePath.Length > 1)
            {
                //Create the default configuration if the file is not present
                if (!File.Exists(logConfigFilePath))
                {
                    CreateDefaultLogConfig(logConfigFilePath);
                }

                string sLoggerLevel = "";
                XmlDocument docLoglevel = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // that the file references.
                docLoglevel.XmlResolver = null;
                docLoglevel.Load(logConfigFilePath);

                XmlNode oNodeLogLevel = docLoglevel.SelectSingleNode("logger/root/level");
                XmlNode oNodeBackupDays = docLoglevel.SelectSingleNode("logger/maxDayRollBackups");
                XmlNode oNodeMaxFileSize = docLoglevel.SelectSingleNode("logger/maximumFileSize");
                XmlNode oNodeLogFile = docLoglevel.SelectSingleNode("logger/logFile");
                if (oNodeLogFile != null && oNodeLogFile.Attributes["value"] != null)
                {
                    sLogFile = oNodeLogFile.Attributes["value"].Value;
                }
                //Set Logger-Level
                if (oNodeLogLevel != null && oNodeLogLevel.Attributes["value"] != null)
                {
                    sLoggerLevel = oNodeLogLevel.Attributes["value"].Value;
                }

                // Any level other than exactly INFO enables debug output. That includes a missing
                // level element, which leaves sLoggerLevel empty, so DEBUG, WARN or lower-case
                // info all turn debug lines on.
                if (sLoggerLevel != "INFO")
                {
                    debugEnabled = true;
                }
                else
                {
                    debugEnabled = false;
                }
                //Set Oversizing thresholds
                if (oNodeMaxFileSize != null && oNodeMaxFileSize.Attributes["value"] != null)
                {
                    string sMaxSize = oNodeMaxFileSize.Attributes["value"].Value;
                    // This holds the letters of the value (the unit), while sMaxSize keeps only
                    // the digits. "5120KB" gives "KB" and 5120, so the size is
                    // 5,120,000 bytes.
                    string unitString = new string(sMaxSize.Where(Char.IsLetter).ToArray());
                    sMaxSize = new string(sMaxSize.Where(Char.IsDigit).ToArray());
                    // Digits are joined wherever they appear, so 5.5MB becomes 55 and then
                    // 55,000,000 bytes. A value with no digits makes Int64.Parse throw a
                    // FormatException, which reaches the caller of SetLogConfigaration.
                    size = Int64.Parse(sMaxSize);

                    Int64 sFactor = 1;
                    // Units are decimal multiples and matching ignores case. No unit, or an
                    // unknown one such as KiB, leaves the number as bytes.
                    switch (unitString.ToUpper())
                    {
                        case "KB":
                            sFactor *= 1000;
                            break;
                        case "MB":
                            sFactor *= 1000 * 1000;
                            break;
                        case "GB":
                            sFactor *= 1000 * 1000 * 1000;
                            break;
                        default:
                            break;
                    }

                    size = size * sFactor;
                }
                //Set Backup days
                if (oNodeBackupDays != null && oNodeBackupDays.Attributes["value"] != null)
                {
                    // Parsed as a 16-bit integer, so values outside -32768..32767 throw. Any
                    // non-zero value turns on backups with that many days; zero makes rotation
                    // delete the oversized file instead.
                    int sBackupDays = Convert.ToInt16(oNodeBackupDays.Attributes["value"].Value);
                    if (sBackupDays != 0)
                    {
                        backupDays = sBackupDays;
                        fileBackup = true;
                    }
                    else
                    {
                        fileBackup = false;
                        backupDays = 0;
                    }
                }
            }

        }
        private static void CreateDefaultLogConfig(string logConfigFilePath)
        {
            StringBuilder sb = new StringBuilder();
            // The default file sets 3 backup days, a 5120KB limit and INFO level. It has no
            // logFile element, so it never changes the output path, and ConfigureLogger never
            // reads the appender-ref element written here.
            sb.Append("<logger>");
            sb.Append("<maxDayRollBackups value = \"3\" /> ");
            sb.Append("<maximumFileSize value = \"5120KB\" />");
            sb.Append("<root>");
            sb.Append(string.Format("<level value=\"{0}\" />", "INFO"));
            sb.Append(string.Format("<appender-ref ref=\"RollingFileAppender\" />"));
            sb.Append("</root>");
            sb.Append("</logger>");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(sb.ToString());
            //Write to File
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.Encoding = Encoding.UTF8;
            XmlWriter w = XmlWriter.Create(logConfigFilePath, settings);
            doc.Save(w);
            w.Close();
        }

        /// <summary>
        /// Both callers hold _staticLock when they reach this method, so clearing the mutex and
        /// updating the flag happen together.
        /// </summary>
        private void AfterConfigurationChange()
        {
            //A change in configuration will likely change the log output filename.  This requires the mutex to be recreated.
            _mutex = null;
            //Update static flag for whether any Logger object is configured. This will be used to return immediately in LogMesage.
            _isConfigured = !string.IsNullOrWhiteSpace(_objLog._sLogFile);
        }

        private void LogMessageInternal(LogCategory logCategory, string message)
        {
            //STEP 1. Append Logger elements to the Debug Message
            string sDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff",CultureInfo.InvariantCulture);
            // Each line holds the timestamp, the category name, the thread id and the type label,
            // then the message, for example INFO  [Thread=7] [Worker] Started after the timestamp.
            string strMessage = String.Format("{0} {1}  [Thread={2}] [{3}] {4}", sDateTime, logCategory.ToString()
                , Thread.CurrentThread.ManagedThreadId, _sType, message) + Environment.NewLine;

            if (sEnableConsole)
                Console.Write(strMessage);

            //STEP 2. Backup Old files
            try
            {
                //Move Files to write log History if the logfile size is more than the set threshold
                FileInfo fileSizeMinitor = new System.IO.FileInfo(_sLogFile);
                // FileInfo.Length throws FileNotFoundException when the file does not exist yet,
                // and the catch below uses that as its cue to create the directory. The line's
                // character count is added to the byte length. With a 5,120,000 limit, a
                // 5,119,990-byte file and a 20-character line give 5,120,010, so the file rotates
                // before the append.
                if ((fileSizeMinitor.Length + strMessage.Length) >= _sSize)
                {
                    //Copy the current log file to another file with a timestamp added
                    if (_sFilebackup)
                    {
                        //Caclulate the backup filename with the timestamp
                        var shortDate = System.DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
                        string sOldLogFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_sLogFile),
                                  System.IO.Path.GetFileNameWithoutExtension(_sLogFile)
                                  + "_" + shortDate + System.IO.Path.GetExtension(_sLogFile));
                        fileSizeMinitor.MoveTo(sOldLogFile);
                        //Clear older archived file
                        CleanUpOlderBackupLogs();
                    }
                    else
                    {
                        //We are allowing only the above current logfile size
                        fileSizeMinitor.Delete();
                    }
                }

            }
            catch (FileNotFoundException)
            {
                // Only a missing directory is created. A bare file name has an empty directory
                // part and is skipped; the append creates the file itself.
                if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(_sLogFile))
                    && !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(_sLogFile)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_sLogFile));
                }
            }

            //STEP 3. Write to Log file.
            File.AppendAllText(this.sLogFile, strMessage);
            // Reached only after the append returns, so a failed write is not counted.
            Interlocked.Increment(ref _OutputCount);
        }
        #endregion METHODS
        #region STATIC METHODS
        public static void LogMessage(LogCategory category, string sType, string message)
        {
            lock (_staticLock)
            {
                // Checked inside the lock so a concurrent configuration change is seen
                // consistently. Until a path is set, every call returns here without output.
                if (!_isConfigured)
                    return;

                // Debug lines are dropped unless the configured level enabled them; every other
                // category passes.
                if ((category == LogCategory.DEBUG && !_objLog.IsDebugEnabled))
                    return;

                try
                {
                    // A non-null type is stored on the shared instance and stays as the label for
                    // later calls that pass null, such as Info(message).
                    if (sType != null)
                    {
                        _objLog._sType = sType;
                    }

                    if (message == null)
                    {
                        message = "";
                    }

                    //If we don't have a valid mutex yet, create it.
                    if (_mutex == null)
                    {
                        // The mutex name is derived from the log file path, so every process that
                        // logs to the same file shares one named mutex. Backslashes are replaced
                        // because a named mutex cannot contain them after its optional namespace
                        // prefix. For example, C:\Logs\a.log becomes
                        // "Galtarix.KIC.RenneVoMutex.C:_Logs_a.log".
                        string mutex = "Galtarix.KIC.RenneVoMutex." + _objLog._sLogFile.Replace("\\", "_");
                        if (mutex.Length >= MAX_PATH)
                        {
                            mutex = mutex.Substring(0, MAX_PATH - 1);
                        }
                        _mutex = new Mutex(false, mutex);
                    }

                    //Only one thread at a time should make changes to the logger's state
                    try
                    {
                        // Waits up to 60 seconds for another thread or process holding the same
                        // named mutex. A timeout throws, skips the write and ends in the outer
                        // catch, which turns logging off.
                        if (!_mutex.WaitOne(60000))
                        {
                            throw new Exception(String.Format("Wait for mutex failed due to time-out"));
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        //ignore exception.  
                        //There's no way a previous mutex would interfere with the write operation that is about to occur.
                    }

                    // Reached after a normal or an abandoned acquisition. In both cases this
                    // thread owns the mutex, so the finally releases it exactly once.
                    try
                    {
                        _objLog.LogMessageInternal(category, message);
                    }
                    finally
                    {
                        _mutex.ReleaseMutex();
                    }
                }
                catch (Exception ex)
                {
                    // Logging resumes only after sLogFile is assigned or SetLogConfigaration runs,
                    // because both recompute this flag.
                    _isConfigured = false; //Don't try to write to the log file again.
                    // This writes to the Windows event log under the source "DORVOLINLog.Logger".
                    // If that source is not registered and the process cannot create it, the
                    // entry is skipped quietly.
                    try
                    {
                        EventLog.WriteEntry("DORVOLINLog.Logger", String.Format("LogMessage failed with exception {0}", ex.Message), EventLogEntryType.Error);
                    }
                    catch (Exception)
                    {
                        //ignore exception.
                    }
                }
            }//End of static Lock
        }

        /// <summary>
        /// Builds the text as the message, a space, the inner exception's stack trace, then the
        /// outer exception's message, with no separator between the last two. The outer stack trace
        /// is not included. For "Save failed" and an exception "Disk full" with no inner exception,
        /// the text becomes "Save failed Disk full".
        /// </summary>
        public static void LogMessageEx(LogCategory category, string sType, string message, Exception exception = null)
        {
            if (message == null)
            {
                message = "";
            }
            if (exception != null)
            {
                if (message != "")
                { message = message + " "; }
                if ((exception.InnerException != null) && !(string.IsNullOrEmpty(exception.InnerException.StackTrace)))
                { message = message + exception.InnerException.StackTrace; }
                if (!string.IsNullOrEmpty(exception.Message))
                { message = message + exception.Message; }
            }
            LogMessage(category, sType, message);

        }

        //LOG EVENTS
        public void Info(string message)
        {
            LogMessage(LogCategory.INFO, null, message);
        }

        public void Info(string sType, string message)
        {
            LogMessage(LogCategory.INFO, sType, message);
        }

        public void Error(string message)
        {
            LogMessage(LogCategory.ERROR, null, message);
        }

        public void Error(string sType, string message)
        {
            LogMessage(LogCategory.ERROR, sType, message);
        }

        public void Warn(string message)
        {
            LogMessage(LogCategory.WARN, null, message);
        }

        public void Warn(string message, Exception exception)
        {
            LogMessageEx(LogCategory.WARN, null, message, exception);
        }

        public void Error(string message, Exception exception)
        {
            // Both Error overloads that take an exception log under the Exception category, not
            // ERROR.
            LogMessageEx(LogCategory.Exception, null, message, exception);
        }
        public void Error(Exception exception)
        {
            LogMessageEx(LogCategory.Exception, null, null, exception);
        }


        /// <summary>
        /// LogMessage drops this unless the configured level enabled debug output.
        /// </summary>
        public void Debug(string message)
        {
            LogMessage(LogCategory.DEBUG, null, message);
        }

        public void Fatal(string message)
        {
            LogMessage(LogCategory.FATAL, null, message);
        }

        public static void SetLogConfigaration(string ConfigFile)
        {
            // Parsing runs under the lock. If it throws, for example on bad XML or an unwritable
            // default file, the exception reaches the caller and the previous settings stay,
            // because fields are assigned only after ConfigureLogger returns.
            lock (_staticLock)
            {
                bool debugEnabled;
                bool fileBackup;
                int backupDays;
                Int64 size;
                string sLogFile;
                ConfigureLogger(ConfigFile, out debugEnabled, out fileBackup, out backupDays, out size, out sLogFile);
                if (_objLog == null)
                {
                    _objLog = new Logger("");
                }
                // Fields are set directly rather than through the properties, so
                // AfterConfigurationChange runs once at the end. Console output is not read from
                // the file and keeps its current value.
                _objLog._bIsDebugEnabled = debugEnabled;
                _objLog._sFilebackup = fileBackup;
                _objLog._sBackupdays = backupDays;
                _objLog._sSize = size;
                // An empty logFile value keeps the path already set. A config without logFile
                // therefore leaves logging off unless sLogFile was assigned earlier.
                if (!string.IsNullOrEmpty(sLogFile))
                {
                    _objLog._sLogFile = sLogFile;
                }
                _objLog.AfterConfigurationChange();
            }
        }

        public static Logger GetLoggerInstance(Type type)
        {
            return GetLoggerInstance(type.ToString());
        }

        /// <summary>
        /// Every call returns the same object, and a later call only renames its type label, which
        /// then applies to every holder of the reference. No path is set here, so nothing is
        /// written until configuration provides one.
        /// </summary>
        public static Logger GetLoggerInstance(string sInstanceName)
        {
            lock (_staticLock)
            {
                if (_objLog == null)
                {

                    _objLog = new Logger(sInstanceName);
                }
                else
                {
                    _objLog.sType = sInstanceName;
                }
            }
            return _objLog;
        }
        #endregion STATIC METHODS
    }
}
