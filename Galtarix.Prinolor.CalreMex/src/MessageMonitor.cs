/*
 * Runs the polling loop for one connection. It pulls message headers from an IMessageProvider,
 * picks a destination processor for each message, and lets that destination's reroute script
 * refetch, redirect or split the message. It then maps the message's fields and holds it in the
 * processor's batch-class queue until that queue expires and is imported and confirmed. Run keeps
 * control for the whole life of the connection; the _stopSignal and _stopSignalWithRetries flags
 * and the retry timestamps, all from MonitorBase, drive shutdown, configuration recovery and
 * confirmation retries. The provider must be initialized before the first poll, and it is
 * finalized and re-initialized around operating-time windows and again at shutdown.
 */
namespace Galtarix.PRINOLOR.ImportConnector
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Galtarix.PRINOLOR.ImportConnector.Config;
    using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
    using Galtarix.PRINOLOR.ImportConnector.Destination;
    using Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup;
    using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
    using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
    using Galtarix.PRINOLOR.ImportConnector.MessageSource;
    using Galtarix.PRINOLOR.ImportConnector.Messages;
    using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
    using Galtarix.PRINOLOR.ImportConnector.Properties;
    using Galtarix.PRINOLOR.ImportConnector.Scripting;
    using Galtarix.PRINOLOR.ImportConnector.Startup.Commands;
    using log4net;
    using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

    /// <summary>
    /// Each instance serves one ConnectionConfig. The status getters below report fields that only
    /// this loop writes; the counters grow for the life of the instance and are never reset here.
    /// </summary>
    internal class MessageMonitor : MonitorBase
    {
        /// <summary>
        /// These values are compared with Settings.Default.Galtarix_CalreMex_RemainingMessages when
        /// the loop stops: 1 processes the messages still queued and 2 leaves them queued. Any
        /// value other than 1 or 2, including 0, delays and confirms the queued messages.
        /// </summary>
        private const int SETTING_REMAINING_MESSAGES_DELAY = 0;
        private const int SETTING_REMAINING_MESSAGES_PROCESS = 1;
        private const int SETTING_REMAINING_MESSAGES_DONOTHING = 2;

        /// <summary>
        /// The message source for every step of the loop: header polling, content retrieval,
        /// confirmation, split expansion and provider start and stop.
        /// </summary>
        private IMessageProvider _messageProvider;
        /// <summary>
        /// The same list object is passed to each DestinationLookup and returned by GetProcessors.
        /// It grows when a destination change or split names a destination that has no processor
        /// yet.
        /// </summary>
        private List<IMessageProcessor> _messageProcessorPool;
        /// <summary>
        /// Searched by DestinationName whenever a script sets changedDestinationName on a message.
        /// </summary>
        private List<DestinationConfig> _destinations;

        /// <summary>
        /// Set to the current time at the start of every loop pass. It stays at DateTime.MaxValue
        /// until Run has looped once.
        /// </summary>
        DateTime _lastPoll = DateTime.MaxValue;
        int instanceNumber = 0;

        // Provide for skipping over poll interval when a message has arrived
        public static bool SkipPollInterval = false;

        /// <summary>
        /// Set when the provider returns a header whose ConfirmStatus is RETRIEVE, and cleared when
        /// it returns no header. The poll sleep is skipped only when this flag and the static
        /// SkipPollInterval are both true.
        /// </summary>
        private bool _fetchNextNoWait;
        /// <summary>
        /// Appended to the delay reason of messages delayed by errors or shutdown.
        /// ClearProcessorSystemError resets it to an empty string after a successful recovery.
        /// </summary>
        private string _lastProcessorSystemError;
        /// <summary>
        /// Messages whose confirmation must be resent. Add2ConfirmRetryQueue fills it and
        /// CheckConfirmRetryQueue drains it.
        /// </summary>
        private List<Message> _confirmRetryQueue = new List<Message>();

        /// <summary>
        /// Moves through Idle, Polling, Processing, NotInOperatingTime and Stopping. Run compares
        /// it with NotInOperatingTime to detect window transitions, so it is state the loop depends
        /// on as well as a status value.
        /// </summary>
        private CurrentAction _currentAction;
        /// <summary>
        /// These three counters are incremented in ConfirmMessages; _numberOfDelayed is also
        /// incremented in VerifyMessageRetreivalStatus.
        /// </summary>
        private int _numberOfProcessed;
        private int _numberOfRejected;
        private int _numberOfDelayed;

        /// <summary>
        /// Only stores its arguments; no processor or provider work happens here. The connection
        /// config goes into the base-class field _connectionConfig.
        /// </summary>
        public MessageMonitor(ConnectionConfig connection, List<DestinationConfig> destinations,
                              IMessageProvider messageProvider, List<IMessageProcessor> messageProcessorPool, int instanceNumber)
           : base(LogManager.GetLogger(typeof(MessageMonitor)))
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "MessageMonitor");
            this._messageProvider = messageProvider;
            this._connectionConfig = connection;
            this._messageProcessorPool = messageProcessorPool;
            this.instanceNumber = instanceNumber;
            this._destinations = destinations;
            _currentAction = CurrentAction.Idle;
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "MessageMonitor");
        }

        /// <summary>
        /// Called only after RetryRecovery succeeds. It clears both stop flags, so the next loop
        /// pass resumes normal polling.
        /// </summary>
        private void ClearProcessorSystemError()
        {
            _lastProcessorSystemError = String.Empty;
            _stopSignalWithRetries = false;
            _stopSignal = false;
        }

        /// <summary>
        /// Builds a processor by running four startup commands in a fixed order: message queue,
        /// batch name formatter, document script, then reroute script. The first command that fails
        /// logs an error and returns false with proc still null, and nothing is added to any pool
        /// here.
        /// </summary>
        private bool CreateProcessor(DestinationConfig destConfig, ConnectionConfig connectorConfig, int destinationId, out IMessageProcessor proc)
        {
            IMessageQueue messageQueue = null;
            IBatchNameFormatter batchNameFormatter = null;
            IDocumentScript2 documentingScripts = null;
            IReRouteScript reRouteScipt = null;
            proc = null;
            if (destConfig == null)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "No destination passed");
                return false;
            }
            IStartupCommand initMsgQueueCommand = new InitMessageQueueCommand(destConfig);

            if (initMsgQueueCommand.Execute())
            {
                messageQueue = (IMessageQueue)initMsgQueueCommand.GetResult();
            }
            else
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Cannot initialize destination because a message queue failed to intialize.");
                return false;
            }

            batchNameFormatter = null;
            IStartupCommand initBatchNameFormatter = new InitBatchNameFormatter(destConfig);
            if (initBatchNameFormatter.Execute())
            {
                batchNameFormatter = (IBatchNameFormatter)initBatchNameFormatter.GetResult();
            }
            else
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Cannot initialize destination because the batch naming script failed to load.");
                return false;
            }

            IStartupCommand initDocScript = new InitDocumentScript(destConfig);
            documentingScripts = null;
            if (initDocScript.Execute())
            {
                documentingScripts = (IDocumentScript2)initDocScript.GetResult();
            }
            else
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Cannot initialize destination because the document script failed to load.");
                return false;
            }

            // When EDI-to-XML is enabled, the reroute script path on the shared DestinationConfig
            // is overwritten with script/EDIReRouteScriptFile.cs under the executable path. The
            // change lasts for later uses of that config object.
            if (destConfig.EnableEdiToXML)
            {
                string asmLocation = AEFImportConnector.GetExecPath();

                string reRouteScriptFullPath = Environment.CurrentDirectory;
                reRouteScriptFullPath = System.IO.Path.Combine(asmLocation, "script", "EDIReRouteScriptFile.cs");
                destConfig.reRouteScriptPath = reRouteScriptFullPath;

                LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(), string.Format("EDI to XML is enabled, using the default edi script path:{0}",reRouteScriptFullPath));
            }
            // The reroute script is loaded whether or not EDI-to-XML is enabled; a failure here
            // fails the whole processor.
            IStartupCommand initReRouteScript = new InitReRouteScript(destConfig);
            if (initReRouteScript.Execute())
            {
                reRouteScipt = (IReRouteScript)initReRouteScript.GetResult();
            }
            else
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Cannot initialize destination because the ReRoute script failed to load.");
                return false;
            }
            // All four loaded parts are handed to the processor, which keeps the config objects
            // passed in.
            proc = new GaltarixCaptureMessageProcessor(connectorConfig, destConfig, documentingScripts, reRouteScipt, batchNameFormatter, messageQueue);

            return true;
        }

        /// <summary>
        /// Records the processor's last error and overwrites _stopSignal with that processor's stop
        /// flag. A stop signal leaves the retry state alone, because Run breaks out at its next
        /// check of _stopSignal.
        /// </summary>
        private void OnError(IMessageProcessor processor)
        {
            _lastProcessorSystemError = processor.GetLastError();
            _stopSignal = processor.HasStopSignal();
            if (_stopSignal)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(),
                                                "System errors occured during message processing. Stopping connection. {0}",
                                                _lastProcessorSystemError,
                                                EventLogID.TCM_AEF_SYSTEM_ERROR_STOPPING_CONNECTION_ERROR);
                return;
            }


            // This block runs only when retry mode is not already on. ProcessMessages calls
            // OnError only when a stop signal or config errors exist, so reaching this line means
            // HasConfigErrors is true and retry mode turns on. Stamping _lastRecoveryRetry now
            // makes the first RetryRecovery attempt wait one full _recoveryInterval.
            if (!_stopSignalWithRetries)
            {
                _stopSignalWithRetries = processor.HasConfigErrors();
                _lastRecoveryRetry = DateTime.Now;

                LogRegistry.GetLoggerInstanceEx().LogError(GetType(),
                                                        "System errors occured during message processing. {0}. Stopping retrieval of new messages and scheduling recovery retry at ... " + _lastRecoveryRetry.AddSeconds(_recoveryInterval).ToString(),
                                                        _lastProcessorSystemError,
                                                        EventLogID.TCM_AEF_SYSTEM_ERROR_STOPPING_CONNECTION_WITH_RECOVERY_ERROR);
            }
        }

        /// <summary>
        /// Returns the live pool list, not a copy, so callers see processors added later.
        /// </summary>
        public List<IMessageProcessor> GetProcessors()
        { return _messageProcessorPool; }

        /// <summary>
        /// Returns false without checking anything until _recoveryInterval seconds have passed
        /// since the last attempt. For example, with an interval of 60 and a last attempt at
        /// 10:00:00, a call at 10:00:59 returns false at once.
        /// </summary>
        private bool RetryRecovery()
        {
            if (_lastRecoveryRetry.AddSeconds(_recoveryInterval) >= DateTime.Now)
            {
                return false;
            }
            _lastRecoveryRetry = DateTime.Now;

            LogRegistry.GetLoggerInstance().LogInfo(GetType(),"Retrying recovery ....");

            // Only processors that report config errors are re-checked, and their results are
            // ANDed together. Processors without errors, or an empty pool, leave b true, which
            // counts as a recovered state.
            Boolean b = true;
            foreach (IMessageProcessor proc in _messageProcessorPool)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Checking processor " + proc.GetConfig().DestinationName);
                if (proc.HasConfigErrors())
                {
                    b &= proc.IsConfigurationOk();
                }
            }
            if (b)
            {
                LogRegistry.GetLoggerInstanceEx().LogInfo(GetType(),
                    "Recover from error succeded ....",
                    EventLogID.TCM_AEF_SYSTEM_ERROR_RECOVRY_SUCCESS_INFO);
            }
            else
            {
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(),
                    "Recover from error attempted, but could not recover. Next recovery attempt schedule for " +
                    _lastRecoveryRetry.AddSeconds(_recoveryInterval).ToString(),
                    EventLogID.TCM_AEF_SYSTEM_ERROR_RECOVRY_FAILED_ERROR);
            }
            return b;
        }

        public string GetLastProcessorSystemError()
        {
            return _lastProcessorSystemError;
        }

        public string GetLastProviderSystemError()
        {
            return _messageProvider.GetLastSystemError();
        }

        public CurrentAction GetCurrentAction()
        {
            return _currentAction;
        }

        public int GetNumberOfProcessedMessages()
        {
            return _numberOfProcessed;
        }

        public Boolean StartupOk { get; set; }

        public int GetNumberOfRejectedMessages()
        {
            return _numberOfRejected;
        }

        public int GetNumberOfDelayedMessages()
        {
            return _numberOfDelayed;
        }

        /// <summary>
        /// Adds up the queued messages of every processor in the pool, across all batch classes.
        /// </summary>
        public int GetNumberOfMessagesInQueue()
        {
            int num = 0;
            foreach (IMessageProcessor proc in _messageProcessorPool)
            {
                num = num + proc.GetQueue().GetMessageCount();
            }
            return num;
        }

        /// <summary>
        /// The main loop. Each pass records the poll time, stops on _stopSignal, retries pending
        /// confirmations, waits out recovery, and imports expired batch queues. It then either
        /// fetches one message or, outside the operating window, flushes the queues. After the loop
        /// ends, remaining messages are handled according to the shutdown setting and the provider
        /// is finalized. Any exception is logged and thrown again, which ends the loop.
        /// </summary>
        protected override void Run()
        {
            try
            {
                _logger.Info(String.Format("Starting Connection {0}", _connectionConfig.ConnectionName));
                _isRunning = true;
                
                // Counts passes since the last queued message, for LogIdle. lastMessage is updated
                // each time FindDestination runs with it.
                int loopCount = 0; // required for logging
                DateTime lastMessage = DateTime.MinValue; // required for logging

                while (true)
                {
                    _lastPoll = DateTime.Now; // required for monitor
                    loopCount++;

                    //check for signals
                    if (_stopSignal)
                    {
                        _logger.Info(String.Format("\"{0}\" stop signal = {1}", _connectionConfig.ConnectionName, _stopSignal.ToString()));
                        break;
                    }

                    // A non-forced check: only entries whose retry interval has passed are
                    // confirmed again.
                    CheckConfirmRetryQueue(false);

                    // Check if we need to suspend new message retrieval until processor is up
                    // we already know there are recovery errors at this point
                    if (_stopSignalWithRetries)
                    {
                        // While configuration errors persist, no headers are fetched. The loop
                        // sleeps one poll interval per pass until a recovery attempt succeeds.
                        if (!RetryRecovery())
                        {
                            MySleep(_connectionConfig.PollIntervalSeconds);
                            continue;
                        }
                        else
                        {
                            ClearProcessorSystemError();
                        }
                    }

                    //check for expired queues
                    ProcessExpiredQueues();
                    System.GC.Collect();

                    //Check if to do is the full circut: delay remaining messages or process batch
                    if (_stopSignal)
                    {
                        // _stopSignal can become true during ProcessExpiredQueues above. In that
                        // case every queued message is delayed and confirmed, and the next pass
                        // breaks out at the top check.
                        DelayAllMessages("Delayed due to shutdown or scan licenses out error." + _lastProcessorSystemError);                        
                    }
                    else if (_stopSignalWithRetries)
                    {
                        DelayAllMessages("Delayed due to configuration error." + _lastProcessorSystemError);                        
                    }
                    else
                    {
                        Message msgHeader = null;

                        // Check for OperatingTime window from Destination
                        Boolean doProcess = true;
                        // doProcess stays true when the connection does not use an operating time.
                        CheckOperatingTime(ref doProcess);

                        if (doProcess)
                        {
                            // The provider was finalized when the loop entered the non-operating
                            // period, so it is initialized again on the way out. On the first pass
                            // _currentAction is Idle, so the initialization done in Start is not
                            // repeated.
                            if (_currentAction == CurrentAction.NotInOperatingTime)
                            {
                                _messageProvider.InitializeProvider();
                            }

                            _currentAction = CurrentAction.Polling;

                            msgHeader = GetNextMessageHeader();

                            // don't wait to process another message no matter that we reached the poll interval
                            if (msgHeader != null && msgHeader.ConfirmStatus == eMessageStatus.RETRIEVE)
                            {
                                // A RETRIEVE header is dropped and not routed. The flag lets the
                                // poll sleep be skipped so the next header is fetched soon.
                                _fetchNextNoWait = true;
                                msgHeader = null;
                            }
                            else if(msgHeader == null)
                            {
                                _fetchNextNoWait = false;
                            }
                            
                            if (msgHeader != null)
                            {
                                // Destination lookup happens before content is retrieved, because
                                // retrieval needs the processor.
                                IMessageProcessor proc = FindDestination(ref lastMessage, msgHeader);

                                RetreiveMessageContent(proc, msgHeader);

                                if (proc.GetConfig().EnableEdiToXML)
                                {
                                    _logger.Info(String.Format("EDITOXML enabled for the selected destination:{0}.", proc.GetConfig().DestinationName));
                                }

                                IGaltarixCaptureCommand reroute;
                                // Runs the destination's reroute script when one is loaded.
                                // GetNextMessageHeader set ScriptStatus to SUCCESS, and the switch
                                // below acts on the status the message has at that point.
                                if (proc.GetScript(scriptType.RerouteScript) != null)
                                {
                                    _logger.Info(String.Format("Rerouting script found for destination:{0} executing...", proc.GetConfig().DestinationName));
                                    reroute = new ReRouteScriptCommand(msgHeader, (IReRouteScript)proc.GetScript(scriptType.RerouteScript), proc.GetConfig());
                                    reroute.Execute();
                                }
                                #region Process Message ScriptStatus

                                // Each script status decides which processor the message ends up
                                // with and whether its content is fetched again.
                                switch (msgHeader.ScriptStatus)
                                {
                                    // Looks up the destination again from the message's recipient
                                    // fields, empties the body attachments and fields, and
                                    // retrieves the content again. The separate lastMessage
                                    // variable keeps the loop's idle timestamp from being updated
                                    // a second time.
                                    case eMessageScriptCode.REFETCH:                                        
                                        DateTime dummyLastMessage = DateTime.MinValue;
                                        proc = FindDestination(ref dummyLastMessage, msgHeader);
                                        msgHeader.BodyAttachments.Clear();
                                        msgHeader.Fields.Clear();
                                        RetreiveMessageContent(proc, msgHeader);
                                        break;
                                    // Only the destination is looked up again; the content already
                                    // retrieved is kept.
                                    case eMessageScriptCode.SPLIT_MESSAGE:
                                        DateTime dummyLastMessage2 = DateTime.MinValue;
                                        proc = FindDestination(ref dummyLastMessage2, msgHeader);
                                        break;
                                    // The script splits one message into several. A
                                    // ReRoutingScript supplies XML documents, while an
                                    // ISplitMessage script supplies subdivisions. The provider
                                    // turns either kind into new Message objects, and each new
                                    // message is retrieved, cleaned, mapped, queued and processed
                                    // at once. The original header itself is never queued.
                                    case eMessageScriptCode.SPLIT_MESSAGE_EX:
                                        List<XmlDocument> lstMessageDocs = new List<XmlDocument>();
                                        List<MsgSubdivision> subdivisions = new List<MsgSubdivision>();
                                        List<Message> lstMessages;

                                        IReRouteScript s1 = (IReRouteScript)proc.GetScript(scriptType.RerouteScript);
                                        
                                        if (s1 is ReRoutingScript)
                                        {
                                            _logger.Info(String.Format("Scripts returns Split documents count[{0}]", lstMessageDocs.Count));
                                            ((ReRoutingScript)proc.GetScript(scriptType.RerouteScript)).GetXMLDocuments(out lstMessageDocs);

                                            _messageProvider.OnConfirmMessageEx(msgHeader, lstMessageDocs, out lstMessages);
                                            _logger.Info(String.Format("OnConfirmMessageEx returns Split documents count[{0}]", lstMessages.Count));

                                        }
                                        else if (typeof(ISplitMessage).IsAssignableFrom(s1.GetType()))
                                        {
                                            subdivisions = ((ISplitMessage)proc.GetScript(scriptType.RerouteScript)).GetMessageParts();
                                            _logger.Info(String.Format("Scripts returns subdivision count: {0}", subdivisions.Count));

                                            #region debug

                                            if (_logger.IsDebugEnabled)
                                            {
                                                foreach (MsgSubdivision subdiv in subdivisions)
                                                {
                                                    LogRegistry.GetLoggerInstance().DumpSerializable(GetType(), subdiv, typeof(MsgSubdivision), "Dumping message subdivision after ISplitMessage script:");

                                                    if (subdiv.MetaInfo != null && subdiv.MetaInfo.Count > 0)
                                                    {
                                                        LogRegistry.GetLoggerInstance().DumpValues(GetType(), subdiv.MetaInfo, "Dumping message values:");    
                                                    }
                                                    
                                                    foreach (MessagePart part in subdiv.BinaryParts)
                                                    {
                                                        if (part.MetaInfo != null && part.MetaInfo.Count > 0)
                                                        {
                                                            LogRegistry.GetLoggerInstance().DumpValues(GetType(), part.MetaInfo, String.Format("Dumping attachment {0} values:", part.Filename));    
                                                        }
                                                    }
                                                }
                                            }

                                            #endregion

                                            _messageProvider.OnConfirmMessageEx(msgHeader, subdivisions, out lstMessages);
                                            _logger.Info(String.Format("OnConfirmMessageEx returns subdivision count[{0}]", lstMessages.Count));
                                        }
                                        else
                                        {
                                            // For any other script type, the split yields no
                                            // messages and nothing is queued.
                                            lstMessages = new List<Message>();
                                        }

                                        // A destination named by the script on the original header
                                        // takes priority over lookup for every part. It stays null
                                        // if the header names no destination, the name is not
                                        // configured, or the processor cannot be created.
                                        IMessageProcessor newProc = CheckDestination(proc, msgHeader);

                                        foreach (Message m in lstMessages)
                                        {

                                            m.ScriptStatus = eMessageScriptCode.SPLIT_MESSAGE_EX;
                                            m.RecipientService = msgHeader.RecipientService;    // if destinations changes, then open destination need the original recipient service
                                                                                        
                                            // Without a named destination, the first part is
                                            // routed by lookup. That processor is then kept in
                                            // newProc, so later parts skip FindDestination and go
                                            // to the same destination with their DestinationId
                                            // set.
                                            if (newProc == null)
                                            {
                                                newProc = FindDestination(ref lastMessage, m);
                                            }
                                            else
                                            {
                                                m.DestinationId = newProc.GetConfig().Id;
                                            }

                                            RetreiveMessageContent(newProc, m);

                                            // Turns off import for every attachment of a split
                                            // part except those with the extension "xml".
                                            CleanUpMessage(m);

                                            if (VerifyMessageRetreivalStatus(newProc, m))
                                            {
                                                PerformFieldMapping(newProc, m);
                                                QueueMessage(newProc, m);
                                            }

                                            // The processor's whole queue is processed after each
                                            // part, so split parts do not wait for batch expiry.
                                            ProcessMessages(newProc);
                                        }
                                        lstMessageDocs = null;
                                        subdivisions = null;
                                        break;
                                    case eMessageScriptCode.DESTINATIONCHANGE:
                                        // If no configured destination has the changed name, or its
                                        // processor cannot be created, proc stays unchanged and the
                                        // message goes to the original destination.
                                        if (msgHeader.changedDestinationName != String.Empty)
                                        {
                                            _logger.Info(String.Format("Destination changed to {0}, messageID:{1}", msgHeader.changedDestinationName, msgHeader.MessageId.ToString()));
                                            foreach (DestinationConfig tmpDestination in this._destinations)
                                            {
                                                if (tmpDestination.DestinationName == msgHeader.changedDestinationName)
                                                {
                                                    
                                                    _logger.Info(String.Format("Destination {0} found for messageID:{1}", msgHeader.changedDestinationName, msgHeader.MessageId.ToString()));
                                                    // Re Initialize Destination scripts before continuing
                                                    msgHeader.DestinationId = tmpDestination.Id;
                                                    proc = CreateProcessorAndAddToPool(proc, tmpDestination) ?? proc;
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    // When the script names a destination that exists, the message
                                    // is reset and fetched again through that destination's
                                    // processor. If the name is not found, nothing is fetched
                                    // again. With no name set, the content is fetched again
                                    // through the current processor.
                                    case eMessageScriptCode.REFETCH_ON_DESTINATIONCHANGE:
                                        _logger.Info(String.Format("Refetching message :{0}", msgHeader.MessageId.ToString()));
                                        if(msgHeader.changedDestinationName != String.Empty)
                                        {
                                            _logger.Info(String.Format("Destination changed to {0}, messageID:{1}", msgHeader.changedDestinationName, msgHeader.MessageId.ToString()));
                                            foreach (DestinationConfig tmpDestination in this._destinations)
                                            {
                                                if (tmpDestination.DestinationName == msgHeader.changedDestinationName)
                                                {
                                                    _logger.Info(String.Format("Destination {0} found for messageID:{1}", msgHeader.changedDestinationName, msgHeader.MessageId.ToString()));
                                                    // Re Initialize Destination scripts before continuing
                                                    msgHeader.DestinationId = tmpDestination.Id;
                                                    msgHeader.BodyAttachments.Clear();
                                                    msgHeader.Fields.Clear();
                                                    proc = CreateProcessorAndAddToPool(proc, tmpDestination) ?? proc;
                                                    RetreiveMessageContent(proc, msgHeader);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            RetreiveMessageContent(proc, msgHeader);
                                        }
                                        break;
                                    // SKIP leaves the message unchanged, just like SUCCESS and any
                                    // status not listed here. The message is still verified and
                                    // queued below.
                                    case eMessageScriptCode.SKIP:
                                        // do nothing
                                        break;
                                }

                                #endregion

                                // For every status except SPLIT_MESSAGE_EX, the header is queued
                                // only when retrieval did not fail. The continue skips the sleep,
                                // so the next header is polled at once. Queued messages are
                                // imported only later, when ProcessExpiredQueues finds their batch
                                // class expired.
                                if (msgHeader.ScriptStatus != eMessageScriptCode.SPLIT_MESSAGE_EX)
                                {
                                    if (VerifyMessageRetreivalStatus(proc, msgHeader))
                                    {
                                        PerformFieldMapping(proc, msgHeader);
                                        QueueMessage(proc, msgHeader);
                                    }

                                    // Resetting the counter means idle logging starts counting
                                    // again after every routed message.
                                    loopCount = 0;
                                    continue;
                                }
                            }
                            else
                            {
                                // Idle polls are counted toward LogIdle, but a RETRIEVE header
                                // does not count as idle.
                                if (!_fetchNextNoWait)
                                {
                                    LogIdle(20, ref loopCount, ref lastMessage);
                                }
                            }
                        }
                        else
                        {
                            //Not in operating time. Check if there is any messages left in the queue that we need to process
                            foreach (IMessageProcessor proc in _messageProcessorPool)
                            {
                                // Outside the window, every processor with queued messages has all
                                // of its batch classes imported and confirmed, whether or not they
                                // have expired.
                                if (proc.GetQueue().GetMessageCount() > 0)
                                {
                                    _logger.Info(String.Format("There are unprocessed messages in for destination {0}. Processing ", proc.GetConfig().DestinationName));
                                    ProcessMessages(proc);
                                }
                            }
                            // The provider is finalized only on the transition into the
                            // non-operating period, not on every idle pass.
                            if (_currentAction != CurrentAction.NotInOperatingTime)
                            {
                                _messageProvider.FinalizeProvider();
                            }
                            _currentAction = CurrentAction.NotInOperatingTime;
                            LogIdle(20, ref loopCount, ref lastMessage);
                        }

                        // The loop sleeps unless SkipPollInterval and _fetchNextNoWait are both
                        // true. A split message also reaches this point and gets the normal sleep.
                        if (!SkipPollInterval || !_fetchNextNoWait)
                        {
                            MySleep(_connectionConfig.PollIntervalSeconds);
                        }
                        System.GC.Collect();
                        if (doProcess)
                        {
                            _logger.Debug(String.Format("\"{0}\" Currently queued messages ... {1}", _connectionConfig.ConnectionName, GetNumberOfMessagesInQueue()));
                            _logger.Debug(String.Format("\"{0}\" Waiting for new messages or the queue to expire ... ", _connectionConfig.ConnectionName));
                        }
                    }
                }

                // Confirmations still pending are forced through once more, whatever their retry
                // interval, before the queues are handled.
                _currentAction = CurrentAction.Stopping;
                CheckConfirmRetryQueue(true);
                foreach (IMessageProcessor proc in _messageProcessorPool)
                {
                    if (proc.GetQueue().GetMessageCount() > 0)
                    {
                        // Setting 1 imports and confirms what is queued and setting 2 leaves it
                        // alone. Any other value marks each queued message delayed with
                        // ENGINE_BUSY and confirms the whole list; this branch does not reset the
                        // queue.
                        if (Settings.Default.Galtarix_CalreMex_RemainingMessages == SETTING_REMAINING_MESSAGES_PROCESS)
                        {
                            _logger.Info(String.Format("Processing remaining messages at destination {0}", proc.GetConfig().DestinationName));
                            ProcessMessages(proc);
                        }
                        else if (Settings.Default.Galtarix_CalreMex_RemainingMessages == SETTING_REMAINING_MESSAGES_DONOTHING)
                        {
                            continue;
                        }
                        else
                        {
                            foreach (Message msg in proc.GetQueue().GetMessages())
                            {
                                msg.SetDelayed("Delayed due to shutdown." + _lastProcessorSystemError, eBreakCodes.ENGINE_BUSY);
                            }
                            ConfirmMessages(proc.GetQueue().GetMessages());
                        }
                    }
                }
                // A failure while finalizing is logged and not thrown, so _currentAction and
                // _isRunning are still reset.
                try
                {
                    _messageProvider.FinalizeProvider();
                }
                catch (Exception e)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "There was a problem finalizing the message provider", e);
                }
                _currentAction = CurrentAction.Idle;
                _isRunning = false;
                _logger.Info(String.Format("Stopping Connection {0}", _connectionConfig.ConnectionName));
            }
            catch(Exception ex)
            {
                // Only the exception message is logged before the exception is thrown again out of
                // Run.
                LogRegistry.GetLoggerInstance().LogError(GetType(), ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive. For example, an attachment with extension
        /// "XML" or "pdf" gets DoImport false, and only "xml" keeps its flag.
        /// </summary>
        private void CleanUpMessage(Message msg)
        {
            foreach (Attachment a in msg.BodyAttachments)
            {
                if (a.Extension != "xml")
                {
                    a.DoImport = false;
                }
            }
        }

        /// <summary>
        /// Used when stopping or entering configuration-error mode. Every queued message of every
        /// processor is marked delayed with ENGINE_SHUTDOWN and confirmed, and the processor's
        /// whole queue is then reset.
        /// </summary>
        private void DelayAllMessages(String message)
        {
            foreach (IMessageProcessor proc in _messageProcessorPool)
            {
                if (proc.GetQueue().GetMessages().Count > 0)
                {
                    foreach (Message msg in proc.GetQueue().GetMessages())
                    {
                        msg.SetDelayed(message, eBreakCodes.ENGINE_SHUTDOWN);
                    }
                    ConfirmMessages(proc.GetQueue().GetMessages());
                    proc.GetQueue().Reset();
                }
            }
        }

        /// <summary>
        /// Looks up the pool by destination Id. The passed processor must be an
        /// GaltarixCaptureMessageProcessor because its connection config is reused.
        /// </summary>
        private IMessageProcessor CreateProcessorAndAddToPool(IMessageProcessor proc, DestinationConfig dest)
        {
            // Returns the first pooled processor whose config Id equals dest.Id. The cast of proc
            // happens only when no pooled processor matches and a new one is needed.
            IMessageProcessor tmpProcessor = null;
            foreach (IMessageProcessor p in _messageProcessorPool)
            {
                if (dest.Id == p.GetConfig().Id)
                {
                    tmpProcessor = p;
                    break;
                }
            }
            if (tmpProcessor == null)
            {
                _logger.Info(String.Format("Message Processor not found for the destination {0}.Creating..", dest.DestinationName));
                // A processor that cannot be created is not pooled, and null is returned.
                if (CreateProcessor(dest, ((GaltarixCaptureMessageProcessor)proc).GetConnectionConfig(), dest.Id, out tmpProcessor))
                    _messageProcessorPool.Add(tmpProcessor);
            }
            return tmpProcessor;
        }

        /// <summary>
        /// Called once per loop pass. For each processor, each batch class whose queue reports
        /// expiry is imported in the groups SplitMessageQueue yields and then removed from the
        /// queue.
        /// </summary>
        private void ProcessExpiredQueues()
        {
            foreach (IMessageProcessor proc in _messageProcessorPool)
            {
                List<String> bcList = proc.GetQueue().GetBatchClassNameList();
                foreach (String s in bcList)
                {
                    bool isExpired = proc.GetQueue().HasExpired(s);
                    if (isExpired)
                    {
                        List<Message> bcMsgQueue = proc.GetQueue().GetBatchClassMsgQueue(s);
                        // Each group goes through its own import and confirm call, and any group
                        // can trigger OnError.
                        SplitMessageQueue smq = new SplitMessageQueue(bcMsgQueue);
                        foreach (List<Message> lstMsgs in smq)
                        {
                            _logger.Info(String.Format("\"{0}\" Is batch queue for batch class {1} expired = {2} ...", proc.GetConfig().DestinationName, s, isExpired));
                            _logger.Info(String.Format("\"{0}\" Processing {1} messages for batch class {2} ... ", proc.GetConfig().DestinationName, proc.GetQueue().GetMessageCount(), s));
                            _currentAction = CurrentAction.Processing;
                            ProcessMessages(proc, lstMsgs);
                        }
                        _logger.Info(String.Format("\"{0}\" Cleaning up queue for batch class {1} ... ",
                                                   proc.GetConfig().DestinationName, s));
                        // The batch class is reset only after all its groups have been imported
                        // and confirmed, whether those steps succeeded or not.
                        proc.GetQueue().Reset(s);
                        _logger.Info("Queue cleaned up.");
                    }
                }
            }
        }

        /// <summary>
        /// Logs a status summary when loopCount equals LOG_LOOP_COUNT exactly, then sets it back to
        /// zero. With 20, the summary appears after passes 20, 40 and so on, measured from the last
        /// reset. lastMessage still at DateTime.MinValue is shown as "Never".
        /// </summary>
        private void LogIdle(int LOG_LOOP_COUNT, ref int loopCount, ref DateTime lastMessage)
        {

            if (loopCount == LOG_LOOP_COUNT)
            {
                loopCount = 0;  //reset
                String sLastMessage = "Never";
                if (lastMessage > DateTime.MinValue)
                {
                    sLastMessage = lastMessage.ToString();
                }
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "After " + LOG_LOOP_COUNT + " polls there are no new messages ... ");
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Last message arrived: {0}", sLastMessage);
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Currently waiting in batch queue: {0}", GetNumberOfMessagesInQueue().ToString());

                // debug info
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Uses operating time: {0}", _connectionConfig.UseOperatingTime.ToString());
                if (_connectionConfig.UseOperatingTime)
                {
                    _logger.Info(String.Format("Using operating time from {0} to {1}", _connectionConfig.OperatingTimeStart.ToString("HH:mm"), _connectionConfig.OperatinTimeEnd.ToString("HH:mm")));
                    _logger.Info(String.Format("Current time {0} ", DateTime.Now.ToString("HH:mm")));
                }
            }
        }

        /// <summary>
        /// Returns the processor for the message's changedDestinationName, creating and pooling it
        /// when needed. It returns null with no log when no name is set, and null with an error log
        /// when the name matches no destination or the processor cannot be created.
        /// </summary>
        private IMessageProcessor CheckDestination(IMessageProcessor proc, Message message)
        {
            IMessageProcessor newProc = null;
            if (message.changedDestinationName != null && message.changedDestinationName != String.Empty)
            {
                foreach (DestinationConfig tmpDestination in this._destinations)
                {
                    if (tmpDestination.DestinationName == message.changedDestinationName)
                    {
                        _logger.Info(String.Format("Destination {0} found for messageID:{1}", message.changedDestinationName, message.MessageId.ToString()));
                        newProc = CreateProcessorAndAddToPool(proc, tmpDestination);
                        break;
                    }
                }

                if (newProc == null)
                {
                    _logger.Error(String.Format("Destination {0} not found for messageID:{1}", message.changedDestinationName, message.MessageId.ToString()));
                }
                return newProc;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the caller's lastMessage to now, resolves the processor from the message's
        /// recipient, subject, originator and XML root data against the pool, and stamps
        /// DestinationId on the message. The result of GetDestination is used without a null check.
        /// </summary>
        private IMessageProcessor FindDestination(ref DateTime lastMessage, Message message)
        {
            lastMessage = DateTime.Now;
            _logger.Info("Finding destination ... ");
            IDestinationLookup lookup = new DestinationLookup(message.RecipientList,
                                                               message.RecipientAddress,
                                                               message.RecipientService,
                                                               message.XmlRootElement,
                                                               message.XmlNamespace,
                                                               this._connectionConfig,
                                                               this._messageProcessorPool,
                                                               message.RecipientSubject,
                                                               message.OriginatorAddress);
            IMessageProcessor dest = lookup.GetDestination();
            message.DestinationId = dest.GetConfig().Id;
            _logger.Debug(String.Format("Found destination \"{0}\"", dest.GetConfig().DestinationName));
            return dest;
        }

        /// <summary>
        /// Adds the message to the processor's queue under its BatchClassName, so
        /// PerformFieldMapping must run first.
        /// </summary>
        private void QueueMessage(IMessageProcessor processor, Message message)
        {
            processor.GetQueue().QueueMessage(message);
            _logger.Info(String.Format("\"{0}\" Queuing message for batch class {1} ... currently queued for destination: {2} for this batch class: {3}",
                                       processor.GetConfig().DestinationName,
                                       message.BatchClassName,
                                       processor.GetQueue().GetMessageCount(),
                                       processor.GetQueue().GetBatchClassMsgQueue(message.BatchClassName).Count));
            // Records in the connection's lock store that this transfer is now queued.
            LockStoreFactory.GetLockStore(_connectionConfig.Id).UpdateMessageStatus(message.GetCurrentTransferID(), MessageLockStatus.QUEUEING_IN_PROCESS);
        }


        /// <summary>
        /// Any provider exception is logged and null is returned, so a failed poll looks like an
        /// empty poll to Run. A returned header always starts with ScriptStatus SUCCESS.
        /// </summary>
        private Message GetNextMessageHeader()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GetNextMessageHeader");
            Message messageHeader = null;
            try
            {
                messageHeader = _messageProvider.GetNextMessageHeader();
                if (messageHeader != null)
                {
                    messageHeader.ScriptStatus = eMessageScriptCode.SUCCESS;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(this._connectionConfig.ConnectionName + ": Failed to retreive message header from MC.", ex);
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GetNextMessageHeader");
            return messageHeader;
        }

        /// <summary>
        /// Only writes doProcess when operating time is in use; otherwise the caller's value is
        /// left as it was.
        /// </summary>
        private void CheckOperatingTime(ref Boolean doProcess)
        {
            if (_connectionConfig.UseOperatingTime)
            {
                // check if we are in good time to process....
                doProcess = IsOperatingTime();
                if (doProcess)
                {
                    _logger.Debug("Withing operating time ... ");
                }
                else
                    _logger.Debug("Not in operating time interval ... ");
            }
        }

        /// <summary>
        /// Imports and confirms each batch class of the processor in turn and resets it, then
        /// reports errors through OnError. Because import failures are caught inside
        /// ImportMessages, every batch class is still confirmed and reset.
        /// </summary>
        private void ProcessMessages(IMessageProcessor processor)
        {
            List<string> bcList = processor.GetQueue().GetBatchClassNameList();

            foreach (String bcName in bcList)
            {
                List<Message> bcMsgQueue = processor.GetQueue().GetBatchClassMsgQueue(bcName);
                ImportMessages(processor, bcMsgQueue);
                ConfirmMessages(bcMsgQueue);
                processor.GetQueue().Reset(bcName);
            }

            if (processor.HasStopSignal() || processor.HasConfigErrors())
            {
                OnError(processor);
            }
        }

        /// <summary>
        /// This overload neither resets nor removes anything from the queue; ProcessExpiredQueues
        /// resets the batch class after all groups are done.
        /// </summary>
        private void ProcessMessages(IMessageProcessor processor, List<Message> bcMsgQueue)
        {
            ImportMessages(processor, bcMsgQueue);
            ConfirmMessages(bcMsgQueue);

            if (processor.HasStopSignal() || processor.HasConfigErrors())
            {
                OnError(processor);
            }
        }

        /// <summary>
        /// The provider confirms the whole list first, and each message's resulting ConfirmStatus
        /// then decides which counter to increment. A message with any other status is queued for
        /// retry only if RetryConfirm is set. If the provider throws, the error is logged and no
        /// counter changes.
        /// </summary>
        private void ConfirmMessages(List<Message> messages)
        {
            _logger.Debug(String.Format("\"{0}\" Confirming messages ... ", _connectionConfig.ConnectionName));
            try
            {
                _messageProvider.ConfirmMessages(messages);

                foreach (Message m in messages)
                {
                    //must check for a particular confirm status and increment the processed number if we have this status
                    if (m.ConfirmStatus == eMessageStatus.CONFIRMED || m.ConfirmStatus == eMessageStatus.CONFIRMED_SPLIT)
                    {
                        _numberOfProcessed++;
                    }
                    else if (m.ConfirmStatus == eMessageStatus.REJECTED)
                    {
                        _numberOfRejected++;
                    }
                    else if (m.ConfirmStatus == eMessageStatus.DELAYED)
                    {
                        _numberOfDelayed++;
                    }
                    else if (m.RetryConfirm)
                    {
                        Add2ConfirmRetryQueue(m);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(String.Format("\"{0}\" Failed to confirm messages ", _connectionConfig.ConnectionName), e);
            }
        }

        /// <summary>
        /// Walks the retry queue backwards so that removing items does not shift the ones not yet
        /// visited. Each due message is confirmed alone, with its remaining retry count lowered
        /// first. Messages added again during the walk go to the end of the list and are not
        /// revisited in the same pass.
        /// </summary>
        private void CheckConfirmRetryQueue(Boolean forceProcess)
        {
            List<Message> toBeConfirmedList = new List<Message>();
            for (int i = _confirmRetryQueue.Count - 1; i >= 0; i--)
            {
                Message m = _confirmRetryQueue[i];
                // _lastConfirmRetry is set after every confirmation. With a positive interval, a
                // non-forced pass therefore usually confirms only the last message in the list,
                // while a forced pass confirms all of them.
                if (forceProcess || _lastConfirmRetry.AddSeconds(_confirmRetryInterval) <= DateTime.Now)
                {
                    toBeConfirmedList.Add(m);
                    _confirmRetryQueue.Remove(m);
                    // adjust remaining retries 
                    m.MaxConfirmRetries--;
                    ConfirmMessages(toBeConfirmedList);
                    toBeConfirmedList.Clear();
                    _lastConfirmRetry = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// A message is added only while MaxConfirmRetries is above zero. For example, a message
        /// starting at 3 that keeps failing is re-added at 3, 2 and 1. The retry that lowers it to
        /// 0 is its last, so it is confirmed again three times in total.
        /// </summary>
        private void Add2ConfirmRetryQueue(Message m)
        {
            if (m.MaxConfirmRetries > 0)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Adding message ID={0} FileName={1} to confirmation retry queue", m.MessageId, m.MessageFileName);
                _confirmRetryQueue.Add(m);
            }
            else
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "The maximun number of confirm retries for message ID={0} FileName={1} has been reached. The confirmation will be discarded.", m.MessageId, m.MessageFileName);

            }
        }

        /// <summary>
        /// An empty list is skipped. Exceptions are logged and swallowed, so the caller goes on to
        /// confirm the same messages with whatever status the import left on them.
        /// </summary>
        private void ImportMessages(IMessageProcessor processor, List<Message> bcMsgQueue)
        {
            try
            {
                if (bcMsgQueue.Count > 0)
                {
                    processor.Process(bcMsgQueue);
                }
            }
            catch (Exception e)
            {
                _logger.Error(String.Format("\"{0}\" Failed to import messages into Galtarix Capture", _connectionConfig.ConnectionName), e);
            }
        }

        /// <summary>
        /// Returns true for any ConfirmStatus other than RETREIVAL_INIT_FAILED. A failed retrieval
        /// is confirmed to the provider on its own and then counted as delayed or sent to the retry
        /// queue. Any exception gives false.
        /// </summary>
        private bool VerifyMessageRetreivalStatus(IMessageProcessor processor, Message message)
        {
            Boolean retreivalOk = false;
            try
            {
                IMessageQueue queue = processor.GetQueue();
                //This indicates the retreival failed
                if (message.ConfirmStatus == eMessageStatus.RETREIVAL_INIT_FAILED)
                {
                    _logger.Error("Cannot process message because the retreival from server failed. Deleting from batch queue");

                    LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Sending confirm status {0} to server for message ID={1}, MessageFileName={2}",
                    message.ConfirmStatus.ToString(), message.MessageId, message.MessageFileName);

                    // The status is checked again after the provider call, because the delayed
                    // count depends on the status the provider leaves on the message.
                    _messageProvider.ConfirmMessage(message);
                    if (message.ConfirmStatus == eMessageStatus.DELAYED)
                    {
                        _numberOfDelayed++;
                    }
                    else
                    {
                        Add2ConfirmRetryQueue(message);
                    }
                }
                else
                {
                    retreivalOk = true;

                }
            }
            catch (Exception e)
            {
                _logger.Error("An error occured while checking message retreival status", e);
            }
            return retreivalOk;
        }

        private void PerformFieldMapping(IMessageProcessor processor, Message message)
        {
            DestinationConfig processor_config = processor.GetConfig();

            // we always try to save the mapped fields as xml in there is xml rendering switch ON
            if( processor_config.XmlMappingMode != eXmlMappingMode.BATCH_MODE || processor_config.XmlRendering)
            {
                // XML field mapping runs in every mode except BATCH_MODE, and in BATCH_MODE too
                // when XmlRendering is on.
                IGaltarixCaptureCommand mapXmlCommand = new MapFields2XmlCommand(processor_config, message);
                mapXmlCommand.Execute();
            }

            // In BATCH_MODE the batch class always comes from the destination config, replacing
            // any value set by the script. The priority is taken from the config only when the
            // script has not set one.
            if (processor_config.XmlMappingMode == eXmlMappingMode.BATCH_MODE)
            {
                IGaltarixCaptureCommand mapKcCommand = new MapBatchFieldsCommand(processor_config, message);
                mapKcCommand.Execute();

                message.BatchClassName = processor_config.BatchClass;

                // Indexing Rule: Apply Batch Priority from config if not is not set in the script first
                if (!message.IsBatchPrioritySet())
                {
                    message.BatchPriority = processor_config.BatchPriority;
                }
            }

            // set or override batch class name and priority it if not already set in the script
            // at this point, either kc/xml batch mapping is already applied into the message object
            // or it is not set at all.
            message.BatchClassName = String.IsNullOrEmpty(message.BatchClassName) ? processor_config.BatchClass : message.BatchClassName;
            // Outside BATCH_MODE, a message whose priority is unset and equals -1 gets the config
            // priority. For example, -1 becomes the configured value, while an unset priority of 5
            // stays 5.
            if (!message.IsBatchPrioritySet())
            {
                message.BatchPriority = message.BatchPriority == -1 ? processor_config.BatchPriority : message.BatchPriority;
            }
        }

        /// <summary>
        /// Passes the status and description straight to the message.
        /// </summary>
        protected void SetMessageStatus(Message message, eMessageStatus status, String description)
        {
            message.SetMessageStatus(status, description);
        }

        /// <summary>
        /// Provider exceptions are only logged. A failed retrieval is then caught by
        /// VerifyMessageRetreivalStatus through the message's ConfirmStatus.
        /// </summary>
        private void RetreiveMessageContent(IMessageProcessor processor, Message msg)
        {
            try
            {
                _messageProvider.RetreiveMessage(msg, processor);
            }
            catch (Exception e)
            {
                _logger.Error(String.Format("\"{0}\" Failed to retrieve message content ", _connectionConfig.ConnectionName), e);
            }
        }

        /// <summary>
        /// Compares only the time of day and includes both ends of the window. For a window of
        /// 08:00–17:00, a time of 17:00 counts as inside and 17:01 does not.
        /// </summary>
        private Boolean IsOperatingTime()
        {
            Boolean b = false;
            DateTime now = DateTime.Now;
            _logger.Debug(String.Format("Using operating time from {0} to {1}", _connectionConfig.OperatingTimeStart.ToString("HH:mm"), _connectionConfig.OperatinTimeEnd.ToString("HH:mm")));
            _logger.Debug(String.Format("Current time {0} ", now.ToString("HH:mm")));

            if (now.TimeOfDay >= _connectionConfig.OperatingTimeStart.TimeOfDay && now.TimeOfDay <= _connectionConfig.OperatinTimeEnd.TimeOfDay)
            {
                b = true;
            }

            // A start later than the end means a window that crosses midnight, and this check
            // replaces the first result. For 22:00–06:00, 23:00 and 05:00 are inside, while 12:00,
            // and both 06:00 and 22:00 exactly, are outside.
            if (_connectionConfig.OperatingTimeStart.TimeOfDay > _connectionConfig.OperatinTimeEnd.TimeOfDay)
            {
                if (now.TimeOfDay >= _connectionConfig.OperatinTimeEnd.TimeOfDay && now.TimeOfDay <= _connectionConfig.OperatingTimeStart.TimeOfDay)
                {
                    b = false;
                }
                else
                {
                    b = true;
                }
            }
            _logger.Info(String.Format("In operating time .... {0}", b.ToString()));
            return b;
        }

        /// <summary>
        /// The provider is initialized before the base class starts, so it is ready before the
        /// loop's first poll.
        /// </summary>
        public override void Start()
        {
            _messageProvider.InitializeProvider();
            base.Start();
        }
    }
}
