/*
 * Checks that a named batch class exists in Capture and reports a missing one in one of two ways.
 * Execute picks the lookup: with user profiles enabled it searches the batch classes listed for
 * the importer's user name, otherwise it asks for the batch class by name. A missing class whose
 * name equals the destination's configured batch class becomes global error 8, with the class and
 * destination name kept as additional info. Any other name delays every message in the supplied
 * list with error 125 instead. An exception takes the same split and Execute returns false.
 */
using System;
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class CheckBatchClassCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands.CheckBatchClassCommand));

        private string _batchClassName = string.Empty;
    	private Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig _config = null;
        private List<Galtarix.PRINOLOR.ImportConnector.Messages.Message> _messageList = null;

        public CheckBatchClassCommand(Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig config, string batchClassName, List<Galtarix.PRINOLOR.ImportConnector.Messages.Message> messageList)
        {
            _batchClassName = batchClassName;
            _config = config;
            _messageList = messageList;
        }

        public bool Execute()
        {
            try
            {
                bool ret = false;

                if (ACMetadataWrapper.UserProfileEnabled == true)
                {
                    ret = CheckBatchClassbyUserId();
                }
                else
                {
                    ret = CheckBatchClass();
                }

                if (ret == false)
                {
                    // Example: with the configured batch class "Invoices", a missing "Invoices"
                    // becomes a global error, while a missing "Orders" named by a message mapping
                    // only delays the messages.
                    if (_config.BatchClass == _batchClassName)
                    {
                        OnGlobalError(GLOBAL_ERROR_BATCH_CLASS_DOES_NOT_EXIST, (_batchClassName + " for destination " + _config.DestinationName));
                    }
                    else
                    {
                        SetAllDelayed(_messageList, MESSAGE_ERROR_BATCH_CLASS_DOES_NOT_EXIST);
                        _logger.Error("Batch Class " + _batchClassName + " for XmlAutoImport or generic Xml mapping doesn't exist. Delay the message(s)");
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                if (_config.BatchClass == _batchClassName)
                {
                    OnGlobalError(GLOBAL_ERROR_BATCH_CLASS_DOES_NOT_EXIST, (_batchClassName + " for destination " + _config.DestinationName));
                    // Only this branch writes through LogRegistry; the other branch logs through
                    // the class's own log4net logger.
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not check batch class:" + _batchClassName + " for destination " + _config.DestinationName, e);
                }
                else
                {
                    SetAllDelayed(_messageList, MESSAGE_ERROR_BATCH_CLASS_DOES_NOT_EXIST);
                    _logger.Error("Batch Class " + _batchClassName + " for XmlAutoImport or generic Xml mapping doesn't exist. Delay the message(s)",e);
                }
                
                return false;
            }
        }

        bool CheckBatchClass()
        {
            // A null result from the wrapper counts as "does not exist".
            Galtarix.ACFaxShare.AscentCaptureData.BatchClass batchClass = ACMetadataWrapper.GetBatchClass(_batchClassName);
      if (batchClass != null)
      {
        return true;
      }

      return false;
    }

    bool CheckBatchClassbyUserId()
    {
            // A null array is treated like an empty list, so the check fails.
            Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] batchClassItemArray = ACMetadataWrapper.GetAllBatchClassesByUserID(ImporterRegistry.Instance().GetUserName());
            if (batchClassItemArray != null)
            {
                foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem bci in batchClassItemArray)
                {
                    // The name comparison is exact and case-sensitive, so "invoices" does not
                    // match "Invoices".
                    if (bci.Name == _batchClassName)
                        return true;
                }
            }
            return false;
           }
    }
}
