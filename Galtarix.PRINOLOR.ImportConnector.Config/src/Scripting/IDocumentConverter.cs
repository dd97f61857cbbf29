namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using System;
	using System.Collections.Generic;    
    using Galtarix.PRINOLOR.ImportConnector.Messages;

    /// <summary>
    /// Defines the interface for Image convert scripting
    /// </summary>
    public interface IDocumentConverter
    {
        /// <summary>
        /// Converts images in one format to another
        /// </summary>
        /// <param name="output">This will hold the converted attachments</param>
        /// <param name="input">Input attachment</param>
        /// <param name="destinationName">Name for the output</param>
        /// <returns>Result object</returns>
        ConversionResult Convert(out List<Attachment> output, Attachment input, string destinationName);


        /// <summary>
        /// Converts images in one format to another
        /// </summary>
        /// <param name="output">output attachment</param>
        /// <param name="input">List of attachments</param>
        /// <param name="destinationName">Name for the output</param>
        /// <returns>Result object</returns>
        ConversionResult Convert(out List<Attachment> output, List<Attachment> input, string destinationName);

        /// <summary>
        /// Converts images in one format to another
        /// </summary>
        /// <param name="output">output array of attachments</param>
        /// <param name="input">Input attachment</param>
        /// <param name="converstionOptions">Conversion options</param>
        /// <returns>Result object</returns>
        ConversionResult Convert(out List<Attachment> output, Attachment input, DocumentConversionOptions converstionOptions);

        /// <summary>
        /// Converts images in one format to another
        /// </summary>
        /// <param name="output">The output list of the Attachments</param>
        /// <param name="input">input list of attachments</param>
        /// <param name="converstionOptions">Conversion options</param>
        /// <returns>Result object</returns>
        ConversionResult Convert(out List<Attachment> output, List<Attachment> input, DocumentConversionOptions converstionOptions);

        /// <summary>
        /// Extracts parts of an attachment
        /// </summary>
        /// <param name="output">Out properties are output variables that are defined by the immediate caller</param>
        /// <param name="input">Input properties are data that are provided by the immediate caller (SelArray,PageRange)</param>
        /// <param name="options">Options - File processing options when invoking the service are passed in through this structure.</param>
        /// <returns>Result object</returns>
        ConversionResult Extract(out List<Attachment> output, Attachment input, DocumentExtractOptions options);

        /// <summary>
        /// Combines attachments into one
        /// </summary>
        /// <param name="output">Combined attachment</param>
        /// <param name="input">Attachments to combine</param>
        /// <param name="options">Combine options</param>
        /// <returns>Result object</returns>
        ConversionResult CombineBinaries(out Attachment output, List<Attachment> input, DocumentCombineOptions options);

        /// <summary>
        /// Combines the message body with the attachments
        /// </summary>
        /// <param name="output">Combined attachments</param>
        /// <param name="body">Message body</param>
        /// <param name="input">Attachments to combine</param>
        /// <param name="options">Combine options</param>
        /// <param name="appendBodyFirst">Whether the body is placed first</param>
        /// <returns>Result object</returns>
        ConversionResult CombineBodyWithAttachments(out List<Attachment> output, Attachment body, List<Attachment> input, DocumentCombineOptions options, bool appendBodyFirst);
    }
}
