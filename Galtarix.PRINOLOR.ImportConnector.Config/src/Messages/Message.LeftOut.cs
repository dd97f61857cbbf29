using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using System.Xml;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    /// <summary>
    /// Describes a received message.
    /// </summary>
    public class Message
    {
        #region Public fields
        /// <summary>
        /// Tells whether a valid batch priority was set.
        /// </summary>
        private bool isBatchPrioritySet = false;

        /// <summary>
        /// Destination settings this message is routed to.
        /// </summary>
        public Config.DestinationConfig destConfig;
        /// <summary>
        /// The control is used not to confirm immediately after it was received.
        /// </summary>
        public bool isFaultMessage = false;

        /// <summary>
        /// The control is used to distinguish rejected messages
        /// </summary>
        public bool doRejectMessage;

        /// <summary>
        /// Level to report back in status when receiving incoming messages.
        /// </summary>
        private int receptionErrorLevel;

        public string VRSErrorMsg = "";

        /// <summary>
        ///  Attachments to be decluded from the mapping ouput ( expect the original tif format )
        /// </summary>
        public List<Attachment> BodyAttachments = new List<Attachment>();

        public int MaxConfirmRetries = 5;

        public bool doVRSFailed = false;

        public int DelayBreakCode = 1;

        /// <summary>
        /// Id of the error string kept in Resources.
        /// </summary>
        private int errorStringId;

        /// <summary>
        /// Index of message in the queue
        /// </summary>
        public int MsgIndex = 0;

        /// <summary>
        /// Number of retries when confirming message. Message may be removed from queue if number of confirm tries exceeds max number of retries.
        /// </summary>
        public int retries = 10;

        /// <summary>
        /// Flag telling whether last confirm try (of this message) was successfull.
        /// </summary>
        public bool RetryConfirm = false;

        /// <summary>
        /// Dictionary of message fields that will be archived to AC
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Dictionary<string, string> Fields = new Dictionary<string, string>();

        public string ViewUrl = string.Empty;

        /// <summary>
        /// Content of message attributed be SharedDestinationMessageContext.Correlation
        /// </summary>
        public byte[] Correlation = null;

        public String changedDestinationName = String.Empty;
        #endregion Public fields

        #region Private fields
        public String BatchName = String.Empty;
        
        public string firstPageInMessage = string.Empty;
        
        /// <summary>
        /// Dictionary between xml mapped values and Index Fiels
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IDictionary<string, string> MappedIndexFields = new Dictionary<string, string>();

        /// <summary>
        /// Dictionary between xml mapped values and Batch Fiels
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IDictionary<string, string> MappedBatchFields = new Dictionary<string, string>();

        /// <summary>
        /// Dictionary between xml mapped values and Folder Fiels
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IDictionary<string, string> MappedFolderFields = new Dictionary<string, string>();

        /// <summary>
        /// Dictionary between xml mapped values and Expected Batched Fiels
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Dictionary<string, string> MappedExpectedTotalFields = new Dictionary<string, string>();

        /// <summary>
        /// Xml document containing xml mapped fields and values.
        /// This document is sent to mapping when output mapping is used. 
        /// </summary>
        public XmlDocument InputXml = new XmlDocument();

        /// <summary>
        /// Xml document created by mapping that will be imported into AC.
        /// </summary>
        public XmlDocument OutputMappedXml = new XmlDocument();
        #endregion Private fields

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Message()
        {
            // Every new message starts as New and will notify the archive unless SetIgnore turns
            // that off.
            ConfirmStatus = eMessageStatus.New;
            DoNotifyArchive = true;
        }

        #endregion Constructors

        public string BatchClassName = string.Empty;
        public string BatchDescription = string.Empty;
        public int BatchPriority = -1;
        /// <summary>
        /// Text of the last concatenation failure; empty when there is none.
        /// </summary>
        public String ConcatenationError = "";
        public void SetBatchPriority(int batchPriority)
        {
            // Only 1 to 10 is accepted; other values are ignored silently and leave BatchPriority
            // at -1 and the flag false.
            if (batchPriority > 0 && batchPriority <= 10)
            {
                this.BatchPriority = batchPriority;
                this.isBatchPrioritySet = true;
            }
        }

        public bool IsBatchPrioritySet()
        {
            return this.isBatchPrioritySet;
        }

        public string TransferID = string.Empty;
        public String SourceTransferID = String.Empty;
        public bool BatchEnableAutomaticSeparationAndFormID = false;
        public bool BatchEnableSingleDocBatchProcessing = false;

        public int DestinationId = -1;

        public bool DoNotifyArchive
        {
            get;
            set;
        }

        public int ReceptionErrorLevel
        {
            get { return this.receptionErrorLevel; }
            set { this.receptionErrorLevel = value; }
        }

        public int ErrorStringId
        {
            get { return this.errorStringId; }
            set { this.errorStringId = value; }
        }

        public eMessageScriptCode ScriptStatus
        {
            get;
            set;
        }

        public eMessageStatus ConfirmStatus
        {
            get;
            set;
        }

        public string ConfirmStatusDescription
        {
            get;
            set;
        }

        public void SetRejected(string message)
        {
            // Sets the status, then also writes the text to the reception error field so it
            // reaches the archived fields.
            this.ConfirmStatus = eMessageStatus.DoReject;
            this.ConfirmStatusDescription = message;
            SetErrorField(message);
        }

        private void SetErrorField(string message)
        {
            // The field key comes from the brand provider, so the key name depends on the active
            // brand.
            var reception_error_importing_field = BrandProviderRegistry.Instance().MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING;
            // Overwrites instead of adding, so repeated rejections keep only the latest text and
            // never throw on a duplicate key.
            if (Fields.ContainsKey(reception_error_importing_field))
            {
                Fields[reception_error_importing_field] = message;
            }
            else
            {
                Fields.Add(reception_error_importing_field, message);
            }
        }

        public void SetDelayed(string message, eBreakCodes breakCode)
        {
            // With no retries left a delay becomes a rejection; retries is not decremented here,
            // so callers must count it down.
            if (this.retries == 0)
            {
                SetRejected(message);
                return;
            }

            this.ConfirmStatus = eMessageStatus.DoDelay;
            this.ConfirmStatusDescription = message;
            this.DelayBreakCode = (int)breakCode;
        }

        public void SetConfirmed(string message)
        {
            this.ConfirmStatus = eMessageStatus.DoConfirm;
            this.ConfirmStatusDescription = message;
        }

        public void SetRetry(string message)
        {
            this.ConfirmStatus = eMessageStatus.DoRetry;
            this.ConfirmStatusDescription = message;
        }

        public void SetNextNode(string message)
        {
            this.ConfirmStatus = eMessageStatus.DoNextNode;
            this.ConfirmStatusDescription = message;
        }

        public void SetIgnore(string message, bool doNotifyArchive)
        {
            this.ConfirmStatus = eMessageStatus.DoIgnore;
            this.ConfirmStatusDescription = message;
            this.DoNotifyArchive = doNotifyArchive;
        }

        public void SetMessageStatus(eMessageStatus status, String description)
        {
            this.ConfirmStatus = status;
            this.ConfirmStatusDescription = description;
            // A reject requested through the general setter also goes through SetRejected, so the
            // error field is filled either way.
            if (status == eMessageStatus.DoReject)
            {
                SetRejected(description);
            }
        }

        public string ResolveValue(string mappingValue, string mappingPrefix)
        {
            string returnValue = string.Empty;

            // A value like "{prefix}name}" with the given prefix and a closing brace is looked up
            // in Fields; any other text is returned as a literal.
            if (mappingValue.StartsWith(mappingPrefix) && mappingValue.EndsWith("}"))
            {
                // Replace removes every occurrence of the prefix, not only the leading one, and
                // TrimEnd removes all trailing braces.
                string key = mappingValue.Replace(mappingPrefix, "").TrimEnd('}');
                // An unknown key or a null value resolves to an empty string, never null.
                if (Fields.ContainsKey(key))
                {
                    returnValue = Fields[key];
                    if (returnValue == null)
                    {
                        returnValue = string.Empty;
                    }
                }
            }
            else
            {
                returnValue = mappingValue;
            }

            return returnValue;
        }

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

        /// <summary>
        /// Gets a MD5 hash associated with a string.
        /// We need this because some data might have invalid chars for a filename...
        /// </summary>
        /// <param name="inpStr">The string.</param>
        /// <returns>The md5 corresponding to that string.</returns>
        public string GetHashCode(string inpStr)
        {
            // MD5 here only shortens text to a fixed 32-character hex string that is valid in a
            // file name.
            byte[] data = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(UTF8Encoding.UTF8.GetBytes(inpStr));
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// SourceTransferID wins over TransferID when it is not empty; the result is meant to be
        /// usable in a file name.
        /// </summary>
        public string GetCurrentTransferID()
        {
            if (SourceTransferID.Length > 0)
            {
                String currentTransferID = SourceTransferID;
                // Cut at the first character that is not allowed in a Windows file name, and hash
                // the rest.
                int nPosition = SourceTransferID.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' });
                // An ID with no such character but over 238 characters is cut at 205 as well.
                if ((nPosition == -1) && (this.SourceTransferID.Length > 238))
                    nPosition = 205;
                if (nPosition >= 0)
                {
                    // The kept part is at most 205 characters; with '-' and the 32-character hash
                    // the result is at most 238. For example, "ab:cd" becomes "ab-" plus the hash
                    // of ":cd".
                    if (nPosition > 205)
                        nPosition = 205;
                    currentTransferID = SourceTransferID.Substring(0, nPosition);
                    currentTransferID += '-' + GetHashCode(SourceTransferID.Substring(nPosition, SourceTransferID.Length - nPosition));
                }
                return currentTransferID;
            }
            return TransferID;
        }
    }
}
