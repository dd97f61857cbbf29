namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using Galtarix.PRINOLOR.ImportConnector.Messages;
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

    /// <summary>
    /// Creates batch name for given messages
    /// </summary>
    ///
    public class BatchNameFormatter : IBatchNameFormatter
    {
        /// <summary>
        /// Suggest batch name for batch comprised of given messages.
        /// </summary>
        /// <param name="msg">Array of messages from which the batch was created</param>
        /// <returns>String representing name for given batch</returns>
        public string GetBatchName(ReadonlyMessage[] msg)
        {
            // This is a sample implementation.
            // Format batch name here as you wish.
            ReadonlyMessage messageToBeImported = msg[0]; 
            // Only the first message is used, so an empty array throws IndexOutOfRangeException.
            // The key must exist in Fields, or the dictionary indexer throws KeyNotFoundException.
            var email = messageToBeImported.Fields[BrandProviderRegistry.Instance().MESSAGE_RECIPIENT_FIELD_NUMBER];
            // The braced text is returned as literal text, and the recipient value is appended to
            // it; for a recipient value "abc" the result is "{Sequence Number}abc".
            return "{Sequence Number}" + email;
        }
    }
}
