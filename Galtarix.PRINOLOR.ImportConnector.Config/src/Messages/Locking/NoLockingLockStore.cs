/*
 * Implements ILockStore without doing any real locking. Every lock, free and delete call reports
 * success, status updates are discarded, and no transfer is ever offered for confirmation or
 * flagged as invalid. Only the owner id passed to the constructor is kept, and it is returned
 * unchanged.
 */
using log4net;
using log4net.Config;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    internal class NoLockingLockStore : ILockStore
    {
        /// <summary>
        /// Kept only so GetOwnerId can hand it back.
        /// </summary>
        private int _ownerId;
        public NoLockingLockStore(int ownerId)
        {
            _ownerId = ownerId;
        }
        public bool LockMessage(Message msg)
        {
            return true;
        }

        public bool LockMessage(string transferID)
        {
            return true;
        }

        /// <summary>
        /// Always false, since no lock state is kept to show a pending confirmation.
        /// </summary>
        public bool ShouldTryConfirm(string transferID)
        {
            return false;
        }

        public bool FreeMessage(string transferID)
        {
            return true;
        }

        public bool DeleteLock(string transferID)
        {
            return true;
        }

        public void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus)
        {

        }

        public void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus, int destinationId)
        {
        }

        public MessageInfoEx GetMessageInfo(string transferID)
        {
            // Returns a new EmptyMessageInfo on every call instead of null, because nothing is
            // stored per transfer.
            return new EmptyMessageInfo();
        }

        public bool IsLockFileInvalid(string transferID)
        {
            return false;
        }

        public int GetOwnerId()
        {
            return _ownerId;
        }

        public string GetPath()
        {
            return string.Empty;
        }

        public bool IsStoreWritable()
        {
            return true;
        }

    }
}
