/*
 * Starts the import connector process in one of four modes chosen by the first argument, compared
 * case-insensitively. TCSRV runs a connector directly, DEBUG runs the service in the console until
 * it is stopped, and SLAVE starts one connector instance. Anything else, including no arguments at
 * all, runs it as a Windows service. Every mode loads configuration through InitConfiguration
 * before ConfigureLogger points the rolling log file at a master or per-instance file. Exceptions
 * from any mode reach the single catch in Main and are logged, not rethrown.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Security.Principal;
using Galtarix.PRINOLOR.ImportConnector.Startup.Commands;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector;
using System.Runtime.InteropServices;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config;

namespace Galtarix.PRINOLOR.ImportConnector
{
	/// <summary>
	/// The import connector main process entry point.
	/// </summary>
	static class Program
	{
		const int STD_OUTPUT_HANDLE = -11;
		const int MY_CODE_PAGE = 437;

		[DllImport("VRScmd5.dll")]
		public static extern int initcmd2(String serverID, String inits);

		[DllImport("kernel32.dll", SetLastError = true, ExactSpelling = false, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr GetStdHandle(int nStdHandle);

		[DllImport("kernel32.dll", SetLastError = true, ExactSpelling = false, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		static extern int AllocConsole();

		/// <summary>
		/// the entry point of the main process.
		/// </summary>
		static void Main(string[] args)
		{
			// Stays 0 unless an argument starts with instance=, in any case. Only the first such
			// argument counts, and a non-numeric value such as instance=x also ends the search
			// with 0.
			int instanceid = 0;
			try
			{
				if (args != null && args.Length > 0)
				{
					foreach (String tmp in args)
					{
						if (tmp.ToLower().StartsWith("instance="))
						{
							Int32 id = -1;
							// Skips the nine characters of instance=, so instance=12 gives 12.
							if (!Int32.TryParse(tmp.Substring(9),out id))
								break;
							instanceid = id;
							break;
						}
					}
				}
				int serviceExitCode = 0;
				if (args != null && args.Length > 0 && args[0].ToUpper() == "TCSRV")
				{
					BrandProviderRegistry.IsPRINOLOR = true;
					InitConfiguration();
					String instanceName = "CaptureConnector";
					Int32 count = 0;
					if(args.Length > 1 && args[1].ToUpper() != "CaptureConnector")
					{
						int l = args[1].Length; // get the length of the instance name
						// Takes only the last character of the instance name as the log number, so
						// Connector3 gives 3 and Connector12 gives 2; a name that does not end in
						// a digit leaves count at 0.
						Int32.TryParse(args[1].Substring(l-1),out count);
					}
                    
					ConfigureLogger (count);
					InitConsole ();
					InitConsoleAppender ();

					
					// The connector gets its id from the instance= argument, while the log file
					// above uses count from the name, so the two can differ.
					AEFImportConnector mainConnector = new AEFImportConnector (instanceid);
					mainConnector.StartupMode = AEFImportConnector.EMode.TCSRV;
					if(args.Length>1)
					{
						mainConnector.InstanceName = args [1];
					}
					else
					{
						mainConnector.InstanceName = instanceName;
					}
					mainConnector.Run ();
				}
				else if(args != null && args.Length >0 && args[0].ToUpper () == "DEBUG")
				{
					InitConfiguration ();
					ConfigureLogger (-1);
					InitConsole ();
					InitConsoleAppender ();
					Galtarix.Prinolor.CalreMex.Service.KICService srv = new Galtarix.Prinolor.CalreMex.Service.KICService ();
					srv.StartDebug();
					if (srv.InstanceCount == 0) 
					{
						LogRegistry.GetLoggerInstance ().LogError (typeof(Program), "The are no active instances running");
					}
					if (Console.IsInputRedirected)
					{
						// Without a console the stop command is a line "s", or the end of the input.
						string line;
						while ((line = Console.ReadLine ()) != null && line.Trim () != "s");
					}
					else
						while (Console.ReadKey ().KeyChar != 's');
					srv.StopDebug ();
				}
				else if (args != null && args.Length > 0 && args [0].ToUpper () == "SLAVE") 
                {
                    InitConfiguration(); 
                    // Without an instance= argument this runs instance 0, which logs to the -0000
                    // file.
                    InitInstance (instanceid);
                }
                else 
				{
					InitConfiguration ();
					ConfigureLogger (-1);

					ServiceBase[] servicesToRun = new ServiceBase[] { new Galtarix.Prinolor.CalreMex.Service.KICService () };
					// Blocks until the service stops, so the exit code read below is the final
					// one; it is only logged, since Main returns nothing.
					ServiceBase.Run (servicesToRun);

					serviceExitCode = servicesToRun [0].ExitCode;

					LogRegistry.GetLoggerInstance ().LogInfo (typeof(Program), String.Format("The service exit code is {0}", serviceExitCode));
                }
				
			}
			catch(Exception e)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(typeof(Program), e.Message,EventLogID.TCM_AEF_KC_PLUGIN_EXCEPTION);
			}
		}
		

		/// <summary>
		/// the init configuration method.
		/// this method must be executed  before the logger is configured.
		/// </summary>
		private static void InitConfiguration()
		{
			IStartupCommand configLoader = new LoadConfigCommand();

			ConfigInfo config = null;
			// If loading fails or the custom path is empty, the brand registry keeps its default
			// log path.
			if (configLoader.Execute ()) 
			{
				config = (ConfigInfo)configLoader.GetResult ();
			}
			if (config != null && !String.IsNullOrEmpty (config.CustomLogFilePath)) 
			{
				//set log file path custom option in BrandProviderRegistry class
				BrandProviderRegistry.Instance ().SetCustomLogFilePath (config.CustomLogFilePath);
			}
		}

		private static void InitConsole()
		{
		}

		private static void InitConsoleAppender()
		{
		}


		private static void InitInstance(int instance)
		{
			ConfigureLogger (instance);
			InitConsole ();
			InitConsoleAppender ();
			
			
			LogRegistry.GetLoggerInstance().LogInfo(typeof(Program), "starting Galtarix Import Connector process... ");
			LogRegistry.GetLoggerInstance().LogInfo(typeof(Program), String.Format("user for the process is {0}",WindowsIdentity.GetCurrent ().Name));
			
			AEFImportConnector connector = new AEFImportConnector (instance);
			connector.StartupMode = AEFImportConnector.EMode.Instance;
			connector.StartInstance ();
		}

		/// <summary>
		/// Reloads log4net from the brand's XML file, then renames the file of the appender named
		/// exactly RollingFileAppender. An id of -1 gives the -Master file and any other id a
		/// four-digit suffix, so conn.log becomes conn-Master.log, or conn-0007.log for id 7, in
		/// the same folder.
		/// </summary>
		private static void ConfigureLogger(int instanceid)
		{
			FileInfo fi = new FileInfo(BrandProviderRegistry.Instance().GetLog4NetFilePath());
			log4net.Config.XmlConfigurator.Configure(fi);

			log4net.Repository.ILoggerRepository repo = log4net.LogManager.GetRepository();
			foreach (log4net.Appender.IAppender appender in repo.GetAppenders())
			{
				if(appender.Name.CompareTo("RollingFileAppender") == 0 && appender is log4net.Appender.FileAppender)
				{
					log4net.Appender.FileAppender fa = (log4net.Appender.FileAppender)appender;

					String logPath = BrandProviderRegistry.Instance().GetLogFilePath();

					if(-1 == instanceid)
						fa.File = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(logPath),System.IO.Path.GetFileNameWithoutExtension(logPath)+"-Master"+System.IO.Path.GetExtension(logPath));
					else fa.File = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(logPath),System.IO.Path.GetFileNameWithoutExtension(logPath)+"-"+instanceid.ToString("D4")+System.IO.Path.GetExtension(logPath));
					// Makes the appender open the file at the new path; without it the change to
					// File would not take effect.
					fa.ActivateOptions();
				}

			}
		}
	}
}
