namespace Galtarix.PRINOLOR.ImportConnector.Config
{    using System;
    using Galtarix.PRINOLOR.ImportConnector.Messages;
    using Galtarix.PRINOLOR.ImportConnector.Scripting;

    /// <summary>
    /// Defines the interface for document convert scripting
    /// </summary>
    public interface IDocumentConverterScript: IReRouteScript
    {
        /// <summary>
        /// Main entry point for the document convert user scripts
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="converter">Converter used by the script</param>
        /// <returns>Scripting result</returns>
        ConversionResult DocumentConverter(Message message, IDocumentConverter converter);
    }
}
