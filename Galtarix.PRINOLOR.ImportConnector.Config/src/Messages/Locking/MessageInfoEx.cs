using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// Lock file record: MessageInfo with its last modified stamp (UTC, yyyyMMddHHmmss) read back as a date.
    /// </summary>
    [XmlInclude(typeof(EmptyMessageInfo))]
    public class MessageInfoEx : MessageInfo
    {
        private const string DATE_FORMAT = "yyyyMMddHHmmss";

        public MessageInfoEx()
        {
        }

        public MessageInfoEx(MessageInfo info)
        {
            TransferID = info.TransferID;
            SourceTransferID = info.SourceTransferID;
            Correlation = info.Correlation;
            LockStatus = info.LockStatus;
            LastModified = info.LastModified;
            DestinationId = info.DestinationId;
            ConnectionId = info.ConnectionId;
        }

        public MessageInfoEx(int connectionId, string transferId, string sourceTransferId, string correlation, int status)
        {
            ConnectionId = connectionId;
            TransferID = transferId;
            SourceTransferID = sourceTransferId;
            Correlation = correlation;
            LockStatus = status;
            LastModified = DateTime.UtcNow.ToString(DATE_FORMAT);
        }

        public bool IsValidDate()
        {
            DateTime date;
            return DateTime.TryParseExact(LastModified, DATE_FORMAT, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date);
        }

        /// <summary>
        /// Last modification in local time.
        /// </summary>
        [XmlIgnore]
        public DateTime LastModifiedTime
        {
            get
            {
                return DateTime.ParseExact(LastModified, DATE_FORMAT, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal).ToLocalTime();
            }
        }
    }
}
