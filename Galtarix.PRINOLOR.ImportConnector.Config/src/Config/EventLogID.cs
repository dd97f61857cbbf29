/*
 * Holds named integer IDs, all between 38000 and 38029, exposed as public static readonly fields
 * of a class with no other members.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// The fields are static readonly rather than const, so callers read the values at run time
    /// instead of compiling them into their own code. Changing a number here therefore takes effect
    /// without rebuilding those callers, but the values cannot be used as switch case labels or
    /// attribute arguments.
    /// </summary>
    public class EventLogID
    {
        /// <summary>
        /// Names are listed alphabetically, not by number, so search the whole class for a value
        /// before assigning a new ID.
        /// </summary>
        public static readonly int TCM_AEF_CANNOT_ADD_PASSIVE_INPUT = 38022;
        public static readonly int TCM_AEF_CANNOT_CONFIRM_MESSAGE = 38016;
        public static readonly int TCM_AEF_CANNOT_GET_PASSIVE_INPUT_STATUS = 38014;
        public static readonly int TCM_AEF_CANNOT_INIT_LICENSE_ERROR = 38008;
        public static readonly int TCM_AEF_CANNOT_LOAD_CONFIGURATION_ERROR = 38010;
        public static readonly int TCM_AEF_CANNOT_RESET_PASSIVE_INPUTS_ERROR = 38013;
        public static readonly int TCM_AEF_CANNOT_RETRIEVE_MESSAGE_HEADERS = 38015;
        public static readonly int TCM_AEF_CANNOT_START_WEBSERVICES_ERROR = 38011;
        public static readonly int TCM_AEF_CANNOT_STOP_WEBSERVICES_ERROR = 38012;
        public static readonly int TCM_AEF_DOC_CONVERSION_WARNING = 38010;
        public static readonly int TCM_AEF_GENERAL_INFO = 38027;
        public static readonly int TCM_AEF_KC_PLUGIN_EXCEPTION = 38019;
        public static readonly int TCM_AEF_KC_PLUGIN_GENERAL_WARNING = 38000;
        public static readonly int TCM_AEF_KC_PLUGIN_SENDNOTIF_ERROR = 38021;
        public static readonly int TCM_AEF_KC_PLUGIN_STARTUP_ERROR = 38001;
        public static readonly int TCM_AEF_KC_PLUGIN_TERMINATE_WITH_ERROR = 38018;
        public static readonly int TCM_AEF_KC_PLUGIN_VRS_ERROR = 38020;
        public static readonly int TCM_AEF_LICENSE_EXPIRES_SOON_WARNING = 38003;
        public static readonly int TCM_AEF_LOCK_STORE_ERROR = 38023;
        public static readonly int TCM_AEF_LOCK_STORE_RECONNECT_CHECK_INFO = 38028;
        public static readonly int TCM_AEF_LOCK_STORE_RECONNECT_SUCCESS_INFO = 38029;
        public static readonly int TCM_AEF_LOCK_STORE_TURNED_OFF = 38024;
        public static readonly int TCM_AEF_PROC_DOCS_AS_INDEPENDENT_BATCHES_WARNING = 38009;
        public static readonly int TCM_AEF_RETRIEVE_MSGCONTENT_FAILED = 38017;
        public static readonly int TCM_AEF_SENDING_BATCH_2_QC_WARNING = 38002;
        public static readonly int TCM_AEF_SERVICE_STARTED_INFO = 38023;
        public static readonly int TCM_AEF_SERVICE_STOPPED_INFO = 38024;
        /// <summary>
        /// The recovery-related IDs occupy the consecutive block 38004 to 38007, covering stopping
        /// a connection, stopping with recovery, failed recovery and successful recovery.
        /// </summary>
        public static readonly int TCM_AEF_SYSTEM_ERROR_RECOVRY_FAILED_ERROR = 38006;
        public static readonly int TCM_AEF_SYSTEM_ERROR_RECOVRY_SUCCESS_INFO = 38007;
        public static readonly int TCM_AEF_SYSTEM_ERROR_STOPPING_CONNECTION_ERROR = 38004;
        public static readonly int TCM_AEF_SYSTEM_ERROR_STOPPING_CONNECTION_WITH_RECOVERY_ERROR = 38005;
        public static readonly int TCM_AEF_WEBSERVICE_STARTED_INFO = 38025;
        public static readonly int TCM_AEF_WEBSERVICE_STOPPED_INFO = 38026;
    }
}
