namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using Galtarix.PRINOLOR.ImportConnector.Messages;

	/// <summary>
	/// Defines the interface for batch string formatting
	/// </summary>
	public interface IBatchNameFormatter
	{
		/// <summary>
		/// Format the batch name
		/// </summary>
        /// <param name="msg">Message array</param>
        /// <returns>New batch name</returns>
		string GetBatchName(ReadonlyMessage[] msg);
	}
}
