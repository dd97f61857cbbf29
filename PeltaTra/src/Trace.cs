namespace PeltaTra
{
    /// <summary>
    /// Forwards trace lines to the callback given by the host; without one nothing is written.
    /// </summary>
    public static class Trace
    {
        public static class TraceIds
        {
            public const int General_40 = 40;
            public const int General_60 = 60;
        }

        private const string Prefix = "PeltaTra";
        private static MyTraceCallback _callback;

        public static void SetCallback(MyTraceCallback callback)
        {
            _callback = callback;
        }

        public static void WriteStr(int id, string msg)
        {
            _callback?.Invoke(Prefix, id, msg);
        }
    }
}
