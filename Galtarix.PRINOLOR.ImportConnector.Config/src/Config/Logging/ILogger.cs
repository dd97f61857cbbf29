using System;
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Logging
{
    /// <summary>
    /// What every logger of the connector writes: debug traces, information, warnings and errors.
    /// </summary>
    public interface ILogger
    {
        void DebugEntry(Type type, string method, params string[] param);
        void DebugEntry(Type type, string method, string param);
        void DebugEntry(Type type, string method);
        void DebugExit(Type type, string method, params string[] param);
        void DebugExit(Type type, string method);
        void LogInfo(Type type, string text);
        void LogInfo(Type type, string text, params string[] param);
        void LogInfo(Type type, string text, string param);
        void LogDebug(Type type, string text);
        void LogDebug(Type type, string text, params string[] param);
        void LogDebug(Type type, string text, string param);
        void LogError(Type type, string text);
        void LogError(Type type, string text, params string[] param);
        void LogError(Type type, string text, string param);
        void LogError(Type type, string text, Exception ex);
        void LogError(Type type, string text, string[] param, Exception ex);
        void LogError(Type type, string text, string param, Exception ex);
        void LogError(Type type, string text, string param, Exception ex, int errorCode);
        void LogWarning(Type type, string text);
        void LogWarning(Type type, string text, string param);
        void LogError(Type type, string text, Exception ex, int errorCode);
        void LogError(Type type, string text, int errorCode);
        void LogError(Type type, string text, string param, int errorCode);
        void LogWarning(Type type, string text, int errorCode);
        void LogWarning(Type type, string text, string param, int errorCode);
        void LogInfo(Type type, string text, string param, int errorCode);
        void LogInfo(Type type, string text, int errorCode);
        bool IsDebugEnabled();
        void DumpValues(Type type, IDictionary<string, string> list, string message);
        void DumpSerializable(Type callerType, object instance, Type instanceType, string message);
    }
}
