/*
 * Creates one capture batch for a group of messages and writes that batch's identity back onto
 * each message. Execute picks a requested name from the custom script, then the first message, and
 * otherwise leaves it empty. It then calls the importer's CreateBatch and retries once with an
 * empty name unless the failure is a rejected duplicate. If creation fails, the messages are
 * rejected, delayed or left for a global error. If it succeeds, the importer's getters supply the
 * final name, class, dates and id, so they must run only after CreateBatch succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
  /// <summary>
  /// Creates one batch for a group of messages, then writes the batch name, class, dates and id
  /// back into each message's fields.
  /// </summary>
  public class CreateBatchCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
  {
    log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands.CreateBatchCommand));

    /// <summary>
    /// Shared importer: CreateBatch makes the current batch, and SetBatchDescription and the Get
    /// methods later act on that same batch.
    /// </summary>
    private GaltarixCaptureImportWrapper _importer;
    private string _batchClassName = string.Empty;
    private int _batchPriority;
    private List<Galtarix.PRINOLOR.ImportConnector.Messages.Message> _messageList;
    private IBatchNameFormatter _batchNamingScript;
    private Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig _config;

    public CreateBatchCommand(
      GaltarixCaptureImportWrapper importer, 
      Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig config, 
      string batchClassName, 
      int batchClassPriority, 
      List<Galtarix.PRINOLOR.ImportConnector.Messages.Message> messageList, 
      IBatchNameFormatter batchNamingScript)
    {
      _importer = importer;
      _config = config;
      _batchClassName = batchClassName;
      _batchPriority = batchClassPriority;
      _messageList = messageList;
      _batchNamingScript = batchNamingScript;
    }

    /// <summary>
    /// Returns the result of the last CreateBatch call. On false, the messages' status or the base
    /// class's _lastError records why.
    /// </summary>
    public bool Execute()
    {
      LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Creating batch in Galtarix Capture ... Batch Class={0}", _batchClassName);

      string batchName = string.Empty;
      string batchDescription = string.Empty;

      LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Checking custom batch naming script ...");

      if (_batchNamingScript != null)
      {
        _logger.Info("Getting batch name from custom batch naming script ...");
        // The script receives every message as an array, so it can name the batch from the whole
        // group rather than from the first message alone.
        batchName = CustomBatchNaming.GetBatchName(_batchNamingScript, _importer, _messageList.ToArray(), _config);
        _logger.Info(string.Format("Batch name returned from custom script = {0}",batchName));
      }

      // Naming order is the custom script first, then the first message's name and description. An
      // empty name lets the batch class's naming pattern choose the name.
      if (batchName == string.Empty)
      {
        // An empty list leaves both name and description empty, so the class naming pattern
        // applies and the loops below do nothing.
        if (_messageList.Count > 0)
        {
          // Only index 0 is read, so other messages' requested names are ignored and overwritten
          // with the final name after creation.
          batchName = _messageList[0].BatchName;
          batchDescription = _messageList[0].BatchDescription;
        }

        if (batchName != string.Empty)
        {
          _logger.Info("Using Batch Name given by the customer input data  ...");
        }
        else
        {
          _logger.Info("Using Batch Class defined batch naming pattern ...");
        }

      }
      _logger.Info("Init batch creation ...");

      bool exists = false;
      // CreateBatch sets exists when the name is already in use.
      bool ret = _importer.CreateBatch(_batchClassName, batchName, _batchPriority,ref exists);

      // A duplicate is rejected only when both the exists flag and the setting are true. With the
      // setting off, a duplicate is handled like any other failure and falls to the retry.
      bool rejectOnDuplicateBatchName = exists && (Settings.Default.Galtarix_RejectOnDuplicateBatchName == true);

      // If the failure was not a rejected duplicate, creation is tried once more with an empty
      // name, so the class naming pattern applies.
      if (ret == false && rejectOnDuplicateBatchName==false)
      {
        LogRegistry.GetLoggerInstance().LogError(GetType(),
         "Could not create batch. Retrying with default naming pattern ....");
        ret = _importer.CreateBatch(_batchClassName, string.Empty, _batchPriority,ref exists);
        // Recomputed after the retry so the branch below reflects the second attempt rather than
        // the first.
        rejectOnDuplicateBatchName = exists && (Settings.Default.Galtarix_RejectOnDuplicateBatchName == true);
      }

      if (ret == false)
      {
        // Three outcomes: a rejected duplicate rejects every message with code 136. A failure on
        // the configured batch class records global code 3. Any other class delays every message
        // with code 124.
        if (rejectOnDuplicateBatchName == true)
        {
        
          foreach (Message msg in _messageList)
          {
            OnMessageError(msg, MESSAGE_ERROR_COULD_NOT_CREATE_DUPLICATE_BATCH);
          }
          _logger.Error("Error creating batch for Batch Class " + _batchClassName);
          // batchName is the name first requested, which is the one found to be taken.
          _logger.Error("Duplicate batch name:" + batchName + ".Rejecting Message");
        }
        else if (_config.BatchClass == _batchClassName)
        {
          // No message status changes in this branch; only _lastError holds code 3 for the caller
          // to act on as a global failure.
          OnGlobalError(GLOBAL_ERROR_CANNOT_CREATE_BATCH);
          _logger.Error("Error creating batch for Batch Class " + _batchClassName + ". this is a config error, delay the message(s) and retry polling after 5 minutes");
        }
        else
        {
          foreach (Message msg in _messageList)
          {
            // Unlike the duplicate case, these messages are delayed with a global break code
            // rather than rejected, so they can be processed again.
            OnMessageDelayError(msg, MESSAGE_ERROR_CANNOT_CREATE_BATCH);
          }
          _logger.Error("Error creating batch for Batch Class " + _batchClassName + " for XmlAutoImport or generic Xml mapping mode. Delay the message(s)");
        }
      }
      else
      {
        _logger.Info("Init batch creation complete ...");

        // The description is set only after creation succeeds. It stays empty when the name came
        // from the script or the naming pattern.
        _importer.SetBatchDescription(batchDescription);
        string finalBatchName = _importer.GetBatchName();

        foreach (Galtarix.PRINOLOR.ImportConnector.Messages.Message msg in _messageList)
        {
          // The final name may differ from the one requested, such as after the retry, so it is
          // read back from the importer.
          msg.BatchName = finalBatchName;
          // Each archive field is added or overwritten, so an existing key never causes a
          // duplicate-key exception.
          if (!msg.Fields.ContainsKey(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_NAME))
          {
            msg.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_NAME, finalBatchName);
          }
          else
          {
            msg.Fields[BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_NAME] = finalBatchName;
          }
          if (!msg.Fields.ContainsKey(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_CLASS))
          {
            // Class, dates and id are read from the importer for each message and describe the
            // batch that CreateBatch just made.
            msg.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_CLASS, _importer.GetBatchClass());
          }
          else
          {
            msg.Fields[BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_CLASS] = _importer.GetBatchClass();
          }
          if (!msg.Fields.ContainsKey(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_SHORT_DATE))
          {
            msg.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_SHORT_DATE, _importer.GetBatchCreateDate());
          }
          else
          {
            msg.Fields[BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_SHORT_DATE] = _importer.GetBatchCreateDate();
          }
          if (!msg.Fields.ContainsKey(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_LONG_DATE))
          {
            msg.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_LONG_DATE, _importer.GetBatchCreateDateAndTime());
          }
          else
          {
            msg.Fields[BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_LONG_DATE] = _importer.GetBatchCreateDateAndTime();
          }
          if (!msg.Fields.ContainsKey(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_ID))
          {
            msg.Fields.Add(BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_ID, _importer.GetBatchId());
          }
          else
          {
            msg.Fields[BrandProviderRegistry.Instance().MESSAGE_ARCHIVE_FIELD_BATCH_ID] = _importer.GetBatchId();
          }
         }
      }
      // True means a batch now exists and every message carries its archive fields; false means
      // none of those fields were written here.
      return ret;
    }
  }

}
