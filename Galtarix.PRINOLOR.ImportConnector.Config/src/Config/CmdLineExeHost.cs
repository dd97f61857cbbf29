using System;
using System.Diagnostics;
using System.Security.Principal;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Runs the program described by an ICmdLineExe and turns a nonzero exit code into an
    /// exception. SetExe lets one host run several programs in turn.
    /// </summary>
    public class CmdLineExeHost
    {
        public event StdOutputLineWrittenHandler StdOutputLineWritten;
        private ICmdLineExe _cmdLineExe;

        // Public methods
        public CmdLineExeHost(ICmdLineExe cmdLineProgram)
        {
            _cmdLineExe = cmdLineProgram;
        }
        public void SetExe(ICmdLineExe cmdLineExe)
        {
            _cmdLineExe = cmdLineExe;
        }

        /// <summary>
        /// Runs the program hidden and returns all of its stdout in outputValue. A normal return is
        /// always 0, because any nonzero exit code throws. The exception message is stderr, or
        /// stdout when stderr is empty, followed by the code. For example, exit 2 with stdout
        /// "usage" and empty stderr gives "usage\r\nErrorcode 2".
        /// </summary>
        public int Execute(out string outputValue)
        {
            int returnValue = 0;
            outputValue = String.Empty;
            string errorOut = String.Empty;
            Process proc = null;
            
            ProcessStartInfo processStartInfo = new ProcessStartInfo(_cmdLineExe.GetExecName());
            processStartInfo.Arguments = _cmdLineExe.GetArgs();
            if (_cmdLineExe.IsAdminRequired() && !IsCurrentUserAdmin()) processStartInfo.Verb = "runas";
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardOutput = true;   // to be able to read stdout
            processStartInfo.RedirectStandardError = true;

            // Start the process.
            try
            {
                proc = Process.Start(processStartInfo);

                // Attach to stdout and stderr; stderr is read while stdout is, so that neither
                // pipe can fill up and stop the program.
                var errorTask = proc.StandardError.ReadToEndAsync();
                outputValue = proc.StandardOutput.ReadToEnd();
                errorOut = errorTask.GetAwaiter().GetResult();
                // Falls back to stdout so the message thrown below still carries text for programs
                // that report failures only on stdout.
                if (errorOut.Length == 0) errorOut = outputValue;
                // Wait for exit.
                proc.WaitForExit();
                // get the exit code of the process
                returnValue = proc.ExitCode;
            }
            catch (Exception e)
            {
                // Callers receive only the message text of a start or read failure.
                throw new Exception(e.Message);
            }
            finally
            {
                TryCloseProcess(proc);
            }
            // Checked after the finally block, so the process handle is already closed when the
            // failure is reported.
            if (returnValue != 0)
            {
                string errorMsg = string.Format("{1}\r\nErrorcode {0}", returnValue, errorOut);
                throw new Exception(errorMsg);
            }
            return returnValue;       
        }

        /// <summary>
        /// Opens a visible window and does not redirect output, so outputValue always stays empty.
        /// With doWait false this returns 0 at once and the exit code is never checked.
        /// </summary>
        public int ExecuteDesktop(out string outputValue, bool doWait)
        {
            int returnValue = 0;
            outputValue = String.Empty;
            Process proc = null;

            ProcessStartInfo processStartInfo = new ProcessStartInfo(_cmdLineExe.GetExecName());
            processStartInfo.Arguments = _cmdLineExe.GetArgs();
            if (_cmdLineExe.IsAdminRequired() && !IsCurrentUserAdmin()) processStartInfo.Verb = "runas";
            processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
            processStartInfo.CreateNoWindow = false;
            processStartInfo.UseShellExecute = true;   // the shell honours the verb "runas"
            processStartInfo.RedirectStandardOutput = false;

            // Start the process.
            try
            {
                proc = Process.Start(processStartInfo);
                if (doWait)
                {
                    proc.WaitForExit();
                    returnValue = proc.ExitCode;
                }
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(
                    "Exception on {0} execution (arguments: {1})", _cmdLineExe.GetExecName(), _cmdLineExe.GetArgs()), e);
            }
            finally
            {
                TryCloseProcess(proc);
            }
            if (returnValue != 0)
            {
                string errorMsg = string.Format("Errorcode {0} on {1} execution (arguments: {2})", returnValue, _cmdLineExe.GetExecName(), _cmdLineExe.GetArgs());
                throw new Exception(errorMsg);
            }
            return returnValue;
        }

        /// <summary>
        /// Raised once per line by the asynchronous reader, which may be a worker thread rather
        /// than the UI thread. A null Data marks end of stream and is forwarded as an empty string.
        /// Every other line gets a newline appended, so subscribers can simply concatenate.
        /// </summary>
        private void proc_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            if (StdOutputLineWritten != null)
            {
                string outLine = (e != null && e.Data != null) ? e.Data + System.Environment.NewLine : string.Empty;
                StdOutputLineWritten(outLine);
            }
        }

        /// <summary>
        /// Any failure to read the current identity counts as non-admin, so elevation is requested
        /// rather than skipped.
        /// </summary>
        private bool IsCurrentUserAdmin()
        {
            try
            {
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }   
        }

        /// <summary>
        /// Logs the error and returns false instead of throwing. A close failure inside a finally
        /// block then cannot replace the exit-code result or the exception already in flight.
        /// </summary>
        private bool TryCloseProcess(Process proc)
        {
            try
            {
                proc.Close();
                return true;
            }
            catch (Exception ex)
            {
                ILog _logger = LogManager.GetLogger(GetType());
                _logger.Error(String.Format("Could not close process {0} (arguments: {1})", _cmdLineExe.GetExecName(), _cmdLineExe.GetArgs()), ex);
                return false;
            }
        }

      
        /// <summary>
        /// Streams stdout line by line through StdOutputLineWritten while the program runs, instead
        /// of returning it. Stderr is not redirected.
        /// </summary>
        public int ExecuteWithAsyncOutput()
        {
            int returnValue = 0;
            
            ProcessStartInfo processStartInfo = new ProcessStartInfo(_cmdLineExe.GetExecName());
            processStartInfo.Arguments = _cmdLineExe.GetArgs();
            if (_cmdLineExe.IsAdminRequired() && !IsCurrentUserAdmin()) processStartInfo.Verb = "runas";
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;
            // Asynchrones auslesen des Outputs
            processStartInfo.RedirectStandardOutput = true;   
            Process proc = new Process();
            proc.StartInfo = processStartInfo;
            // Attached before Start so the first output lines also reach the event.
            proc.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);

            // Start the process.
            try
            {
                proc.Start();
                // Start async reader
                proc.BeginOutputReadLine();
                // Wait for exit.
                proc.WaitForExit();
                // get the exit code of the process
                returnValue = proc.ExitCode;                
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(
                    "Exception on {0} execution (arguments: {1})", _cmdLineExe.GetExecName(), _cmdLineExe.GetArgs()), e);
            }
            finally
            {
                TryCloseProcess(proc);
            }
            if (returnValue != 0)
            {
                string errorMsg = string.Format("Errorcode {0} on {1} execution (arguments: {2})", returnValue, _cmdLineExe.GetExecName(), _cmdLineExe.GetArgs());
                throw new Exception(errorMsg);
            }
            return returnValue;
        }
    }
}
