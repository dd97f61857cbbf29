/*
 * Holds messages in memory in one list per batch class until that list is full or has waited long
 * enough; the caller then takes the messages and resets the list. Each list's waiting time starts
 * when its first message arrives and is kept in a second dictionary under the same batch class
 * name. Reset for one batch class clears both entries. It also deletes the attachment files of
 * that class's messages, the files in the shared list and any empty message folders under the
 * reference folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    internal class MemoryMessageQueue : IMessageQueue
    {
        Galtarix.PRINOLOR.ImportConnector.Config.Logging.ILogger _logger = LogRegistry.GetLoggerInstance();

        /// <summary>
        /// Keyed by batch class name. The stored lists are handed to callers directly, so a change
        /// to a returned list changes the queue.
        /// </summary>
        private Dictionary<string, List<Message>> _messageQueue;
        /// <summary>
        /// Holds the moment the first message entered each batch class list; the expiry checks
        /// measure age from it.
        /// </summary>
        private Dictionary<string, DateTime> _creationTime;
        private int _maxQueueSize;
        private int _maxTimeSeconds;
        private bool _isEnabled;
        private string _queueName;
        /// <summary>
        /// Static, so every queue instance adds to and deletes from the same list;
        /// DeleteReferenceFiles empties it.
        /// </summary>
        public static List<string> FilesToBeDeleted = new List<string>();
        public MemoryMessageQueue(int maxQueueSize, int maxTimeSeconds, string queueName)
        {
            // Reset creates both dictionaries, and the other members rely on them being non-null.
            Reset();
            if (maxQueueSize < 1)
            {
                throw new ArgumentException("Max queue size cannot be less than 1");
            }

            _isEnabled = true;
            _maxQueueSize = maxQueueSize;
            _maxTimeSeconds = maxTimeSeconds;
            _queueName = queueName;
            _logger.LogInfo(GetType(), "Initializing queue ... size=" + maxQueueSize + ", timeout=" + maxTimeSeconds + " seconds ...");
        }

        public void QueueMessage(Message message)
        {
            if (!_isEnabled)
            {
                throw new ArgumentException("The queue is not enabled.");
            }
            string sBatchClassName = message.BatchClassName;
            List<Message> queue = GetBatchClassMsgQueue(sBatchClassName);
            // The limit applies per batch class: with a limit of 10, batch class A can hold 10
            // messages and B another 10. A full list throws instead of dropping the message.
            if (queue.Count == _maxQueueSize)
            {
                throw new ArgumentException("The queue already contains maximum number of messages.");
            }

            // Only the first message into an empty list sets the start time, so later messages do
            // not extend the wait.
            if (queue.Count == 0)
            {
                _creationTime[sBatchClassName] = DateTime.Now;
            }

            // A message whose MessageId is already in the list is ignored without error.
            if (queue.Find(item => item.MessageId == message.MessageId) == null)
            {
                queue.Add(message);
            }
        }

        public List<Message> GetBatchClassMsgQueue(string sBatchClassName)
        {
            List<Message> queue;

            // A new empty list is stored on first lookup. Calls such as HasExpired and
            // GetMessages(name) therefore add the name to GetBatchClassNameList even when no
            // message was queued.
            if (!_messageQueue.ContainsKey(sBatchClassName))
            {
                queue = new List<Message>();
                _messageQueue.Add(sBatchClassName, queue);
            }
            else
            {
                _messageQueue.TryGetValue(sBatchClassName, out queue);
            }

            return queue;
        }

        public List<string> GetBatchClassNameList()
        {
            List<string> queueNameList = new List<string>();
            Dictionary<string, List<Message>>.KeyCollection keyColl = this._messageQueue.Keys;
            if (keyColl != null)
            {
                foreach (string strKey in keyColl)
                {
                    queueNameList.Add(strKey);
                }
            }

            return queueNameList;
        }

        /// <summary>
        /// Returns the seconds left before the time limit, never below 0. With a 300 second limit
        /// and a list started 120 seconds ago, it returns 180. A batch class with no start time
        /// returns 0.
        /// </summary>
        public int GetTimeToExpirationSeconds(string sBatchClassName)
        {
            int seconds = 0;
            if (_creationTime == null)
            {
                return 0;
            }

            DateTime creationTime;
            if (_creationTime.TryGetValue(sBatchClassName, out creationTime))
            {
                TimeSpan ts = DateTime.Now - creationTime;
                seconds = _maxTimeSeconds - (int)ts.TotalSeconds;
                if (seconds < 0)
                {
                    seconds = 0;
                }
            }

            return seconds;
        }

        public bool HasExpired(string sBatchClassName)
        {
            List<Message> queue = GetBatchClassMsgQueue(sBatchClassName);
            _logger.LogInfo(GetType(), _queueName + " for batch class " + sBatchClassName + " queued: " + _messageQueue.Count + "/" + _maxQueueSize);
            // A full list expires at once, whatever its age.
            if (queue.Count == _maxQueueSize)
            {
                _logger.LogInfo(GetType(), _queueName + " queue expired.");
                return true;
            }

            DateTime creationTime = DateTime.Now;
            // When no start time is recorded, TryGetValue overwrites creationTime with
            // DateTime.MinValue, so the age is very large and the checks below report the list as
            // expired.
            _creationTime.TryGetValue(sBatchClassName, out creationTime);
            TimeSpan ts = DateTime.Now - creationTime;
            // A limit of 0 turns off timing only for the first 55 minutes. After that, the next
            // check (age >= 0 seconds) is true and the list expires.
            if (_maxTimeSeconds == 0 && ts.TotalMinutes < 55)
            {
                _logger.LogInfo(GetType(), string.Format("{0} for batch class {1} queue expiration is disabled ...", _queueName, sBatchClassName));
                return false;
            }

            if (ts.TotalSeconds >= _maxTimeSeconds)
            {
                _logger.LogInfo(GetType(), _queueName + " for batch class " + sBatchClassName + "queue expired. Timeout: " + (int)ts.TotalSeconds);
                return true;
            }

            _logger.LogInfo(GetType(), _queueName + " for batch class " + sBatchClassName + " queue expires in: " + GetTimeToExpirationSeconds(sBatchClassName) + " seconds");
            return false;
        }

        public List<Message> GetMessages(string sBatchClassName)
        {
            return GetBatchClassMsgQueue(sBatchClassName);
        }

        /// <summary>
        /// Concatenates the lists of all batch classes, in dictionary key order, into a new list
        /// that refers to the same message objects.
        /// </summary>
        public List<Message> GetMessages()
        {
            List<string> queueNameList = GetBatchClassNameList();
            List<Message> messageList = new List<Message>();

            foreach (string queueName in queueNameList)
            {
                messageList.AddRange(GetBatchClassMsgQueue(queueName));
            }

            return messageList;
        }

        public int GetMessageCount()
        {
            int count = 0;
            if (_messageQueue == null)
            {
                return 0;
            }

            Dictionary<string, List<Message>>.KeyCollection keyColl = _messageQueue.Keys;
            if (keyColl != null)
            {
                foreach (string strKey in keyColl)
                {
                    count += _messageQueue[strKey].Count;
                }
            }

            return count;
        }

        /// <summary>
        /// Replaces both dictionaries without deleting any files, unlike Reset for a single batch
        /// class.
        /// </summary>
        public void Reset()
        {
            _messageQueue = new Dictionary<string, List<Message>>();
            _creationTime = new Dictionary<string, DateTime>();
        }

        public void Reset(string sBatchClassName)
        {
            if (_messageQueue.ContainsKey(sBatchClassName))
            {
                // Files are deleted before the list is removed, because the list is what supplies
                // the attachment paths.
                DeleteReferenceFiles(GetBatchClassMsgQueue(sBatchClassName));
                _messageQueue.Remove(sBatchClassName);
            }

            if (_creationTime.ContainsKey(sBatchClassName))
            {
                _creationTime.Remove(sBatchClassName);
            }
        }

        private void DeleteReferenceFiles(List<Message> ListOfMessgaes)
        {
            _logger.LogInfo(GetType(), "Deleting reference files...");

            try
            {
                foreach (Message msg in ListOfMessgaes)
                {
                    // Only body attachments whose files exist are deleted; a file that cannot be
                    // deleted is logged and the loop moves on.
                    for (int i = 0; i < msg.BodyAttachments.Count; i++)
                    {
                        if (File.Exists(msg.BodyAttachments[i].FilePath))
                        {
                            _logger.LogDebug(GetType(), "Deleting.." + msg.BodyAttachments[i].FilePath);
                            try
                            {
                                File.Delete(msg.BodyAttachments[i].FilePath);
                            }
                            catch(Exception exc)
                            {
                                _logger.LogError(GetType(), "Unable to delete reference files. " + exc.Message);
                            }
                        }
                    }
                }

                foreach (string strFile in MemoryMessageQueue.FilesToBeDeleted)
                {
                    if (File.Exists(strFile))
                    {
                        _logger.LogDebug(GetType(), "Deleting.." + strFile);
                        try
                        {
                            File.Delete(strFile);
                        }
                        catch (Exception exc)
                        {
                            _logger.LogError(GetType(), "Unable to delete reference files. " + exc.Message);
                        }
                    }
                }
                // The shared list is cleared even if some of its files could not be deleted, so
                // those paths are not tried again.
                MemoryMessageQueue.FilesToBeDeleted.Clear();

                //delete all empty folders
                string sReferencePath = Attachment.GetReferencefolder();

                // Only the immediate subfolders of the reference folder are checked, and one is
                // removed only when it holds no files and no subfolders.
                string[] sSubFolders = System.IO.Directory.GetDirectories(sReferencePath);

                foreach (string sMsgFolder in sSubFolders)
                {
                    if ((Directory.GetFiles(sMsgFolder).Length == 0) &&
                       (Directory.GetDirectories(sMsgFolder).Length == 0))
                    {
                        try
                        {
                            Directory.Delete(sMsgFolder);
                        }
                        catch (Exception e)
                        {
                            _logger.LogError(GetType(), "Unable to delete temp folder. " + e.Message);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // An error outside the per-file handlers, such as a reference folder that cannot
                // be listed, ends the cleanup early; the "deleted" message below is logged either
                // way.
                _logger.LogError(GetType(), "Unable to delete reference files. " + exc.Message);
            }

            _logger.LogInfo(GetType(), "Reference files deleted.");
        }
    }
}
