/*
 * Sends a list of messages into Capture through a shared importer taken from a registry. It marks
 * each message processed in the lock store, runs a batch-creation command, then runs an import
 * command queue, and finally logs out and releases the importer. Both commands report errors to
 * one handler. Depending on the error code, that handler stops further commands and delays every
 * queued message, setting either a configuration-error flag or a stop signal that callers read
 * back. When the optimized page-import setting is on, messages that end in E_MsgVRSFailed get
 * their error fields cleared and are processed once more without the optimization.
 */
using System;
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
    internal class GaltarixCaptureMessageProcessor : IMessageProcessor
    {
        private ILog _logger = LogManager.GetLogger(typeof(GaltarixCaptureMessageProcessor));
        /// <summary>
        /// Set by ProcessInternal and IsConfigurationOk for the length of one call. The importer is
        /// released back to the registry in their finally blocks.
        /// </summary>
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private ConnectionConfig _connectionConfig;
        private IBatchNameFormatter _batchNaming;
        private IDocumentScript2 _documentScript;
        private IReRouteScript _reRouteScript;
        private IMessageQueue _messageQueue;

        /// <summary>
        /// These three fields are written by the error handlers and reset by ClearLastError at the
        /// start of every ProcessInternal pass.
        /// </summary>
        private bool _stopSignal;
        private bool _configErrors;
        private string _lastError;

        /// <summary>
        /// Only the reroute script can be obtained this way; any other scriptType gives null.
        /// </summary>
        public object GetScript(scriptType type)
        {
            object result = null;
            if (type == scriptType.RerouteScript)
            {
                result = _reRouteScript;
            }

            return result;
        }

        public GaltarixCaptureMessageProcessor(ConnectionConfig connectionConfig,
            DestinationConfig config,
            IDocumentScript2 documentScript,
            IReRouteScript reRoutingscp,
            IBatchNameFormatter batchNaming,
            IMessageQueue queue)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "GaltarixCaptureMessageProcessor");

            ClearLastError();

            _config = config;
            _documentScript = documentScript;
            _reRouteScript = reRoutingscp;
            _batchNaming = batchNaming;
            _messageQueue = queue;
            _connectionConfig = connectionConfig;

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "GaltarixCaptureMessageProcessor");
        }

        /// <summary>
        /// Delays every message in the processor's queue, not only the list being processed, with
        /// E_ImportFailed, and raises the stop signal.
        /// </summary>
        private void OnBlockingError(string errorMessage)
        {
            _lastError = errorMessage;
            SetAllDelayed(_messageQueue.GetMessages(), errorMessage);

            _stopSignal = true;            
        }

        /// <summary>
        /// Delays the queue exactly as OnBlockingError does, but sets the configuration-error flag
        /// instead of the stop signal.
        /// </summary>
        private void OnConfigurationError(string errorMessage)
        {
            _lastError = errorMessage;
            SetAllDelayed(_messageQueue.GetMessages(), errorMessage);

            _configErrors = true;
        }

        private void SetAllDelayed(List<Message> messageList, String message)
        {
            foreach (Message msg in messageList)
            {
                msg.SetDelayed(message, eBreakCodes.E_ImportFailed);
            }
        }

        public IMessageQueue GetQueue()
        {
            return _messageQueue;
        }

        public DestinationConfig GetConfig()
        {
            return _config;
        }

        public bool HasConfigErrors()
        {
            return _configErrors;
        }

        public bool HasStopSignal()
        {
            return _stopSignal;
        }

        public string GetLastError()
        {
            return _lastError;
        }

        private void ClearLastError()
        {
            _lastError = string.Empty;
            _stopSignal = false;
            _configErrors = false;
        }

        /// <summary>
        /// Resets the per-message failure fields so that the retry pass does not inherit the first
        /// pass's failure state.
        /// </summary>
        private void ClearMessageErrors(List<Message> messageList)
        {
            foreach (Message msg in messageList)
            {
                msg.doVRSFailed = false;
                msg.isFaultMessage = false;
                msg.VRSErrorMsg = "";
            }
        }

        public ConnectionConfig GetConnectionConfig()
        {
            return _connectionConfig;
        }
        
        /// <summary>
        /// The result returned is always the first pass's result. The retry's own
        /// ProcessMessageResult is discarded.
        /// </summary>
        public ProcessMessageResult Process(List<Message> messageList)
        {
            Boolean usePageImportOptimization = Properties.Settings.Default.Galtarix_Prinolor_CalreMex_OptimizedPageImport;
            ProcessMessageResult result = ProcessInternal(messageList, usePageImportOptimization);

            if (usePageImportOptimization)
            {
                // If 10 messages were processed and 3 end with E_MsgVRSFailed, the log reports 10
                // attempted, 7 rejected prior to page import and 3 failed.
                List<Message> failedMessages = result.ProcessedMessages.FindAll(msg => msg.ConfirmStatus == eMessageStatus.E_MsgVRSFailed);
                if ( failedMessages.Count > 0)
                {
                    ClearMessageErrors(failedMessages);
                    
                    _logger.Info($"Optimized page import failed: {result.ProcessedMessages.Count} messages attempted, {result.ProcessedMessages.Count - failedMessages.Count} rejected prior to page import, {failedMessages.Count} failed during page import. Perform retry.");
                    usePageImportOptimization = false;

                    // The retry runs with optimization off and with each failed message's
                    // firstPageInMessage emptied.
                    failedMessages.ForEach(msg => { msg.firstPageInMessage = string.Empty; });
                    ProcessInternal(failedMessages, usePageImportOptimization);
                }
            }

            return result;
        }

        private ProcessMessageResult  ProcessInternal(List<Message> messageList, Boolean usePageImportOptimization)
        {
            // Because the flags are cleared on each pass, after a retry HasConfigErrors,
            // HasStopSignal and GetLastError describe only the retry.
            ClearLastError();

            ProcessMessageResult res = new ProcessMessageResult();
            // The result holds the caller's list itself, so commands that update res act on the
            // caller's messages.
            res.ProcessedMessages = messageList;

            bool bDoImportAsDocs = false;

            Attachment2DocAssignments attach2DocInfo = new Attachment2DocAssignments();

            try
            {
                _importer = ImporterRegistry.Instance().GetImporter();

                if (_importer != null)
                {                    
                    ILockStore lockStore;
                    foreach (Message msg in res.ProcessedMessages)
                    {
                        // A lock store is fetched for every message by connection id. Each
                        // message's current transfer ID is then marked as processed for this
                        // destination before any Capture command runs.
                        lockStore = LockStoreFactory.GetLockStore(_connectionConfig.Id);
                        lockStore.UpdateMessageStatus(msg.GetCurrentTransferID(), MessageLockStatus.eMessageProcessed, _config.Id);
                    }

                    BatchCommandFactory factory = new BatchCommandFactory();

                    BatchCommand batchCreateComand =
                        factory.CreateCommonCommands(_importer, res, _connectionConfig, _config, _batchNaming);

                    // Batch creation and import share one error handler, so the same error codes
                    // stop either phase.
                    batchCreateComand.ImportError += batchCreateComand_ImportError;

                    bool ok = batchCreateComand.Execute();
                    if (!ok)
                    {
                        // When batch creation fails, import is skipped, but the finally block
                        // still logs out and releases the importer.
                        return res;
                    }

                    bDoImportAsDocs = _importer.IsDocumentLevelProcessing();
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "IsDocLevelProcessing={0}", bDoImportAsDocs.ToString());

                    if(bDoImportAsDocs)
                    {
                        // Document-level processing turns page-import optimization off for this
                        // pass only; Process still sees its own setting.
                        usePageImportOptimization = false;
                    }

                    // Created import commands according to the message types to be processed
                    BatchCommand importCmd = factory.CreateCommandQueue(
                        _importer, res,
                        _connectionConfig,
                        _config, _documentScript,
                        bDoImportAsDocs,
                        attach2DocInfo,
                        usePageImportOptimization);

                    importCmd.ImportError += batchCreateComand_ImportError;

                    // res is returned whatever Execute reports.
                    ok = importCmd.Execute();
                    return res;
                }
                else
                {
                    // With no importer available, every message in this list is delayed with the
                    // shutdown error text, and there is nothing to log out or release.
                    SetAllDelayed(res.ProcessedMessages, GaltarixCaptureCommandBase.ResolveErrorCode(GaltarixCaptureCommandBase.GLOBAL_ERROR_SHUTDOWN));
                    return res;
                }                

            }
            finally
            {
                if (_importer != null)
                {
                    IGaltarixCaptureCommand logoutCmd =
                        new GaltarixCaptureLogoutCommand(_importer, _config, false);
                    logoutCmd.Execute();

                    // Logout runs before release so that the importer goes back to the registry
                    // without an open session.
                    ImporterRegistry.Instance().ReleaseImporter(_importer.GetId());
                }
            }            
        }

        /// <summary>
        /// Missing classes and login, batch, document or folder creation failures count as
        /// configuration errors. Code 9 counts as blocking. Both set doContinue to false so the
        /// command queue stops. Any other code leaves doContinue as the command set it.
        /// </summary>
        private void batchCreateComand_ImportError(int errorCode, String errorDesc, ref bool doContinue)
        {
            switch (errorCode)
            {
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_CANNOT_CREATE_BATCH:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_CANNOT_CREATE_DOCUMENT:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_CANNOT_CREATE_FODLER:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_CANNOT_LOGIN_TO_KC:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_BATCH_CLASS_DOES_NOT_EXIST:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_DOC_CLASS_DOES_NOT_EXIST:
                case GaltarixCaptureCommandBase.GLOBAL_ERROR_FOLDER_CLASS_DOES_NOT_EXIST:
                    doContinue = false;
                    OnConfigurationError(errorDesc);
                    break;
                
                case 9:
                    doContinue = false;
                    OnBlockingError(errorDesc);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the full configuration check queue against an importer that the caller has already
        /// obtained.
        /// </summary>
        private bool IsConfigurationOk(GaltarixCaptureImportWrapper importer)
        {
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Checking configuration ...");

            BatchCommandFactory factory = new BatchCommandFactory();
            BatchCommand checkCmd = factory.CreateConfigCheckCommandQueue(importer, _config);
            bool result = checkCmd.Execute();

            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "configuration valid: {0} ", result.ToString());

            return result;
        }

        /// <summary>
        /// The light check needs no importer, and any error it reports is handled as blocking,
        /// setting the stop signal and delaying the queue.
        /// </summary>
        public bool StartupConfigCheck()
        {
            BatchCommandFactory factory = new BatchCommandFactory();
            BatchCommand cmd = factory.CreateLightConfigCheckCommandQueue(_config);
            cmd.ImportError += OnConfigLightCheckError;
            return cmd.Execute();
        }

        private void OnConfigLightCheckError(int errorCode, String errorDesc, ref bool doContinue)
        {
            OnBlockingError(errorDesc);
        }
        
        /// <summary>
        /// Returns false when the registry has no importer to give. Otherwise it returns the result
        /// of the full check, and the importer is released either way.
        /// </summary>
        public bool IsConfigurationOk()
        {
            try
            {
                _importer = ImporterRegistry.Instance().GetImporter();

                if (_importer != null)
                {
                    return IsConfigurationOk(_importer);                    
                }

                return false;
            }
            finally
            {
                if (_importer != null)
                {
                    ImporterRegistry.Instance().ReleaseImporter(_importer.GetId());                    
                }
            }
        }

    }
}
