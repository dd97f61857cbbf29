namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// Store of message locks of one connection: a message is locked before it is processed, its
    /// status is kept while it moves through the import, and the lock is freed or deleted at the end.
    /// </summary>
    public interface ILockStore
    {
        bool LockMessage(Message msg);
        bool LockMessage(string transferID);
        bool ShouldTryConfirm(string transferID);
        bool FreeMessage(string transferID);
        bool DeleteLock(string transferID);
        void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus);
        void UpdateMessageStatus(string transferID, MessageLockStatus messageLockStatus, int destinationId);
        MessageInfoEx GetMessageInfo(string transferID);
        bool IsLockFileInvalid(string transferID);
        int GetOwnerId();
        string GetPath();
        bool IsStoreWritable();
    }

    /// <summary>
    /// One lockable entry of a lock store.
    /// </summary>
    public interface ILockableEntity
    {
        string GetLockFilePath();
        bool FreeMessage();
        bool DeleteLock();
        bool TrySetExclusiveLock();
        bool TryCreateExclusiveLock();
        MessageLockStatus GetLockStatus();
        bool ShouldTryConfirm();
        void UpdateMessageStatus(MessageLockStatus status);
        void UpdateMessageStatus(MessageLockStatus status, int destinationId);
        bool SetInvalid();
        bool IsInvalid();
        MessageInfoEx GetMessageInfo();
    }

    /// <summary>
    /// Status of a message in the lock store, kept as a number in the lock file.
    /// </summary>
    public enum MessageLockStatus
    {
        OK = 0,
        Received = 10,
        QUEUEING_IN_PROCESS = 20,
        eMessageProcessed = 30,
        Finalizing = 40,
        MessageValidated = 50,
        TransferComplete = 60,
        ConfirmRetry = 70,
        ConfirmFailed = 80,
        MessageDeleted = 100
    }

    /// <summary>
    /// The lock statuses under the names the lock delete worker reads them by
    /// (compared with the number kept in MessageInfo.LockStatus).
    /// </summary>
    public static class eMessageStatus
    {
        public const int OK = (int)MessageLockStatus.OK;
        public const int Received = (int)MessageLockStatus.Received;
        public const int QueuedForBatch = (int)MessageLockStatus.QUEUEING_IN_PROCESS;
        public const int CreatedBatch = (int)MessageLockStatus.eMessageProcessed;
        public const int Imported = (int)MessageLockStatus.Finalizing;
        public const int MessageValidated = (int)MessageLockStatus.MessageValidated;
        public const int ConfirmPending = (int)MessageLockStatus.TransferComplete;
        public const int ConfirmRetry = (int)MessageLockStatus.ConfirmRetry;
        public const int ConfirmFailed = (int)MessageLockStatus.ConfirmFailed;
        public const int MessageDeleted = (int)MessageLockStatus.MessageDeleted;
    }
}
