using System;

namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    /// <summary>
    /// This exception signals a general failure inside an executed script. Scripts should generally report
    /// all user-related errors back through this exception and not use others, since the caller handling
    /// will give special meaning to such exceptions.
    /// </summary>
    public class ScriptException : Exception
    {
        public ScriptException(string message) : base(message) { }
    }

    /// <summary>
    /// This exception signals a message is to be ignored quietly. Goes against the caller convention that all exceptions
    /// constitute an error condition, but still the best approach to not interfere with it.
    /// </summary>
    public class ScriptIgnoreMessageException : Exception
    {
        public ScriptIgnoreMessageException(string message, bool doNotifyArchive) : base(message) 
        {
            this.DoNotifyArchive = doNotifyArchive;
        }

        /// <summary>
        /// The one-argument form sets DoNotifyArchive to true, so a caller that wants the message
        /// ignored without any archive notification must use the two-argument constructor.
        /// </summary>
        public ScriptIgnoreMessageException(string message) : base(message)
        {
            this.DoNotifyArchive = true;
        }

        private bool doNotifyArchive;
        public bool DoNotifyArchive
        {
            get { return doNotifyArchive; }
            set { doNotifyArchive = value; }
        }

    }
}
