/*
 * Tracks messages locked through files in a shared folder. It keeps one ILockableEntity per
 * transfer ID in a dictionary and passes the actual file work to that entity. A message enters
 * through one of the LockMessage overloads, which either create a new lock or open an existing one
 * exclusively. Later calls look up the same entry by transfer ID to update its status, read its
 * info, free it or delete it. Failures are retried through RetryHelper with the two constants
 * below, and when the retries fail, several paths call LockStoreFactory.SwitchLockStoreOff with
 * the owner id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;

using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
	/// <summary>
	/// Lockstore implementation in the concept of filesharing
	/// </summary>
	class FileShareLockStore:ILockStore
	{
		/// <summary>
		/// Interval passed to RetryHelper.Do by Retry and RetryUpdates, together with
		/// RETRY_MAX_TIMES as the attempt limit.
		/// </summary>
		const int RETRY_TIME_MILISECONDS = 10000;   //  10 seconds
		const int RETRY_MAX_TIMES = 5;				//  5 retries

		//logger instance
		private ILog _logger = LogManager.GetLogger(typeof(FileShareLockStore));

		/// <summary>
		/// Path to storage where lockstore is maintained
		/// </summary>
		private string _lockStorePath = string.Empty;

		/// <summary>
		/// Collection of locked messagese
		/// TransferID-Message
		/// </summary>
		private IDictionary<string, ILockableEntity> _lockedMessages;

		/// <summary>
		/// Returned by GetOwnerId and passed to LockStoreFactory.SwitchLockStoreOff whenever this
		/// store gives up.
		/// </summary>
		private int _ownerId;

		/// <summary>
		/// Lock store constructor.
		/// </summary>
		/// <param name="lockStorePath">Store lock store path (By default this is the same folder as is used for Monitored folder.</param>
		public FileShareLockStore(int ownerId, string lockStorePath)
		{
			_logger.Debug("->FileShareLockStore()");
			// The path must be assigned before the checks below, because both
			// CheckCreateLockStorePath and TryIfStoreWritable (through GetPath) read it.
			_lockStorePath = lockStorePath;

			// A missing folder is created here. If the folder can't be made ready or written, the
			// store is switched off and the constructor throws, so no half-built instance is
			// returned.
			if (!CheckCreateLockStorePath())
			{
				LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				throw new IOException("Unable to create lock store folder");
			}
			if (!IsStoreWritable())
			{
				LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				throw new IOException("Defined lock store path is not writable for the current user");
			}

			// Keyed by transfer ID. Every later public call finds its lock here, so a transfer ID
			// that was never locked through this instance is unknown to them.
			_lockedMessages = new Dictionary<string, ILockableEntity>();
			_ownerId = ownerId;

			_logger.Debug("<-FileShareLockStore()");
		}

		/// <summary>
		/// Locks message for exclusive usage bz given transfer id
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public bool LockMessage(string transferID)
		{
			bool success = false;
			ILockableEntity message = null;
			try
			{
				// This overload opens an existing lock file exclusively (TrySetLock) rather than
				// creating one, and records the entry only when that succeeds.
				message = new LockableMessage(transferID, this);
				success = TrySetLock(message);
				if (success)
				{
					// Dictionary.Add throws for a transfer ID that is already present. That throw
					// lands in the catch below, which switches the store off and returns false.
					_lockedMessages.Add(transferID, message);
				}
				return (success);
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Message lock file error: " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				return false;
			}
		}

		/// <summary>
		/// Locks the message for exclusive usage by KC
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public bool LockMessage(Message msg)
		{
			bool success = false;
			ILockableEntity message = null;
			try
			{
				message = new LockableMessage(msg, this);
				// Creates a new lock file. When one already exists, TryCreateLock falls back to
				// opening it exclusively.
				success = TryCreateLock(message);
			}
			catch (DirectoryNotFoundException)
			{
				// The lock folder may have been removed after construction. It is created again
				// and the lock is tried once more.
				if (!CheckCreateLockStorePath())
				{
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
					// Reports the message as locked even though the folder could not be restored,
					// the same outcome as the general catch below.
					return true;
				}
				success = TryCreateLock(message);
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Message lock file error: " + msg.GetCurrentTransferID(), ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				//disable lockstore so that allwas the messages are fallthrough
				return true;
			}

			if (success)
			{
				// This Add sits outside the try, so a transfer ID already in the dictionary throws
				// ArgumentException to the caller.
				_lockedMessages.Add(msg.GetCurrentTransferID(), message);
			}

			return success;
		}

		/// <summary>
		/// Is the message status appropriate for conformation
		///  
		/// Important: when lock file is loaded and hold and is not set as exclusve lock, 
		/// then the message has been confirmed and deleted by another instance, 
		/// or it's status has been changed in maner incompatible with KC processing.
		/// 
		/// Note: should be changed with TryConfirm Method with callback
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public bool ShouldTryConfirm(string transferID)
		{
			try
			{
				// An unknown transfer ID throws KeyNotFoundException from the indexer, which is
				// caught, so the result is false.
				return _lockedMessages[transferID].ShouldTryConfirm();
			}
			catch (Exception ex)
			{
				_logger.Error("Error checking locking file message confirm status.", ex);
				return false;
			}
		}

		/// <summary>
		/// Frees message's fall into another instance
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public bool FreeMessage(string transferID)
		{
			// Starts as true, so freeing a transfer ID that isn't in the dictionary counts as
			// success.
			bool success = true;

			try
			{
				if (_lockedMessages.ContainsKey(transferID))
				{
					success = _lockedMessages[transferID].FreeMessage();
					// The entry is removed whenever FreeMessage returned, even when it returned
					// false.
					_lockedMessages.Remove(transferID);
				}
				return success;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not free message lock file " + transferID + ". Retrying.", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);

				// On retry failure the entry stays in the dictionary, so a later FreeMessage or
				// DeleteLock call can try again.
				if (!Retry(() => _lockedMessages[transferID].FreeMessage()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not free message lock file with retries. " + transferID + ".", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					return false;
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Message lock file free, but with retries. " + transferID + ".", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
					_lockedMessages.Remove(transferID);
					return true;
				}
			}
		}

		/// <summary>
		/// Deletes the message lock
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public bool DeleteLock(string transferID)
		{
			bool success = false;
			try
			{
				// The indexer runs first, so an unknown transfer ID throws here and goes through
				// the retry path below, where it ends with false.
				success = _lockedMessages[transferID].DeleteLock();
				if (_lockedMessages.ContainsKey(transferID))
				{
					_lockedMessages.Remove(transferID);
				}
				return success;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not delete message lock file " + transferID + ". Retrying.", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!Retry(() => _lockedMessages[transferID].DeleteLock()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not delete message lock file with retries. " + transferID + ".", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					return false;
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Message lock file deleted, but with retries. " + transferID + ".", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
					return true;
				}
			}
		}

		/// <summary>
		/// Updates message lock status
		/// </summary>
		/// <param name="transferID"></param>
		/// <param name="messageLockStatus"></param>
		public void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus)
		{
			try
			{
				// When the first update throws, RetryUpdates repeats it. If the retries also fail,
				// the store is switched off, and the caller gets no result either way.
				_lockedMessages[transferID].UpdateMessageStatus(messageLockStatus);
				return;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not update message lock file. Retrying. " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!RetryUpdates(transferID, messageLockStatus))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Retries could not update message lock file. " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Message lock file updated successfuly, but with retries. " + transferID, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
				}
			}
		}

		/// <summary>
		/// Updates message lock status and Destination ID if needed
		/// </summary>
		/// <param name="transferID"></param>
		/// <param name="messageLockStatus"></param>
		public void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus, int destinationId)
		{
			try
			{
				_lockedMessages[transferID].UpdateMessageStatus(messageLockStatus, destinationId);
				return;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Could not update message lock file. Retrying. " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				// RetryUpdates repeats only the two-argument update, so destinationId is not
				// passed on the retried attempts.
				if (!RetryUpdates(transferID, messageLockStatus))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Retries could not update message lock file. " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Message lock file updated successfuly, but with retries. " + transferID, EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
				}
			}
		}

		private bool RetryUpdates(string transferID, MessageLockStatus messageLockStatus)
		{
			try
			{
				// RetryHelper.Do gets the update as an action with the class interval and limit.
				// Reaching the return true means Do finished without throwing.
				RetryHelper.Do(() =>
				{
					_lockedMessages[transferID].UpdateMessageStatus(messageLockStatus);
					return;
				}, TimeSpan.FromMilliseconds(RETRY_TIME_MILISECONDS), RETRY_MAX_TIMES);
				return true;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Retry updates failed. " + transferID, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				return false;
			}
		}

		/// <summary>
		/// returns the message information bz given transfer id
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public MessageInfoEx GetMessageInfo(string transferID)
		{
			try
			{
				// Callers must handle two outcomes here: null for an unknown transfer ID, and an
				// EmptyMessageInfo when reading the entry throws.
				if (_lockedMessages.ContainsKey(transferID))
				{
					return _lockedMessages[transferID].GetMessageInfo();
				}
				_logger.Info("Can not find message in store  "+ transferID);
				return null;
			}
			catch (Exception ex)
			{
				_logger.Error("Could not get message information. " + transferID, ex);
				return new EmptyMessageInfo();
			}
		}

		/// <summary>
		/// Get the instance OwnerId value
		/// </summary>
		/// <returns></returns>
		public int GetOwnerId()
		{
			return _ownerId;
		}

		/// <summary>
		/// Returns the lock store path
		/// </summary>
		/// <returns></returns>
		public string GetPath()
		{
			return _lockStorePath;
		}

		/// <summary>
		/// Is the lock file is invalid?
		/// </summary>
		/// <param name="transferID"></param>
		/// <returns></returns>
		public bool IsLockFileInvalid(string transferID)
		{
			try
			{
				// An unknown transfer ID or a failing check both yield true, so such a lock is
				// treated as invalid.
				return _lockedMessages[transferID].IsInvalid();
			}
			catch (Exception ex)
			{
				_logger.Error("Could not check validity of lock file " + transferID, ex);
				return true;
			}
		}

		//Checks whether lockstore is writable
		/// <summary>
		/// Is the lock store writable
		/// </summary>
		/// <returns></returns>
		public bool IsStoreWritable()
		{
			try
			{
				// TryIfStoreWritable signals failure by throwing rather than by returning false,
				// so a failure always takes the retry path.
				return TryIfStoreWritable();
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Lock store path not writable. Retrying ... ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!Retry(() => TryIfStoreWritable()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Lock store path still not writable after retries.", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					return false;
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Lock store is writable, but after retries.", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
					return true;
				}
			}
		}

		/// <summary>
		/// Tries if store writable.
		/// </summary>
		/// <returns></returns>
		private bool TryIfStoreWritable()
		{
			FileStream fs = null;
			string folder = GetPath();
			Guid guid = Guid.NewGuid();
			// A fresh GUID name with CreateNew keeps the probe from overwriting or colliding with
			// another file in the folder, including one made by a parallel probe.
			string testFilePath = System.IO.Path.Combine(folder, guid.ToString() + ".test");
			try
			{
				// When Open throws, the exception leaves this method after the finally block runs,
				// and the caller treats it as not writable.
				fs = System.IO.File.Open(testFilePath, FileMode.CreateNew, FileAccess.ReadWrite);
			}
			finally
			{
				// The cleanup swallows its own errors. One example is fs still being null after a
				// failed Open, so the cleanup can never replace the Open exception.
				try
				{
					fs.Close();
					fs.Dispose();
					System.IO.File.Delete(testFilePath);
				}
				catch (Exception) { }
			}
			// Reached only when the test file was created, because every failure before this point
			// throws.
			return true;
		}

		/// <summary>
		/// Checks create lock store path.
		/// </summary>
		/// <returns></returns>
		private bool CheckCreateLockStorePath()
		{
			//try to create directory:
			try
			{
				// CreateDirectory runs through Retry only when the folder is missing.
				if (!System.IO.Directory.Exists(_lockStorePath))
				{
					Retry(() => System.IO.Directory.CreateDirectory(_lockStorePath));
				}
				return true;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Create lock store unsuccesful. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				return false;
			}
		}

		/// <summary>
		/// Retries the given action
		/// </summary>
		/// <param name="action"></param>
		/// <returns></returns>
		private bool Retry<T>(Func<T> action)
		{
			try
			{
				// The retry policy is left to RetryHelper.Do, which gets the class interval and
				// attempt limit.
				var result = RetryHelper.Do(() => action(), TimeSpan.FromMilliseconds(RETRY_TIME_MILISECONDS), RETRY_MAX_TIMES);

				// A bool result, such as the one from TrySetExclusiveLock, is passed through as it
				// is. Any other result counts as success: for example, CreateDirectory returns a
				// DirectoryInfo, so Retry gives true.
				if (result is bool)
				{
					return Convert.ToBoolean(result);
				}
				else
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				// Every failure of the retries becomes false here, and the delegate's method name
				// goes into the log.
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Operation retries unsuccessful: " + action.Method.Name, ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				return false;
			}
		}

		/// <summary>
		/// Tries to set lock
		/// </summary>
		/// <param name="lockableMessage"></param>
		/// <returns></returns>
		private bool TrySetLock(ILockableEntity lockableMessage)
		{
			try
			{
				// The catch order is required by the language. FileNotFoundException derives from
				// IOException, and DorvolinInvalidEntityStatusException derives from
				// InvalidOperationException, so each derived type must be caught before its base
				// IOException or Exception.
				return lockableMessage.TrySetExclusiveLock();
			}
			catch (FileNotFoundException)
			{
				// The lock file was removed between its creation and this open, so the message is
				// reported as not locked and no retries are made.
				_logger.Info("The lock file existed during create time, but it has been removed when open file has been tried.");
				return false;
			}
			catch (UnauthorizedAccessException ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "The access to the configured lock store path to open the lock file is denied. Retrying. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!Retry(() => lockableMessage.TrySetExclusiveLock()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Unsuccessfuly lock store path access after retries. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					// Unlike TryCreateLock, a failure after retries here switches the store off
					// but still reports the message as not locked.
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
					return false;
				}
				else
				{
					LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Successfuly lock store path access, but after retries. ", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
					return true;
				}
			}
			catch (DorvolinInvalidEntityStatusException ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Invalid lock file content. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				// The entity is flagged, so IsLockFileInvalid on it can report the flag; false is
				// returned without retrying.
				lockableMessage.SetInvalid();
				return false;
			}
			catch (System.IO.IOException)
			{
				// Any remaining IOException is read as a sharing conflict, meaning another
				// instance holds the file, and it is not retried.
				_logger.Info("Lock file is exclusively locked by another instance.");
				return false;
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "An error has occured during opening of lock file. Retrying ... ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!Retry(() => lockableMessage.TrySetExclusiveLock()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Opening of lock file unsuccessful after retries.", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
					return false;
				}
				// This warning and the true result are produced only when the retries succeeded.
				LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Lock file opened exclusively successfully, but after retries. ", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
				return true;
			}
		}

		/// <summary>
		/// Tries to create lock
		/// </summary>
		/// <param name="lockableMessage"></param>
		/// <returns></returns>
		private bool TryCreateLock(ILockableEntity lockableMessage)
		{
			try
			{
				// An IOException from this call means the lock file already exists, so the catch
				// below opens it through TrySetLock instead.
				return lockableMessage.TryCreateExclusiveLock();
			}
			catch (DorvolinInvalidEntityStatusException ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Invalid lock file content. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				lockableMessage.SetInvalid();
				return false;
			}
			catch (UnauthorizedAccessException ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "The access to the configured lock store path to create the lock file is denied. Retrying. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
				if (!Retry(() => lockableMessage.TryCreateExclusiveLock()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Unsuccessfuly lock store path access after retries. ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
					// When access stays denied, the store is switched off but true is returned, so
					// the message is processed as if it were locked.
					return true;
				}
				LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Successfuly lock store path access, but after retries. ", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
				return true;
			}
			catch (IOException)
			{
				_logger.Info("Lock file exists. Trying to open it exclusively.");
				// The result then follows TrySetLock, including its own retries and its false when
				// another instance holds the file.
				return TrySetLock(lockableMessage);
			}
			catch (Exception ex)
			{
				LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "An error has occured during creation of lock file. Retrying ... ", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);

				if (!Retry(() => lockableMessage.TryCreateExclusiveLock()))
				{
					LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Creation of lock file unsuccessful after retries.", ex, EventLogID.TCM_AEF_LOCK_STORE_ERROR);
					LockStoreFactory.SwitchLockStoreOff(GetOwnerId());
					// As in the access-denied case, giving up switches the store off and reports
					// true, so messages keep flowing without locks.
					return true;
				}
				LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Lock file created successfully, but after retries. ", EventLogID.TCM_AEF_KC_PLUGIN_GENERAL_WARNING);
				return true;
			}
		}
	}
}
