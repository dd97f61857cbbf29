namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using System;

    /// <summary>
    /// Used to signal that the message was ignored.
    /// Provides knowledge wheter AAC should be notified about this event or not.
    /// </summary>
    public class ScriptIgnoreMessageException : Exception
    {
        /// <summary>
        /// Tells the caller whether the archive should still be notified of the ignored message.
        /// </summary>
        public bool DoNotifyArchive { get; set; }

        public ScriptIgnoreMessageException(string message, bool doNotifyArchive)
            : base(message)
        {
            DoNotifyArchive = doNotifyArchive;
        }

        /// <summary>
        /// With this overload the archive is notified by default; use the two-argument overload to
        /// suppress it.
        /// </summary>
        public ScriptIgnoreMessageException(string message)
            : base(message)
        {
            DoNotifyArchive = true;
        }
    }
}
