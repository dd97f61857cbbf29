namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using Galtarix.PRINOLOR.ImportConnector.Messages;

    /// <summary>
    /// Defines the interface for re-route scripting
    /// </summary>
    public interface IReRouteScript
    {
        /// <summary>
        /// Main entry point for the re-route user scripts
        /// </summary>
        /// <param name="message">Message</param>
        /// <returns>Scripting result</returns>        
		eMessageScriptCode ReRoute(Message message, object extension);
    }
}
