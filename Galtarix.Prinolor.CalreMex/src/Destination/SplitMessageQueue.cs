using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    /// <summary>
    /// Splits the Messages according to Batch Metadata.
    ///
    /// Within each batch the containing messages should usually have the same metadata, 
    /// but this is not enforced.
    /// 
    /// </summary>    
    internal class SplitMessageQueue : IEnumerable
    {
        private ILog _logger = LogManager.GetLogger(typeof(SplitMessageQueue));

        private List<Message> _bcMessageQueue;
        private List<List<Message>> _splittedQueues;

        public SplitMessageQueue(List<Message> bcMessageQueue)
        {
            _bcMessageQueue = bcMessageQueue;
            _splittedQueues = new List<List<Message>>();
        }

        public IEnumerator GetEnumerator()
        {
            // The split runs on every enumeration and appends to the same list, so enumerating
            // twice yields each group twice.
            SplitQueue();
            return new SplitMessageQueueEnum(_splittedQueues);
        }

        /// <summary>
        /// Splits Messages Queue in a List of Message Queues where all items have the same first Batchfields metadata.
        /// However the second and following messages must not necessarily have the same metadata.
        /// All Messages of a single splitted Queue can be imported within a single Batch.
        /// </summary>
        private void SplitQueue()
        {
            int idx = 0;
            // An empty input queue throws here, since index 0 is read before the loop checks the
            // count.
            var batchMappedFieldsFirst = _bcMessageQueue[idx].MappedBatchFields; // Metadado of the message
            var messageSubqueue = new List<Message>();

            for ( ; idx < _bcMessageQueue.Count; idx++)
            {
                // Each message is compared with the first message of the current group, not the
                // previous one, so a group's key is fixed by its first member.
                if (CompareBatchFields(batchMappedFieldsFirst, _bcMessageQueue[idx].MappedBatchFields))
                {
                    // Metadata is the same
                    messageSubqueue.Add(_bcMessageQueue[idx]);
                }
                else
                {
                    // Totals are summed before the group is stored, so every stored group already
                    // carries its combined expected totals.
                    SumBatchTotals(messageSubqueue);
                    _splittedQueues.Add(messageSubqueue);  // add SubMessageQueue (with the same MB Metadata) to Queue of Queues 

                    // start a new SubQueue 
                    messageSubqueue = new List<Message>();
                    batchMappedFieldsFirst = _bcMessageQueue[idx].MappedBatchFields; // Restart Metadados
                    messageSubqueue.Add(_bcMessageQueue[idx]); // add first message to SubMessageQueue (new metadata configuration)
                }

            } // for

            // Always true after at least one message, because each group starts with one message
            // added; it only guards the loop-never-ran case.
            if (messageSubqueue.Count > 0)
            {
                SumBatchTotals(messageSubqueue);
                _splittedQueues.Add(messageSubqueue); // add last SubMessageQueue to Queue of Queues
            }
        }

        /// <summary>
        /// Replaces each expected total field with the sum over the group, e.g. "10" and "2.5" in
        /// two messages both become "12.5". Values that fail to parse are logged and left out of
        /// the sum, but a message holding such a value is still overwritten if another message
        /// supplied a parsable one. Parsing and ToString use the current culture.
        /// </summary>
        private void SumBatchTotals(List<Message> subMsgQueue)
        {
            Dictionary<string, decimal> sumDict = new Dictionary<string, decimal>();
            foreach (var msg in subMsgQueue)
            {
                foreach(var batchTotalFieldName in msg.MappedExpectedTotalFields.Keys)
                {
                    decimal batchExpectedTotalValue = 0;
                    if (decimal.TryParse(msg.MappedExpectedTotalFields[batchTotalFieldName], out batchExpectedTotalValue))
                    {
                        if ( ! sumDict.ContainsKey(batchTotalFieldName))
                        {
                            sumDict.Add(batchTotalFieldName, batchExpectedTotalValue);
                        }
                        else
                        {
                            sumDict[batchTotalFieldName] += batchExpectedTotalValue;
                        }
                    }
                    else
                    {
                        _logger.Error(String.Format("The value '{0}' of the BatchExpectedTotal field '{1}' can't be converted to numeric value !",
                            msg.MappedExpectedTotalFields[batchTotalFieldName], batchTotalFieldName));
                    }
                }
            }
            foreach (string batchTotalFieldName in sumDict.Keys)
            {
                var sum =  sumDict[batchTotalFieldName];
                var messagesWithBatchTotalToChange = subMsgQueue.FindAll(msg => msg.MappedExpectedTotalFields.ContainsKey(batchTotalFieldName));
                foreach (var messageToChange in messagesWithBatchTotalToChange)
                {
                    messageToChange.MappedExpectedTotalFields[batchTotalFieldName] = sum.ToString();
                }
            }
        }

        /// <summary>
        /// Only keys present in both dictionaries count; a key missing on either side never breaks
        /// equality, so messages with disjoint fields fall into one group.
        /// </summary>
        private bool CompareBatchFields(IDictionary<string, string> batchMappedFieldsFirst, IDictionary<string, string> batchMappedFieldsNew)
        {
            foreach(var batchFieldKey in batchMappedFieldsNew.Keys)
            {
                // Check only Batchfields that exist in BatchMappedFieldsFirst
                if (batchMappedFieldsFirst.ContainsKey(batchFieldKey))
                {
                    var batchFieldNewValue = batchMappedFieldsNew[batchFieldKey];
                    if (batchFieldNewValue != batchMappedFieldsFirst[batchFieldKey])
                        return false;
                }
            }
            return true;
        }
    }


    internal class SplitMessageQueueEnum : IEnumerator
    {
        private List<List<Message>> _bcSplittedQueues;

        // Enumerators are positioned before the first element
        // until the first MoveNext() call.
        private int _position = -1;

        public SplitMessageQueueEnum(List<List<Message>> bcSplittedQueues)
        {
            _bcSplittedQueues = bcSplittedQueues;
        }

        public bool MoveNext()
        {
            _position++;
            return (_position < _bcSplittedQueues.Count);
        }

        public void Reset()
        {
            _position = -1;
        }

        public object Current
        {
            get
            {
                try
                {
                    return _bcSplittedQueues[_position];
                }
                catch (ArgumentOutOfRangeException)
                {
                    // An index of -1 before MoveNext or past the end surfaces as
                    // InvalidOperationException, as the IEnumerator contract expects.
                    throw new InvalidOperationException();
                }
            }
        }
    }
}
