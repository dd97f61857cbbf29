/*
 * Hosts the importer as a Windows service, as a process driven by TCSRV, as a console debug run or
 * as a numbered instance, and runs the same startup in each case. OnStart or Run creates the
 * shared static monitor list and then calls DoStart. DoStart starts a pipe thread that answers a
 * master process, loads the configuration and checks the license. It then builds one
 * MessageMonitor per active connection, each with a processor per destination, and starts them.
 * Instance 0 also reserves feature licenses, runs the lock delete worker and hosts the web
 * service. OnStop stops the monitors in escalating cycles, then shuts down the importer pool, web
 * service, pipe and license provider.
 */
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.MessageSource;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Startup.Commands;
using Galtarix.Prinolor.CalreMex.Service;
using log4net;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Threading;
using System.Xml;

namespace Galtarix.PRINOLOR.ImportConnector
{
    [ServiceBehaviorAttribute(InstanceContextMode = InstanceContextMode.Single)]
    public class AEFImportConnector: ServiceBase
    {
        /// <summary>
        /// Static and shared by all code in the process: InitCommon replaces it at each start,
        /// LoadConnections adds one monitor per active connection, DoStart starts them and OnStop
        /// stops them. Run hands the same list object to TCSRV before DoStart fills it.
        /// </summary>
        internal static List<MessageMonitor> _monitors;
        /// <summary>
        /// Written through the out parameter of CreateProcessorPool for each active connection.
        /// CreateProcessorPool assigns a new list every time, so each MessageMonitor keeps its own
        /// pool and the field ends up holding the pool of the last connection loaded.
        /// </summary>
        private List<IMessageProcessor> processorPool;
        /// <summary>
        /// OnStart has special handling only for Service and DEBUG. TCSRV also makes the pipe
        /// thread a background thread and stops OnStop from closing the pipe. Instance gets no
        /// branch of its own in this class.
        /// </summary>
        public enum EMode
        {
            Service,
            TCSRV,
            DEBUG,
            Instance,
        }

        private ILog _logger = LogManager.GetLogger(typeof(AEFImportConnector));
        /// <summary>
        /// Given in seconds and multiplied by 1000 for RequestAdditionalTime, which takes
        /// milliseconds: 120 becomes 120000 ms at start and again at stop.
        /// </summary>
        protected int SERVICE_START_STOP_TIMEOUT = 120;
        /// <summary>
        /// Set only by OnStop and only for the PRINOLOR brand. Run's wait loop checks it to end
        /// without a TCSRV shutdown request.
        /// </summary>
        private bool _stopping = false;
        /// <summary>
        /// The status the pipe thread sends to the master on RequestStatus. It starts as Starting,
        /// DoStart sets it to Started, and OnStartupError sets it to StartupError, which can
        /// replace Started if a later startup check fails.
        /// </summary>
        private eKICStausMessage hasStarted = eKICStausMessage.Starting;

        /// <summary>
        /// The constructor writes both this static copy and the instance field. DoStart passes the
        /// static value to Attachment.InstanceId, and the rest of the class uses the instance
        /// field.
        /// </summary>
        public static int InstanceNumber = 0;
        public EMode StartupMode { get; set; }
        public string InstanceName { get; set; }
        private int instanceNumber = 0;
        /// <summary>
        /// Created and started only by instance 0, and only when the configuration enables the lock
        /// store.
        /// </summary>
        internal static LockDeleteWorker _lockDeleteWorker;

        /// <summary>
        /// initializes a new instance
        /// </summary>
        /// <param name="instanceNumber"></param>
        public AEFImportConnector(int instanceNumber)
        {
            InstanceNumber = instanceNumber;
            this.instanceNumber = instanceNumber;
            // InitializeComponent turns off the base class's automatic event log entries (AutoLog
            // false) and sets a fixed service name, which is replaced on the next lines.
            this.InitializeComponent();
            this.StartupMode = EMode.Service;
            // Runs after InitializeComponent, so the brand's service name wins over the designer
            // value. StartupMode defaults to Service, and callers change it before starting.
            this.ServiceName = BrandProviderRegistry.Instance().GetServiceName();
        }

        // adapt version of exe config file
        public static void updateInstalledExeConfig()
        {
            // Merges the shipped default settings into the installed exe config at most once per
            // connector version. Both files are read from the current directory, not from the
            // executable's directory. Settings missing from the defaults are removed, and new
            // defaults are added. A setting that already exists is changed only while it still
            // holds the previous stock value.
            XmlDocument newConfig = new XmlDocument();
            XmlDocument oldConfig = new XmlDocument();
            string currenDir = Environment.CurrentDirectory;
            newConfig.Load(currenDir + "\\appDefault.config");
            oldConfig.Load(currenDir + "\\Galtarix.Prinolor.CalreMex.exe.config");

            string xpath = "/configuration/applicationSettings/Galtarix.PRINOLOR.ImportConnector.Properties.Settings";
            XmlNode newNode = newConfig.SelectSingleNode(xpath);
            XmlNode oldNode = oldConfig.SelectSingleNode(xpath);

            //-- update marker for configuration file updates by version ...
            XmlNode updateNode = oldConfig.SelectSingleNode(xpath + "/setting[@name='UpdatedByVersion']");
            // If the version marker is missing, it is made by cloning the first child of the
            // settings node. That child must be a setting element with a value child, because the
            // clone keeps the name, serializeAs and value structure.
            if (updateNode == null)
            {
                updateNode = oldNode.ChildNodes[0].Clone();
                updateNode.Attributes["name"].Value = "UpdatedByVersion";
                updateNode.ChildNodes[0].InnerText = "";
                oldNode.AppendChild(updateNode);
            }
            //-- already updated
            if (updateNode.ChildNodes[0].InnerText == ConfigInfo.GetKcConnectorVersion())
                return;

            updateNode.ChildNodes[0].InnerText = ConfigInfo.GetKcConnectorVersion();

            //-- remove old nodes
            for (int idx = oldNode.ChildNodes.Count - 1; idx >= 0; idx--)
            {
                XmlNode node = oldNode.ChildNodes[idx];
                if ((node is XmlComment) || (node.Attributes["name"].Value == "UpdatedByVersion"))
                    continue;
                // A setting survives only if the default file has a setting with the same name
                // attribute.
                XmlNode exists = newNode.SelectSingleNode("setting[@name='" + node.Attributes["name"].Value + "']");
                if (exists == null)
                {
                    oldNode.RemoveChild(node);
                }
            }

            //-- add/update new config
            foreach (XmlNode node in newNode.ChildNodes)
            {
                if (node is XmlComment)
                    continue;

                // A setting new in this version gets a clone of the first installed setting, with
                // name, serializeAs and value copied from the default file.
                XmlNode exists = oldNode.SelectSingleNode("setting[@name='" + node.Attributes["name"].Value + "']");

                if (exists == null)
                {
                    exists = oldNode.ChildNodes[0].Clone();
                    exists.Attributes["name"].Value = node.Attributes["name"].Value;
                    exists.Attributes["serializeAs"].Value = node.Attributes["serializeAs"].Value;
                    exists.ChildNodes[0].InnerText = node.ChildNodes[0].InnerText;
                    oldNode.AppendChild(exists);
                }
                else
                {
                    // backup/copy on update will be only done, 
                    // if old default settings as well as already existing configuration is unchanged to stock
                    string oldDefault = node.Attributes["oldDefault"].Value;
                    string currenSetting = exists.ChildNodes[0].InnerText;

                    if (oldDefault == currenSetting)
                    {
                        if (oldDefault != node.ChildNodes[0].InnerText)
                        {
                            exists.ChildNodes[0].InnerText = node.ChildNodes[0].InnerText;
                        }
                    }
                }


            }

            // Reached only when the version differed, so the marker and all merged settings are
            // written together.
            oldConfig.Save(currenDir + "\\Galtarix.Prinolor.CalreMex.exe.config");
        }


        public void Run()
        {
            // This is the TCSRV path. InitCommon creates the list that is passed to TCSRV below,
            // and DoStart then fills that same list without replacing it.
            InitCommon();
            _logger.Debug("Starting from TCSRV ...");
            _logger.Debug("Current user ..." + System.Security.Principal.WindowsIdentity.GetCurrent().Name);
            updateInstalledExeConfig();

            // InstanceName must be set before Run; calling ToString on a null value throws here.
            _logger.Info(string.Format("InstanceName={0}", InstanceName.ToString()));

            TCSRV runner = new TCSRV(_monitors , InstanceName);
            runner.Start();
            // Startup runs between runner.Start and SetReady, so the runner becomes ready only
            // after DoStart has returned, whether or not it succeeded.
            DoStart();
            runner.SetReady();
            _logger.Debug("Entering loop and waiting for TCSRV shutdown");
            // Polls once a second until TCSRV requests shutdown or OnStop has set _stopping.
            while (!runner.ShutdownRequest && !_stopping) 
            {
                Thread.Sleep(1000);
            }
            _logger.Debug("Shutdown requested ...");
            // ServiceBase.Stop, which runs OnStop.
            Stop();
        }


        public void StartDebug()
        {
            // Calls OnStart directly instead of through the service control manager. StartupMode
            // picks the branch, so DEBUG gets the console log appender.
            OnStart(null);
        }

        public void StopDebug()
        {
            // Calls OnStop directly; additional stop time is requested only when StartupMode is
            // Service.
            OnStop();
        }

        private void InitCommon()
        {
            // Replaces the static list, so monitors from an earlier start are no longer reached
            // through it. Both Run and OnStart call this before DoStart.
            _monitors = new List<MessageMonitor>();
        }

           public void StartInstance()
        {
            // Same path as StartDebug: OnStart runs with no arguments and StartupMode decides the
            // logging branch.
            OnStart(null);
        }

        public void StopInstance()
        {
            // Same path as StopDebug.
            OnStop();
        }

        /// <summary>
        /// Logs an error message and if the service runs as windows service also creates and writes the 
        /// error message into the event viewer
        /// </summary>
        /// <param name="errorMessage"></param>
        private void OnStartupError(String errorMessage)
        {
            // Logs the error with the startup-error event id and stores it as the brand's last
            // error. It also sets the status the pipe reports to StartupError. Each caller returns
            // right after this, so startup stops at the first error.
            Config.Logging.LogRegistry.GetLoggerInstanceEx().LogError(GetType(), string.Format("{2} importer (Instance={0}) {1}", instanceNumber, errorMessage,
                BrandProviderRegistry.Instance().GetProductShortName()), EventLogID.TCM_AEF_KC_PLUGIN_STARTUP_ERROR);
            BrandProviderRegistry.Instance().SetLastError(EventLogID.TCM_AEF_KC_PLUGIN_STARTUP_ERROR, errorMessage);
            hasStarted = eKICStausMessage.StartupError;
        }

        /// <summary>
        /// This method is called when the windows service is started
        /// It is used to start the PRINOLORImportConnector whri starts the import of PRINOLORImportMessages into 
        /// Galtarix Capture in the background.s
        /// Each connector configured with used this before. The configuration for connectors, 
        /// destinations, script languages, etc. is passed directly to the connector
        /// with the startcontext.
        /// In case of the webservice interface the connectors, destinations, script languages, etc. is
        /// configured in the CSRV.exe.config file of the topic server
        /// </summary>
        /// <param name="args">paramters for windwos service</param>
        protected override void OnStart(String[] args)
        {
            // Every start gets a fresh monitor list, even one that follows an earlier OnStart in
            // the same process.
            InitCommon();

            switch (this.StartupMode)
            {
                case EMode.Service:
                    // Asks the service control manager for 120000 ms of extra time, because
                    // loading connections and scripts can take longer than the default start
                    // window.
                    RequestAdditionalTime(SERVICE_START_STOP_TIMEOUT * 1000);
                    _logger.Info("Starting as windows service ... ");
                    break;
                case EMode.DEBUG:
                    // Sets up log4net in code: adds a console appender to the root logger at Info
                    // level and marks the repository as configured, so output shows up in the
                    // console.
                    Hierarchy hierarchy = LogManager.GetRepository() as Hierarchy;
                    log4net.Appender.ConsoleAppender appender = new log4net.Appender.ConsoleAppender();
                    appender.Layout = new log4net.Layout.PatternLayout("%date{dd-MM-yyyy HH:mm:ss,fff} %5level [%2thread] %message (%logger{1}:%line)%n");
                    hierarchy.Root.AddAppender(appender);
                    hierarchy.Root.Level = log4net.Core.Level.Info;
                    hierarchy.Configured = true;
                    hierarchy.RaiseConfigurationChanged(EventArgs.Empty);
                    _logger.Info("Starting debug ... ");
                    break;
            }
            // DoStart runs in every mode. The success entry is written only if no startup error
            // has replaced Started.
            DoStart();
            if (hasStarted == eKICStausMessage.Started)
            {
                LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), string.Format("{1} Importer (Instance={0}) started successfully",
                    instanceNumber.ToString(), BrandProviderRegistry.Instance().GetProductShortName()), EventLogID.TCM_AEF_SERVICE_STARTED_INFO);
            }
        }

        void PipeLoop()
        {
            // Runs on its own thread started by DoStart. It creates a named pipe with a single
            // server instance and waits for one client. It then reads newline-separated serialized
            // requests until a stop request arrives, 31 reads in a row return nothing, or an error
            // ends the thread.
            _logger.Info(string.Format("Instance={0} pipe server is starting ", instanceNumber));
            try
            {
                // Only the account the master runs under (it starts this process) may open the pipe.
                var account = new NTAccount(WindowsIdentity.GetCurrent().Name);
                _logger.Info(string.Format("NTAccount for pipe server is {0}",account.ToString()));
                var pipeRule = new PipeAccessRule(account, PipeAccessRights.ReadWrite, AccessControlType.Allow);
                var pipeSecurity = new PipeSecurity();
                // Mono cannot map an account name to its SID; the rule is used on Windows only.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    pipeSecurity.AddAccessRule(pipeRule);

                // The name is the prefix plus the instance number padded to four digits, so
                // instance 3 listens on "KICPIPE0003". The master has to use the same name.
                String pipeName = "KICPIPE" + instanceNumber.ToString("D4");
                _logger.Info(pipeName);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    pipeServer =
                    new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 2048, 2048, pipeSecurity);
                else
                    // Pipe access rules exist only on Windows; elsewhere the pipe keeps the access of its socket file.
                    pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 2048, 2048);
                _logger.Info(string.Format("{1} Importer (Instance={0}) wait for client connection ...", instanceNumber, BrandProviderRegistry.Instance().GetProductShortName()));
                // Blocks until a client connects. If the wait fails, the outer catch logs it and
                // the thread ends.
                pipeServer.WaitForConnection();
                _logger.Info(string.Format("{1} Importer (Instance={0}) client has connected ...", instanceNumber, BrandProviderRegistry.Instance().GetProductShortName()));
                StreamReader reader = new StreamReader(pipeServer);
                StreamWriter writer = new StreamWriter(pipeServer);
                // Each status response is flushed at once, without a separate Flush call.
                writer.AutoFlush = true;
                bool pipeLoop = true;
                int emptyMessageCount = 0;
                while (pipeLoop)
                {
                    try
                    {
                        String message = reader.ReadLine();
                        // ReadLine returns null once the stream has no more data. Each null waits
                        // 500 ms, and the 31st null in a row (about 15.5 seconds of waiting) ends
                        // the loop and stops the importer.
                        if (message == null)
                        {
                            Thread.Sleep(500);
                            emptyMessageCount++;
                            if (emptyMessageCount > 30)
                            {
                                Config.Logging.LogRegistry.GetLoggerInstanceEx().LogError(GetType(), string.Format("{1} Importer (Instance={0}) got no message from master service since 30 seconds. Exiting.", instanceNumber,
                                    BrandProviderRegistry.Instance().GetProductShortName()));
                                pipeLoop = false;
                                OnStop();
                            }
                            continue;
                        }
                        _logger.Debug(string.Format("{2} Importer (Instance={0}) got message {1}", instanceNumber, message,
                            BrandProviderRegistry.Instance().GetProductShortName()));
                        // Any non-null line resets the count, even a line that does not
                        // deserialize.
                        emptyMessageCount = 0;
                        try
                        {
                            // Deserialization errors are logged and the loop goes on. A null
                            // request and any message other than stop or status are ignored.
                            KICMessageRequest request = Util.Deserialize<KICMessageRequest>(message);
                            if (request != null)
                            {
                                // OnStop runs on this pipe thread, and the break leaves the loop
                                // so the pipe is closed below.
                                if (request.Message == eKICMessage.RequestStop)
                                {
                                    pipeLoop = false;
                                    OnStop();
                                    break;
                                }
                                else if (request.Message == eKICMessage.RequestStatus)
                                {
                                    // The reply carries the current startup status and ends with a
                                    // newline, so the client can read it with a single ReadLine.
                                    KICMessageResponse response = new KICMessageResponse(eKICMessage.ResponseStatus, hasStarted);
                                    writer.Write(string.Format("{0}\n", Util.Serialize(response)));
                                    response = null;
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            _logger.Error(x.Message);
                        }

                    }
                    catch (Exception x)
                    {
                        _logger.Info(x.Message);
                    }
                }
                pipeServer.Close();
            }
            catch (Exception x)
            {
                // Catches failures while setting up the pipe or waiting for a client, logs them,
                // and lets the thread end.
                _logger.Error(x.Message);
            }
        }

    

        /// <summary>
        /// Set by the pipe thread. The pipe thread closes it, and OnStop also closes it unless the
        /// mode is TCSRV.
        /// </summary>
        NamedPipeServerStream pipeServer;


        /// <summary>
        /// This method start the service logic, loads the assemblies of the
        ///  source system plugins etc.
        /// </summary>
        private void DoStart()
        {
            _logger.Info("*******************************************");
            _logger.Info(string.Format("{1} importer is starting ... (Instance={0}", instanceNumber.ToString(),
                BrandProviderRegistry.Instance().GetProductShortName()));
            _logger.Info("*******************************************");
            _logger.Debug(Thread.CurrentThread.GetApartmentState().ToString());
               //for each instance we have to start a pipe server ...
            Thread threadpipe = new Thread(PipeLoop);
            // Under TCSRV no master connects to the pipe, so it must not keep the process alive.
            threadpipe.IsBackground = StartupMode == EMode.TCSRV;
            // The pipe thread starts before configuration is loaded, so a master can connect and
            // read a StartupError status even when startup fails below.
            threadpipe.Start();
        
            // Load config
            IStartupCommand loadConfig = new LoadConfigCommand();
            // The command reports success as a bool, and on success GetResult returns the
            // ConfigInfo.
            if (!loadConfig.Execute())
            {
                OnStartupError("The connector cannot start because the configuration cannot be loaded.");
                return;
            }

            ConfigInfo config = (ConfigInfo) loadConfig.GetResult();
            // The lock store factory gets the configuration before the lock delete worker and the
            // connections are created.
            Messages.Locking.LockStoreFactory.SetConfig(config);

            _logger.Info("Configuration loaded ...");

            // Checks that any connection is configured at all. The later _monitors check catches
            // the case where none of them is active.
            if (config.Connections.Count == 0)
            {
                OnStartupError("There are no connections configured ... ");
                return;
            }

            KICEDLicenseInfo[] licenceinfo;
            int count;

            // every instance checks the licence; just first instance resets the features, logs them and runs the lock delete worker
            LicensePool.Instance().InitLicense(System.Environment.MachineName);

            // All instances stop here on a license failure, before any connection is built.
            if (!LicensePool.Instance().IsLicenseOk())
            {
                OnStartupError("The connector cannot start because initializing the license failed.");
                return;
            }

            // Only instance 0 resets feature licenses, logs the license list, and starts the lock
            // delete worker. Available is CountMax minus CountCurrent, for example 10 - 3 = 7.
            if (instanceNumber == 0)
            {
                LicensePool.Instance().ResetFeatureLicenses();

                licenceinfo = LicensePool.Instance().GetLicenseInfo();

                for (count = 0; count < licenceinfo.Length; count++ )
                {
                    _logger.Info(string.Format("License {0}: {1} {2} Maximum:{3} Available:{4}",
                    count + 1, licenceinfo[count].ID, licenceinfo[count].Name, licenceinfo[count].CountMax, licenceinfo[count].CountMax - licenceinfo[count].CountCurrent));
                }
                
                if (config.LockStoreEnabled)
                {
                    _lockDeleteWorker = new LockDeleteWorker(config);
                    _lockDeleteWorker.Start();
                }
            }

            // The instance is set on Attachment before asking it for the reference folder. Any
            // leftover contents of that folder are deleted at each start.
            Attachment.InstanceId = InstanceNumber;
            string folder = Attachment.GetReferencefolder();
            DeleteFolder(folder);


            //-- define connections

            if (!LoadConnections(config)) return;

            // LoadConnections can return true without adding any monitor when every connection is
            // inactive.
            if (_monitors.Count == 0)
            {
                OnStartupError("There are no active connections configured ... ");
                return;
            }


            // The configuration is passed in before Instance() creates the pool, and IsInitialized
            // tells whether that worked.
            ImporterRegistry.SetConfig(config);
            ImporterRegistry.Instance();

            if (ImporterRegistry.IsInitialized())
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Galtarix Capture Importer pool started ... ");
            else
            {
                OnStartupError("Cannot start service, because there was an error initializing Galtarix Capture Importer Pool.");
                return;
            }

            //just first instance need to take care of webservice...
            if (instanceNumber == 0)
                ConfigureWebservices(config);

            // Set before VRS setup and the processor checks. A processor check that fails later
            // sets StartupError in its place.
            hasStarted = eKICStausMessage.Started;

            try
            {
                // A VRS failure, whether a nonzero result or an exception, is only logged and
                // startup goes on.
                if (config.VRSMultiThreadingSupport == true)
                {
                   
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "VRS Multi Threading Support enabled  ");
                    int err = VRSProcessor.Initalize();
                    if (err != 0)
                    {
                        LogRegistry.GetLoggerInstance().LogInfo(GetType(), "VRS initalization failed  with error :" + err);

                    }
                }
                else
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "VRS Multi Threading Support disabled  ");  
                }
            }
            catch (Exception)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Failed initializing VRS ");

            }

               //-- define processors for each connection individualy 
            foreach (MessageMonitor connection in _monitors)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Checking destination configurations ...");
                foreach (IMessageProcessor processor in connection.GetProcessors())
                {
                    if (!processor.StartupConfigCheck())
                    {
                        OnStartupError(processor.GetLastError());
                        return;
                    }
                }
                LogRegistry.GetLoggerInstance().LogInfo(
                    GetType(), "Connections loaded and ready to start. Attempting start ...");
                // LoadConnections sets StartupOk to true for every monitor it adds.
                if (connection.StartupOk)
                {
                    connection.Start();
                }
            }

            // webServiceHost is null when ConfigureWebservices failed or when this is not instance
            // 0.
            if (instanceNumber == 0 && webServiceHost != null)
            {
                //-- start web service ...
                try
                {
                    webServiceHost.Open();
                    LogRegistry.GetLoggerInstanceEx().LogInfo(
                        GetType(), string.Format("Webservices on {0} has been started", webServiceAddress), EventLogID.TCM_AEF_WEBSERVICE_STARTED_INFO);
                }
                catch (Exception ex)
                {
                    LogRegistry.GetLoggerInstanceEx().LogError(
                        GetType(), string.Format("Could not start webservices on {1}. The error is {0}", ex.Message, webServiceAddress), 
                        EventLogID.TCM_AEF_CANNOT_START_WEBSERVICES_ERROR);
                    // Cleared so that OnStop does not try to close a host that never opened.
                    webServiceHost = null;
                }
            }
            // Clears the brand's last error, but only when startup got through every step above.
            BrandProviderRegistry.Instance().SetLastError(0, "");
        }

        private string webServiceAddress = string.Empty;
        private ServiceHost webServiceHost;

        private void ConfigureWebservices(ConfigInfo configuration)
        {
            webServiceAddress = string.Format("{2}://{0}:{1}/{3}",
                System.Net.Dns.GetHostName(), configuration.WebservicesConfiguration.Port,
                (configuration.WebservicesConfiguration.UseSSL)? "https" : "http",
                BrandProviderRegistry.Instance().GetWebserviceName());
            var u1 = new Uri(webServiceAddress);
            webServiceHost = new ServiceHost(typeof(KcPluginWSServer), new Uri[] { u1 });
            try
            {
                _logger.Info("starting webservice...");
                var myBinding = new BasicHttpBinding();
                // A fixed XML namespace for the binding, which shows up in the published service
                // description.
                myBinding.Namespace = "http://vendor.example/2011/KIC-ElectronicDocuments";
                if (configuration.WebservicesConfiguration.UseSSL)
                {
                    string thumbPrint = configuration.WebservicesConfiguration.ThumbPrint;
                    // remove invalid non-printable character (unicode 8206) which is pasted from windows header
                    thumbPrint = HttpApi.RemoveNonPrintableCharacters(thumbPrint);
                    // Uses transport security with no client credential. The server certificate
                    // comes from the LocalMachine My store by thumbprint, and a lookup failure is
                    // caught below.
                    myBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                    myBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    webServiceHost.Credentials.ServiceCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindByThumbprint, thumbPrint);
                }
                // An empty relative address puts the endpoint at the base address built above.
                webServiceHost.AddServiceEndpoint(typeof(importPortType), myBinding, "");
                foreach (var endpoint in webServiceHost.Description.Endpoints)
                {
                    // Applied to each endpoint after it has been added. Here there is just the one
                    // endpoint.
                    endpoint.Behaviors.Add(new FlatWsdl());
                }

                var smb = new ServiceMetadataBehavior();

                var smd = webServiceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                smd.IncludeExceptionDetailInFaults = true;

                // With SSL, metadata is offered only over https; otherwise it is offered over
                // http.
                if (configuration.WebservicesConfiguration.UseSSL)
                {
                    smb.HttpsGetEnabled = true;
                    smb.HttpGetEnabled = false;
                }
                else
                {
                    smb.HttpGetEnabled = true;
                }
                webServiceHost.Description.Behaviors.Add(smb);
            }
            catch (Exception ex)
            {
                // Logged with the web service error event id. The host is cleared so DoStart
                // neither opens nor later closes it.
                LogRegistry.GetLoggerInstanceEx().LogError(
                               GetType(), string.Format("Could not start webservices on {1}. The error is {0}", ex.Message, webServiceAddress),
                               EventLogID.TCM_AEF_CANNOT_START_WEBSERVICES_ERROR);
                webServiceHost = null;
            }
        }

        private bool LoadConnections(ConfigInfo configuration)
        {
            // Counts every configured connection, active or not, for the limit of 20 below.
            int connCount = 0;
            

            // since connections are aggregated by TWS setup, reserve the needed license depending on number of needed TWS ...
            if (instanceNumber == 0)
            {
                // Reserves one feature license per needed feature for each connection, keyed by
                // its TwsUrl. At most one VRS reservation is added for all destinations, and
                // everything is then committed together.
                foreach (ConnectionConfig connection in configuration.Connections)
                {
                    List<eKICEDFeatures> needed = connection.LiceneNeeded();
                    foreach (eKICEDFeatures feature in needed)
                    {
                        LicensePool.Instance().ReserveFeatureLicense(connection.TwsUrl, feature);
                    }
                }
                foreach (DestinationConfig destination in configuration.Destinations)
                {
                    if (destination.VrsProcessing != eVRSProcessing.None)
                    {
                        LicensePool.Instance().ReserveFeatureLicense("http://localhost", eKICEDFeatures.FEATURE_IMPORT_TO_KC_WITH_VRS);
                        break; //one check is enough ...
                    }
                }

                LicensePool.Instance().CommitFeatureLicenses();
            }

            //-- aggregate connections

            foreach (ConnectionConfig connection in configuration.Connections)
            {
                // Only the first 20 configured connections are looked at. With 25 configured,
                // connections 21 to 25 are never loaded, even if some of the first 20 are
                // inactive.
                if (connCount == 20)
                {
                    _logger.Warn("Cannot start more connections because the maximum number of connections has been reached.");
                    break;
                }

                if (connection.IsActive)
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Loading connection configuration {0}", connection.ConnectionName);
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Connection URL {0}", connection.TwsUrl);

                    IMessageProvider msgProvider = null;
                    IStartupCommand initMsgProvider = new InitMessageProviderCommand(configuration, connection , instanceNumber);

                    // On failure, the message includes the brand's last error only when its code
                    // is nonzero, and startup is aborted.
                    if (initMsgProvider.Execute())
                    {
                        msgProvider = (IMessageProvider)initMsgProvider.GetResult();
                        LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Connection {0} loaded ...", connection.ConnectionName);
                    }
                    else
                    {
                        int errorCode;
                        string errorMsg;
                        BrandProviderRegistry.Instance().GetLastError(out errorCode, out errorMsg);
                        string message = string.Format("Connection {0} failed to start.", connection.ConnectionName);
                        // The error text is appended directly to the sentence, with no separator.
                        if (errorCode != 0)
                            message += errorMsg;
                        OnStartupError(message);
                        return false;
                    }

                    // A failed pool has already reported its own startup error, so this only
                    // returns false.
                    if (!CreateProcessorPool(configuration, connection, out processorPool))
                    {
                        return false;
                    }

                    MessageMonitor conn = new MessageMonitor(connection, configuration.Destinations,
            msgProvider, processorPool, instanceNumber);
                    conn.StartupOk = true;
                    _monitors.Add(conn);
                }
                else
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Connection {0} not active. Skipping ...", connection.ConnectionName);
                connCount++;
            }
            // Returns true even when no connection was active; DoStart checks the monitor count
            // next.
            return true;

        }

        private bool CreateProcessorPool(ConfigInfo configuration, ConnectionConfig connectorConfig, out List<IMessageProcessor> processorPool)
        {
            // Makes one processor per distinct destination id used by the mappings, plus the
            // default destination. Example: mappings 1, 2, 1 with default 2 produce processors for
            // 1 and 2 only.
            processorPool = new List<IMessageProcessor>();

            foreach (ConnectionConfig.ConnectionDestinationMapping mapping in connectorConfig.DesinationMappings)
            {
                if (!ExistsProcessor(processorPool, mapping.DestinationId))
                {
                    IMessageProcessor proc;

                    if (!CreateProcessor(configuration, connectorConfig,
                        mapping.DestinationId, out proc))
                    {
                        // The first failure ends the pool. Processors made so far are dropped with
                        // the list.
                        OnStartupError("Could not load one or more destinations.");
                        return false;
                    }

                    processorPool.Add(proc);
                }
            }

            //-- add default destination ...
            if (!ExistsProcessor(processorPool, connectorConfig.DefaultDestination.DestinationId))
            {
                IMessageProcessor proc;

                if (!CreateProcessor(configuration, connectorConfig, 
                    connectorConfig.DefaultDestination.DestinationId, out proc))
                {
                    OnStartupError("Could not load default destination for connection:" + connectorConfig.ConnectionName);
                    return false;
                }

                processorPool.Add(proc);
            }

            return true;
        }

        private bool ExistsProcessor(List<IMessageProcessor> procList, int procId)
        {
            // A linear search that compares each processor's configured destination Id.
            foreach (IMessageProcessor proc in procList)
            {
                if (proc.GetConfig().Id == procId)
                    return true;
            }
            return false;
        }

        private bool CreateProcessor(ConfigInfo configuration, ConnectionConfig connectorConfig, int destinationId, out IMessageProcessor proc)
        {
            // Builds the parts of a processor for one destination in order: message queue, batch
            // name formatter, document script, then reroute script. Each part is made by its own
            // startup command, and any failure returns false.
            DestinationConfig destConfig = configuration.GetDestination(destinationId);
            IMessageQueue queue = null;
            IBatchNameFormatter batchScript = null;
            IDocumentScript2 documentScript = null;
            IReRouteScript reRouteScript = null;
            proc = null;

            // An unknown destination id is logged with the general-warning event id. The caller
            // then reports its own startup error.
            if (destConfig == null)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), string.Format("{0} -  Cannot find destination information for destination {1}. The connection cannot be started.",
                    connectorConfig.ConnectionName, destinationId) , EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                return false;
            }

                IStartupCommand initQueue = new InitMessageQueueCommand(destConfig);

                if (initQueue.Execute())
                {
                    queue = (IMessageQueue)initQueue.GetResult();
                }
                else
                {
                    OnStartupError("Cannot initialize destination because a message queue failed to intialize.");
                    return false;
                }


                // -- define batch name formatter

                batchScript = null;
                IStartupCommand initBatchFormat = new InitBatchNameFormatter(destConfig);

                if (initBatchFormat.Execute())
                {
                    batchScript = (IBatchNameFormatter)initBatchFormat.GetResult();
                }
                else
                {
                    OnStartupError("Cannot initialize destination because the batch naming script failed to load.");
                    return false;
                }


                //-- define document script

                documentScript = null;
                IStartupCommand initDocScript = new InitDocumentScript(destConfig);

                if (initDocScript.Execute())
                {
                    documentScript = (IDocumentScript2)initDocScript.GetResult();
                }
                else
                {
                    OnStartupError("Cannot initialize destination because the document script failed to load.");
                    return false;
                }

                //edit the reroute script path for EDI to XML support
                if (destConfig.EnableEdiToXML)
                {
                    // Changes reRouteScriptPath on the shared destination configuration before
                    // InitReRouteScript reads it, so EDI destinations always use
                    // script\EDIReRouteScriptFile.cs under the executable's directory.
                    String execPath = GetExecPath();
                    String configPath = Environment.CurrentDirectory;
                    configPath = Path.Combine(execPath, @"script\EDIReRouteScriptFile.cs");
                    destConfig.reRouteScriptPath = configPath;
                    LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), 
                        string.Format("EDI to XML is enabled, using the default edi script path:{0}",configPath));
                }

                //-- define reroute script

                reRouteScript = null;
                IStartupCommand initReRouteScript = new InitReRouteScript(destConfig);

                if (initReRouteScript.Execute())
                {
                    reRouteScript = (IReRouteScript)initReRouteScript.GetResult();
                }
                else
                {
                    OnStartupError("Cannot initialize destination because the ReRoute script failed to load.");
                    return false;
                }

                //-- create procerrs for connection

                proc = new GaltarixCaptureMessageProcessor(connectorConfig, destConfig, documentScript, reRouteScript, batchScript, queue);
                // The processor gets the connection and destination configuration together with
                // the three scripts and the queue made above.
                return true;
        }

        /// <summary>
        /// This method is called when the windwos service is stopped.
        /// It calls the Stop method of the PRINOLORImportConnector which stops the Import process and logs
        /// a message
        /// </summary>
        protected override void OnStop()
        {
            _logger.Info("*******************************************");
            _logger.Info("Service stopping ...");
            _logger.Info("*******************************************");
            // Runs up to 60 stop cycles. Cycle 0 stops with no grace and a 3000 ms timeout, cycle
            // 1 with no grace and 60000 ms, and later cycles stop gracefully with 50 ms after
            // sleeping one second. The loop ends once every monitor's Stop returns true.
            int cycle = 0;
            int maxcycle = 60;

            bool processorDone = true;
            if (StartupMode == EMode.Service)
            {
                // Extra stop time is requested only when running under the service control
                // manager.
                RequestAdditionalTime(SERVICE_START_STOP_TIMEOUT * 1000);
            }

            do
            {
                int timeout;
                bool graceFullStop;
                switch (cycle)
                {
                    // instant stop ...
                    case 0:
                        graceFullStop = false;
                        timeout = 3000;
                        break;
                    // shut down with disconnect ... if timeout hits here lock might be held ...
                    case 1:
                        graceFullStop = false;
                        timeout = 60000;
                        break;
                    default:
                        graceFullStop = true;
                        timeout = 50;
                        Thread.Sleep(1000);
                        break;
                }
                _logger.Info(string.Format("Stop cycle {0}", cycle));
                // Reset each cycle, so one failed Stop call in that cycle is enough to force
                // another cycle.
                processorDone = true;
                foreach (MessageMonitor mon in _monitors)
                {
                    string connectionName = string.Empty;
                    try
                    {
                        connectionName = mon.GetConnectionConfig().ConnectionName;

                        if (!mon.Stop(graceFullStop,timeout , connectionName))
                            processorDone = false;
                    }
                    catch (Exception ex)
                    {
                        // A monitor that throws is logged and does not clear processorDone, so on
                        // its own it does not cause another cycle.
                        _logger.Error(string.Format("MessageMonitor {0} threw exception during stopping ...  ", connectionName), ex);
                    }
                }
                cycle++;
            } while (!processorDone && cycle < maxcycle);

            if (!processorDone)
            {
                _logger.Error("At least one MessageMonitor did not stopped within timeout");
            }

            //-- clean thread and pool ...
            ImporterRegistry.DestroyPool();

            // Lets Run's polling loop end; this is only done for the PRINOLOR brand.
            if (BrandProviderRegistry.IsPRINOLOR)
            {
                _stopping = true;
            }

            //-- stop web service
            if (webServiceHost != null)
            {
                _logger.Info("closing webservices ...");
                try
                {
                    // Only hosts that actually opened are closed, since DoStart clears the field
                    // when opening fails.
                    webServiceHost.Close();
                    LogRegistry.GetLoggerInstanceEx().LogInfo(
                        GetType(), "Webservices has been closed.", EventLogID.TCM_AEF_WEBSERVICE_STOPPED_INFO);
                }
                catch (Exception ex)
                {
                    LogRegistry.GetLoggerInstanceEx().LogError(
                        GetType(), string.Format("Could not close webservices on {1}. The error is {0}", ex.Message, webServiceAddress),
                        EventLogID.TCM_AEF_CANNOT_STOP_WEBSERVICES_ERROR);
                }
            }
            //-- close the instance pipe, which also ends a pipe thread still waiting for its master
            //   (under TCSRV that thread is a background thread and ends with the process)
            if (pipeServer != null && StartupMode != EMode.TCSRV)
                pipeServer.Close();

            //-- stopping license thread


					{
						// The license provider type depends on the brand. If the pool is not of
						// the expected type, the cast gives null and nothing is disposed.
						if (BrandProviderRegistry.IsPRINOLOR == false)
						{
							KICEDLicenseProvider kicednlicense = LicensePool.Instance() as KICEDLicenseProvider;
							if (kicednlicense != null)
								kicednlicense.Dispose();
						}

						else
						{
							TWSLicenseProvider scansoftLicense = LicensePool.Instance() as TWSLicenseProvider;
							if (scansoftLicense != null)
								scansoftLicense.Dispose();
						}
					}

						_logger.Info("*******************************************");
					// Written with the stopped-service event id even when a monitor did not stop
					// within the cycles.
					LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), string.Format("{1} Importer (Instance={0}) stopped successfully", instanceNumber,
						BrandProviderRegistry.Instance().GetProductShortName()), EventLogID.TCM_AEF_SERVICE_STOPPED_INFO);
					_logger.Info("*******************************************");
        }

        public static string GetExecPath()
        {
            // Resolves the executing assembly's CodeBase URI to a local directory. That directory
            // does not depend on the current directory, unlike the paths used by
            // updateInstalledExeConfig.
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            return Path.GetDirectoryName(new Uri(thisExe.GetName().CodeBase).LocalPath);
        }

        private void DeleteFolder(string folder)
        {
            // A folder that does not exist is skipped. Otherwise it is deleted recursively, and a
            // failure is only logged so startup goes on.
            if (Directory.Exists(folder))
            {
                _logger.Info("Deleting temporary  reference files from.." + folder);
                try
                {
                    Directory.Delete(folder, true);
                    _logger.Info("Temporary  reference files deleted.");
                }
                catch (Exception ex)
                {
                    _logger.Error("Unable to delete temporary reference files." + ex.Message);
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets ServiceBase
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // AEFImportConnector
            this.AutoLog = false;
            this.ServiceName = "KIC-ED-KCPlugIn";

        }
        private IContainer components = null;
        #endregion


       
    }
}
