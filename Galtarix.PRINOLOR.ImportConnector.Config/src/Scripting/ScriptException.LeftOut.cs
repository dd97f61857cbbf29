namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using System;

    /// <summary>
    /// Used to signal that the message processing was interrupted by a script.
    /// </summary>
    public class ScriptException : Exception
    {
        /// <summary>
        /// Only the message is kept; no inner exception can be attached through this constructor.
        /// </summary>
        public ScriptException(string message)
            : base(message)
        {
            
        }
    }
}
