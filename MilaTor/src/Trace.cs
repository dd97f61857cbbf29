namespace MilaTor
{
    /// <summary>
    /// Forwards trace lines to the callbacks given by the host; without them nothing is written.
    /// </summary>
    public static class Trace
    {
        public static class TraceIds
        {
            public const int General_Error = 0;
            public const int General_10 = 10;
            public const int General_20 = 20;
            public const int General_40 = 40;
            public const int General_60 = 60;
        }

        private const string Prefix = "MilaTor";
        private static MyTraceCallback _callback;
        private static IsEnabledTraceCallback _isEnabledCallback;

        public static void SetCallback(MyTraceCallback callback)
        {
            _callback = callback;
        }

        public static void SetIsEnabledTraceCallback(IsEnabledTraceCallback isEnabledCallback)
        {
            _isEnabledCallback = isEnabledCallback;
        }

        public static bool IsEnabled(int id)
        {
            return _isEnabledCallback != null && _isEnabledCallback(id);
        }

        public static void WriteStr(int id, string msg)
        {
            _callback?.Invoke(Prefix, id, msg);
        }
    }
}
