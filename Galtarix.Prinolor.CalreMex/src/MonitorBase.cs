/*
 * Base for monitors that run their work on one background thread. Start creates the thread running
 * the subclass's Run and refuses a second start while a thread is held. Stop sets the stop flag,
 * can interrupt a sleeping worker, and waits a given time for it to end. MySleep lets Run wait in
 * one-second steps so the stop flag is noticed quickly.
 */
using System;
using System.Threading;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector
{
    internal abstract class MonitorBase 
    {
        protected Thread _workerThread;
        protected DateTime _lastRecoveryRetry = DateTime.MinValue;
        protected DateTime _lastConfirmRetry = DateTime.MinValue;

        protected ILog _logger;
        /// <summary>
        /// Set by Stop and checked by MySleep before each one-second step.
        /// </summary>
        protected bool _stopSignal;
        protected bool _stopSignalWithRetries;
        protected int _recoveryInterval = 300;
        protected int _confirmRetryInterval = 300;
        protected ConnectionConfig _connectionConfig;
        protected bool _isRunning;

        protected MonitorBase(ILog logger)
        {
            _logger = logger;
            _isRunning = false;
        }
        protected abstract void Run();
        public bool IsRunning { get { return _isRunning; } }

        /// <summary>
        /// Sleeps up to iSeconds in one-second steps, returning early once _stopSignal is set or
        /// when Stop interrupts the sleep. For example, MySleep(300) returns within about a second
        /// of a stop; zero or negative values return at once.
        /// </summary>
        public void MySleep(int iSeconds)
        {

            for (int i = 0; i < iSeconds; i++)
            {
                if (_stopSignal)
                    return;
                try
                {
                    Thread.Sleep(1000);
                }
                catch (ThreadInterruptedException)
                {
                    break;
                }
            }
        }
        public ConnectionConfig GetConnectionConfig()
        {
            return _connectionConfig;
        }
        public virtual void Start()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "Start");
            // _workerThread is only cleared after Stop joins it, so a monitor can be started again
            // only after a successful stop.
            if (_workerThread != null)
                throw new InvalidOperationException("The monitor is already started.");
            _workerThread = new Thread(new ThreadStart(Run));
            // A background thread, so it does not keep the process alive on exit.
            _workerThread.IsBackground = true;
            _workerThread.Start();
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "Start");
        }
        /// <summary>
        /// Returns true when the worker ended within time_out milliseconds or was never started,
        /// and false when it is still running. If joining throws, it returns true only when
        /// IsRunning is false.
        /// </summary>
        public bool Stop(bool b_with_interrupt,int time_out,string sMonName)
        {

            bool b_stopped = true;
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), string.Format("Stop '{0}'", sMonName));

            if (_workerThread == null)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Monitor not started ... skipping stop ...");
                return true;
            }
            
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Stopping Monitor ...");
            _stopSignal = true;

            LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Worker thread state={0}", new string[] { _workerThread.ThreadState.ToString() });
            // Only a thread blocked in sleep, wait or join is interrupted; MySleep catches the
            // interrupt and returns.
            if (b_with_interrupt == true && _workerThread != null && (_workerThread.ThreadState & ThreadState.WaitSleepJoin) > 0)
            {
                LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Worker thread sleeping. Interrupting sleep.");
                _workerThread.Interrupt();
            }
            try
            {
                if (_workerThread != null)
                {
                    LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Synchronizing worker thread ...");
                    if (_workerThread.Join(time_out))
                    {
                        LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Worker thread synchronized ...");
                        _workerThread = null;
                    }
                    else
                    {
                        LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Worker thread still running ...");
                        // The thread reference is kept, so a later Stop can wait again and Start
                        // still refuses to run.
                        b_stopped = false;
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not synchronize worker thread () ...", e);
                b_stopped = !IsRunning;
            }

            if (b_stopped)
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), String.Format("Monitor '{0}' stopped.", sMonName));
            else
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), string.Format("Monitor '{0}' still running ...", sMonName));

            return b_stopped;
        }
    }
}
