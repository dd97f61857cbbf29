/*
 * Records, per message id, when a message arrived, from which connection and with what error, and
 * counts those records over a recent time window. PushMessageData adds or updates a record and
 * then prunes records older than one day. The count methods filter by age and connection through
 * GetReceivedMessagesData. The public methods wrap their dictionary work in the one static mutex,
 * which the private filter method expects its caller to already hold.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource.MC
{
    class MessageStatistics
    {
        internal enum ErrorType
        {
            ErrorNone = 0,
            DocConversionError = 1,
            ReceptionError = 2,

            UnknowError = 20
        }
        internal class MessageData
        {
            string messageId = null;
            /// <summary>
            /// Set from local DateTime.Now when the record is created, and never changed
            /// afterwards.
            /// </summary>
            DateTime receivedTime;
            ErrorType error;
            string connectionName;

            public ErrorType Error { get { return error; } set { error = value; } }

            public string ConnectionName  { get  { return connectionName; } }
            public string MessageId { get { return messageId; } } 
            internal MessageData(string messageId, string connectionName, ErrorType error)
            {
                this.messageId = messageId;
                this.connectionName = connectionName;
                this.error = error;
                this.receivedTime = DateTime.Now;
            }

            /// <summary>
            /// Used only by Clone, so query results are copies and later Error updates do not reach
            /// them.
            /// </summary>
            private MessageData(MessageData rhs)
            {
                this.messageId = rhs.messageId;
                this.connectionName = rhs.connectionName;
                this.error = rhs.error;
                this.receivedTime = rhs.receivedTime;
            }
            /// <summary>
            /// Age is truncated to whole seconds; a record received 90.7 seconds before sinceTime
            /// returns 90.
            /// </summary>
            public int GetMessageAge(DateTime sinceTime)
            {
                TimeSpan age = sinceTime - this.receivedTime;
                return (int)TimeSpan.Parse(age.ToString()).TotalSeconds;
            }

            public MessageData Clone()
            {
                return new MessageData(this);
            }
        }

        /// <summary>
        /// One mutex for the whole process, shared by instance creation and every dictionary
        /// operation below.
        /// </summary>
        private static Mutex mxlock = new Mutex();
        private static MessageStatistics instance = null;
        private const int MINUTES_IN_A_DAY = 1440;
        private const int SECONDS_PER_MINUTE = 60;

        /// <summary>
        /// Keyed by message id, so each id has at most one record.
        /// </summary>
        public Dictionary<string, MessageStatistics.MessageData> m_messages;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(MessageStatistics));

        private MessageStatistics()
        {
            m_messages = new Dictionary<string, MessageStatistics.MessageData>();
        }

        public static MessageStatistics CreateInstance()
        {           
            if (instance == null)
            {
                mxlock.WaitOne();
                instance = new MessageStatistics();
                mxlock.ReleaseMutex();
            }

            return instance;
        }
        
        public bool PushMessageData(string messageId, string connectionName, ErrorType error)
        {
            mxlock.WaitOne();
            _logger.Debug("Push MessageData, MessageId = " + messageId);
            // A repeated id keeps its first received time and connection; only the error is
            // overwritten.
            if (!m_messages.ContainsKey(messageId))
            {
                m_messages.Add(messageId, new MessageData(messageId, connectionName, error));
            }
            else
            {
                m_messages[messageId].Error = error;
            }
            mxlock.ReleaseMutex();
            // Called after the mutex is released; CleanupMessageData takes the mutex itself.
            CleanupMessageData();

            return true;
        }

        public void CleanupMessageData()
        {
            mxlock.WaitOne();
            // Iterating a copy lets entries be removed from m_messages inside the loop without
            // breaking the enumeration.
            Dictionary<string, MessageData> localCopy = new Dictionary<string, MessageData>(m_messages);
            DateTime currentTime = DateTime.Now;
            foreach (MessageData msg in localCopy.Values)
            {
                // The limit is 1440 * 60 = 86400 seconds, so only records more than one day old
                // are dropped.
                if (msg.GetMessageAge(currentTime) > MINUTES_IN_A_DAY * SECONDS_PER_MINUTE)
                {
                    m_messages.Remove(msg.MessageId);
                    _logger.Debug("Removed MessageData, MessageId = " + msg.MessageId);
                }
            }
            mxlock.ReleaseMutex();
        }

        /// <summary>
        /// Does not lock, so callers must hold mxlock. The name "all" matches every connection, and
        /// each match is returned as a clone.
        /// </summary>
        List<MessageData> GetReceivedMessagesData(int sinceMins = MINUTES_IN_A_DAY, string connectinName = "all")
        {
            List<MessageData> findedMsgs = new List<MessageData>();

            int interval = sinceMins * SECONDS_PER_MINUTE;
            DateTime now = DateTime.Now;
            foreach(MessageData msg in m_messages.Values)
            {
                // The comparison is strict, so with sinceMins = 5 a record exactly 300 seconds old
                // is excluded.
                if (msg.GetMessageAge(now) < interval)
                {
                    if (connectinName == "all" || connectinName == msg.ConnectionName)
                        findedMsgs.Add(msg.Clone());
                }
            }

            return findedMsgs;
        }

        public int GetReceivedMessageCount(int sinceMins = MINUTES_IN_A_DAY, string connectinName = "all")
        {
            // A longer window is clamped to one day, so sinceMins = 2000 counts as 1440.
            if (sinceMins > MINUTES_IN_A_DAY)
                sinceMins = MINUTES_IN_A_DAY;

            int count = 0;
            mxlock.WaitOne();
            count = GetReceivedMessagesData(sinceMins, connectinName).Count;
            mxlock.ReleaseMutex();

            return count;
        }

        public int GetReceivedMessageCountWithError(int sinceMins = MINUTES_IN_A_DAY, string connectinName = "all", ErrorType error = MessageStatistics.ErrorType.DocConversionError)
        {
            int count = 0;

            mxlock.WaitOne();
            List<MessageData> findedMsgs = GetReceivedMessagesData(sinceMins, connectinName);

            foreach (MessageData msg in findedMsgs)
            {
                // Only records whose error equals the requested type are counted; the default type
                // is DocConversionError.
                if (msg.Error == error)
                    ++count;
            }
            mxlock.ReleaseMutex();

            return count;
        }
    }
}
