namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Collections.Generic;
    using Galtarix.PRINOLOR.ImportConnector.Scripting;

    /// <summary>
    /// Defines the interface for Split  scripting
    /// </summary>
    public interface ISplitMessage: IReRouteScript
	{
        /// <summary>
        /// This function gets the messageparts
        /// </summary>
        /// <returns>
        ///   list of message subdivisions
        /// </returns>
		List<MsgSubdivision> GetMessageParts();
	}
}
