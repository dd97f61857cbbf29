using System;
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    /// <summary>
    /// Union replacement for objects of type Galtarix.PRINOLOR.ImportConnector.Messages.Message. This message type
    /// is safe to send to destination token providers by value, as its fields contain serializable types.
    /// NOTE: This is not an actual message, it can't be used inside an import node, it has no methods or
    /// functionality, only acts as a data container.
    /// </summary>
    public class ReadonlyMessage
    {
        private object _DestConfig;
        /// <summary>
        /// The copy constructor never sets this, so it stays null until assigned.
        /// </summary>
        public object DestConfig { get => _DestConfig; set => _DestConfig = value; }

        public string QueueName;
        public string MessageId;
        public string MessageFileName;
        public int QueueId;
        public IDictionary<string, string> Fields = new Dictionary<string, string>();

        public ReadonlyMessage() { }

        /// <summary>
        /// Constructs a read-only message instance from an existing original import node message.
        /// </summary>
        /// <param name="msg">Original import node message</param>
        public ReadonlyMessage(PRINOLOR.ImportConnector.Messages.Message msg)
        {
            QueueName = msg.QueueName;
            MessageId = msg.MessageId;
            MessageFileName = msg.MessageFileName;
            QueueId = msg.QueueId;

            // The fields are copied entry by entry into a new dictionary, so later edits to either
            // collection do not reach the other.
            foreach (KeyValuePair<string, string> fieldTuple in msg.Fields)
            {
                Fields.Add(fieldTuple.Key, fieldTuple.Value);
            }
        }
    }

    /// <summary>
    /// Contents service conversion result class
    /// </summary>
    public class ConversionResult
    {
        /// <summary>
        /// A new result reports code 0 with an empty message.
        /// </summary>
        public int Code = 0;
        public string Message = String.Empty;
    }
}
