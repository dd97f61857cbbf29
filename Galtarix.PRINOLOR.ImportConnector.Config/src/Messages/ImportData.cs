namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// String constants naming the levels a script can address: the whole message, its body, one
    /// attachment, or a page list within an attachment.
    /// </summary>
    public class ImportData
    {
        public const string MESSAGE = "MESSAGE";
        public const string MESSAGE_BODY = "MESSAGE BODY";
        public const string ATTACHMENT = "ATTACHMENT";
        public const string PAGE_LIST = "PAGE LIST";
    };

    public class CurrentMsgInfo
    {
        public string currentImport = "";
        /// <summary>
        /// -1 means no attachment is selected; valid attachment indexes start at 0.
        /// </summary>
        public int currentAttachment = -1;
        public List<int> currentPageList = null;
        /// <summary>
        /// The constructor repeats the field initializers, so a new instance always starts with no
        /// import, attachment -1 and a null page list.
        /// </summary>
        public CurrentMsgInfo()
        {
            currentImport = "";
            currentAttachment = -1;
            currentPageList = null;
        }
    };

    public enum CombineOptionsCombineTo
    {
        PDF
    }
    public enum ImageCodingType
    {
        ANY,
        T6,
        JPEG,
        /// <summary>
        /// Serialized as "JPEG-GRAYSCALE" in XML, since a hyphen cannot appear in a C# member name.
        /// </summary>
        [XmlEnum("JPEG-GRAYSCALE")]
        JPEGGRAYSCALE,
    }

    public enum ScaleToType
    {
        DISABLED,
        LETTER,
        LEGAL,
        A3,
        A4,
        A5,
    }

    /// <summary>
    /// Values are odd and not contiguous, so store and compare them by name, never by position.
    /// </summary>
    public enum eBreakCodes{
	    ForShutdown = 1,
	    ForConfigError = 3,
	    ForViewMessageException = 5,
	    // Names the connector service uses; the values go to the server as break codes.
	    ENGINE_SHUTDOWN = ForShutdown,
	    ENGINE_BUSY = 2,
	    ERROR_GLOBAL = ForConfigError,
	    E_ImportFailed = 4,
    }

    /// <summary>
    /// Returned by ReRoute to tell the import what to do next with the message.
    /// </summary>
    public enum eMessageScriptCode
    {
        Continue = 1, // Imports the message
        ContinueWithRefetch = 2, // Imports the message and then refetches from source
        ReSelectDestinationWORefetch = 3, // Reselect the Destination without refetch
        ReSelectDestinationWithRefetch = 4, // Reselect the Destination with refetch
        SplitDocs = 5,
        Other = 6,
        // Names the connector service uses for the same codes; compiled scripts keep the names above.
        SUCCESS = Continue,
        REFETCH = ContinueWithRefetch,
        DESTINATIONCHANGE = ReSelectDestinationWORefetch,
        REFETCH_ON_DESTINATIONCHANGE = ReSelectDestinationWithRefetch,
        SPLIT_MESSAGE = SplitDocs,
        SKIP = Other,
        SPLIT_MESSAGE_EX = 7,
    }

    public enum eMessageStatus
    {
        /// <summary>
        /// New is a newly created message
        /// </summary>
        New = 0,
        /// <summary>
        /// Message header was downloaded
        /// </summary>
        HeaderDownloaded = 1,
        /// <summary>
        /// Message content was downloaded
        /// </summary>
        ContentDownloaded = 2,
        /// <summary>
        /// At a confirm node
        /// </summary>
        DoConfirm = 3,
        /// <summary>
        /// At a go node
        /// </summary>
        DoNextNode = 4,
        /// <summary>
        /// At a delay node
        /// </summary>
        DoDelay = 5,
        /// <summary>
        /// At a reject node
        /// </summary>
        DoReject = 6,
        /// <summary>
        /// At a retry node
        /// </summary>
        DoRetry = 7,

        /// <summary>
        /// Message was confirmed
        /// </summary>
        Confirmed = 100,
        /// <summary>
        /// Message was confirmed on a go node
        /// </summary>
        NextNodeConfirmed = 101,
        /// <summary>
        /// Message was confirmed on a delay node
        /// </summary>
        Delayed = 102,
        /// <summary>
        /// Message was confirmed on a reject node
        /// </summary>
        Rejected = 103,

        /// <summary>
        /// Numbered after the confirmed states but not itself a confirmed state; keep the explicit
        /// value, since statuses are compared by number.
        /// </summary>
        DoFetchNext=104,
        /// <summary>
        /// Fills the gap after DoRetry among the node states; renumbering would change stored
        /// status values.
        /// </summary>
        DoIgnore = 8,
        // Statuses the connector service sets while it imports and confirms a message.
        CONFIRMED = Confirmed,
        DELAYED = Delayed,
        REJECTED = Rejected,
        RETRIEVE = 200,
        CONFIRMED_SPLIT = 201,
        RETREIVAL_INIT_FAILED = 202,
        SEND_TO_DAPI_CANCELLED = 203,
        Retry = 204,
        Valid = 205,
        Invalid = 206,
        NoActionNecessary = 207,
        Canceled = 208,
        Confirmed_Ok = 209,
        Confirmed_ProcessedWithErrors = 210,
        Confirmed_RejectedToSender = 211,
        Failed = 212,
        FaultMessageRejected = 213,
        rejected = 214,
        no_answer = 215,
        Imported = 216,
        E_MsgVRSFailed = 217,
        SuccessfulImportProcessMessageFailed = 218
    }
}
