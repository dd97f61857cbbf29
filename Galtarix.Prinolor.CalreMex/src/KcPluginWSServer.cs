/*
 * Answers web-service status queries about import connections: whether each configured
 * connection's TWS endpoint responds, whether the licensed features for its active inputs are
 * present, how often recent messages failed document conversion, and which batch classes exist and
 * how they are set up. The configuration-based operations first call LoadConfiguration, which
 * replaces the shared configuration field under a lock, and then read that field after the lock is
 * released. Connection states come from GetConnectionState probing the endpoint. License states
 * come from GetConnectionFeatureLicenseState as bit flags that are OR-ed across connections.
 * Invalid input or a missing configuration ends in ThrowFaultException, which always throws a WCF
 * fault, so the returns after those calls are not reached.
 */
namespace Galtarix.PRINOLOR.ImportConnector
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Galtarix.PRINOLOR.ImportConnector.Config;
    using Galtarix.PRINOLOR.ImportConnector.Config.tws;
    using Galtarix.PRINOLOR.ImportConnector.Licensing;
    using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
    using Galtarix.ACFaxShare.AscentCaptureData;

    using log4net;

    /// <summary>
    /// Sets the target namespace that WCF uses for this service in its WSDL metadata.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public class KcPluginWSServer : importPortType
    {
        /// <summary>
        /// Per-instance logger; endpoint probe failures and configuration load failures are logged
        /// here instead of being returned to callers.
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof (KcPluginWSServer));

        /// <summary>
        /// Most recent configuration loaded by LoadConfiguration; it stays null until a load
        /// succeeds, and a failed load leaves the previous value in place.
        /// </summary>
        private ConfigInfo configuration;
        /// <summary>
        /// Lock object for LoadConfiguration; it only serializes the reload itself, and callers
        /// read configuration after the lock has been released.
        /// </summary>
        private object syncobject = new object();

        /// <summary>
        /// The KIC states
        /// </summary>
        public enum EConnectionState
        {
            /// <summary>
            /// Returned as strings by GetAllStates and GetConnection: -1 when the endpoint probe
            /// failed, 0 for a connection switched off, 1 when the probe succeeded.
            /// </summary>
            NOTCONNECTED = -1,
            INACTIVE,
            CONNECTED
        }

        /// <summary>
        /// The feature license states
        /// </summary>
        public enum eLicenceCheck
        {
            /// <summary>
            /// Bit flags that are OR-ed together: ERROR is bit 0 and EVALUATION is 65536, so an
            /// evaluation license with at least one missing feature reports 65537, and an
            /// evaluation with all features present reports 65536.
            /// </summary>
            OK = 0,
            ERROR = 1,
            EVALUATION = 1 << 16        // bit 16
        };

        #region PRIVATE METHODS...
        /// <summary>
        /// Returns a numeric value representing the connection state
        /// </summary>
        /// <returns>Connection State</returns>
        private int GetConnectionState(ConnectionConfig cfg)
        {
            string twsUrl = cfg.TwsUrl;
            int conState = (int)EConnectionState.INACTIVE;
            // An inactive connection is never contacted and reports INACTIVE (0).
            if (cfg.IsActive)
            {
                tsl1Service tsl1 = new tsl1Service();
                tsl1.Url = twsUrl;
                // Credentials are attached only when a password is configured, and the stored
                // password is decrypted before the license element is built from it.
                if (!string.IsNullOrEmpty(cfg.McPassword))
                    tsl1.credentials = MessageSource.MC.Licensing.GetLicenseElement("GetInterfaceProperties", "process", ConfigInfo.DecryptPassword(cfg.McPassword));
                GetInterfaceProperties request = new GetInterfaceProperties();
                try
                {
                    // GetInterfaceProperties serves only as a reachability probe; its response is
                    // discarded, and any exception, whether from network, credentials or the
                    // server, becomes NOTCONNECTED after the URL and message are logged.
                    tsl1.GetInterfaceProperties(request);
                    conState = (int)EConnectionState.CONNECTED;
                } catch (Exception ex)
                {
                    _logger.Error(string.Format("{0}:{1}", twsUrl, ex.Message));
                    conState = (int)EConnectionState.NOTCONNECTED;      // TWS handling error==NOTCONNECTED
                }
            }
            return conState;
        }

        /// <summary>
        /// Loads the ConfigInfo class
        /// </summary>
        private void LoadConfiguration()
        {
            // Runs on every configuration-based request, so each answer reflects the stored
            // configuration at that moment.
            lock (syncobject)
            {
                try
                {
                    // Load Configuration
                    configuration = ConfigInfo.Load();
                }
                catch (Exception ex)
                {
                    // Load failures are only logged, and configuration keeps its prior value (null
                    // if no load has succeeded); GetFeatureLicenseState then reports 0, while the
                    // other callers raise a fault.
                    _logger.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Gets the connection feature license state
        /// </summary>
        /// <param name="con"></param>
        /// <returns>feature state</returns>
        private int GetConnectionFeatureLicenseState(ConnectionConfig con)
        {
            int state = (int)eLicenceCheck.OK;
            // An inactive connection contributes OK regardless of evaluation status, so it cannot
            // raise either flag.
            if (!con.IsActive)
                return state;

            // Check for Eval State
            if (LicensePool.Instance().IsEvalLicense)
                state |= (int)eLicenceCheck.EVALUATION;

            // Check Connectors Feature
            foreach (ActiveImport impcon in con.ActiveImports)
            {
                // Only active imports of the three connector types below are checked; an active
                // import of any other type adds nothing.
                if (impcon.IsActive)
                {
                    // Check Active License
                    if (impcon.Connector == eActiveImportType.HttpHotFolder)
                    {
                        // Each failing feature ORs in the same ERROR bit, so several failures
                        // still give 1, not a count.
                        if (!LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.KC_HOTFOLDER))
                            state |= (int)eLicenceCheck.ERROR;
                    }
                    else if (impcon.Connector == eActiveImportType.GaltarixWebImport)
                    {
                        if (!LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.KC_API_WEBUPLOAD))
                            state |= (int)eLicenceCheck.ERROR;
                    }
                    else if (impcon.Connector == eActiveImportType.KCApi)
                    {
                        if (!LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.KC_API_WCF))
                            state |= (int)eLicenceCheck.ERROR;
                    }
                }
            }

            // Check Passive Features
            foreach (PassiveInput pmb in con.Pop3MailboxList)
            {
                // POP3 mailboxes are checked against the KC_API_WEBUPLOAD feature, the same one
                // used for the web import connector; the loop stops at the first failure because
                // further failures cannot change the bit.
                if (pmb.IsActive && !LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.KC_API_WEBUPLOAD))
                {
                    state |= (int)eLicenceCheck.ERROR;
                    break;
                }
            }

            // Fax and folder inputs follow the same pattern, each against its own feature;
            // inactive inputs are skipped.
            foreach (PassiveInput fax in con.FaxImportConfigList)
            {
                if (fax.IsActive && !LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.CALREMEX_CONNECTOR))
                {
                    state |= (int)eLicenceCheck.ERROR;
                    break;
                }
            }
            foreach (PassiveInput fol in con.FolderImportConfigList)
            {
                if (fol.IsActive && !LicensePool.Instance().IsFeatureLicenseOk(con.TwsUrl, eKICEDFeatures.KC_FOLDER_IMPORT))
                {
                    state |= (int)eLicenceCheck.ERROR;
                    break;
                }
            }

            return state;
        }

        #endregion

        #region GET ALL STATES
        /// <summary>
        /// Reports each configured connection's state and one combined license state. Example: on
        /// an evaluation license, with the first connection active, reachable and fully licensed
        /// and the second inactive, the states are "1" and "0" and FeatureLicenseState is "65536",
        /// since only the active connection contributes the evaluation bit.
        /// </summary>
        public GetAllStatesOutput GetAllStates(GetAllStatesInput request)
        {
            if ((request != null) && (request.GetAllStates != null))
            {
                GetAllStatesResponse response = new GetAllStatesResponse();
                LicensePool.Instance();                                         // Init License Pool to get correct Values
                int globalState = (int)eLicenceCheck.OK;                        // Initially Global State = OK
                LoadConfiguration();                                            // Loads up-to-date information
                if (configuration != null)                                      // Check for Configuration...
                {
                    List<GetAllStatesResponseConnection> tmp = new List<GetAllStatesResponseConnection>();
                    foreach (ConnectionConfig cfg in configuration.Connections)
                    {
                        // Each connection is probed live, one after another, so the call takes as
                        // long as all TWS probes together.
                        tmp.Add(new GetAllStatesResponseConnection { 
                            ConnectionName = cfg.ConnectionName, 
                            ConnectionState = GetConnectionState(cfg).ToString() });
                        globalState |= GetConnectionFeatureLicenseState(cfg);
                    }
                    response.Connection = tmp.ToArray();
                    response.FeatureLicenseState = globalState.ToString();
                    return new GetAllStatesOutput(response);
                }
                // ThrowFaultException always throws, so the final return only satisfies C#'s rule
                // that every path returns a value.
                ThrowFaultException("Invalid or not existing configuration");
            }
            else
                ThrowFaultException("Operation GetAllStates called with invalid input data");
            return new GetAllStatesOutput();
        }
        #endregion

        #region GET FEATURE LICENSE STATE
        /// <summary>
        /// Unlike GetAllStates, the request is not validated, and a missing configuration yields
        /// "0" (OK) rather than a fault.
        /// </summary>
        public GetFeatureLicenseStateOutput GetFeatureLicenseState(GetFeatureLicenseStateInput request)
        {
            int globalState = (int)eLicenceCheck.OK;
            GetFeatureLicenseStateResponse response = new GetFeatureLicenseStateResponse();
            LoadConfiguration();                                                // Loads up-to-date information
            if (configuration != null)                                          // Check for Configuration...
                foreach (ConnectionConfig cfg in configuration.Connections)
                    globalState |= GetConnectionFeatureLicenseState(cfg);
            response.State = globalState.ToString();
            return new GetFeatureLicenseStateOutput(response);
        }
        #endregion

        #region TEST CONVERSION ERRORS
        /// <summary>
        /// Measures the share of recently received messages for one connection that failed document
        /// conversion and compares it with a caller-supplied percentage limit.
        /// </summary>
        public TestConversionErrorsOutput TestConversionErrors(TestConversionErrorsInput request)
        {
            TestConversionErrorsResponse response = new TestConversionErrorsResponse();
            MessageStatistics monitoringCtrl = MessageStatistics.CreateInstance();
            int timeRange = 0;
            // An unparsable TimeRange becomes 0, since int.TryParse writes 0 on failure; values
            // above 1440 are capped, and negative values are not changed.
            int.TryParse(request.TestConversionErrors.TimeRange, out timeRange);
            if (timeRange > 1440)
                timeRange = 1440;
            int minMessageCount = 1;        // Default
            int.TryParse(request.TestConversionErrors.MinMessageCount, out minMessageCount);
            int totalMsgCount = monitoringCtrl.GetReceivedMessageCount(timeRange, request.TestConversionErrors.ConnectionName);
            response.TotalMsgs = totalMsgCount.ToString();
            // A zero total always returns NotEnoughMsgs, which also keeps the percentage division
            // further down from dividing by zero.
            if ((totalMsgCount == 0) || (totalMsgCount < minMessageCount))
            {   // return value for not enough messages
                response.TestResult = TestConversionErrorsResponseTestResult.NotEnoughMsgs;
                return new TestConversionErrorsOutput(response);
            }
            int withConvErrCount = monitoringCtrl.GetReceivedMessageCountWithError(timeRange, request.TestConversionErrors.ConnectionName, MessageStatistics.ErrorType.DocConversionError);
            response.NumMsgsWithConvErr = withConvErrCount.ToString();
            response.CheckedTimeRange = timeRange.ToString();               // failing messages happend after this timestamp
            // Integer division truncates: 3 conversion errors among 7 messages gives 300 / 7 = 42.
            int percOfConvErr = (100 * withConvErrCount) / totalMsgCount;
            response.PercWithConvError = percOfConvErr.ToString();
            int percLimitOfConvErr = 0;
            int.TryParse(request.TestConversionErrors.PercLimitOfConvErr, out percLimitOfConvErr);
            // The rate is compared against PercLimitOfConvErr with ">"; an unparsable limit
            // becomes 0, so in that case any rate above 0 yields Fail.
            if (percOfConvErr > percLimitOfConvErr)
                response.TestResult = TestConversionErrorsResponseTestResult.Fail;
            else
                response.TestResult = TestConversionErrorsResponseTestResult.Success;

            return new TestConversionErrorsOutput(response);
        }
        #endregion

        #region GET CONNECTION NAMES
        /// <summary>
        /// Returns the names in configuration order with duplicates included; a configuration
        /// without connections yields an empty array.
        /// </summary>
        public GetConnectionNamesOutput GetConnectionNames(GetConnectionNamesInput request)
        {
            GetConnectionNamesOutput retval = null;
            if ((request != null) && (request.GetConnectionNames != null))
            {
                LoadConfiguration();                                            // Loads up-to-date information
                if (configuration != null)                                      // Check for Configuration...
                {
                    List<string> tmp = new List<string>();
                    foreach (ConnectionConfig cfg in configuration.Connections)
                        tmp.Add(cfg.ConnectionName);
                    string[] connectionNames = tmp.ToArray();
                    retval = new GetConnectionNamesOutput(connectionNames);
                }
                else
                    ThrowFaultException("Invalid or not existing configuration");
            }
            else
                ThrowFaultException("Operation GetConnectionNames called with invalid input data");
            return retval;
        }
        #endregion

        #region GET CONNECTION
        public GetConnectionOutput GetConnection(GetConnectionInput request)
        {
            if ((request != null) && (request.GetConnection != null))
            {
                LoadConfiguration();                                            // Loads up-to-date information
                GetConnectionResponse response = new GetConnectionResponse();
                int conState = (int)EConnectionState.NOTCONNECTED;
                if (configuration != null)                                      // Check for Configuration...
                {
                    // Find returns the first connection whose name matches exactly, comparing
                    // ordinally and case-sensitively, so later connections with the same name are
                    // never consulted.
                    ConnectionConfig cfg = configuration.Connections.Find(conn => conn.ConnectionName == request.GetConnection.ConnectionName);
                    if (cfg != null)
                    {
                        // GetConnectionState would also report INACTIVE here; this branch answers
                        // that case without calling it.
                        if (cfg.IsActive)
                            conState = GetConnectionState(cfg);
                        else
                            conState = (int)EConnectionState.INACTIVE;
                        response.ConnectionState = conState.ToString();
                        return new GetConnectionOutput(response);
                    }
                    else
                        ThrowFaultException(string.Format("Connection name {0} doesn't exist", request.GetConnection.ConnectionName));
                }
                else
                    ThrowFaultException("Invalid or not existing configuration");
            }
            else
                ThrowFaultException("Operation GetConnection called with invalid input data");
            return new GetConnectionOutput();
        }
        #endregion

        #region GET CONTENT TYPE LIST
        public GetContentTypeListOutput GetContentTypeList(GetContentTypeListInput request)
        {
            // Only the request itself is checked, not its inner element; when no batch class list
            // is available, the result is a parameterless output rather than a fault.
            if (request != null)
            {
                BatchClassItem[] items = ACMetadataWrapper.GetAllBatchClasses();
                if (items != null)
                {
                    List<string> tmp = new List<string>();
                    foreach (BatchClassItem itm in items)
                        tmp.Add(itm.Name);
                    string[] contentTypeList = tmp.ToArray();
                    return new GetContentTypeListOutput(contentTypeList);
                }
                else
                    return new GetContentTypeListOutput();
            }
            else
                ThrowFaultException("Operation GetContentTypeList called with invalid input data");
            return new GetContentTypeListOutput();
        }

        #endregion

        #region GET CONTENT TYPE DESCRIPTION
        public GetContentTypeDescriptionOutput GetContentTypeDescription(GetContentTypeDescriptionInput request)
        {
            ContentTypeDescription ctd = null;
            if ((request != null) && (request.GetContentTypeDescription != null))
            {
                if (!string.IsNullOrEmpty(request.GetContentTypeDescription.ContentTypeName))
                {
                    // Looks up the setup by batch class name and returns it serialized to a string
                    // by Serializer; a name with no setup produces a fault that names the batch
                    // class.
                    BatchClassSetup bcs = ACMetadataWrapper.GetBatchClassSetup(request.GetContentTypeDescription.ContentTypeName);
                    if (bcs != null)
                    {
                        Serializer ser = new Serializer();
                        string content = ser.Serialize(bcs, typeof(BatchClassSetup));
                        ctd = new ContentTypeDescription { Content = content };
                    }
                    else
                        ThrowFaultException(string.Format("Batch class {0} doesn't exist", request.GetContentTypeDescription.ContentTypeName));
                }
                else
                    ThrowFaultException("Empty batch class name");
            }
            else
                ThrowFaultException("Operation GetContentTypeDesctiption called with invalid input data");
            // Reached only on success, because each failure branch throws, so ctd is always set at
            // this point.
            return new GetContentTypeDescriptionOutput(ctd);
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Throws a FaultException with a string inside
        /// </summary>
        private FaultException<result> ThrowFaultException(string strErrorMsg)
        {
            // Never returns normally despite its declared return type; the same message goes into
            // the fault detail's info and into the fault reason, with fault code Server.
            throw new FaultException<result>(
                new result { info = strErrorMsg },
                new FaultReason(strErrorMsg),
                new FaultCode("Server"));
        }
        #endregion
    }
}
