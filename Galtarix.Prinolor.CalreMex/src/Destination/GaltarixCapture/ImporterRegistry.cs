using log4net;
using System;
using System.ServiceProcess;
using System.Threading;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
	using Config;
	using Config.Logging;

	/// <summary>
	/// Process-wide pool of capture importers. Static state is set by SetConfig and read once when
	/// the singleton is first built, so later config changes do not resize or re-login the pool.
	/// </summary>
	internal class ImporterRegistry
	{
		// library logger
		private static ILog _logger = LogManager.GetLogger(typeof(ImporterRegistry));

		private static GaltarixCaptureImportWrapper[] _importerPool = null;
		/// <summary>
		/// One counter per pool slot; 0 means free and 1 means handed out. Guarded by locking the
		/// array itself.
		/// </summary>
		private static int[] _load = null;
		private static bool _isInitialized = false;
		private static string _userName = string.Empty;
		private static string _password = string.Empty;
		private static bool _keepImporterAlive = true;

		private const int SLEEP_BEFORE_RETRY = 1000;

		//Size if the pool of importers 
		private static int IMPORTER_POOL_SIZE = 1;

		//Singleton: Instance
		private static ImporterRegistry _instance;

		/// <summary>
		/// Get instance
		/// </summary>
		/// <returns>singleton of ImporterRegistry</returns>
		public static ImporterRegistry Instance()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(typeof(ImporterRegistry), "Instance");
			if (_instance == null)
			{
				// Double-checked creation so that only one thread runs InitLocal and logs the
				// importers in.
				lock (typeof(ImporterRegistry))
				{
					if (_instance == null)
						_instance = new ImporterRegistry();
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(typeof(ImporterRegistry), "Instance");

			return _instance;
		}

		/// <summary>
		/// Private constructor: 
		/// </summary>
		private ImporterRegistry()
		{
			InitLocal();
		}

		//Indicates that the Galtarix Capture License count is below zero.
		public bool IsOutOfLicenses { get; set; }

		//separate instance part (because of static parts which cannot be changes by subsequent imports)
		private void InitLocal()
		{
			//Set importer pool size.
			if (IMPORTER_POOL_SIZE < 1 || IMPORTER_POOL_SIZE > 10)
			{
				_logger.Warn(string.Format("Importer pool size is out of allowed bounds({0})", IMPORTER_POOL_SIZE));
				_logger.Warn("Setting importer pool size to 1");
				IMPORTER_POOL_SIZE = 1;
			}

			_logger.Info("Initializing Galtarix Capture Importer Pool Size=" + IMPORTER_POOL_SIZE);
			//Setup for importer pool
			_importerPool = new GaltarixCaptureImportWrapper[IMPORTER_POOL_SIZE];
			_load = new int[IMPORTER_POOL_SIZE];
			bool isLicenseOk = true;
			//Instantiate importers and login
			for (int i = 0; i < IMPORTER_POOL_SIZE; i++)
			{
				_importerPool[i] = new GaltarixCaptureImportWrapper(i);
				_logger.Info(string.Format("Importer {0} logging into Galtarix Capture", i));
				// The flag is combined with &=, so once one login fails, this and every later
				// importer are logged as failed and the pool stays uninitialized.
				isLicenseOk &= _importerPool[i].Login(_userName, _password);
				//Only log success or failure.
				if (isLicenseOk)
				{
					_logger.Info(string.Format("Importer {0} successfully logged on to Galtarix Capture", i));
				}
				else
				{
					_logger.Error(string.Format("Importer {0} failed to log on to Galtarix Capture", i));
				}

				//importer will be logged off if it is not dedicated
				//we have to do this to initialize kcdb
				if (!_keepImporterAlive)
				{
					_importerPool[i].Logout();
				}

				// Written on every pass, so after the loop it holds the combined result for all
				// importers.
				_isInitialized = isLicenseOk;
				_load[i] = 0;
			}
		}

		/// <summary>
		/// Set credentials for Galtarix Cature Import Wrapper
		/// </summary>
		public static void SetConfig(ConfigInfo config)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(typeof(ImporterRegistry), "SetCredentials");

			_userName = config.CaptureUserId;
			_password = config.GetCapturePassword();
			IMPORTER_POOL_SIZE = config.CaptureCacheImportPoolSize;
			_keepImporterAlive = config.CaptureCacheImportInstance;

			LogRegistry.GetLoggerInstance().LogInfo(typeof(ImporterRegistry), "Username: " + _userName);
			LogRegistry.GetLoggerInstance().DebugExit(typeof(ImporterRegistry), "SetCredentials");
		}

		/// <summary>
		/// Returns state of pool i.e. wheather it is alive and logged into Galtarix Capture
		/// or not
		/// </summary>
		/// <returns></returns>
		public static bool IsInitialized()
		{
			return _isInitialized;
		}

		/// <summary>
		/// Destroy Inporter pool
		/// </summary>
		public static void DestroyPool()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(typeof(ImporterRegistry), "DestroyPool");

			if (_importerPool != null)
			{
				foreach (GaltarixCaptureImportWrapper importer in _importerPool)
				{
					if (importer != null && importer.IsLoggedIn())
					{
						importer.Logout();
					}
				}
			}

			// Runs even when the pool was never built.
			GC.Collect();

			LogRegistry.GetLoggerInstance().DebugExit(typeof(ImporterRegistry), "DestroyPool");
		}

		/// <summary>
		/// Get importer from pool
		/// </summary>
		/// <returns></returns>
		private GaltarixCaptureImportWrapper GetImporterLocal()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GetImporterLocal");


			GaltarixCaptureImportWrapper o = null;
			int i;

			// lock pools ... no other can get an importer while this function is called
			lock (_load)
			{
				// Scans from slot 0, so lower slots are reused first. Returns null when every slot
				// is busy.
				for (i = 0; i < _load.Length; i++)
				{
					if (_load[i] == 0)
					{
						_load[i]++;
						o = _importerPool[i];
						_logger.Debug("Returned importer id=" + i);
						break;
					}
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GetImporterLocal");
			return o;
		}

		/// <summary>
		/// Get importer from pool
		/// </summary>
		/// <returns></returns>
		public GaltarixCaptureImportWrapper GetImporter()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GetImporter");

			GaltarixCaptureImportWrapper o = null;
			// Blocks until a slot frees up, polling once per SLEEP_BEFORE_RETRY milliseconds.
			// Returns null only when the thread is interrupted, so callers must handle null.
			while (o == null)
			{
				o = GetImporterLocal();
				if (o != null)
					break;
				try
				{
					Thread.Sleep(SLEEP_BEFORE_RETRY);
					_logger.Debug("No free importers .... retrying ...");
				}
				catch (ThreadInterruptedException)
				{
					_logger.Debug("GetImporter interrupted for shutdown");
					return null;
				}
			}

			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GetImporter");
			return o;
		}

		/// <summary>
		/// Release importer to pool
		/// </summary>
		/// <param name="id"></param>
		public void ReleaseImporter(int id)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "ReleaseImporter", id.ToString());

			lock (_load)
			{
				// id must be the slot index of an importer obtained from GetImporter. Each call
				// must match exactly one successful GetImporter, or the counter leaves the 0/1
				// range and the slot is never handed out again.
				_load[id]--;
				_logger.Debug("Released importer id=" + id);
			}

			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "ReleaseImporter");
		}

		/// <summary>
		/// Returns true if pool should use persistent instances.
		/// </summary>
		public bool KeepImporterAlive
		{
			get { return _keepImporterAlive; }
		}

		/// <summary>
		/// This method is used to return Logged in user Name
		/// This function will return string.Empty if no user is logged-in
		/// </summary>
		/// <returns></returns>
		public string GetUserName()
		{
			return _userName;
		}

		#region Static functions
		/// <summary>
		/// This function will let us know wheter Galtarix Capture is installed on the computer or not
		/// </summary>
		/// <returns></returns>
		internal static bool IsCaptureInstalled()
		{
			string serviceName = "";
			// Either service name counts as installed; the first match ends the scan.
			foreach (ServiceController service in ServiceController.GetServices())
			{
				if (service.ServiceName == "Ascent Capture Service")
				{
					serviceName = "Ascent Capture Service";
					break;
				}
				else
				{
					if (service.ServiceName == "Galtarix Capture Service")
					{
						serviceName = "Galtarix Capture Service";
						break;
					}
				}
			}
			if (!string.IsNullOrEmpty(serviceName))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion
	}
}
