using log4net;
using System.Security.Cryptography;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// EmptyMessageInfo is used for any empty transfer batch.
    /// </summary>
	public class EmptyMessageInfo : MessageInfoEx
	{
        /// <summary>
        /// Fixed transfer ID, blank correlation and zero lock status stand for a batch with nothing
        /// to transfer.
        /// </summary>
        public EmptyMessageInfo()
            : base()
        {
            TransferID = "Empty";
            Correlation = "";
            LockStatus = 0;
        }
	}
}
