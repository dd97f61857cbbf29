/*
 * Writes log messages to the Windows event log under a source name read once per instance from the
 * brand registry, and ignores debug and dump calls. Overloads without an error code write on every
 * call. Overloads with an error code use it as the event ID, add a fixed category, and first ask
 * ShouldWriteEventLog, which suppresses repeats of three seeded IDs within thirty minutes. That
 * throttle state belongs to each instance, so suppression only covers calls made on the same
 * logger object.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Logging
{
    class EventLogLogger : ILogger
    {
        /// <summary>
        /// Passed as the category argument of every WriteEntry call that takes an error code; the
        /// constant fits in a short, so it converts implicitly.
        /// </summary>
        private const int FACILITY_ID = 75;
        /// <summary>
        /// Maps a throttled event ID to the time it was last written. Only the IDs seeded in the
        /// constructor are ever present, because ShouldWriteEventLog updates existing keys but
        /// never adds new ones.
        /// </summary>
        private IDictionary<int, DateTime> _lastEventLogs = new Dictionary<int, DateTime>();
        string _source = BrandProviderRegistry.Instance().GetServiceName();

        /// <summary>
        /// Seeding each ID with DateTime.MinValue lets its first call pass the thirty-minute check.
        /// Dictionary.Add throws if two of these IDs share a value.
        /// </summary>
        public EventLogLogger()
        {
            _lastEventLogs.Add(EventLogID.TCM_AEF_CANNOT_GET_PASSIVE_INPUT_STATUS, DateTime.MinValue);
            _lastEventLogs.Add(EventLogID.TCM_AEF_CANNOT_RESET_PASSIVE_INPUTS_ERROR, DateTime.MinValue);
            _lastEventLogs.Add(EventLogID.TCM_AEF_CANNOT_RETRIEVE_MESSAGE_HEADERS, DateTime.MinValue);
        }

        #region ILogger Members

        public void DebugEntry(Type type, string method, string[] param)
        {
        }

        public void DebugEntry(Type type, string method, string param)
        {
        }

        public void DebugEntry(Type type, string method)
        {
        }

        public void DebugExit(Type type, string method, string[] param)
        {
        }

        public void DebugExit(Type type, string method)
        {
        }


        public void LogInfo(Type type, string text)
        {
            EventLog.WriteEntry(_source, text, EventLogEntryType.Information);
        }

        public void LogInfo(Type type, string text, string[] param)
        {
            // The string array becomes the format's argument array, so element 0 fills {0},
            // element 1 fills {1}, and so on; a placeholder past the end of the array makes
            // string.Format throw FormatException.
            EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Information);
        }

        public void LogInfo(Type type, string text, string param)
        {
            // Only {0} can be filled here; for example, "Cannot read {0}" with "a.xml" logs
            // "Cannot read a.xml".
            EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Information);
        }

        public void LogDebug(Type type, string text)
        {
        }

        public void LogDebug(Type type, string text, string[] param)
        {
        }

        public void LogDebug(Type type, string text, string param)
        {
        }

        public void LogError(Type type, string text)
        {
            EventLog.WriteEntry(_source, text, EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, string[] param)
        {
            EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, string param)
        {
            EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, Exception ex)
        {
            EventLog.WriteEntry(_source, text + " :" + ex.ToString(), EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, string[] param, Exception ex)
        {
            EventLog.WriteEntry(_source, string.Format(text, param) + " :" + ex.ToString(), EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, string param, Exception ex)
        {
            EventLog.WriteEntry(_source, string.Format(text, param) + " :" + ex.ToString(), EventLogEntryType.Error);
        }

        public void LogError(Type type, string text, string param, Exception ex, int errorCode)
        {
            // If the throttle suppresses this code, nothing is written at all, including the
            // exception text.
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, string.Format(text, param) + " :" + ex.ToString(), EventLogEntryType.Error, errorCode, FACILITY_ID);
        }

        public void LogWarning(Type type, string text)
        {
            EventLog.WriteEntry(_source, text, EventLogEntryType.Warning);
        }

        public void LogWarning(Type type, string text, string param)
        {
            EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Warning);
        }



        #region EventLog impl. with error code

        public void LogError(Type type, string text, Exception ex, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, text + " :" + ex.ToString(), EventLogEntryType.Error, errorCode, FACILITY_ID);
        }

        public void LogError(Type type, string text, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, text, EventLogEntryType.Error, errorCode, FACILITY_ID);
        }

        public void LogError(Type type, string text, string param, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Error, errorCode, FACILITY_ID);
        }

        public void LogWarning(Type type, string text, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, text, EventLogEntryType.Warning, errorCode, FACILITY_ID);
        }

        public void LogWarning(Type type, string text, string param, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Warning, errorCode, FACILITY_ID);
        }

        public void LogInfo(Type type, string text, string param, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, string.Format(text, param), EventLogEntryType.Information, errorCode, FACILITY_ID);
        }

        public void LogInfo(Type type, string text, int errorCode)
        {
            if (ShouldWriteEventLog(errorCode))
                EventLog.WriteEntry(_source, text, EventLogEntryType.Information, errorCode, FACILITY_ID);
        }

        #endregion

        #endregion

        #region ILogger Members



        public bool IsDebugEnabled()
        {
            return true;
        }

        #endregion

        #region ILogger Members


        public void DumpValues(Type type, IDictionary<string, string> list, string message)
        {
        }

        public void DumpSerializable(Type callerType, object instance, Type instanceType, string message)
        {
        }

        #endregion

        /// <summary>
        /// Any code not in the dictionary returns true, so only the seeded IDs are ever throttled.
        /// A seeded ID passes, and is stamped with the current time, only when its stored time is
        /// more than thirty minutes old.
        /// </summary>
        private bool ShouldWriteEventLog(int errorCode)
        {
            // Avoid crashing the app because of internal error in anti-flood algo
            try
            {
                // first time with this error, allow writing event
                if (!_lastEventLogs.ContainsKey(errorCode)) return true;

                // allow writing event after 30 minute
                var lastLogTime = _lastEventLogs[errorCode];
                // The stamp is refreshed only when an entry is allowed, so the window runs from
                // the last written entry. If an entry is written at minute 0, calls at minutes 10
                // and 25 are skipped without extending the window, and a call at minute 31 is
                // written.
                if (lastLogTime < DateTime.Now.AddMinutes(-30))
                {
                    _lastEventLogs[errorCode] = DateTime.Now;
                    return true;
                }

                // Skip event because we don't want to flood the event log
                return false;
            }
            catch (Exception) { }
            // Reached only when the check itself throws, so a failure inside the throttle lets the
            // entry through.
            return true;
        }
    }
}
