using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.XPath;
using System.ComponentModel;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  /// <summary>
  /// Wraps the native VRScmd5 image-cleanup engine. Every Process call, from any instance, runs
  /// under the single CriticalSection lock.
  /// </summary>
  public class VRSProcessor : System.IDisposable  
    {    
        /// <summary>
        /// Engine status codes. Zero is success and every failure is negative. The gaps in the
        /// numbering are codes without a member. Process reports the Description text as the error
        /// description, so changing a Description changes what callers see.
        /// </summary>
        public enum ErrorCode : int
        {    
            [Description("no error")]KER_OK = 0,
            [Description("general failure")]KER_FAIL = -1,
            [Description("feature not yet available")]KER_NA = -2,
            [Description("access violation")]KER_ACCESS = -3,
            [Description("internal data structures corrupted")]KER_CORRUPTED = -4,
            [Description("image already opened")]KER_OPEN = -5,
            [Description("image not opened")]KER_NOTOPEN = -6,
            [Description("can't open image")]KER_NOIMAGE = -7,
            [Description("image already exists")]KER_EXISTS = -8,
            [Description("no memory available")]KER_NOMEMORY = -9,
            [Description("failed to lock or free memory")]KER_MEMORYFAIL = -10,
            [Description("read-only attribute")]KER_READONLY = -11,
            [Description("file read error occurred")]KER_READFAIL = -12,
            [Description("file write error occurred")]KER_WRITEFAIL = -13,
            [Description("bad image header found by filter")]KER_BADHEADER = -14,
            [Description("bad image position requested")]KER_BADPOSITION = -15,
            [Description("invalid descriptor or spec handle")]KER_BADHANDLE = -16,
            [Description("image descriptor is corrupted")]KER_BADIMDESC = -17,
            [Description("scan or print spec is corrupted")]KER_BADSPEC = -18,
            [Description("end of image detected")]KER_ENDOFIMAGE = -19,
            [Description("end of tile or strip detected")]KER_ENDOFTILE = -20,
            [Description("user band source exhausted")]KER_ENDOFBANDSRC = -21,
            [Description("error in compressed data")]KER_CMPDATAERROR = -22,
            [Description("HWND parameter not supplied")]KER_NOHWND = -23,
            [Description("bad parameter")]KER_BADPARAM = -24,
            [Description("invalid parameter id specified")]KER_PARAMID = -25,
            [Description("invalid parameter value specified")]KER_PARAMVALUE = -26,
            [Description("user buffer too small")]KER_TRUNCATED = -27,
            [Description("timeout (engine, device, or KIPP)")]KER_TIMEOUT = -28,
            [Description("engine driver not found")]KER_NODRIVER = -29,
            [Description("engine failure")]KER_ENGINEFAIL = -30,
            [Description("no expanded memory manager")]KER_NOEMM = -31,
            [Description("expanded memory manager error")]KER_EMMFAIL = -32,
            [Description("device not capable")]KER_NOTCAPABLE = -33,
            [Description("device power off")]KER_POWEROFF = -34,
            [Description("device not ready")]KER_NOTREADY = -35,
            [Description("device already reserved")]KER_RESERVED = -41,
            [Description("device not configured")]KER_NOTCONFIGURED = -42,
            [Description("device data overrun")]KER_OVERRUN = -43,
            [Description("device data underrun")]KER_UNDERRUN = -44,
            [Description("display context is corrupted")]KER_BADDC = -45,
            [Description("semaphore failure")]KER_SEMFAIL = -48,
            [Description("image width too small or too large")]KER_BADIMAGEWIDTH = -49,
            [Description("no adaptor memory available")]KER_NOADAPTORMEMORY = -50,
            [Description("Requested engine is busy (locked)")]KER_ENGINEBUSY = -51,
            [Description("user cancelled op e.g. using <ESC>")]KER_USER_CANCELLED = -52,
            [Description("operation/action aborted")]KER_ABORTED = -53,
            [Description("KIPPOpen() never called")]KER_NOKIPPOPEN = -54,
            [Description("Insufficient image memory")]KER_NOIMAGEMEM = -56,
            [Description("No DPI specified")]KER_NODPI = -57,
            [Description("Disk or directory is full")]KER_DISKORDIRFULL = -58,
            [Description("Debug mismatch among source files")]KER_DEBUG_MISMATCH = -59,
            [Description("Version mismatch among libs")]KER_VERSION_MISMATCH = -60,
            [Description("Specified resource does not exist")]KER_NOSUCHRSRC = -62,
            [Description("Invalid scan/print DPI setting")]KER_BADDPI = -67,
            [Description("Invalid scan Intensity setting")]KER_BADINTENSITY = -69,
            [Description("Invalid scan Contrast setting")]KER_BADCONTRAST = -70,
            [Description("Invalid scan/print Color setting")]KER_BADCOLOR = -73,
            [Description("Invalid scan/print Bitsex setting")]KER_BADBITSEX = -74,
            [Description("Line to wide to handle")]KER_LINE_TOO_WIDE = -80,
            [Description("Invalid parameter combination")]KER_BADPARAMCOMBO = -82,
            [Description("End Of File reached")]KER_EOF = -83,
            [Description("Operation output was truncated")]KER_OP_TRUNCATED_OUTPUT = -86,
            [Description("Image truncated")]KER_IMAGETRUNCATED = -88,
            [Description("Bad width and/or length")]KER_BADWIDTHORLENGTH = -95,
            [Description("Reserve failed")]KER_RESERVEFAIL = -106,
            [Description("Invalid pointer detected")]KER_BADPOINTER = -108,
            [Description("Invalid toolkit edition")]KER_INVALIDEDITION = -109,
            [Description("Sequencing error")]KER_BADSEQUENCE = -110,
            [Description("Resource alreay open")]KER_ALREADYOPEN = -111,
            [Description("Resource not reserved")]KER_NOTRESERVED = -112,
            [Description("Task list full")]KER_TASKFULL = -114,
            [Description("No mail messages available")]KER_NOMAIL = -115,
            [Description("KIPP/STGFLT DLL Version Mismatch")]KER_KIPP_STG_DLL_VER_MISMATCH = -127,
            [Description("KIPP/APPLIB DLL Version Mismatch")]KER_KIPP_APL_DLL_VER_MISMATCH = -128,
            [Description("Scanned image length mismatch")]KER_IMAGELENGTHMISMATCH = -132,
            [Description("Communication error")]KER_COMMUNICATION_ERROR = -133,
            [Description("Bad file specification")]KER_BADFILESPEC = -134,
            [Description("File was not found")]KER_FILENOTFOUND = -135,
            [Description("File format not recognized")]KER_UNKNOWNFILEFORMAT = -136,
            [Description("Storage filter not loaded")]KER_STORAGEFLTNOTLOADED = -137,
            [Description("Bad storage filter ID")]KER_STORAGEFLTBADID = -138,
            [Description("Image compression format mismatch")]KER_IMAGEFORMATMISMATCH = -139,
            [Description("KOSSeek failed")]KER_SEEKFAIL = -142,
            [Description("Cannot read less than one line")]KER_MUSTREADATLEASTONELINE = -143,
            [Description("Compressor failed")]KER_COMPRESSORERROR = -144,
            [Description("GDI Palette error")]KER_PALETTEERROR = -146,
            [Description("Unsupported bits/sample")]KER_BADBITSPERSAMPLE = -147,
            [Description("Unsupported samples/pixel")]KER_BADSAMPLESPERPIXEL = -148,
            [Description("KSM : Invalid State")]KER_INVALIDSTATE = -149,
            [Description("KSM : State Already Exists")]KER_STATEEXISTS = -150,
            [Description("KSM : Too Many States")]KER_TOOMANYSTATES = -151,
            [Description("KSM : Transition Already Exists")]KER_TRANSITIONEXISTS = -152,
            [Description("KSM : Invalid Transition")]KER_INVALIDTRANSITION = -153,
            [Description("KSM : Too Many Transitions")]KER_TOOMANYTRANSITIONS = -154,
            [Description("Operation not complete")]KER_NOTDONE = -155,
            [Description("Operation complete")]KER_DONE = -156,
            [Description("Unsupported color format")]KER_UNSUPPORTEDCOLORFMT = -157,
            [Description("bad parameter index")]KER_BADPARAMINDEX = -158,
            [Description("Bad Color or bitsex")]KER_BADCOLORORBITSEX = -159,
            [Description("GDI call failed")]KER_GDIFAILURE = -160,
            [Description("Invalid Page number in document")]KER_INVALIDPAGENUMBER = -162,
            [Description("Bad INI section.")]KER_INIBADSECTION = -180,
            [Description("Bad INI entry.")]KER_INIBADENTRY = -181,
            [Description("Missing INI entry.")]KER_ININOENTRY = -182,
            [Description("Cannot open file.")]KER_CANNOTOPENFILE = -183,
            [Description("Engine boot failure.")]KER_ENGINEBOOTFAILURE = -184,
            [Description("Bad format in INI file")]KER_BADINIFILEFORMAT = -196,
            [Description("Bad unit type (KFUNIT)")]KER_BADUNIT = -198,
            [Description("Bad source alias")]KER_BADSOURCEALIAS = -201,
            [Description("Bad source type")]KER_BADSOURCETYPE = -202,
            [Description("No source available")]KER_NOSOURCEAVAILABLE = -203,
            [Description("Feature or propety obsoleted")]KER_OBSOLETE = -206,
            [Description("Feature not supported by source")]KER_BADSOURCEFEATURE = -232,
            [Description("Page boundary not detected")]KER_NO_PAGEBOUNDARY = -297,
        };
        private ILog _logger = LogManager.GetLogger(typeof(VRSProcessor));
        private string vrsCmd5Library = string.Empty;
        private string _resultXml = string.Empty;
        /// <summary>
        /// The settings string used when Settings was never assigned. A lone "@" is also what
        /// Process sends to clear the result buffer.
        /// </summary>
        private string parameters = "@";
        /// <summary>
        /// Holds the last code from initcmd2 or ProcessImage. Zero means success.
        /// </summary>
        private int lastVRSError;
        private bool disposed = false;

        /// <summary>
        /// Strings are marshalled as ANSI, the DllImport default.
        /// </summary>
        [DllImport("VRScmd5.dll")]
        public static extern int initcmd2(string serverID, string inits);

        [DllImport("VRScmd5.dll")]
        public static extern void termcmd();

        /// <summary>
        /// The native side writes its result text into results. cbBufSize must not exceed the
        /// capacity of that StringBuilder.
        /// </summary>
        [DllImport("VRScmd5.dll")]
        public static extern int ProcessImage(string svInputImagePath,
          string svContextString, string svOutputImagePath,
          StringBuilder results, int cbBufSize);

        [DllImport("VRScmd5.dll")]
        public static extern void CloseVRS();

        [DllImport("VRScmd5.dll")]
        public static extern int OpenVRS();

        public VRSProcessor()
        {
        }

        /// <summary>
        /// Checks that the engine can start. On success the session is opened and closed at once,
        /// so nothing stays open. On failure nothing else is called, and the initcmd2 code is
        /// returned unchanged.
        /// </summary>
        public static int Initalize()
        {
            int err = initcmd2("KPSG", "<VRS_INIT_KEY>");
            if (err == (int)(ErrorCode.KER_OK))
            {
                OpenVRS();
                termcmd();
                CloseVRS();
            }
            return err;
        }

        /// <summary>
        /// Unlike Initalize, this leaves the engine initialised. The code is stored in LastVRSError
        /// rather than returned.
        /// </summary>
        public void Init()
        {
            lastVRSError = initcmd2("KPSG", "<VRS_INIT_KEY>");
        }

        /// <summary>
        /// The raw text left in the buffer by the last Process call, including after a failed call.
        /// </summary>
        public string Result
        {
            get { return _resultXml; }
        }

        public int LastVRSError
        {
            get { return lastVRSError; }
        }

        public string Settings
        {
            set { parameters = value; }
        }

        /// <summary>
        /// Returns the engine code. errorDesc is written only when that code is nonzero and its
        /// description lookup succeeds; otherwise it keeps the caller's value.
        /// </summary>
        public int Process(string inFilePath, string outFilePath,
			ref string errorDesc)
        {
          // 65536 * 3 - 1 = 196607 characters. The same number is both the buffer capacity and
          // cbBufSize, so the engine is never told it has more room than it does.
          int bufsize = 65536 * 3 - 1;
          StringBuilder buffer = new StringBuilder(" ", bufsize);

          // Clearing, processing and termcmd must run as one unit. Otherwise another caller's
          // result could land in this buffer, or the engine could be closed mid-call.
          lock (CriticalSection.syncobject)
          {
            _logger.Info(string.Format("VRS {0} -> {1}", inFilePath, outFilePath));
            _logger.Debug(string.Format("VRS parameters: {0}", parameters));

            // call without parameters to clear the buffer
            ProcessImage(null, "@", null, buffer, bufsize);
            
            lastVRSError = ProcessImage(inFilePath, parameters, outFilePath, buffer, bufsize);
            // Read before termcmd, which ends the engine session.
            _resultXml = buffer.ToString();

            if (lastVRSError != 0)
            {
              string errDesc = string.Empty;
              // A code with no matching member, such as -36, still casts to ErrorCode. If the
              // description lookup throws, the error is still logged with empty text.
              try
              {
                errDesc = Util.GetEnumDescription((VRSProcessor.ErrorCode)lastVRSError);
                errorDesc = errDesc;
              }
              catch
              {
              }

              _logger.Error(string.Format("VRS ProcessImage {0} -> {1} returned error {2} {3}", inFilePath, outFilePath, lastVRSError, errDesc));
            }
            // close after every call
            termcmd();

            // Logged inside the lock, so the value cannot belong to another call.
            _logger.Debug(string.Format("VRS Result: {0}", _resultXml));
            return (lastVRSError);
          }
        }

        ~VRSProcessor()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records disposal. The native session is already ended by termcmd at the end of each
        /// Process.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }
    }
}
