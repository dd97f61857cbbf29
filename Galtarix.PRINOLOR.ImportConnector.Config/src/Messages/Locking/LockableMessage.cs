using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// Tracks one transfer through a lock file named after its transfer ID in the lock store; a
    /// sibling ".invalid" file marks the transfer for manual review and blocks any further locking.
    /// </summary>
    public class LockableMessage : ILockableEntity  
    {
        #region Private Members

        
        private string _lockFilePath = string.Empty;
        private string _lockFileInvalidPath = string.Empty;
        private Message _msg;
        /// <summary>
        /// Null until TrySetExclusiveLock or TryCreateExclusiveLock opens the file; FreeMessage,
        /// DeleteLock and SaveLockFile rely on it being set.
        /// </summary>
        private FileStream _lockedFile;
        private ILog _logger = LogManager.GetLogger(typeof(LockableMessage));
        private MessageInfoEx _mi;
        private string _transferID = string.Empty;
        private ILockStore _lockStore;
        /// <summary>
        /// Set once the ".invalid" marker is seen or created; never cleared on this instance.
        /// </summary>
        private bool _isInvalid;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a lockable message based on a message
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="lockStore">LockStore</param>
        public LockableMessage(Message msg, ILockStore lockStore)
        {
            _msg = msg;
            _transferID = msg.GetCurrentTransferID();
            _lockStore = lockStore;
            _lockFilePath = Path.Combine(_lockStore.GetPath(), _transferID);
            _lockFileInvalidPath = _lockFilePath + ".invalid";
        }

        /// <summary>
        /// Constructs a lockable message based on a transfer id
        /// </summary>
        /// <param name="transferID">string</param>
        /// <param name="lockStore">ILockStore</param>
        public LockableMessage(string transferID, ILockStore lockStore)
        {
            // Leaves _msg null, so an empty lock file read through this instance becomes
            // EmptyMessageInfo and is marked invalid instead of being filled in.
            _transferID = transferID;
            _lockStore = lockStore;
            _lockFilePath = Path.Combine(_lockStore.GetPath(), transferID);
            _lockFileInvalidPath = _lockFilePath + ".invalid";
        }

        #endregion

        #region ILockableEntity Members

        /// <summary>
        /// Gets the locked file name for this message
        /// </summary>
        /// <returns>string</returns>
        public string GetLockFilePath()
        {
            return _lockFilePath;
        }

        /// <summary>
        /// Frees a lock without fully deleting the file
        /// Keeps transferID
        /// </summary>
        /// <returns>bool</returns>
        public bool FreeMessage()
        {
            Release();
            _lockedFile.Close();
            _lockedFile.Dispose();
            _logger.Info("Message lock released : " + _transferID);
            return true;
        }

        /// <summary>
        /// Free's a lock and deletes any associated files
        /// </summary>
        /// <returns>bool</returns>
        public bool DeleteLock()
        {
            Release();
            //reset to safety anyway
            _lockedFile.SetLength(0);
            //delete
            File.Delete(this._lockFilePath);
            _lockedFile.Close();
            _lockedFile.Dispose();
            _logger.Info("Message lock deleted : " + _transferID);
            return true;
        }

        /// <summary>
        /// Tries to set an exclusive lock on a file
        /// Gets a handle to the open file or does nothing
        /// Returns true or false depending on whether 
        /// a lock was possible
        /// </summary>
        /// <returns>bool</returns>
        public bool TrySetExclusiveLock()
        {
            // The invalid marker is checked first so a file flagged for manual review is never
            // reopened or rewritten.
            if (File.Exists(_lockFileInvalidPath))
            {
                _logger.Warn("Lock file is in an ivalid status: " + _transferID);
                _isInvalid = true;

                return false;                
            }

            _logger.Info("Opening existing lock file: " + _transferID);

            // FileMode.Open throws if the lock file does not exist. Sharing only Read and Delete
            // keeps other writers out while this handle is held, but still lets the file be moved
            // or deleted.
            _lockedFile = File.Open(GetLockFilePath(), FileMode.Open, 
                            FileAccess.ReadWrite, FileShare.Read | FileShare.Delete);

            HoldExclusively();
            _lockedFile.Flush(true);

            ReadMessageInfo();

            _logger.Info("Lock file existing and opened successfully : " + _transferID);

            // ReadMessageInfo may have marked the file invalid (empty file without a message), so
            // the lock is reported as not usable even though the handle was opened.
            if( _mi is EmptyMessageInfo || IsInvalid())
                return false;

            return true;
        }
        /// <summary>
        /// Tries to create an exlusive lock
        /// Throws an exception on unsuccessful open
        /// or sharing violation
        /// </summary>
        /// <returns></returns>
        public bool TryCreateExclusiveLock()
        {
            if (File.Exists(_lockFileInvalidPath))
            {
                _logger.Warn("Lock file is in an invalid status: " + _transferID);
                _isInvalid = true;
                
                return false;
            }
            
            _logger.Info("Creating lock file: " + _transferID);

            //this will throw an exception if this file already exists
            //then we need to check to see if its valid, if its not then
            //set invalid.
            //if its good then return false and we should send it to processed
            _lockedFile = File.Open(GetLockFilePath(), FileMode.CreateNew,
                                    FileAccess.ReadWrite, FileShare.Read | FileShare.Delete);
            
            HoldExclusively();
            _lockedFile.Flush(true);

            // A new file is empty, so this fills in default info from the message and writes it,
            // or marks the file invalid when there is no message.
            ReadMessageInfo();

            _logger.Info("Lock created successfully : " + _transferID);

            return true;
        }

        /// <summary>
        /// Paths of the lock files this process holds. Where the file system does not enforce the
        /// FileShare of File.Open (Mono), this set keeps other stores of the process out, and a
        /// record lock keeps other processes out.
        /// </summary>
        private static readonly HashSet<string> _heldLockFiles = new HashSet<string>();

        private void HoldExclusively()
        {
            lock (_heldLockFiles)
            {
                if (!_heldLockFiles.Add(_lockFilePath))
                {
                    _lockedFile.Dispose();
                    throw new IOException("The lock file is in use: " + _lockFilePath);
                }
            }
            try
            {
                _lockedFile.Lock(0, long.MaxValue);
            }
            catch (IOException)
            {
                Release();
                _lockedFile.Dispose();
                throw;
            }
        }

        private void Release()
        {
            lock (_heldLockFiles)
            {
                _heldLockFiles.Remove(_lockFilePath);
            }
        }

        #endregion

        #region Message Lock Status
       
        /// <summary>
        /// Gets the message's current lock status
        /// </summary>
        /// <returns></returns>
        public MessageLockStatus GetLockStatus()
        {
            return (MessageLockStatus)_mi.LockStatus;
        }

        /// <summary>
        /// Determines if this message should be confirmed
        /// based on its current lock status
        /// </summary>
        /// <returns>bool</returns>
        public bool ShouldTryConfirm()
        {
            MessageLockStatus status = GetLockStatus();

            //if the 50 > status < 100
            //try to confirm, otherwise dont
            return( status >= MessageLockStatus.MessageValidated &&
                    status <  MessageLockStatus.MessageDeleted);
        }

        /// <summary>
        /// Updates the status of the message info object
        /// </summary>
        /// <param name="status">MessageLockStatus</param>
        public void UpdateMessageStatus(MessageLockStatus status)
        {
            _mi.LockStatus = (int)status;
            // Written as a 14-digit UTC stamp, e.g. 20240131235959; ReadMessageInfo rejects a
            // record whose date fails IsValidDate.
            _mi.LastModified = DateTime.UtcNow.ToUniversalTime().ToString("yyyyMMddHHmmss");
            SaveLockFile();
            _logger.Info("Updated message lock status: " + status);
        }

        /// <summary>
        /// Sacves the current message info object to the file
        /// Forces updates and writes
        /// </summary>
        private void SaveLockFile()
        {
            if (_lockedFile == null)
            {
                _logger.Warn("There is no file reference. The file will not be updated");
                throw new Exception("Could not update lock file. No file reference.");                                
            }

            // Truncated before writing so a shorter record leaves no trailing bytes of the
            // previous one.
            _lockedFile.Position = 0;
            _lockedFile.SetLength(0);
            _lockedFile.Flush(true);

            Serializer ser = new Serializer();
            string strMI = ser.Serialize(_mi, typeof(MessageInfoEx));
            byte[] newInfo = Encoding.UTF8.GetBytes(strMI);
            _lockedFile.Write(newInfo, 0, newInfo.Length);
            _lockedFile.Flush(true);
        }

        /// <summary>
        /// Same as regular status update but also updated the current destination ID
        /// </summary>
        /// <param name="status">MessageLockStatus</param>
        /// <param name="destinationId">int</param>
        public void UpdateMessageStatus(MessageLockStatus status, int destinationId)
        {
            // The destination is set before the status update so both go into the same save.
            _mi.DestinationId = destinationId;
            UpdateMessageStatus(status);
        }

        public bool SetInvalid()
        {
            try 
            {
                // Returns early if already marked, so repeated calls neither move the file again
                // nor log again.
                if (File.Exists(_lockFileInvalidPath))
                    return true;

                _logger.Warn("Marking lock file as invalid: " + _transferID);

                _isInvalid = true;

                // Moving the file while our handle is open works only because the handle was
                // opened with FileShare.Delete.
                File.Move(_lockFilePath, _lockFileInvalidPath);
                //make sure that 'invalid' files are freed
                FreeMessage();
                
                // Raises an event-log warning so operators know the transfer needs manual
                // intervention.
                LogRegistry.GetLoggerInstanceEx()
                    .LogWarning(this.GetType(), "Lock file is in an invalid state. " +
                        "File marked as invalid and requires manual intervention: " + _transferID,
                        EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.GetLoggerInstanceEx().LogError(typeof(LockStoreFactory), 
                                                       "The lock file is invalid, but could not be marked as invalid. " +
                                                       "Please check lock file and message with transfer ID: " + _transferID,
                                                       ex,EventLogID.TCM_AEF_LOCK_STORE_ERROR);
                // Returns false instead of throwing so callers can continue; the lock file is then
                // left under its normal name.
                return false;
            }
        }

        /// <summary>
        /// Determines whether the lock file has been set to invalid
        /// </summary>
        /// <returns></returns>
        public bool IsInvalid()
        {
            return _isInvalid;
        }

        #endregion

        #region MessageInfo
        /// <summary>
        /// Gets the Info object for a message 
        /// </summary>
        /// <returns>MessageInfoEx</returns>
        public MessageInfoEx GetMessageInfo()
        {
            return _mi;
        }

        private void ReadMessageInfo()
        {            
            byte[] theData = null;

            try
            {
                theData = new byte[_lockedFile.Length];
                // Reads the whole file in one call, which limits the lock record to what an int
                // length can address.
                _lockedFile.Read(theData, 0, (int)_lockedFile.Length);

                // An empty file means a freshly created lock: it gets default info, which is saved
                // only when a message was supplied.
                if (theData == null || theData.Length == 0)
                {
                    //will properly set internal logging
                    //invalid or default info                    
                    CreateDefaultInfo();
                    
                    //we shouldnt save this info if its emptymessage
                    //info
                    if(!(this._mi is EmptyMessageInfo))
                        SaveLockFile();
                    else
                        SetInvalid();
                    
                    return;
                }
            }
            catch (Exception)
            {
                // Any read failure, including from the default-info path, is rethrown as an
                // invalid-status exception naming the file.
                throw new DorvolinInvalidEntityStatusException("Failed to read lock file inrofmation or invalid status for message found in file: " + _lockedFile.Name);
            }

            try
            {
                string lockFileXml = Encoding.UTF8.GetString(theData);
                Serializer ser = new Serializer();
                _mi = (MessageInfoEx)ser.Deserialize(lockFileXml,typeof(MessageInfoEx));
            }
            catch (Exception)
            {
                throw new DorvolinInvalidEntityStatusException("Failed to read XML or invalid status for message found in file: " + _lockedFile.Name);
            }

            // Rewraps the deserialized object as a MessageInfoEx built from its MessageInfo part.
            _mi = new MessageInfoEx(_mi);

            // A record with a bad last-modified date is marked invalid before throwing, so it is
            // not picked up again.
            if (!_mi.IsValidDate())
            {
                SetInvalid();
                throw new DorvolinInvalidEntityStatusException("Invalid last modified date time: " + _lockedFile.Name);
            }

        }

        /// <summary>
        /// Without a message there is no data to build a real record from, so EmptyMessageInfo
        /// stands in and the caller treats the lock as invalid.
        /// </summary>
        private void CreateDefaultInfo()
        {
            if (_msg == null)
            {
                _mi = new EmptyMessageInfo();                
                return;
            }

            // Starts with lock status 0 and the correlation bytes stored as Base64 text so they
            // fit in the serialized record.
            _mi = new MessageInfoEx(_lockStore.GetOwnerId(), _msg.TransferID, _msg.SourceTransferID,
                                                Convert.ToBase64String(_msg.Correlation), 0);
        }

       
        #endregion

    }
}
