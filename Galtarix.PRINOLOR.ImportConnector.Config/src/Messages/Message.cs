using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galtarix.PRINOLOR.ImportConnector.Config;
using System.Linq;
using System.Xml;
using System.Text;
using System.Security.Cryptography;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
  public class Message
  {
    public string QueueName;
    public string MessageId;
    public string MessageFileName;
    public string XmlRootElement;
    public string XmlNamespace;
    public string RecipientAddress;
    public string RecipientService;
    public string RecipientList;
    public string RecipientSubject;
    public string OriginatorAddress;
    public bool doRejectMessage = false;
    private int receptionErrorLevel = 0;
    public bool doVRSFailed = false;
    public string VRSErrorMsg = "";
    private int errorStringId = 0;
    public List<Attachment> BodyAttachments = new List<Attachment>();
    public int MaxConfirmRetries = 5;
    public bool RetryConfirm = false;
    public int DelayBreakCode = 1;
    public int retries = 10;
    private bool isBatchPrioritySet = false;
    public DestinationConfig destConfig = null;
    public bool isFaultMessage = false;
    public string ViewUrl = String.Empty;
    public byte[] Correlation = null;

    private int queueId;

    public int QueueId
    {
      get { return queueId; }
      set { queueId = value; }
    }

    /// <summary>
    /// Sets BatchPriority of the message.
    /// Batch priority must be in range [1;10].
    /// </summary>
    /// <param name="batchPriority">Batch priority that suppose to be assigned to this message</param>
    public void SetBatchPriority(int batchPriority)
    {
      // Values outside 1 to 10 are ignored silently and leave both the priority and the flag
      // unchanged.
      if (batchPriority > 0 && batchPriority <= 10)
      {
        BatchPriority = batchPriority;
        isBatchPrioritySet = true;
      }
    }

    /// <summary>
    /// Checks if BatchPriority for the message is set
    /// </summary>
    /// <returns>true if BatchPriority is set</returns>
    public bool IsBatchPrioritySet()
    {
      return isBatchPrioritySet;
    }

    public int ReceptionErrorLevel
    {
      get
      { return receptionErrorLevel; }
      set
      { receptionErrorLevel = value; }
    }

    public int ErrorStringId
    {
      get
      { return errorStringId; }
      set
      { errorStringId = value; }
    }

    public eMessageScriptCode ScriptStatus { get; set; }
    public eMessageStatus ConfirmStatus { get; set; }
    public string ConfirmStatusDescription { get; set; }
    public bool DoNotifyArchive { get; set; }

    /// <summary>
    /// XmlSerializer cannot serialize dictionary types, so these maps are skipped and not carried
    /// through XML serialization.
    /// </summary>
    [XmlIgnore]
    public Dictionary<string, string> Fields = new Dictionary<string, string>();
    public int MsgIndex = 0;

    public string changedDestinationName = String.Empty;
    public string BatchName = string.Empty;
    public string firstPageInMessage = string.Empty;

    [XmlIgnore]
    public IDictionary<string, string> MappedIndexFields = new Dictionary<String, string>();
    [XmlIgnore]
    public IDictionary<string, string> MappedBatchFields = new Dictionary<String, string>();
    [XmlIgnore]
    public IDictionary<string, string> MappedFolderFields = new Dictionary<string, string>();
    [XmlIgnore]
    public Dictionary<string, string> MappedExpectedTotalFields = new Dictionary<string, string>();
    public XmlDocument InputXml = new XmlDocument();
    public XmlDocument OutputMappedXml = new XmlDocument();

    public string BatchClassName = string.Empty;

    public string BatchDescription = string.Empty;

    /// <summary>
    /// -1 means no priority. Assigning this field directly does not set the flag that
    /// IsBatchPrioritySet reports.
    /// </summary>
    public int BatchPriority = -1;

    public bool BatchEnableAutomaticSeparationAndFormID = false;

    public bool BatchEnableSingleDocBatchProcessing = false;

    public string ConcatenationError = ""; 
      
    public Message()
    {
      // New messages start as New with archive notification on. SetIgnore is the only setter here
      // that can turn that off.
      ConfirmStatus = eMessageStatus.New;
      DoNotifyArchive = true;
    }

    /// <summary>
    /// Set message to rejected.
    /// </summary>
    /// <param name="message"></param>
    public void SetRejected(string message)
    {
      ConfirmStatus = eMessageStatus.DoReject;
      ConfirmStatusDescription = message;
      // The text also goes to the reception error field, so it reaches the archived fields.
      Fields[Config.Brand.BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING] = message;
    }

    /// <summary>
    /// Set message to delayed.
    /// </summary>
    /// <param name="message"></param>
    public void SetDelayed(string message, eBreakCodes breakCode)
    {
      // With no retries left the message is rejected instead, and breakCode is not stored. This
      // method does not decrement retries.
      if (this.retries == 0)
        this.SetRejected(message);
      else
      {
        ConfirmStatus = eMessageStatus.DoDelay;
        ConfirmStatusDescription = message;
        this.DelayBreakCode = (int)breakCode;
      }
    }

    /// <summary>
    /// Set message to confirmed.
    /// </summary>
    /// <param name="message"></param>
    public void SetConfirmed(string message)
    {
      ConfirmStatus = eMessageStatus.DoConfirm;
      ConfirmStatusDescription = message;
    }

    /// <summary>
    /// Set message to retry.
    /// </summary>
    /// <param name="message"></param>
    public void SetRetry(string message)
    {
      ConfirmStatus = eMessageStatus.DoRetry;
      ConfirmStatusDescription = message;
    }

    /// <summary>
    /// Set message to next destination.
    /// </summary>
    /// <param name="message"></param>
    public void SetNextNode(string message)
    {
      ConfirmStatus = eMessageStatus.DoNextNode;
      ConfirmStatusDescription = message;
    }

    /// <summary>
    /// Set message to ignored.
    /// </summary>
    /// <param name="message"></param>
    public void SetIgnore(string message, bool doNotifyArchive)
    {
      ConfirmStatus = eMessageStatus.DoIgnore;
      ConfirmStatusDescription = message;
      DoNotifyArchive = doNotifyArchive;
    }

    /// <summary>
    /// Sets the MessageStatus.
    /// </summary>
    public void SetMessageStatus(eMessageStatus status, string description)
    {
      ConfirmStatus = status;
      ConfirmStatusDescription = description;
      // A reject status also goes through SetRejected, which sets the same two properties again.
      if (status == eMessageStatus.DoReject)
      {
        this.SetRejected(description);
      }
    }

    /// <summary>
    /// Resolves the value of field.
    /// </summary>
    /// <param name="mappingValue">The mapping value.</param>
    /// <param name="mappingPrefix">The mapping prefix.</param>
    /// <returns></returns>
    public string ResolveValue(string mappingValue, string mappingPrefix)
    {
      string resolvedValue = string.Empty;
      // Only values that start with the prefix and end with a brace are looked up. Anything else
      // is returned as given.
      if (!mappingValue.StartsWith(mappingPrefix) || !mappingValue.EndsWith("}"))
      {
        return mappingValue;
      }
      //Check if in the map of self defined fields defined as value
      string tmpKey = mappingValue.Replace(mappingPrefix, "").TrimEnd(new char[] { '}' });
      // The key is the mapping value with every occurrence of the prefix removed, not only the
      // leading one, and all trailing braces trimmed. For example, prefix "{X:" and value
      // "{X:Name}" look up "Name".
      if (Fields.ContainsKey(tmpKey))
      {
        resolvedValue = Fields[tmpKey];
        if (resolvedValue == null)
          resolvedValue = string.Empty;
      }
      // An unknown key or a null entry yields an empty string, never the original mapping text.
      return resolvedValue;
    }
  
    public string GetHashCode(string inpStr)
    {
      // The result is 32 uppercase hex digits, which is BitConverter output with the dashes
      // removed. This overload takes a string and does not replace object.GetHashCode.
      HashAlgorithm hashAlgo = CryptoConfig.CreateFromName("MD5") as HashAlgorithm;
      byte[] srcBytes = Encoding.UTF8.GetBytes(inpStr);
      byte[] dstBytes = hashAlgo.ComputeHash(srcBytes);
      return BitConverter.ToString(dstBytes).Replace("-", "");
    }

    public string GetCurrentTransferID()
    {     // first check if a sourceTransferID is existent, otherwise return the standard
          // A non-empty SourceTransferID takes precedence, and TransferID is returned only when it
          // is empty.
          if (this.SourceTransferID.Length!=0)
          {             //calremex.exe failed when the generated value was longer as 255 characters
                        // so we eventually shorten the sourc Transfer ID and generate a hash-code from the rest

                        //calremexservice throws an error when the following character occur in the file name:
                        //* ? " < > | and if the directory of the file doesn't exist
            var tmpStr = this.SourceTransferID;
            // The result never contains these characters, because the kept prefix ends before the
            // first of them. An ID with none of them is returned unchanged up to 238 characters. A
            // longer one is cut at 205, since 205 plus the dash and the 32-character hash makes
            // exactly 238.
            int iPos = this.SourceTransferID.IndexOfAny(new char[] {'\\', '/', ':', '*', '?', '"', '<', '>' , '|'});
                        //no illegal characters, but the max length is exceeded
            if (iPos == -1 && this.SourceTransferID.Length > 238)
              iPos = 205;

            if (iPos > -1)
            {
              //shorten the string
              if (iPos > 205)
                iPos = 205;
              // For example, a 300-character ID with none of the listed characters becomes its
              // first 205 characters, a '-', and the hash of the other 95. An ID that starts with
              // a listed character becomes only '-' plus the hash of the whole ID.
              tmpStr = this.SourceTransferID.Substring(0, iPos);
              //add the appendix "-"hash-code(rest string)
              tmpStr += '-' + this.GetHashCode(this.SourceTransferID.Substring(iPos, this.SourceTransferID.Length - iPos));
            }
            return tmpStr;
          } else
            return this.TransferID;
    }

    public string TransferID = string.Empty;

    public string SourceTransferID = string.Empty;

    public int DestinationId = -1;
  }
}
