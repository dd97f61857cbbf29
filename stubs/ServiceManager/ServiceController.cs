// Stand-in for the Windows service control manager as the configuration tool reaches it: the
// framework's System.ServiceProcess.ServiceController (list services, status, wait for a status)
// and the "NET START/STOP <service>" command. Services are the subkeys of
// HKLM\SYSTEM\CurrentControlSet\Services (Mono's file registry) whose value ImagePath holds the
// command line of the program (Mono keeps key names in lower case, so the value Name holds the
// service name as written); a started service is that program running on this machine, its
// process id kept in <MONO_REGISTRY_PATH or temp folder>/services/<name>.pid.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public enum ServiceStartMode
    {
        Boot = 0,
        System = 1,
        Automatic = 2,
        Manual = 3,
        Disabled = 4
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController : IDisposable
    {
        internal const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private ServiceControllerStatus _status;

        public ServiceController(string name)
        {
            ServiceName = name;
            Refresh();
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get { return _status; }
        }

        public static ServiceController[] GetServices()
        {
            var list = new List<ServiceController>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (key != null)
                {
                    foreach (string name in key.GetSubKeyNames())
                    {
                        using (RegistryKey service = key.OpenSubKey(name))
                        {
                            list.Add(new ServiceController(service.GetValue("Name", name) as string));
                        }
                    }
                }
            }
            return list.ToArray();
        }

        public void Refresh()
        {
            _status = GetProcess(ServiceName) != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            Refresh();
            while (_status != desiredStatus)
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
                Refresh();
            }
        }

        public void Dispose()
        {
        }

        internal static string PidFile(string name)
        {
            string root = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.GetTempPath();
            }
            return Path.Combine(Path.Combine(root, "services"), name.ToLowerInvariant() + ".pid");
        }

        /// <summary>The running process of the service, or null.</summary>
        internal static Process GetProcess(string name)
        {
            string pidFile = PidFile(name);
            if (!File.Exists(pidFile))
            {
                return null;
            }
            try
            {
                Process process = Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim()));
                return process.HasExited ? null : process;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
