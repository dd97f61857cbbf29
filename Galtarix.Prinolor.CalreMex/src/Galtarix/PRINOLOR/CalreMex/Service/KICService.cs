/*
 * Windows service that starts one supervised importer process per configured instance and stops
 * them again. OnStart asks the service control manager for extra time and hands start-up to a
 * separate thread. That thread builds a WatchDog for each instance in turn and waits for it to
 * report Started, a start-up error or a timeout; if no instance ends up running, the process exits
 * with -1. Stopping sets a shared event that the start-up loop checks between instances, waits for
 * that thread, then stops every watchdog. StartDebug and StopDebug drive the same start and stop
 * without the service host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO.Pipes;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector;
using System.IO;
using log4net.Appender;
using log4net.Repository;
using log4net;

namespace Galtarix.Prinolor.CalreMex.Service
{
    class KICService : ServiceBase
    {
        protected int SERVICE_START_STOP_TIMEOUT = 120;    //in sec

        private int MAXINSTANCE = 10;
        private Thread startupThread;
        /// <summary>
        /// Set by DoStop. The start-up loop reads it to stop launching instances, and
        /// StartupThreadProc reads it to skip the no-instance exit.
        /// </summary>
        private ManualResetEvent evntToStop = new ManualResetEvent(false);
        private ConfigInfo config;

        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(KICService));

        private List<WatchDog> wList = new List<WatchDog>();
        private System.ComponentModel.IContainer components;

        public KICService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Counts every watchdog created, including ones that failed to start.
        /// GetNumberOfRunningInstance counts only those reporting Started.
        /// </summary>
        public int InstanceCount
        {
            get
            {
                if (wList != null)
                    return wList.Count;
                return 0;
            }
        }

        public void StartDebug()
        {
            // Exits with -1 when no instance is running, as the service path does.
            if (DoStart() == 0)
            {
                System.Environment.Exit(-1);
            }
        }
        public void StopDebug()
        {
            DoStop();
        }
        protected override void OnStart(string[] args)
        {
            _logger.Info("The service got the OnStart() event");
            try
            {
                // Reserves time for the worst case of every instance using its full start timeout:
                // 10 × 120 × 1000 = 1,200,000 ms.
                RequestAdditionalTime(MAXINSTANCE * SERVICE_START_STOP_TIMEOUT * 1000);
            }
            catch (NotImplementedException)
            {
                // mono-service has no service control manager to grant more time.
            }
            // Start-up runs on its own thread so OnStart returns while instances are still being
            // started one after another.
            startupThread = new Thread(new ThreadStart(StartupThreadProc));
            startupThread.Start();
        }

        private void StartupThreadProc()
        {
            _logger.Info("The startup thread starts ...");

            int instanceStarted = DoStart();
            // If a stop was requested during start-up, a low count is expected and the process is
            // not ended here.
            if (!evntToStop.WaitOne(0))
            {
                if (instanceStarted == 0)
                {
                    ExitCode = -1;
                    Thread.Sleep(1000);
                    LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "KIC-KCPlugIn service has stopped. There are no KIC importer instances running.", 
                        EventLogID.TCM_AEF_KC_PLUGIN_STARTUP_ERROR);
                    System.Environment.Exit(-1);
                }

                _logger.Info(string.Format("{0} KIC importer instance(s) were started. ", instanceStarted));
            }
        }

        /// <summary>
        /// Returns the number of instances reporting Started. It also returns 0 when the
        /// configuration cannot be loaded.
        /// </summary>
        private int DoStart()
        {
            _logger.Info("starting KIC-KCPlugIn service ...");
            try
            {
                config = ConfigInfo.Load();
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), string.Format("The configuration could not be loaded.{0}", e.Message),
                    EventLogID.TCM_AEF_KC_PLUGIN_STARTUP_ERROR);
                return 0;
            }

            _logger.InfoFormat("Running {0} instance of import connector", config.InstanceConfiguration.Count);
            try
            {
                for (int i = 0; i < config.InstanceConfiguration.Count; i++)
                {
                    // Checked before each instance so a stop during start-up ends the loop.
                    if (evntToStop.WaitOne(0))
                        break;
                    _logger.InfoFormat("starting Instance {0}",i);
                    WatchDog watchDog = new WatchDog(i);
                    wList.Add(watchDog);
                    watchDog.DoStart();
                    int elapsedTime = 0;
                    bool b_do_while = true;
                    // Polls the watchdog's status once per second. It stops polling when the
                    // watchdog reports Started or StartupError, or has stayed Starting for 120
                    // polls (about two minutes); instances are started strictly one after another.
                    while (b_do_while)
                    {
                        Thread.Sleep(1000);
                        elapsedTime++;
                        switch(watchDog.Status)
                        {
                            case eKICStausMessage.Started:
                                b_do_while = false;
                                break;
                            case eKICStausMessage.StartupError:
                                _logger.ErrorFormat("Instance {0} stopped with startup error.",i);
                                b_do_while = false;
                                break;
                            case eKICStausMessage.Starting:
                                if (elapsedTime >= 120)
                                {
                                    _logger.ErrorFormat("Instance{0} did not start within {1} seconds", i, elapsedTime);
                                    b_do_while = false;
                                }
                                break;
                        }
                    }

                }

                // A zero count here is only logged as info; the exit decision is left to the
                // caller.
                if (GetNumberOfRunningInstance() == 0)
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "There are no KIC importer instances running",
                        EventLogID.TCM_AEF_KC_PLUGIN_STARTUP_ERROR);
                }
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("DoStart :{0}", e.Message);
            }

            // Logged even when no instance is running, since the caller decides what to do from
            // the returned count.
            LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), "The KIC-KCPlugIn service has started",
                EventLogID.TCM_AEF_SERVICE_STARTED_INFO);
            return GetNumberOfRunningInstance();
        }

        private int GetNumberOfRunningInstance()
        {
            int nCount = 0;
            for (int i = 0; i < wList.Count; i++)
            {
                if (wList[i].Status == eKICStausMessage.Started)
                    nCount++;
            }
            return nCount;
        }
        protected override void OnStop()
        {
            _logger.Info("The service got the OnStop() event");
            DoStop();
        }
        private void DoStop()
        {
            // Set first so the start-up thread stops launching new instances before the watchdogs
            // are stopped.
            evntToStop.Set();

            if (startupThread != null && startupThread.IsAlive)
            {
                // Waits up to 30 s for the start-up thread, then aborts it.
                if (!startupThread.Join(30000))
                {
                    startupThread.Abort();
                }
            }

            // Each Stop can block for up to 20 s while its worker thread ends.
            for (int i = 0; i < wList.Count; i++)
            {
                wList[i].Stop();
            }
            LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), "KIC-KCPlugIn service has stopped",
                EventLogID.TCM_AEF_SERVICE_STOPPED_INFO);
        }

        /// <summary>
        /// Loads the log4net settings from the brand's config file. It then points any FileAppender
        /// named RollingFileAppender at the brand's log file path and reapplies that appender's
        /// options.
        /// </summary>
        private void ConfigureLogger()
        {
            FileInfo cfgFile = new FileInfo(BrandProviderRegistry.Instance().GetLog4NetFilePath());

            log4net.Config.XmlConfigurator.Configure(cfgFile);

            ILoggerRepository loggerRepository = log4net.LogManager.GetRepository();


            foreach (IAppender appender in loggerRepository.GetAppenders())
            {
                if (appender.Name.CompareTo("RollingFileAppender") == 0 && appender  is FileAppender)
                {
                    FileAppender fileAppender = (FileAppender)appender;
                    string f = BrandProviderRegistry.Instance().GetLogFilePath();
                    fileAppender.File = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(f),
                        System.IO.Path.GetFileNameWithoutExtension(f) + System.IO.Path.GetExtension(f));
                    fileAppender.ActivateOptions();
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoLog is false, so ServiceBase writes no automatic event log entries for start and
        /// stop; the service logs these itself through LogRegistry.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // KICService
            // 
            this.AutoLog = false;
            this.ServiceName = "KIC-KCPlugIn";
        }
    }
}
