namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    using System.Collections.Generic;

    /// <summary>
    /// This class encapsulates a readonly message
    /// </summary>
    public class ReadonlyMessage
    {
        // common part
        public string QueueName;
        /// <summary>
        /// QueueName, MessageId and MessageFileName are copied as references from the source
        /// message, not cloned.
        /// </summary>
        public string MessageId;

        public object DestConfig { get; set; }

        /// <summary>
        /// Message file name
        /// </summary>
        public string MessageFileName;

        /// <summary>
        /// This must be done using indexer because some field names are not proper attribute names
        /// </summary>
        public IDictionary<string, string> Fields = new Dictionary<string, string>();

        /// <summary>
        /// Leaves every string field null and Fields empty but not null.
        /// </summary>
        public ReadonlyMessage()
        {
        }

        /// <summary>
        /// A null msg, or a null Fields collection on it, throws here.
        /// </summary>
        public ReadonlyMessage(Message msg)
        {
            this.QueueName = msg.QueueName;
            this.MessageId = msg.MessageId; 
            this.MessageFileName = msg.MessageFileName;

            // Fields are copied into a new dictionary, so later changes to the source Message
            // fields do not show here. Add would throw on a duplicate key, but that cannot happen
            // when the source is itself a dictionary with unique keys.
            foreach (KeyValuePair<string, string> field in msg.Fields)    // Getting all field values
            {
                this.Fields.Add(field.Key, field.Value);
            }
        }

    }
}
