/*
 * Reads and changes the configuration of an installed Windows service through advapi32 calls.
 * ChangeStartMode opens the service control manager, then opens the named service with query and
 * change rights, then calls ChangeServiceConfig so that only the start type changes.
 * GetServiceInfo opens the service with query rights only and calls QueryServiceConfig twice: the
 * first call learns the buffer size and the second fills the buffer. It then copies the native
 * record into a managed ServiceInfo. Both methods throw on an empty name and on any failed native
 * call.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;

    public static class ServiceHelper
    {
        /// <summary>
        /// ChangeServiceConfig keeps any numeric setting that receives this value, and it likewise
        /// keeps any setting whose string or pointer argument is null.
        /// </summary>
        private const uint SERVICE_NO_CHANGE = 0xffffffff;
        private const uint SERVICE_QUERY_CONFIG = 0x0001;
        private const uint SERVICE_CHANGE_CONFIG = 0x0002;
        /// <summary>
        /// OpenSCManager returns zero when the caller lacks these rights, and both methods turn
        /// that into an ExternalException.
        /// </summary>
        private const uint SC_MANAGER_ALL_ACCESS = 0x000f003f;

        /// <summary>
        /// Field order and sizes follow the native QUERY_SERVICE_CONFIG record, because
        /// PtrToStructure copies fields in declaration order. The IntPtr members point at strings
        /// held in the same native buffer.
        /// </summary>
        private struct QueryServiceConfigStruct
        {
            public Int32 serviceType;
            public Int32 startType;
            public Int32 errorControl;
            public IntPtr binaryPathName;
            public IntPtr loadOrderGroup;
            public Int32 tagID;
            public IntPtr dependencies;
            public IntPtr startName;
            public IntPtr displayName;
        }

        public struct ServiceInfo
        {
            public Int32 serviceType;
            public Int32 startType;
            public Int32 errorControl;
            public string binaryPathName;
            public string loadOrderGroup;
            public Int32 tagID;
            public string dependencies;
            public string startName;
            public string displayName;
        }

        /// <summary>
        /// ExactSpelling is not set, so with CharSet.Unicode the runtime binds the wide-character
        /// export ChangeServiceConfigW.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool ChangeServiceConfig(
           IntPtr hService,
           uint nServiceType,
           uint nStartType,
           uint nErrorControl,
           string lpBinaryPathName,
           string lpLoadOrderGroup,
           IntPtr lpdwTagId,
           [In] char[] lpDependencies,
           string lpServiceStartName,
           string lpPassword,
           string lpDisplayName);

        [DllImport("advapi32.dll", EntryPoint = "OpenService", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr OpenService(
            IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

        [DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenSCManager(
            string machineName, string databaseName, uint dwAccess);

        /// <summary>
        /// Returns zero on failure. When the buffer is too small, bytesNeeded receives the number
        /// of bytes required.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "QueryServiceConfig", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int QueryServiceConfig(
            IntPtr service,
            IntPtr queryServiceConfig,
            int bufferSize,
            ref int bytesNeeded);

        public static void ChangeStartMode(ServiceController svc, ServiceStartMode mode)
        {
            ChangeStartMode(svc.ServiceName, mode);
        }

        /// <summary>
        /// A null name fails on Equals with a NullReferenceException before any native call, and an
        /// empty name throws the explicit one below.
        /// </summary>
        public static void ChangeStartMode(string servicename, ServiceStartMode mode)
        {
            if (servicename.Equals(""))
            {
                throw new NullReferenceException("ServiceName must contain a valid service name.");
            }
            IntPtr scman = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scman == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Manager Error");
            }

            // The two rights combine by bitwise or, 0x0001 | 0x0002 = 0x0003.
            IntPtr hservice = OpenService(scman, servicename, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
            if (hservice == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Error");
            }

            // The (uint)mode cast relies on ServiceStartMode values equalling the Win32 start
            // types: Manual is 3, which the API reads as demand start, and Disabled is 4.
            bool result = ChangeServiceConfig(
                hservice, // handle to service
                SERVICE_NO_CHANGE,             // type of service 
                (uint)mode,  // when to start service 
                SERVICE_NO_CHANGE, // severity of service failure 
                null, // pointer to service binary file name 
                null,  // pointer to load ordering group name
                IntPtr.Zero,   // pointer to variable to get tag identifier
                null,// pointer to array of dependency names 
                null,  // pointer to account name of service
                null, // pointer to password for service account
                null);// pointer to display name 

            if (result == false)
            {
                // This reads the code left by the failing call, which SetLastError = true
                // preserves. Win32Exception turns the code into the system message that goes into
                // the ExternalException text.
                int nError = Marshal.GetLastWin32Error();
                var win32Exception = new Win32Exception(nError);
                throw new ExternalException("Could not change service start type: " + win32Exception.Message);
            }
        }

        public static ServiceInfo GetServiceInfo(string servicename)
        {
            if (servicename.Equals(""))
            {
                throw new NullReferenceException("ServiceName must contain a valid service name.");
            }
            IntPtr scman = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scman == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Manager Error");
            }

            IntPtr hservice = OpenService(scman, servicename, SERVICE_QUERY_CONFIG);
            if (hservice == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Error");
            }

            int bufferSize = 0x00000005; //need only a few bytes for ERROR_INSUFFICIENT_BUFFER
            var obj = new QueryServiceConfigStruct();
            // The first call passes a zero-size buffer, so QueryServiceConfig fails and writes the
            // size it needs into bufferSize, replacing the 5.
            IntPtr binaryPtr = Marshal.AllocCoTaskMem(0);
            int queryResult = QueryServiceConfig(
                hservice, binaryPtr, 0, ref bufferSize);

            if (queryResult == 0 && bufferSize == 0)
            {
                throw new Win32Exception(); //there was an error that was not ERROR_INSUFFICIENT_BUFFER
            }

            //allocate a larger buffer for the output
            binaryPtr = Marshal.AllocCoTaskMem(bufferSize);
            // If the first call reported 300 bytes, bufferSize is 300 here and this call gets a
            // 300-byte buffer.
            queryResult = QueryServiceConfig(hservice, binaryPtr, bufferSize, ref bufferSize);
            if (queryResult == 0)
            {
                throw new Win32Exception(); //get error info from OS
            }
            //set pointers to 0 because of marshalling issues
            obj.binaryPathName = IntPtr.Zero;
            obj.dependencies = IntPtr.Zero;
            obj.displayName = IntPtr.Zero;
            obj.loadOrderGroup = IntPtr.Zero;
            obj.startName = IntPtr.Zero;

            // This copies the fixed part of the buffer into the struct, and the string pointers
            // still refer into binaryPtr.
            obj = (QueryServiceConfigStruct)Marshal.PtrToStructure(
                binaryPtr, obj.GetType());

            var ret = new ServiceInfo();

            // Strings are copied while binaryPtr is alive. PtrToStringAuto matches the Auto
            // charset used by the query and reads up to the first null character.
            ret.binaryPathName = Marshal.PtrToStringAuto(obj.binaryPathName);
            // Dependencies are stored as null-separated names ending in two nulls, so reading up
            // to the first null keeps only the first name.
            ret.dependencies = Marshal.PtrToStringAuto(obj.dependencies);
            ret.displayName = Marshal.PtrToStringAuto(obj.displayName);
            ret.loadOrderGroup = Marshal.PtrToStringAuto(obj.loadOrderGroup);
            ret.startName = Marshal.PtrToStringAuto(obj.startName);
            ret.errorControl = obj.errorControl;
            ret.serviceType = obj.serviceType;
            ret.startType = obj.startType;
            ret.tagID = obj.tagID;

            // The buffer is freed only after every string above has been copied, since they all
            // point into it.
            Marshal.FreeCoTaskMem(binaryPtr);

            return ret;
        }
    }
}
