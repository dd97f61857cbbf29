/*
 * Hands out two shared loggers: a plain Logger created with the type, and, on demand, a LoggerEx
 * that passes entries to that logger and to an EventLogLogger.
 */
using System;
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Logging
{
    public class LogRegistry
    {
        private static ILogger _baseLogger = new Logger();
        private static ILogger _loggerEx = null;
        private static ILogger _eventLogger = null;
        /// <summary>
        /// Builds the same combination as GetLoggerInstanceEx, without taking the lock.
        /// </summary>
        private LogRegistry(){
            List<ILogger> loggerList = new List<ILogger>();
            if (_eventLogger == null)
            {
                _eventLogger = new EventLogLogger();
            }
            loggerList.Add(_baseLogger);
            loggerList.Add(_eventLogger);
            _loggerEx = new LoggerEx(loggerList);
        }

        public static ILogger GetLoggerInstance()
        {
            return _baseLogger;
        }

        private static object sync = new Object();

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the logger is built, and the
        /// inner test stops a thread that waited on the lock from building a second LoggerEx.
        /// </summary>
        public static ILogger GetLoggerInstanceEx() {
            if (_loggerEx == null) {
                lock (sync) {
                    if (_loggerEx == null) {
                        List<ILogger> loggerList = new List<ILogger>();
                        loggerList.Add(_baseLogger);
                        if (_eventLogger == null)
                        {
                            _eventLogger = new EventLogLogger();
                        }
                        loggerList.Add(_eventLogger);
                        _loggerEx = new LoggerEx(loggerList);
                    }
                }
            }
            return _loggerEx;
        }
    }
}
