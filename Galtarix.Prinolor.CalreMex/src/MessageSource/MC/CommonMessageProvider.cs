using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.tws;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.Properties;
using log4net;
using eMessageStatus = Galtarix.PRINOLOR.ImportConnector.Messages.eMessageStatus;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource.MC
{
    /// <summary>
    /// Message source on the tsl service of the message server: polls the connection's queues, fetches a
    /// message with its attachments, confirms it (also split into parts) and keeps the message lock of
    /// every worker in the lock store. Every call carries the licence element as its credentials header.
    /// </summary>
    class CommonMessageProvider : IMessageProvider
    {
        protected ConfigInfo _configuration;
        protected ConnectionConfig _config;
        protected ILog _logger;

        private readonly ILicenseProvider _licenseProvider;
        private ILockStore _lockStore;
        private tsl1Service _service;
        private string _lastSystemError = string.Empty;
        private readonly Dictionary<Message, Dictionary<string, string>> _splitMetaInfo = new Dictionary<Message, Dictionary<string, string>>();

        public CommonMessageProvider(ConfigInfo configuration, ConnectionConfig config, ILicenseProvider licenseProvider)
            : this(configuration, config, licenseProvider, null)
        {
        }

        public CommonMessageProvider(ConfigInfo configuration, ConnectionConfig config, ILicenseProvider licenseProvider, ILockStore lockStore)
        {
            _configuration = configuration;
            _config = config;
            _licenseProvider = licenseProvider;
            _lockStore = lockStore;
            _logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// The connection's lock store; taken from the factory on first use, after the service has set its configuration.
        /// </summary>
        private ILockStore LockStore
        {
            get { return _lockStore ?? (_lockStore = LockStoreFactory.GetLockStore(_config.Id)); }
        }

        /// <summary>
        /// The tsl client with the credentials header for the given operation: user "process" and the
        /// connection's password when one is set.
        /// </summary>
        private tsl1Service Service(string function)
        {
            if (_service == null)
            {
                InitializeProvider();
            }
            if (!string.IsNullOrEmpty(_config.McPassword))
                _service.credentials = Licensing.GetLicenseElement(function, "process", ConfigInfo.DecryptPassword(_config.McPassword));
            else
                _service.credentials = Licensing.GetLicenseElement(function);
            return _service;
        }

        #region IMessageProvider

        public void InitializeProvider()
        {
            _service = new tsl1Service();
            _service.Url = _config.TwsUrl;
            _service.Timeout = Settings.Default.Galtarix_No_Conversion_Timeout_Seconds * 1000;
        }

        public void FinalizeProvider()
        {
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }

        /// <summary>
        /// The next message header of the connection's queues. A message that another worker holds
        /// locked comes back as RETRIEVE: the monitor fetches the next one at once.
        /// </summary>
        public Message GetNextMessageHeader()
        {
            Message message = GetNextMessageHeaderLocal();
            if (message == null)
            {
                return null;
            }
            if (!LockStore.LockMessage(message))
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Message {0} is locked by another instance. Skipping ...", message.GetCurrentTransferID());
                message.ConfirmStatus = eMessageStatus.RETRIEVE;
                return message;
            }
            LockStore.UpdateMessageStatus(message.GetCurrentTransferID(), MessageLockStatus.Received);
            return message;
        }

        /// <summary>
        /// Views the message with its root XML and attachments, reads binary references in chunks of
        /// Galtarix_ReadBinaryContentSize_In_KB and maps the server fields. A failure leaves the
        /// message RETREIVAL_INIT_FAILED, to be delayed.
        /// </summary>
        public void RetreiveMessage(Message message, IMessageProcessor processor)
        {
            try
            {
                ViewMessage request = new ViewMessage();
                request.Correlation = message.Correlation;
                request.SelectOptions = new ViewMessageSelectOptions { IncludeRootXml = 1 };
                SelectTypeRepresentation representation = new SelectTypeRepresentation();
                representation.Rank = Settings.Default.Galtarix_FetchAlternativeIfAvailable ? SelectTypeRepresentationRank.ANY : SelectTypeRepresentationRank.ORIGINAL;
                representation.RankSpecified = true;
                representation.AcceptBinaryReference = 1;
                SelectType select = new SelectType();
                select.ApplyTo = SelectTypeApplyTo.ALL;
                select.Representation = new SelectTypeRepresentation[] { representation };
                request.Select = new SelectType[] { select };

                ViewMessageResponse response = Service("ViewMessage").ViewMessage(request);

                MessageStatistics.ErrorType error = MessageStatistics.ErrorType.ErrorNone;
                AddRootXml(message, response.MessageEntry);
                if (response.Attachment != null)
                {
                    for (int i = 0; i < response.Attachment.Length; i++)
                    {
                        Attachment attachment = ToAttachment(message, response.Attachment[i], i + 1);
                        if (attachment.DocConversionError != string.Empty)
                        {
                            error = MessageStatistics.ErrorType.DocConversionError;
                        }
                        message.BodyAttachments.Add(attachment);
                    }
                }
                if (response.MessageEntry.Reception != null)
                {
                    message.ReceptionErrorLevel = response.MessageEntry.Reception.ErrorLevel;
                    if (message.ReceptionErrorLevel > 0 && error == MessageStatistics.ErrorType.ErrorNone)
                    {
                        error = MessageStatistics.ErrorType.ReceptionError;
                    }
                }
                MessageStatistics.CreateInstance().PushMessageData(message.MessageId, _config.ConnectionName, error);

                AddFields(message, response);
                Dictionary<string, string> metaInfo;
                if (_splitMetaInfo.TryGetValue(message, out metaInfo))
                {
                    foreach (KeyValuePair<string, string> field in metaInfo)
                    {
                        message.Fields[field.Key] = field.Value;
                    }
                    _splitMetaInfo.Remove(message);
                }
                message.ConfirmStatus = eMessageStatus.ContentDownloaded;
            }
            catch (Exception e)
            {
                OnSystemError("Cannot retrieve message " + message.MessageId, e);
                message.SetMessageStatus(eMessageStatus.RETREIVAL_INIT_FAILED, "The message could not be retrieved: " + e.Message);
                message.DelayBreakCode = Config.Brand.BrandProviderRegistry.Instance().GetBreakCodeForMessageException();
            }
        }

        public void ConfirmMessages(IMessageQueue queue)
        {
            ConfirmMessages(queue.GetMessages());
        }

        public void ConfirmMessages(List<Message> messages)
        {
            foreach (Message message in messages)
            {
                ConfirmMessage(message);
            }
        }

        /// <summary>
        /// Sends the message's state to the server and records the answer: CONFIRMED (CONFIRMED_SPLIT for
        /// parts of a split message), DELAYED or REJECTED. A failed confirmation is kept for retry.
        /// </summary>
        public void ConfirmMessage(Message message)
        {
            int breakCode;
            ConfirmMessageStatus status = GetConfirmStatus(message, out breakCode);
            string transferId = message.GetCurrentTransferID();
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Confirming message ID={0} as {1} ({2})", message.MessageId, status.ToString(), message.ConfirmStatus.ToString());
            try
            {
                ConfirmMessage request = new ConfirmMessage();
                request.Correlation = message.Correlation;
                request.Status = status;
                request.Note = message.ConfirmStatusDescription;
                if (status == ConfirmMessageStatus.DELAY)
                {
                    request.BreakCode = breakCode;
                    request.BreakCodeSpecified = true;
                }
                Service("ConfirmMessage").ConfirmMessage(request);

                message.RetryConfirm = false;
                message.ConfirmStatus = ConfirmedStatus(message, status);
                if (!string.IsNullOrEmpty(transferId))
                {
                    LockStore.DeleteLock(transferId);
                }
            }
            catch (Exception e)
            {
                OnSystemError("Cannot confirm message " + message.MessageId, e);
                message.RetryConfirm = true;
                if (!string.IsNullOrEmpty(transferId))
                {
                    LockStore.UpdateMessageStatus(transferId, message.MaxConfirmRetries > 0 ? MessageLockStatus.ConfirmRetry : MessageLockStatus.ConfirmFailed);
                }
            }
        }

        public bool TestConnection(out string connectMessage)
        {
            try
            {
                InterfaceProperties properties = Service("GetInterfaceProperties").GetInterfaceProperties(new GetInterfaceProperties());
                connectMessage = "Connected, interface version " + properties.Version;
                return true;
            }
            catch (Exception e)
            {
                connectMessage = e.Message;
                return false;
            }
        }

        public bool IsLicenseOk()
        {
            return _licenseProvider.IsLicenseOk();
        }

        /// <summary>
        /// Splits the message into one part per XML document and returns the messages the server made of them.
        /// </summary>
        public void OnConfirmMessageEx(Message msg, List<XmlDocument> XmlDocuments, out List<Message> response)
        {
            List<SubdivisionPartType> parts = new List<SubdivisionPartType>();
            for (int i = 0; i < XmlDocuments.Count; i++)
            {
                parts.Add(new SubdivisionPartType { Attachment = new AttachmentType[] { NewPart("part" + (i + 1) + ".xml", Encoding.UTF8.GetBytes(XmlDocuments[i].OuterXml)) } });
            }
            response = ConfirmSplit(msg, parts, null);
        }

        /// <summary>
        /// Splits the message into the parts a split script made; each part's values are added to the fields of its message.
        /// </summary>
        public void OnConfirmMessageEx(Message msg, List<MsgSubdivision> importparts, out List<Message> response)
        {
            List<SubdivisionPartType> parts = new List<SubdivisionPartType>();
            List<Dictionary<string, string>> metaInfo = new List<Dictionary<string, string>>();
            foreach (MsgSubdivision subdivision in importparts)
            {
                List<AttachmentType> attachments = new List<AttachmentType>();
                foreach (MessagePart part in subdivision.BinaryParts)
                {
                    if (part is XmlPart)
                        attachments.Add(NewPart(part.Filename, Encoding.UTF8.GetBytes(((XmlPart)part).Content.OuterXml)));
                    else if (part is BinaryPart)
                        attachments.Add(NewPart(part.Filename, ((BinaryPart)part).Content));
                }
                parts.Add(new SubdivisionPartType { Address = subdivision.Address, Attachment = attachments.ToArray() });
                metaInfo.Add(subdivision.MetaInfo);
            }
            response = ConfirmSplit(msg, parts, metaInfo);
        }

        public string GetLastSystemError()
        {
            return _lastSystemError;
        }

        #endregion

        #region Overridables

        /// <summary>
        /// Polls the queues in their order and returns the first message found.
        /// </summary>
        protected virtual Message GetNextMessageHeaderLocal()
        {
            int noNewMsgCount = 0;
            foreach (string queue in _config.QueueList)
            {
                ReceiveMessageResponse response = PollQueue(queue, ref noNewMsgCount, _config.QueueList.Count);
                if (response != null)
                {
                    return WsMessage2Message(response, queue);
                }
            }
            return null;
        }

        /// <summary>
        /// Receives the next message header of a queue; null when the queue is empty. noNewMsgCount counts
        /// the empty queues of a pass over numQueues queues.
        /// </summary>
        protected virtual ReceiveMessageResponse PollQueue(string queue, ref int noNewMsgCount, int numQueues)
        {
            ReceiveMessageResponse response = Service("ReceiveMessage").ReceiveMessage(new ReceiveMessage { Queue = queue });
            if (response == null || response.MessageEntry == null)
            {
                noNewMsgCount++;
                if (noNewMsgCount >= numQueues)
                {
                    _logger.Debug(string.Format("\"{0}\" No new messages in {1} queue(s).", _config.ConnectionName, numQueues));
                }
                return null;
            }
            return response;
        }

        /// <summary>
        /// Makes a message header of a received entry: correlation, id, file name, subject and the first
        /// originator and recipient addresses and the root XML's element and namespace (the XML type),
        /// which the destination lookup compares.
        /// </summary>
        protected virtual Message WsMessage2Message(ReceiveMessageResponse response, string queue)
        {
            MessageEntryType entry = response.MessageEntry;
            Message message = new Message();
            message.QueueName = queue;
            message.Correlation = entry.Correlation;
            message.TransferID = BitConverter.ToString(entry.Correlation ?? new byte[0]).Replace("-", "");
            if (entry.General != null)
            {
                message.MessageId = entry.General.MessageID;
                message.MessageFileName = entry.General.FileName;
                message.RecipientSubject = entry.General.Subject ?? string.Empty;
            }
            message.RecipientAddress = FirstAddress(entry.Recipient, a => a.Number);
            message.RecipientService = FirstAddress(entry.Recipient, a => a.Service);
            message.OriginatorAddress = FirstAddress(entry.Originator, a => a.Number);
            message.RecipientList = message.RecipientAddress;
            if (entry.RootXml != null && entry.RootXml.Any != null)
            {
                message.XmlRootElement = entry.RootXml.Any.LocalName;
                message.XmlNamespace = entry.RootXml.Any.NamespaceURI;
            }
            message.ConfirmStatus = eMessageStatus.HeaderDownloaded;
            return message;
        }

        /// <summary>
        /// Adds the fields every source has: the file names and hierarchical positions of the attachments.
        /// </summary>
        protected virtual void AddFields(Message message, ViewMessageResponse tcossMessage)
        {
            List<string> names = new List<string>();
            List<string> positions = new List<string>();
            foreach (Attachment attachment in message.BodyAttachments)
            {
                names.Add(attachment.FileName);
                positions.Add(attachment.HierarchicalPosition);
            }
            message.Fields[Config.Brand.BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_MESSAGE_FILE_NAMES] = string.Join(";", names.ToArray());
            message.Fields[Config.Brand.BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_HIERARCHICAL_POSITIONS] = string.Join(";", positions.ToArray());
        }

        protected virtual void OnSystemError(string text, Exception e)
        {
            _lastSystemError = text + ": " + e.Message;
            LogRegistry.GetLoggerInstance().LogError(GetType(), text, e);
        }

        protected virtual void ClearSystemError()
        {
            _lastSystemError = string.Empty;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Server confirmation and break code for the message's state. Imported, confirmed and ignored
        /// messages are confirmed, next-node ones go on, rejected ones are rejected; every other state
        /// (delayed, retry, failed retrieval, not processed) is delayed so that the server offers the
        /// message again.
        /// </summary>
        internal static ConfirmMessageStatus GetConfirmStatus(Message message, out int breakCode)
        {
            breakCode = message.DelayBreakCode;
            switch (message.ConfirmStatus)
            {
                case eMessageStatus.DoConfirm:
                case eMessageStatus.DoIgnore:
                case eMessageStatus.Confirmed_Ok:
                case eMessageStatus.Confirmed_ProcessedWithErrors:
                case eMessageStatus.Imported:
                    return ConfirmMessageStatus.OK;
                case eMessageStatus.DoNextNode:
                    return ConfirmMessageStatus.AT_NEXT_NODE;
                case eMessageStatus.DoReject:
                case eMessageStatus.rejected:
                case eMessageStatus.Invalid:
                case eMessageStatus.Failed:
                case eMessageStatus.FaultMessageRejected:
                case eMessageStatus.Confirmed_RejectedToSender:
                    return ConfirmMessageStatus.REJECT;
                default:
                    return ConfirmMessageStatus.DELAY;
            }
        }

        private static eMessageStatus ConfirmedStatus(Message message, ConfirmMessageStatus status)
        {
            switch (status)
            {
                case ConfirmMessageStatus.DELAY:
                    return eMessageStatus.DELAYED;
                case ConfirmMessageStatus.REJECT:
                    return eMessageStatus.REJECTED;
                default:
                    return message.ScriptStatus == eMessageScriptCode.SPLIT_MESSAGE_EX ? eMessageStatus.CONFIRMED_SPLIT : eMessageStatus.CONFIRMED;
            }
        }

        private List<Message> ConfirmSplit(Message msg, List<SubdivisionPartType> parts, List<Dictionary<string, string>> metaInfo)
        {
            List<Message> messages = new List<Message>();
            try
            {
                ConfirmMessageEx request = new ConfirmMessageEx();
                request.Correlation = msg.Correlation;
                request.Status = ConfirmMessageExStatus.OK;
                request.Note = "Message split into " + parts.Count + " parts.";
                request.Subdivision = new SubdivisionType { Part = parts.ToArray() };
                ConfirmMessageExResponse response = Service("ConfirmMessageEx").ConfirmMessageEx(request);

                MessageEntryType[] entries = response.SubdivisionResponse ?? new MessageEntryType[0];
                for (int i = 0; i < entries.Length; i++)
                {
                    Message part = WsMessage2Message(new ReceiveMessageResponse { MessageEntry = entries[i] }, msg.QueueName);
                    part.SourceTransferID = msg.GetCurrentTransferID();
                    if (metaInfo != null && i < metaInfo.Count && metaInfo[i] != null)
                    {
                        _splitMetaInfo[part] = metaInfo[i];
                    }
                    messages.Add(part);
                }
                msg.ConfirmStatus = eMessageStatus.CONFIRMED_SPLIT;
                LockStore.DeleteLock(msg.GetCurrentTransferID());
            }
            catch (Exception e)
            {
                OnSystemError("Cannot split message " + msg.MessageId, e);
                msg.SetDelayed("The message could not be split: " + e.Message, eBreakCodes.E_ImportFailed);
            }
            return messages;
        }

        private static AttachmentType NewPart(string fileName, byte[] content)
        {
            AttachmentType attachment = new AttachmentType();
            attachment.BinaryFileName = fileName;
            attachment.BinaryContent = content;
            return attachment;
        }

        private static string FirstAddress(RecipientType recipient, Func<AddressType, string> part)
        {
            if (recipient == null || recipient.Address == null || recipient.Address.Length == 0)
                return string.Empty;
            return part(recipient.Address[0]) ?? string.Empty;
        }

        /// <summary>
        /// The root XML of the message becomes an attachment holding it; its element names the XML type
        /// the destination lookup compares.
        /// </summary>
        private void AddRootXml(Message message, MessageEntryType entry)
        {
            if (entry == null || entry.RootXml == null || entry.RootXml.Any == null)
                return;
            XmlDocument rootXml = new XmlDocument();
            rootXml.AppendChild(rootXml.ImportNode(entry.RootXml.Any, true));
            message.XmlRootElement = rootXml.DocumentElement.LocalName;
            message.XmlNamespace = rootXml.DocumentElement.NamespaceURI;

            Attachment attachment = new Attachment(message.QueueId);
            attachment.FileName = "RootXml.xml";
            attachment.OriginalFileName = attachment.FileName;
            attachment.Extension = ".xml";
            attachment.ContentType = "text/xml";
            attachment.OriginalContentType = Attachment.eContentType.ROOT_XML;
            attachment.rootXml = rootXml;
            attachment.Content = Encoding.UTF8.GetBytes(rootXml.OuterXml);
            attachment.HierarchicalPosition = "0";
            message.BodyAttachments.Add(attachment);
        }

        private Attachment ToAttachment(Message message, AttachmentType source, int position)
        {
            string name = source.PrinolorFileName ?? source.BinaryFileName ?? ("attachment" + position);
            Attachment attachment = new Attachment(message.QueueId);
            attachment.FileName = name;
            attachment.OriginalFileName = name;
            attachment.LongOrBinaryFileName = source.BinaryFileName ?? name;
            attachment.OriginalFileWithPath = string.IsNullOrEmpty(source.PrinolorFolder) ? name : Path.Combine(source.PrinolorFolder, name);
            attachment.Extension = Path.GetExtension(name);
            attachment.ContentType = ContentTypeOf(attachment.Extension);
            attachment.IsBody = source.TextContent != null && source.BinaryContent == null && source.BinaryReference == null;
            attachment.HierarchicalPosition = position.ToString();
            attachment.CreationDate = DateTime.Now;
            attachment.ModificationDate = attachment.CreationDate;

            byte[] content = source.BinaryContent;
            if (content == null && !string.IsNullOrEmpty(source.BinaryReference))
                content = ReadBinary(source.BinaryReference);
            if (content == null && source.TextContent != null)
                content = Encoding.UTF8.GetBytes(source.TextContent);
            if (content == null)
            {
                attachment.DocConversionError = "The server delivered no content for " + name;
                content = new byte[0];
            }
            attachment.OriginalContentType = attachment.IsImage ? Attachment.eContentType.BINARY_IMAGE :
                (attachment.IsBody ? Attachment.eContentType.TEXT : Attachment.eContentType.BINARY_nonIMAGE);
            attachment.Content = content;
            return attachment;
        }

        private byte[] ReadBinary(string reference)
        {
            int chunk = Settings.Default.Galtarix_ReadBinaryContentSize_In_KB * 1024;
            using (MemoryStream content = new MemoryStream())
            {
                try
                {
                    while (true)
                    {
                        ReadBinaryContentResponse part = Service("ReadBinaryContent").ReadBinaryContent(
                            new ReadBinaryContent { BinaryReference = reference, Offset = (int)content.Length, Size = chunk });
                        if (part.Content != null)
                            content.Write(part.Content, 0, part.Content.Length);
                        if (part.EndOfContent || part.Content == null || part.Content.Length == 0)
                            break;
                    }
                }
                finally
                {
                    Service("CloseBinaryReference").CloseBinaryReference(new CloseBinaryReference { BinaryReference = reference });
                }
                return content.ToArray();
            }
        }

        private static string ContentTypeOf(string extension)
        {
            switch ((extension ?? string.Empty).ToLowerInvariant())
            {
                case ".tif":
                case ".tiff": return "image/tiff";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".bmp": return "image/bmp";
                case ".gif": return "image/gif";
                case ".pdf": return "application/pdf";
                case ".xml": return "text/xml";
                case ".txt": return "text/plain";
                case ".htm":
                case ".html": return "text/html";
                default: return "application/octet-stream";
            }
        }

        #endregion
    }
}
