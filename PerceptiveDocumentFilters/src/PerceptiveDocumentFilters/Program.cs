/*
 * Command-line entry point that converts one or more source files to PDF. Run parses the
 * arguments, points the log4net rolling file appender at the chosen log file and adds a console
 * appender. It then requires an output file or folder, checks the library license, reads the INI
 * file into a ConversionData, and converts each source in turn. A single ConversionData is shared
 * across all inputs, and its per-file fields are overwritten on each pass. A new Converter is
 * created for each file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Config;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using Perceptive.DocumentFilters;
using PerceptiveDocumentFilters.Properties;

namespace PerceptiveDocumentFilters {
    internal class Program {
        /// <summary>
        /// Assigned in Run only after ProcessCommandLineArgs has configured logging; ReadIniFile
        /// and ProcessFile use it.
        /// </summary>
        private ILog log;
        private string outputFile;
        private string outputFolder;
        private bool concatenateOutputFiles;
        private string logFile;
        private string iniFile;
        /// <summary>
        /// One entry is added for each -s or --source argument, and files are converted in that
        /// order.
        /// </summary>
        private readonly List<string> inputFileList;

        public Program() {
            outputFile = string.Empty;
            outputFolder = string.Empty;
            inputFileList = new List<string>();
        }

        /// <summary>
        /// Loads the XML configuration, then redirects only the appender named
        /// "RollingFileAppender" to fileName. ActivateOptions makes the new path take effect. Other
        /// appenders keep the paths from the configuration file.
        /// </summary>
        private static void SetLogger(string fileName) {
            var fileInfo = new FileInfo(Helper.GetLog4NetFilePath());
            XmlConfigurator.Configure(fileInfo);
            var repository = LogManager.GetRepository();
            foreach (var appender in repository.GetAppenders()) {
                if (appender.Name.CompareTo("RollingFileAppender") == 0 && appender is FileAppender) {
                    var fileAppender = (FileAppender) appender;
                    fileAppender.File = fileName;
                    fileAppender.ActivateOptions();
                }
            }
        }

        /// <summary>
        /// Adds a console appender to the root logger alongside the appenders from the
        /// configuration file, so each message goes to both.
        /// </summary>
        private static void InitConsoleAppender() {
            var hierarchy = LogManager.GetRepository() as Hierarchy;
            var patternLayout = new log4net.Layout.PatternLayout("%date{dd-MM-yyyy HH:mm:ss,fff} %5level [%2thread] %message (%logger{1}:%line)%n");

            var consoleAppender = new ConsoleAppender();
            consoleAppender.Layout = patternLayout;

            hierarchy.Root.AddAppender(consoleAppender);
            // Marking the hierarchy as configured and raising the change event makes log4net pick
            // up the appender added in code.
            hierarchy.Configured = true;
            hierarchy.RaiseConfigurationChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Each setting is copied into data and logged when present and parseable. Otherwise "Error
        /// in reading&lt;SECTION&gt;:&lt;KEY&gt;" is appended to error and the constructor default
        /// stays. Example: "EnablePageHeader=yes" fails bool.TryParse, which accepts only
        /// true/false ignoring case, so headers stay off. A missing key gives null, which also
        /// fails. IniParser throws when the file does not exist.
        /// </summary>
        private void ReadIniFile(string filePath, ref ConversionData data, ref string error)
        {
            var iniParser = new IniParser(filePath);

            log.Info("Printing DOCConverter.ini .....Parameters");

            //////general section
            var settingValue = iniParser.GetSetting(ConversionData.GENERAL, ConversionData.GENERAL_ORIGINAL_DOCUMENT_FOLDER);
            // GetSetting returns null for an absent key and for a line without '='. Surrounding
            // double quotes are removed, so "\"C:\\docs\"" becomes C:\docs.
            if (settingValue != null)
            {
                data.originalDocumentFolder = settingValue.Trim(new[] {'"'});
                log.Info(string.Format("{0} : {1}", ConversionData.GENERAL_ORIGINAL_DOCUMENT_FOLDER, data.originalDocumentFolder));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n", ConversionData.GENERAL, ConversionData.GENERAL_ORIGINAL_DOCUMENT_FOLDER);

            bool bValue;
            if (bool.TryParse(iniParser.GetSetting(ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_HEADER), out bValue))
            {
                data.enableHeaders = bValue;
                log.Info(string.Format("{0} : {1}", ConversionData.GENERAL_ENABLE_HEADER, data.enableHeaders));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n", ConversionData.GENERAL, ConversionData.GENERAL_ENABLE_HEADER);

            /////////EML2PDF SECTION
            if (bool.TryParse(iniParser.GetSetting(ConversionData.EML2PDF, ConversionData.ENABLE_MARGIN), out bValue))
            {
                data.enableMargins = bValue;
                log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.ENABLE_MARGIN, data.enableMargins));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n",
                    ConversionData.EML2PDF, ConversionData.ENABLE_MARGIN);

            int iValue;

            // When margins are disabled, the four margin keys are not read at all, and no error is
            // recorded for them.
            if (data.enableMargins)
            {
                // NumberStyles.Number with the invariant culture allows surrounding spaces, a
                // sign, "," group separators and a decimal point with zero fraction. So "1,000"
                // gives 1000 and "10.0" gives 10, while "10.5" fails.
                if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF,
                                ConversionData.LEFT_MARGIN),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out iValue))
                {
                    data.leftMargin = iValue;
                    log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.LEFT_MARGIN, data.leftMargin));
                }
                else
                    error = error + string.Format("Error in reading{0}:{1}",
                        ConversionData.EML2PDF, ConversionData.LEFT_MARGIN);

                if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF,
                                ConversionData.RIGHT_MARGIN),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out iValue))
                {
                    data.rightMargin = iValue;
                    log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.RIGHT_MARGIN, data.rightMargin));
                }
                else
                    error = error + string.Format("Error in reading{0}:{1}",
                        ConversionData.EML2PDF, ConversionData.RIGHT_MARGIN);

                if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF,
                                ConversionData.TOP_MARGIN),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out iValue))
                {
                    data.topMargin = iValue;
                    log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.TOP_MARGIN, data.topMargin));
                }
                else
                    error = error + string.Format("Error in reading{0}:{1}\n",
                        ConversionData.EML2PDF, ConversionData.TOP_MARGIN);
                if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF,
                                ConversionData.BOTTOM_MARGIN),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out iValue))
                {
                    data.bottomMargin = iValue;
                    log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.BOTTOM_MARGIN, data.bottomMargin));
                }
                else
                    error = error + string.Format("Error in reading{0}:{1}\n",
                        ConversionData.EML2PDF, ConversionData.BOTTOM_MARGIN);
            }

            if (bool.TryParse(iniParser.GetSetting(ConversionData.EML2PDF,
                                ConversionData.ENABLE_FONTSIZE),
                                out bValue))
            {
                data.enableFontSize = bValue;
                log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.ENABLE_FONTSIZE, data.enableFontSize));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n",
                    ConversionData.EML2PDF, ConversionData.ENABLE_FONTSIZE);
            if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF, ConversionData.FONTSIZE),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out iValue))
            {
                data.fontSize = iValue;
                log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.FONTSIZE, data.fontSize));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n",
                    ConversionData.EML2PDF, ConversionData.FONTSIZE);

            if (int.TryParse(iniParser.GetSetting(ConversionData.EML2PDF, ConversionData.PAGE_NUM_DIST_FROM_HEADER),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out iValue))
            {
                data.dstFromHeader = iValue;
                log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.PAGE_NUM_DIST_FROM_HEADER, data.dstFromHeader));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n",
                    ConversionData.EML2PDF, ConversionData.PAGE_NUM_DIST_FROM_HEADER);

            // "DateFormat=" stores an empty string, which makes buildOptionsString omit
            // EMAIL_DATE_FORMAT. A missing key keeps the default, which is sent.
            settingValue = iniParser.GetSetting(ConversionData.EML2PDF, ConversionData.DATEFORMAT);
            if (settingValue != null)
            {
                data.dateFormat = settingValue.Trim(new[] { '"' });
                log.Info(string.Format("{0} :: {1} = {2}", ConversionData.EML2PDF, ConversionData.DATEFORMAT, data.dateFormat));
            }
            else
                error = error + string.Format("Error in reading{0}:{1}\n",
                    ConversionData.EML2PDF, ConversionData.DATEFORMAT);

           

        }

        /// <summary>
        /// Each value flag consumes the following argument with ++i, so a value flag given as the
        /// last argument indexes past the array and throws out of Run. After -s, a value starting
        /// with "-" is stepped back over and read as the next flag. -c sets concatenation only for
        /// "true" in any case. Help is printed for -h and for unknown arguments, but parsing
        /// continues. Logging is set up after the loop.
        /// </summary>
        private void ProcessCommandLineArgs(string[] args) {
            for (var i = 0; i < args.Length; ++i) {
                switch (args[i]) {
                    case "-t":
                    case "--target":
                        outputFile = args[++i];
                        break;

                    case "--source":
                    case "-s":
                        if (args[++i].StartsWith("-"))
                            i--;
                        else
                            inputFileList.Add(args[i]);
                        break;
                    case "-f":
                        outputFolder = args[++i];
                        break;

                    case "-c":
                        if (args[++i].ToLower().Equals("true"))
                            concatenateOutputFiles = true;
                        break;
                    case "-logfile":
                        logFile = args[++i];
                        break;
                    case "-inifile":
                        iniFile = args[++i];
                        break;

                    case "-help":
                    case "-h":
                        ShowHelp();
                        break;
                    default:
                        ShowHelp();
                        break;
                }
            }

            if (string.IsNullOrEmpty(logFile)) {
                // With no -logfile given, the log is written in the executable folder.
                logFile = Helper.GetExecPath() + "DocumnetFilters.log";
            }
            SetLogger(logFile);
            InitConsoleAppender();
        }

        /// <summary>
        /// Initializes and disposes a throwaway library instance purely to check that the license
        /// key is accepted. Converter licenses its own instance for each file.
        /// </summary>
        private bool LoadLicences() {
            var success = false;
            var documentFilters = new DocumentFilters();

            try {
                documentFilters.Initialize(PerceptiveDocumentFiltersLicense.LICENSE_KEY, ".");
                success = true;
            }
            catch (Exception ex) {
                Console.WriteLine(
                    string.Format("Error: Failed to Initialize Perceptive Document Filters License : {0}", ex.Message));
                success = false;
            }
            finally {
                if (documentFilters != null) documentFilters.Dispose();
            }

            return success;
        }

        public void Run(string[] args) {
            // With no arguments, help is shown and the method returns before any logging is set
            // up.
            if (args.Length == 0) {
                ShowHelp();
                return;
            }

            ProcessCommandLineArgs(args);
            log = LogManager.GetLogger(typeof (Converter));

            // At least one of -t or -f is required; otherwise the process exits with code 1.
            if (outputFile.Length <= 0 && outputFolder.Length <= 0) {
                log.Error("Invalid Input parameters. Need output file or folder");
                Environment.Exit(1);
                return;
            }


            log.Info(Resources.Msg_LoadingLicence);
            if (!LoadLicences()) {
                log.Info(Resources.ERROR_Nolicence);
                Environment.Exit(1);
                return;
            }

            log.Info(Resources.MSG_LoadingLicenceSuccessful);

            //read ini file
            var error = "";
            var data = new ConversionData();
            // With no -inifile given, DocumentFilters_Default.ini in the base directory is used.
            if (string.IsNullOrEmpty(iniFile))
                iniFile = AppDomain.CurrentDomain.BaseDirectory + "DocumentFilters_Default.ini";
            // If reading fails, the errors collected so far are printed and conversion still goes
            // ahead with defaults plus the values read before the failure. When reading succeeds,
            // the collected error text is not shown.
            try
            {
                ReadIniFile(iniFile, ref data, ref error);
            }
            catch (Exception e) {
                Console.WriteLine(string.Format("Error reading INI file :{0}{1}", error, e.Message));
            }

            ProcessFile(data);
        }

        /// <summary>
        /// Copies the command-line output settings into the shared data, then converts each source
        /// in turn.
        /// </summary>
        private void ProcessFile(ConversionData data) {
            data.outputFolder = outputFolder;
            data.concatenatePDFFiles = concatenateOutputFiles;

            foreach (var f in inputFileList) {
                data.inputFile = f;
                // outputFile is reset on every pass because ConvertFile writes its derived path
                // back into data. Without the reset, a later file would reuse the path derived for
                // the first one. When -t is given, every source gets that same target path.
                data.outputFile = outputFile;

                log.Info(string.Format("{0} {1}", Resources.MSG_ConvertingFile, f));

                var converter = new Converter();
                // The boolean result is not checked, so a failed file does not stop the loop.
                converter.ConvertFile(data);
            }
        }

        /// <summary>
        /// Lists only -h, -s and -t; ProcessCommandLineArgs also accepts -f, -c, -logfile and
        /// -inifile.
        /// </summary>
        private static void ShowHelp() {
            Console.WriteLine("Document Filters -s:source -t:destination");
            Console.WriteLine("");
            Console.WriteLine("options");
            Console.WriteLine(" -h, --help\t\t\tthis help");
            Console.WriteLine(" -s, --source\t\t\tSource file to be converted to PDF");
            Console.WriteLine(" -t, --target [file]\tthe output file, defaults to 'input_file'.pdf");
        }

        /// <summary>
        /// The process exits with code 0 after Run returns, whatever the conversion results; only
        /// the checks in Run exit with 1.
        /// </summary>
        private static void Main(string[] args) {
            var program = new Program();
            program.Run(args);
        }
    }
}
