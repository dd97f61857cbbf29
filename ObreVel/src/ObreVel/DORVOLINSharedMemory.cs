/*
 * Checks, through a named Windows file mapping, that another process has signalled that it
 * started. checkSharedMemory opens the mapping read-only under a global name, maps a view and
 * compares its first nine characters with a fixed marker, returning 0 on a match and -1 otherwise.
 * The handle it opens stays in _hMapFile so that DisposeMapping, called afterwards, can close it
 * and reset the field.
 */
using System;
using System.Runtime.InteropServices;
using Galtarix.Common.DORVOLINLog;
using ObreVel;

namespace ObreVel
{ 
    class DORVOLINSharedMemory
    {
        #region Defining the variables
        private IntPtr NULL = new IntPtr(0);
        private IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        /// <summary>
        /// Messages are logged under the Converter type rather than this class.
        /// </summary>
        Logger log = Logger.GetLoggerInstance(typeof(Converter));
        const int BUF_SIZE = 256;
        /// <summary>
        /// The Global\ prefix puts the name in the Windows global kernel object namespace, so a
        /// mapping created by a process in another session can still be found.
        /// </summary>
        const string GLOBAL_MEM = @"Global\" + "ObreVel";
        /// <summary>
        /// Set by checkSharedMemory and released by DisposeMapping; it holds NULL once closed.
        /// </summary>
        private IntPtr _hMapFile;
        #endregion

        // Define all Apis to be used
        #region Import APIs

        static class NativeMethods
        {
            public struct COPYDATASTRUCT
            {
                public string ID;
                public int Length;
                public string Data;
            }
            #region RTL Functions

            [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
            public static extern IntPtr CreateFileMapping(
                                    IntPtr hFile,
                                    IntPtr secAttributes,
                                    PageProtection dwProtect,
                                    Int32 dwMaximumSizeHigh,
                                    Int32 dwMaximumSizeLow,
                                    string lpName);

            /// <summary>
            /// SetLastError = true is what lets DisposeMapping read a meaningful code from
            /// Marshal.GetLastWin32Error after a failed close.
            /// </summary>
            [DllImport("Kernel32.dll", SetLastError=true)]
            public static extern bool CloseHandle(IntPtr handle);
    
            [DllImport("Kernel32.dll", SetLastError = true)]
            public static extern IntPtr MapViewOfFile(
                                    IntPtr hFileMappingObject,
                                    FileMap dwDesiredAccess,
                                    Int32 dwFileOffsetHigh,
                                    Int32 dwFileOffsetLow,
                                    Int32 dwNumberOfBytesToMap);

            [DllImport("Kernel32.dll", SetLastError=true)]
            public static extern bool UnmapViewOfFile(IntPtr map);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr OpenFileMapping(FileMap dwDesiredAccess, bool bInheritHandle,string lpName);
            #endregion

            public enum PageProtection : int
            {
                PAGE_NOACCESS = 0x01,
                PAGE_READONLY = 0x02,
                PAGE_READWRITE = 0x04,
                PAGE_WRITECOPY = 0x08,
                PAGE_EXECUTE = 0x10,
            }
            public enum enumStd : int
            {
                STD_INPUT_HANDLE = -10,
                STD_OUTPUT_HANDLE = -11,
                STD_ERROR_HANDLE = -12

            }

            public enum FileMap : int
            {
                FILE_MAP_READ = 0x0004,
                FILE_MAP_WRITE = 0x0002,
                FILE_MAP_COPY = 0x0001,
                FILE_MAP_ALL_ACCESS = 0xF001F
            }
        }
        #endregion
        #region ObreVel Shared Memory
        /// <summary>
        /// Check signal send from MC instance
        /// </summary>
        public int checkSharedMemory()
        {
            // OpenFileMapping returns a null handle when no mapping of this name exists or read
            // access is refused; both cases are reported as the other process not running.
            _hMapFile = NativeMethods.OpenFileMapping(NativeMethods.FileMap.FILE_MAP_READ, false, GLOBAL_MEM);
            if (_hMapFile == NULL)
            {
                log.Error(Properties.Resource.ERROR_MCNotRunning);
                return -1;
            }
            // Only the first BUF_SIZE (256) bytes are mapped, read-only, starting at offset 0.
            IntPtr samplePtr = NativeMethods.MapViewOfFile(_hMapFile, NativeMethods.FileMap.FILE_MAP_READ, 0, 0, BUF_SIZE);
            // On Windows PtrToStringAuto reads UTF-16, so nine characters means the first 18 bytes
            // of the view.
            String textFromSharedMemory = Marshal.PtrToStringAuto(samplePtr,9);
            // A match needs all nine characters to equal "MCStarted" under a case-sensitive
            // comparison; any other content returns -1 without logging.
            if ((textFromSharedMemory.Length != 9) || (String.Compare(textFromSharedMemory, "MCStarted") != 0))
            {
                return -1;
            }
            log.Info(Properties.Resource.MSG_SHVerificationSuccess);
            return 0; //Success
        }


        /// <summary>
        /// Close Shared Memory Segment
        /// </summary>
        public void DisposeMapping()
        {
            try
            {
                // When CloseHandle reports failure, the Win32 error code is logged as well. The
                // field is reset to NULL whether or not the close succeeded.
                if (false == NativeMethods.CloseHandle(_hMapFile))
                {
                    log.Error(Properties.Resource.ERROR_SMErrorWhileDisposing);
                    log.Error(Marshal.GetLastWin32Error().ToString());
                }
                _hMapFile = NULL;
            }
            catch (Exception ex)
            {
                log.Error(Properties.Resource.ERROR_SMErrorWhileDisposing);
                log.Error(Marshal.GetLastWin32Error().ToString());
                log.Error(ex.ToString());
            }
        }
        #endregion
    }
}
