using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Logging
{
    /// <summary>
    /// Writes through log4net, one logger per calling type; debug traces and dumps at debug level.
    /// It reads no brand setting, so it can be built in a static initialiser.
    /// </summary>
    class Logger : ILogger
    {
        public void DebugEntry(Type type, string method, params string[] param)
        {
            LogManager.GetLogger(type).Debug("Entry " + method + " (" + string.Join(", ", param) + ")");
        }

        public void DebugEntry(Type type, string method, string param)
        {
            LogManager.GetLogger(type).Debug("Entry " + method + " (" + param + ")");
        }

        public void DebugEntry(Type type, string method)
        {
            LogManager.GetLogger(type).Debug("Entry " + method);
        }

        public void DebugExit(Type type, string method, params string[] param)
        {
            LogManager.GetLogger(type).Debug("Exit " + method + " (" + string.Join(", ", param) + ")");
        }

        public void DebugExit(Type type, string method)
        {
            LogManager.GetLogger(type).Debug("Exit " + method);
        }

        public void LogInfo(Type type, string text)
        {
            LogManager.GetLogger(type).Info(text);
        }

        public void LogInfo(Type type, string text, params string[] param)
        {
            LogManager.GetLogger(type).Info(string.Format(text, param));
        }

        public void LogInfo(Type type, string text, string param)
        {
            LogManager.GetLogger(type).Info(string.Format(text, param));
        }

        public void LogDebug(Type type, string text)
        {
            LogManager.GetLogger(type).Debug(text);
        }

        public void LogDebug(Type type, string text, params string[] param)
        {
            LogManager.GetLogger(type).Debug(string.Format(text, param));
        }

        public void LogDebug(Type type, string text, string param)
        {
            LogManager.GetLogger(type).Debug(string.Format(text, param));
        }

        public void LogError(Type type, string text)
        {
            LogManager.GetLogger(type).Error(text);
        }

        public void LogError(Type type, string text, params string[] param)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param));
        }

        public void LogError(Type type, string text, string param)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param));
        }

        public void LogError(Type type, string text, Exception ex)
        {
            LogManager.GetLogger(type).Error(text + " :" + ex.ToString());
        }

        public void LogError(Type type, string text, string[] param, Exception ex)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param) + " :" + ex.ToString());
        }

        public void LogError(Type type, string text, string param, Exception ex)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param) + " :" + ex.ToString());
        }

        public void LogError(Type type, string text, string param, Exception ex, int errorCode)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param) + " :" + ex.ToString());
        }

        public void LogWarning(Type type, string text)
        {
            LogManager.GetLogger(type).Warn(text);
        }

        public void LogWarning(Type type, string text, string param)
        {
            LogManager.GetLogger(type).Warn(string.Format(text, param));
        }

        public void LogError(Type type, string text, Exception ex, int errorCode)
        {
            LogManager.GetLogger(type).Error(text + " :" + ex.ToString());
        }

        public void LogError(Type type, string text, int errorCode)
        {
            LogManager.GetLogger(type).Error(text);
        }

        public void LogError(Type type, string text, string param, int errorCode)
        {
            LogManager.GetLogger(type).Error(string.Format(text, param));
        }

        public void LogWarning(Type type, string text, int errorCode)
        {
            LogManager.GetLogger(type).Warn(text);
        }

        public void LogWarning(Type type, string text, string param, int errorCode)
        {
            LogManager.GetLogger(type).Warn(string.Format(text, param));
        }

        public void LogInfo(Type type, string text, string param, int errorCode)
        {
            LogManager.GetLogger(type).Info(string.Format(text, param));
        }

        public void LogInfo(Type type, string text, int errorCode)
        {
            LogManager.GetLogger(type).Info(text);
        }

        public bool IsDebugEnabled()
        {
            return LogManager.GetLogger(typeof(Logger)).IsDebugEnabled;
        }

        public void DumpValues(Type type, IDictionary<string, string> list, string message)
        {
            ILog log = LogManager.GetLogger(type);
            if (!log.IsDebugEnabled || list == null) return;
            log.Debug(message);
            foreach (KeyValuePair<string, string> pair in list)
                log.Debug("  " + pair.Key + " = " + pair.Value);
        }

        public void DumpSerializable(Type callerType, object instance, Type instanceType, string message)
        {
            ILog log = LogManager.GetLogger(callerType);
            if (!log.IsDebugEnabled || instance == null) return;
            try
            {
                StringWriter writer = new StringWriter();
                new XmlSerializer(instanceType).Serialize(writer, instance);
                log.Debug(message + Environment.NewLine + writer);
            }
            catch (Exception ex)
            {
                log.Debug(message + " : " + ex.Message);
            }
        }
    }
}
