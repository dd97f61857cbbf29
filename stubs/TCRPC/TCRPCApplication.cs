// Stand-in for the PRINOLOR server's process supervisor client (TCRPC): sessions to the local
// supervisor, which starts, stops and reports the processes it runs. Here the supervisor is this
// machine: a process name maps to a command line set in the environment variable
// TCRPC_PROCESS_<name> (program, then arguments), run as a child process.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galtarix.PRINOLOR.Monitoring.TCRPC
{
    public class TCRPCApplication
    {
        private const uint STATUS_RUNNING = 0;
        private const uint STATUS_STOPPED = 2900;

        private static readonly TCRPCApplication _instance = new TCRPCApplication();
        private readonly Dictionary<string, Process> _processes = new Dictionary<string, Process>();
        private uint _lastSession;

        public static TCRPCApplication Instance
        {
            get { return _instance; }
        }

        public uint StartSession()
        {
            return ++_lastSession;
        }

        /// <summary>
        /// Only the local supervisor is reachable.
        /// </summary>
        public bool TestConnection(uint session, string host, string user, int version, ref int supervisorVersion)
        {
            supervisorVersion = 1;
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) || host == "127.0.0.1";
        }

        public void StartProcess(uint session, string name)
        {
            lock (_processes)
            {
                Process running;
                if (_processes.TryGetValue(name, out running) && !running.HasExited)
                    return;
                string commandLine = Environment.GetEnvironmentVariable("TCRPC_PROCESS_" + name);
                if (string.IsNullOrEmpty(commandLine))
                    throw new InvalidOperationException("Unknown process " + name);
                string program = commandLine, arguments = string.Empty;
                int split = commandLine.IndexOf(' ');
                if (split > 0)
                {
                    program = commandLine.Substring(0, split);
                    arguments = commandLine.Substring(split + 1);
                }
                ProcessStartInfo info = new ProcessStartInfo(program, arguments);
                info.UseShellExecute = false;
                _processes[name] = Process.Start(info);
            }
        }

        public void ShutdownProcess(uint session, string name)
        {
            lock (_processes)
            {
                Process running;
                if (_processes.TryGetValue(name, out running))
                {
                    if (!running.HasExited)
                    {
                        running.Kill();
                        running.WaitForExit();
                    }
                    _processes.Remove(name);
                }
            }
        }

        public void ProcessStatus(uint session, string name, ref uint status)
        {
            lock (_processes)
            {
                Process running;
                status = _processes.TryGetValue(name, out running) && !running.HasExited ? STATUS_RUNNING : STATUS_STOPPED;
            }
        }

        public void Disconnect(uint session)
        {
        }

        public void EndSession(uint session)
        {
        }
    }
}
