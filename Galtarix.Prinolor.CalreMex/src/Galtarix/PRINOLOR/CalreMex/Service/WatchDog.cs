/*
 * Supervises one importer instance by running it as a child process and polling it over a named
 * pipe. DoStart launches a worker thread that starts the process and connects to its pipe. The
 * thread then loops: it restarts the process if the pipe drops and the process has exited, and
 * about every half second it sends a status request and stores the reply in Status. A reported
 * start-up error stops the child and restarts it, up to three start-up errors. Stop ends the loop
 * by asking the child to stop, waiting for it and closing the pipe.
 */
using System;
using System.Linq;
using System.Threading;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config;
using System.IO;
using System.Reflection;
using log4net.Appender;
using log4net.Repository;
using log4net;
using System.Diagnostics;
using System.IO.Pipes;

namespace Galtarix.Prinolor.CalreMex.Service
{
    class WatchDog
    {
        private string processPath;
        private Thread watchDogThread;
        private Process proc;
        private NamedPipeClientStream pipeClient;
        private string svcEndPoint;
        private int instanceNumber;
        /// <summary>
        /// Starts as Starting and is overwritten by each status the child reports. KICService polls
        /// it from another thread.
        /// </summary>
        private eKICStausMessage status = eKICStausMessage.Starting;
        private string logPrefix;
        private StreamWriter pipeClientStreamWriter;
        private StreamReader pipeClientStreamReader;
        private ManualResetEvent stopEvent = new ManualResetEvent(false);
        /// <summary>
        /// Counts passes through the stop branch; after the third start-up error the loop ends
        /// instead of restarting.
        /// </summary>
        private int retryCount = 0;
        /// <summary>
        /// Set together with stopEvent when the child reports StartupError. It marks the stop as a
        /// restart rather than a final stop.
        /// </summary>
        private ManualResetEvent retryEvent = new ManualResetEvent(false);
        /// <summary>
        /// Volatile so the worker thread sees the value set by Stop on another thread.
        /// </summary>
        private volatile bool stopRequested = false;

        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(WatchDog));

        public WatchDog(int instance)
        {
            instanceNumber = instance;
        }
        
        /// <summary>
        /// Clears the stop flag and event before creating the thread so the new loop does not exit
        /// at once.
        /// </summary>
        public void DoStart()
        {
            logPrefix = string.Format("Instance={0}:", instanceNumber);
            stopRequested = false;
            stopEvent.Reset();
            watchDogThread = new Thread(new ParameterizedThreadStart(ThreadLoop));
            watchDogThread.Start(instanceNumber);
        }

        public eKICStausMessage Status
        {
            get
            {
                return status;
            }
        }

        public string ProcessPath
        {
            get
            {
                return processPath;
            }
        }

        /// <summary>
        /// Waits up to 20 s for the worker thread, then aborts it.
        /// </summary>
        public void Stop()
        {
            _logger.InfoFormat("{0}Watchdog got Stop message.Signal worker thread to terminate",logPrefix);
            stopRequested = true;
            stopEvent.Set();
            if (!watchDogThread.Join(20000))
            {
                _logger.ErrorFormat("{0},The worker thread did not terminate",logPrefix);
                watchDogThread.Abort();   
            }
        }

        private void StartProcess(int instance)
        {
            // The arguments tell the child its instance number, e.g. "SLAVE instance=3"; the same
            // number names its pipe.
            ProcessStartInfo pInfo = new ProcessStartInfo(processPath, string.Format("SLAVE instance={0}",instance.ToString()));
            pInfo.WindowStyle = ProcessWindowStyle.Hidden;
            pInfo.CreateNoWindow = true;
            pInfo.UseShellExecute = false;
            pInfo.RedirectStandardOutput = false;
            pInfo.RedirectStandardError = false;
            pInfo.Verb = "runas";

            _logger.InfoFormat("{0}starting process {1} {2}", logPrefix, pInfo.FileName,pInfo.Arguments);
            try
            {
                _logger.DebugFormat("{0}StartProcess.Begin",logPrefix);
                proc = Process.Start(pInfo);
                // Gives the child half a second before the pipe is opened. Connect() with no
                // timeout then blocks until the child's pipe server accepts.
                Thread.Sleep(500);
                // The pipe name is the instance number padded to four digits, e.g. instance 3 uses
                // KICPIPE0003, on the local machine.
                svcEndPoint = "KICPIPE" + instance.ToString("D4");
                _logger.DebugFormat("{0}create NamedPipeClientStream {1} ", logPrefix, svcEndPoint);
                pipeClient = new NamedPipeClientStream(".", svcEndPoint, PipeDirection.InOut, PipeOptions.Asynchronous);
                _logger.DebugFormat("{0}Connect to NamedPipeClientStream {1} ", logPrefix, svcEndPoint);
                pipeClient.Connect();
                _logger.DebugFormat("{0}Create StreamWriter for NamedPipeClientStream {1} ", logPrefix, svcEndPoint);
                pipeClientStreamWriter = new StreamWriter(pipeClient);
                // AutoFlush sends each line as soon as it is written, so the child gets each
                // request without waiting for a buffer to fill.
                pipeClientStreamWriter.AutoFlush = true;
                _logger.DebugFormat("{0}Create StreamReader for NamedPipeClientStream {1} ", logPrefix, svcEndPoint);
                pipeClientStreamReader = new StreamReader(pipeClient);
                _logger.DebugFormat("{0}StartProcess.End", logPrefix);
            }
            catch (Exception e)
            {
                // Failures are only logged, and StartProcess returns normally to the loop.
                _logger.ErrorFormat("{0}error starting process {1}", logPrefix, e.Message);
            }

        }
        private void ThreadLoop(object args)
        {
            _logger.InfoFormat("{0}Watchdog thread is starting ",logPrefix);
            int nMaxStopTime = 60;   // seconds
            int instance = (int)args;
            // The child is the executable named here, in the same folder as this assembly;
            // ProcessPath is null until this line runs.
            processPath = Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                         "Galtarix.Prinolor.CalreMex.exe");
            try
            {
                
                StartProcess(instance);
                _logger.InfoFormat("{0}Connected to pipe {1}", logPrefix, svcEndPoint);
                while (true)
                {

                    // When the pipe drops, it is disposed. The process is restarted after 5 s, but
                    // only if it has exited or was never started.
                    if (!pipeClient.IsConnected)
                    {
                        // we are out of sync
                        _logger.InfoFormat("{0}The pipe has been disconnected",logPrefix);
                        pipeClient.Dispose();
                        if (proc == null || (proc != null && proc.HasExited))
                        {
                            pipeClient = null;
                            Thread.Sleep(5000);
                            StartProcess(instance);
                        }

                    }

                    // Also paces the loop, waiting up to 500 ms for a stop before the next status
                    // request.
                    if (stopEvent.WaitOne(500))
                    {
                        retryCount++;
                        KICMessageRequest kicMsg = new KICMessageRequest(eKICMessage.RequestStop);
                        if (pipeClient.IsConnected)
                        {
                            // Each message is serialized and sent as one line ending in a newline.
                            // The child is then given 60 s to exit before it is killed.
                            pipeClientStreamWriter.Write(string.Format("{0}\n", Util.Serialize(kicMsg)));
                            _logger.InfoFormat("{0}Wait for process {1} to exit  ...", logPrefix, proc.Id);
                            if (!proc.WaitForExit(nMaxStopTime * 1000))
                            {
                                _logger.ErrorFormat("{0}Process {1} did not stop within {2} seconds", logPrefix, proc.Id, nMaxStopTime);
                                proc.Kill();
                            }
                            else
                                _logger.InfoFormat("{0}Process {1} has exited.", logPrefix, proc.Id);
                       }
                        
                        // If retryEvent is set, the child reported a start-up error. Both events
                        // are cleared and the loop goes on, and the next pass sees the dropped
                        // pipe and starts the process again. The first and second errors each lead
                        // to a restart; the third makes retryCount 3, which is above 2, so the
                        // loop ends. A stop from Stop() ends the loop in either branch.
                        if (retryEvent.WaitOne(0))
                        {
                            stopEvent.Reset();
                            retryEvent.Reset();
                            if (stopRequested)
                            {
                                break;
                            }
                            if (retryCount > 2)
                            {
                                _logger.ErrorFormat("{0} starting process failed 3 times. ",logPrefix);
                                break;
                            }
                            
                        }
                        else
                        {
                            break;
                        }
                    }

                    //do the alive process
                    try
                    {
                        KICMessageRequest mreq = new KICMessageRequest(eKICMessage.RequestStatus);
                        string sMessage = Util.Serialize(mreq);
                        if (pipeClient.IsConnected)
                        {
                            _logger.DebugFormat("{0}send message request {1}", logPrefix, sMessage);
                            pipeClientStreamWriter.Write(string.Format("{0}\n", sMessage));
                            mreq = null;
                            if (pipeClient.IsConnected)
                            {
                                // ReadLine blocks until the child answers with one line, so each
                                // status request waits for its reply.
                                string result = pipeClientStreamReader.ReadLine();
                                if (!string.IsNullOrEmpty(result))
                                {
                                    KICMessageResponse respoonse = Util.Deserialize<KICMessageResponse>(result);
                                    _logger.DebugFormat("{0}Got message response {1} param {2} ", logPrefix, respoonse.Message, respoonse.Param);
                                    if (respoonse != null)
                                    {
                                        // The reported status becomes Status. A StartupError sets
                                        // both events so the next pass takes the stop-and-retry
                                        // branch.
                                        this.status = respoonse.Param;
                                        if (status == eKICStausMessage.StartupError)
                                        {
                                            retryEvent.Set();
                                            stopEvent.Set(); // out of the loop
                                        }
                                    }
                                }
                            }
                        }



                    }
                    catch (Exception e)
                    {
                        _logger.ErrorFormat("{0}{1}",logPrefix,e.Message);
                    }
                }

                // Closing the writer and pipe is best-effort, and any error here is ignored.
                if (pipeClient.IsConnected)
                {
                    try
                    {
                        pipeClientStreamWriter.Close();
                        pipeClient.Close();
                    }
                    catch
                    {
                    }
                }
                _logger.InfoFormat("{0}Watchdog loop ended",logPrefix);
            }
            catch(Exception e)
            {
                // Any exception ends the worker thread after it is logged, and Status keeps its
                // last value.
                _logger.ErrorFormat("{0}{1}",logPrefix,e.Message);
            }
        }
    }
}
