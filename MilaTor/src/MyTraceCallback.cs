namespace MilaTor
{
    /// <summary>
    /// Receives every trace line as a prefix, a numeric trace id and a message.
    /// </summary>
    public delegate void MyTraceCallback(string prefix, int id, string msg);

    /// <summary>
    /// Tells whether lines of the given trace id are wanted.
    /// </summary>
    public delegate bool IsEnabledTraceCallback(int id);
}
