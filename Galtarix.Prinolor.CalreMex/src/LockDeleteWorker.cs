/*
 * Runs a background loop that scans a file-share lock store and cleans up message locks left
 * behind. Each pass lists every file in the configured lock store path and tries to lock the
 * message it names. It then reads the lock info and acts by lock status: it deletes locks older
 * than a configured timeout or, when allowed, retries the message's confirmation through a new
 * CommonMessageProvider. The lock store comes from LockStoreFactory, which is given the config
 * before the store is requested. A pass that throws is logged, and the loop waits and tries again
 * until the stop signal is seen.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.MessageSource.MC;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector
{
    class LockDeleteWorker : MonitorBase
    {
        #region delegate variables

        private ConfigInfo _config;
        private const int LOCK_STORE_ID = -100;



        #endregion

        #region Internal variables

        private ILockStore _fileShareLockStore;
        private string _lockStorePath = string.Empty;

        #endregion

        #region CTors and public functions

        public LockDeleteWorker(ConfigInfo config) : base(LogManager.GetLogger(typeof(LockDeleteWorker)))
        {
            _config = config;
            // Read once here, so a later change of the path in the config is not picked up by this
            // worker.
            _lockStorePath = _config.GetlockStorePath();
            // Order kept: the factory receives the config before the store is requested from it.
            LockStoreFactory.SetConfig(_config);
            _fileShareLockStore = LockStoreFactory.GetLockStore(LOCK_STORE_ID);
        }

        protected override void Run()
        {
            _logger.Info("Starting LockDeleteWorker ... ");

            while (true)
            {
                // Checked only at the start of each pass, so a stop request takes effect after the
                // current scan and the following MySleep call have returned.
                if (_stopSignal)
                {
                    _logger.Info("Stopping LockDeleteWorker ... ");
                    return;
                }

                // Catching every exception keeps the loop alive; a failed pass is logged and the
                // next one runs after the sleep.
                try
                {
                    CheckDeleteLockFiles();
                }
                catch (Exception e)
                {
                    LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Can't check lock store.", e, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                }

                MySleep(600); // 10 minutes.
            }
        }

        #endregion

        #region private functions

        private void CheckDeleteLockFiles()
        {
            _logger.Debug("->CheckDeleteLockFiles()");

            // Every file in the lock store folder is treated as one message lock, and its file
            // name is the key for all lock store calls below. Directory.GetFiles throws if the
            // folder is missing, which ends the pass in the catch in Run.
            var lockFiles = Directory.GetFiles(_lockStorePath);
            _logger.Info("Checking for expired lock files ... ");

            foreach (string lockFile in lockFiles)
            {
                string msgFile = Path.GetFileName(lockFile);

                _logger.Info("Checking lock file " + msgFile);
                // A false result skips all checks for this file, which still reaches FreeMessage
                // at the end of the loop.
                if (_fileShareLockStore.LockMessage(msgFile))
                {
                    _logger.Debug("File has been found unlocked. Locked successfully ..");

                    var messageInfo = _fileShareLockStore.GetMessageInfo(msgFile);
                    // An EmptyMessageInfo gives no status to judge, so the lock taken above is
                    // released and the file is kept.
                    if (messageInfo is EmptyMessageInfo)
                    {
                        _logger.Debug("Message lock file is empty ... ");
                        _fileShareLockStore.FreeMessage(msgFile);
                        continue;
                    }

                    // An invalid lock file is logged as a warning and skipped with continue, so
                    // neither the status checks nor the FreeMessage call at the end of the loop
                    // run for it.
                    if (_fileShareLockStore.IsLockFileInvalid(msgFile))
                    {
                        LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Invalid message lock file found: " + msgFile, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                        _logger.Debug("Message lock file is marked invalid ... " + msgFile);
                        continue;
                    }

                    // Statuses not listed here fall through the switch with no action, and their
                    // file is only released.
                    switch (messageInfo.LockStatus)
                    {
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.OK:
                            {
                                _logger.Info("Message lock file status is OK.");
                                _logger.Info("Lock file last modified: " + messageInfo.LastModifiedTime.ToString());
                                // ok lock status means that message has been successfully polled from WF queue and it is ok.
                                // if message hadn't been processed during OKTimeout, then delete the lock file.
                                if (messageInfo.LastModifiedTime <= DateTime.Now.AddMinutes(_config.LockStoreOKTimeoutMin * -1))
                                {
                                    _logger.Info("Message lock file status is OK and timeout is expired. Deleting lock file:" + msgFile);
                                    _fileShareLockStore.DeleteLock(msgFile);
                                }
                                break;
                            }

                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.Received:
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.QueuedForBatch:
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.CreatedBatch:
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.Imported:
                            {
                                // Normally locks should be cleared when the file gets moved but still.
                                if (messageInfo.LastModifiedTime < DateTime.Now.AddMinutes(_config.LockStoreActionTimeoutMin * -1))
                                {
                                    LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Message lock file status is " + messageInfo.LockStatus.ToString() + " and timeout is elapsed. Deleting lock file:" + msgFile, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                                    _fileShareLockStore.DeleteLock(msgFile);
                                }
                                break;
                            }

                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.ConfirmFailed:
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.ConfirmPending:
                        case Galtarix.PRINOLOR.ImportConnector.Messages.Locking.eMessageStatus.ConfirmRetry:
                            {
                                // With this setting off, confirm states get no action and the lock
                                // is only released after the switch.
                                if (_config.LockStoreAllowDeleteWorkerConfirmation)
                                {
                                    _logger.Info("Delete worker confirm is enabled. Message lock file status is " + messageInfo.LockStatus.ToString() + " Retrying confirm:" + msgFile);
                                    // Lookup connection info
                                    _logger.Info("Looking up connection information ...");
                                    ConnectionConfig connectionConfig = _config.GetConnection(messageInfo.ConnectionId);
                                    // Without the connection that imported the message no provider
                                    // can be built, so the lock is released and the file skipped.
                                    if(connectionConfig == null)
                                    {
                                        LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(),"The connection that imported the message originally can't be found. No action will be performed. ConnectionId=" + messageInfo.ConnectionId, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                                        _fileShareLockStore.FreeMessage(msgFile);
                                        continue;
                                    }
                                    else
                                    {
                                        _logger.Info("URL for confirmation : " + connectionConfig.TwsUrl);
                                        
                                    }

                                    MessageSource.IMessageProvider msgProvider;

                                    _logger.Info("Delete worker confirm is enabled. Message lock file status is " + messageInfo.LockStatus.ToString() + " Retrying confirm:" + msgFile);
                                    msgProvider = new CommonMessageProvider(_config, _config.GetConnection(messageInfo.ConnectionId), new Licensing.TWSLicenseProvider(), _fileShareLockStore);
                                    // Only the fields the confirmation needs are set: transfer id,
                                    // destination id and correlation from the lock info, plus
                                    // confirm status Imported. That status comes from the Messages
                                    // enum, not the Locking one.
                                    Message msgToConfirm = new Message();
                                    msgToConfirm.TransferID = messageInfo.TransferID;
                                    msgToConfirm.ConfirmStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus.Imported;
                                    msgToConfirm.ConfirmStatusDescription = "Confirmed by locking system worker.";
                                    msgToConfirm.DestinationId = messageInfo.DestinationId;
                                    // The correlation is kept base64-encoded in the lock info. A
                                    // malformed value throws here; the error is logged and the
                                    // lock is released below.
                                    try
                                    {
                                        msgToConfirm.Correlation = Convert.FromBase64String(messageInfo.Correlation);

                                        msgProvider.ConfirmMessage(msgToConfirm);
                                    }
                                    catch (Exception e)
                                    {
                                        // A failed confirmation is only logged. The lock file is
                                        // not deleted here and is released below.
                                        LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Can't confirm message: " + msgFile, e, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
                                    }
                                }
                                break;
                            }
                    }

                }

                // Runs for every file that did not continue above, including ones whose
                // LockMessage call returned false and ones whose lock was just deleted.
                _fileShareLockStore.FreeMessage(msgFile);
            }

            _logger.Debug("<-CheckDeleteLockFiles()");
        }

        #endregion

    }
}
