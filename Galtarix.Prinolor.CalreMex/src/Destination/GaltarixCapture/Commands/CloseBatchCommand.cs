/*
 * Finalizes the capture batch built from one processing result. Every processed message is first
 * marked Finalizing in the connection's lock store, and messages confirmed for import are scanned
 * for faults that set batch-wide flags. Those flags decide whether the batch goes to QC with a
 * combined fault text, is closed normally, or is deleted. A second pass marks confirmed messages
 * TransferComplete and, when configured, creates a separate alert batch for each rejected message.
 * Execute returns true only when the main batch was sent to QC or closed.
 */
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using log4net;
using System;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class CloseBatchCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(CloseBatchCommand));
        private GaltarixCaptureImportWrapper _importer;
        private ProcessMessageResult _result;
        private DestinationConfig _config;
        private int _connectionId;

        /// <summary>
        /// Set only by ContainsFaults and never cleared, so after the scan they describe every
        /// confirmed message in the batch, not a single message.
        /// </summary>
        private bool isDocConvertionError = false, isImportMappingError = false, isReceptionError = false,isVRSError = false;

        public CloseBatchCommand(GaltarixCaptureImportWrapper importer, ProcessMessageResult result, DestinationConfig config, int connectionId)
        {
            _importer = importer;
            _result = result;
            _config = config;
            _connectionId = connectionId;

        }

        public bool Execute()
        {
             bool returnValue = false;
             #region ***Close Batch
             _logger.Info("AtleastOneSucceded=" + _result.AtleastOneSucceded());
             // The result must hold at least one processed message, since the batch name is read
             // from the first one.
             string batchName = _result.ProcessedMessages[0].BatchName;

             // Overwritten on each ContainsFaults call, so the QC warning carries the fault text
             // of the last message checked.
             string faultsStrings = string.Empty;
             ILockStore lockStore = LockStoreFactory.GetLockStore(_connectionId);
             _logger.Info(string.Format("Attempting to finalize batch {0} in Galtarix Capture",batchName));

             foreach (Message message in _result.ProcessedMessages)
             {
                 // Every message, whatever its confirm status, is moved to Finalizing before any
                 // outcome is known.
                 lockStore.UpdateMessageStatus(message.GetCurrentTransferID(), MessageLockStatus.Finalizing);
                 if (message.ConfirmStatus == eMessageStatus.DoConfirm || message.ConfirmStatus == eMessageStatus.DoNextNode)
                 {
                     if (ContainsFaults(message, out faultsStrings))
                     {
                         _logger.Info(string.Format("Message {0} contains faults.", message.MessageId));
                     }
                 }
             }

             // QC is chosen when conversion errors exist and Send2QCOnError is set, when mapping
             // errors exist and the import mode is ImportBatchWithErrors, or when reception errors
             // exist and the reception-error mode is ImportBatchWithErrors; a VRS error alone
             // never selects QC. Example: mapping errors with mode ContinueImport fall through to
             // the normal close branch.
             if ((isDocConvertionError == true && _config.Send2QCOnError == true) || (isImportMappingError == true && _config.MsgImportMode == eMsgImportMode.ImportBatchWithErrors)
                 || (isReceptionError == true && _config.MsgImportMode_ReceptionError == eMsgImportMode_RecptionError.ImportBatchWithErrors))
             {
                 
                 LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Sending batch to QC. " + faultsStrings, EventLogID.TCM_AEF_SENDING_BATCH_2_QC_WARNING);
                 string faultMassage = string.Empty;
                 // Lines are added per flag in a fixed order; when the conversion flag is clear
                 // the text starts with a newline, so a mapping-only batch gives a newline
                 // followed by the mapping line.
                 if (isDocConvertionError)
                     faultMassage = "One or more documents in the batch contain document conversion errors.";
                 // Message contains Fields which cannot be mapped
                 if (isImportMappingError)
                     faultMassage = faultMassage + Environment.NewLine + "Message contains Fields which cannot be mapped";
                 if (isVRSError)
                     faultMassage = faultMassage + Environment.NewLine + "VRS processing failed for one or more documents in the batch";
                  if (isReceptionError)
                    faultMassage = faultMassage + Environment.NewLine + "Message received with Reception Errors";

                  returnValue = _importer.SendBatch2QC(faultMassage, false);
                 // A failed hand-off is reported once for the batch and once for each message,
                 // with the same error code.
                 if (returnValue == false)
                 {
                     OnGlobalError(ErrorCode.CouldNotCloseBatch);
                     foreach (Message message in _result.ProcessedMessages)
                     {
                         OnMessageError(message, ErrorCode.CouldNotCloseBatch);
                     }
                 }
             }
             else if (_result.AtleastOneSucceded())
             {
                 returnValue = _importer.CloseBatch();
                 if (returnValue == false)
                 {
                     OnGlobalError(ErrorCode.CouldNotCloseBatch);
                     foreach (Message message in _result.ProcessedMessages)
                     {
                         OnMessageError(message, ErrorCode.CouldNotCloseBatch);
                     }
                 }
             }
             
            if (returnValue == true)
            {
                _logger.Info(string.Format("Batch {0} created successfuly.", batchName));
            }
            else
            {
                // Deletion follows any false outcome: QC hand-off failed, close failed, or no
                // message succeeded.
                _importer.DeleteBatch();
                _logger.Error("The batch was deleted as it either could not be closed or there was no successfully imported message at all.");
            }
            #endregion

            #region ***Update message lock status
            bool createEmptyBatch;
            StringBuilder messageBuilder;
            foreach (Message message in _result.ProcessedMessages)
             {
                 if (message.ConfirmStatus == eMessageStatus.DoConfirm || message.ConfirmStatus == eMessageStatus.DoNextNode)
                 {
                     // Set regardless of whether the main batch was closed or deleted.
                     lockStore.UpdateMessageStatus(message.GetCurrentTransferID(), MessageLockStatus.TransferComplete);
                 }

                 if (message.ConfirmStatus == eMessageStatus.DoReject && _config.CreateEmptyAlertQCBatch)
                 {
                     LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Creating alert batch for message ID=" + message.MessageId);
                     // Reset before each call because the flag is passed by reference to
                     // CreateBatch.
                     createEmptyBatch = false;
                     _importer.CreateBatch(_config.BatchClass, message.MessageId, message.BatchPriority, ref createEmptyBatch);

                     messageBuilder = new StringBuilder();
                     messageBuilder.Append("The message could not be imported into KC and has been rejected. " + Environment.NewLine);
                     // The alert text names the message by id and file name for one brand, and by
                     // its view link otherwise.
                     if (BrandProviderRegistry.IsPRINOLOR)
                     {
                         messageBuilder.Append("Message ID: " + message.MessageId);
                         messageBuilder.Append(", Message file name: " + message.MessageFileName);
                     }
                     else
                     {
                         messageBuilder.Append("Link to the message: " + message.ViewUrl);
                     }

                     // The alert result is only logged and does not change the value Execute
                     // returns.
                     if (_importer.SendBatch2QC(messageBuilder.ToString(), true))
                     {
                         LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Alert batch created");
                     }
                     else
                     {
                         LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not create alert batch");
                     }
                 }
             }
             #endregion
            return returnValue;
        }

        /// <summary>
        /// Builds the fault text from each attachment's non-empty conversion error followed by ";
        /// ", then the message's concatenation error; any text sets the conversion flag and
        /// replaces the status description. Example: errors "E1" and "E2" with no concatenation
        /// error give "E1; E2; ".
        /// </summary>
        private bool ContainsFaults(Message _message, out string faultStrings)
        {
            StringBuilder sb = new StringBuilder("");
            foreach (Attachment att in _message.BodyAttachments)
            {
                if (!string.IsNullOrEmpty(att.DocConversionError))
                {
                    sb.Append(att.DocConversionError + "; ");
                }
            }
            sb.Append(_message.ConcatenationError);
            faultStrings = sb.ToString();
            if (sb.Length > 0)
            {
                _message.ConfirmStatusDescription = "Message imported into Galtarix Capture (contains document conversion errors).";
                isDocConvertionError = true;
            }

            // Mapping, VRS and reception faults append to the description instead of replacing it,
            // so several can appear together.
            if (_message.isFaultMessage == true)
            {
                _message.ConfirmStatusDescription += " (contains field mapping errors).";
                isImportMappingError = true;
            }
            if (_message.doVRSFailed == true)
            {
                isVRSError = true;
                _message.ConfirmStatusDescription = _message.ConfirmStatusDescription + "( " + _message.VRSErrorMsg + " )";
            }
            if (_message.ReceptionErrorLevel > 0)
            {
                isReceptionError = true;
                _message.ConfirmStatusDescription += "(contains Reception ErrorLevel " + _message.ReceptionErrorLevel + ")";
            }


            // Tests the shared fields, so a message with no faults of its own still returns true
            // once an earlier message set a flag.
            if (isDocConvertionError == true || isImportMappingError == true || isVRSError == true || isReceptionError == true)
                return true;
            else
                return false;

        }

    }
}
