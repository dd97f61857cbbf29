using System;
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Logging
{
    /// <summary>
    /// Passes each call on to every logger of its list.
    /// </summary>
    class LoggerEx : ILogger
    {
        private List<ILogger> _loggers;

        public LoggerEx(List<ILogger> loggers)
        {
            _loggers = loggers;
        }

        public void DebugEntry(Type type, string method, params string[] param)
        {
            foreach (ILogger logger in _loggers) logger.DebugEntry(type, method, param);
        }

        public void DebugEntry(Type type, string method, string param)
        {
            foreach (ILogger logger in _loggers) logger.DebugEntry(type, method, param);
        }

        public void DebugEntry(Type type, string method)
        {
            foreach (ILogger logger in _loggers) logger.DebugEntry(type, method);
        }

        public void DebugExit(Type type, string method, params string[] param)
        {
            foreach (ILogger logger in _loggers) logger.DebugExit(type, method, param);
        }

        public void DebugExit(Type type, string method)
        {
            foreach (ILogger logger in _loggers) logger.DebugExit(type, method);
        }

        public void LogInfo(Type type, string text)
        {
            foreach (ILogger logger in _loggers) logger.LogInfo(type, text);
        }

        public void LogInfo(Type type, string text, params string[] param)
        {
            foreach (ILogger logger in _loggers) logger.LogInfo(type, text, param);
        }

        public void LogInfo(Type type, string text, string param)
        {
            foreach (ILogger logger in _loggers) logger.LogInfo(type, text, param);
        }

        public void LogDebug(Type type, string text)
        {
            foreach (ILogger logger in _loggers) logger.LogDebug(type, text);
        }

        public void LogDebug(Type type, string text, params string[] param)
        {
            foreach (ILogger logger in _loggers) logger.LogDebug(type, text, param);
        }

        public void LogDebug(Type type, string text, string param)
        {
            foreach (ILogger logger in _loggers) logger.LogDebug(type, text, param);
        }

        public void LogError(Type type, string text)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text);
        }

        public void LogError(Type type, string text, params string[] param)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param);
        }

        public void LogError(Type type, string text, string param)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param);
        }

        public void LogError(Type type, string text, Exception ex)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, ex);
        }

        public void LogError(Type type, string text, string[] param, Exception ex)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param, ex);
        }

        public void LogError(Type type, string text, string param, Exception ex)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param, ex);
        }

        public void LogError(Type type, string text, string param, Exception ex, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param, ex, errorCode);
        }

        public void LogWarning(Type type, string text)
        {
            foreach (ILogger logger in _loggers) logger.LogWarning(type, text);
        }

        public void LogWarning(Type type, string text, string param)
        {
            foreach (ILogger logger in _loggers) logger.LogWarning(type, text, param);
        }

        public void LogError(Type type, string text, Exception ex, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, ex, errorCode);
        }

        public void LogError(Type type, string text, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, errorCode);
        }

        public void LogError(Type type, string text, string param, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogError(type, text, param, errorCode);
        }

        public void LogWarning(Type type, string text, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogWarning(type, text, errorCode);
        }

        public void LogWarning(Type type, string text, string param, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogWarning(type, text, param, errorCode);
        }

        public void LogInfo(Type type, string text, string param, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogInfo(type, text, param, errorCode);
        }

        public void LogInfo(Type type, string text, int errorCode)
        {
            foreach (ILogger logger in _loggers) logger.LogInfo(type, text, errorCode);
        }

        public bool IsDebugEnabled()
        {
            return _loggers.Exists(l => l.IsDebugEnabled());
        }

        public void DumpValues(Type type, IDictionary<string, string> list, string message)
        {
            foreach (ILogger logger in _loggers) logger.DumpValues(type, list, message);
        }

        public void DumpSerializable(Type callerType, object instance, Type instanceType, string message)
        {
            foreach (ILogger logger in _loggers) logger.DumpSerializable(callerType, instance, instanceType, message);
        }
    }
}
