namespace ObreVel.Properties
{
    /// <summary>
    /// Message texts of the converter.
    /// </summary>
    internal class Resource
    {
        internal static string ERROR_ConversionFailed { get { return "Unable to convert source file: {0}"; } }
        internal static string ERROR_ExceptionInSettingLicence { get { return "Exception has occurred while setting the licence. Hence skipping normalizing pdf. Details: "; } }
        internal static string ERROR_MCNotRunning { get { return "Support for Microsoft SharePoint Foundation 2013/2016/2019 server is not installed. Support for Microsoft SharePoint Foundation 2013/2016/2019 server is not running."; } }
        internal static string ERROR_Nolicence { get { return "No licence is specified for the utility."; } }
        internal static string ERROR_NormalizingPDFFailed { get { return "Normalizing PDF failed due to following reason: {0}"; } }
        internal static string ERROR_NoSourceFile { get { return "Source file not present. Skipping the processing of this file. Source file path: {0}"; } }
        internal static string ERROR_NoTargetFile { get { return "Target file path not specified."; } }
        internal static string ERROR_SMErrorWhileDisposing { get { return "Error while disposing Support for Microsoft SharePoint Foundation 2013/2016/2019 resources. Data will be lost. Details: {0}"; } }
        internal static string ERROR_TargetFolderNotSpecified { get { return "Target folder not specified"; } }
        internal static string ERROR_UnsupportedFileFormat { get { return "The source file type is unsupported. Source file: {0}"; } }
        internal static string ERROR_WhileConverting { get { return "Exception while converting. Exception details: "; } }
        internal static string MSG_ConvertedfileSuccesfully { get { return "Converted file successfully "; } }
        internal static string MSG_ConvertTo { get { return "Convert: {0} "; } }
        internal static string MSG_ConvertToTypeNotSpecified { get { return "Convert to not present in the request."; } }
        internal static string MSG_ConvertingFile { get { return "Converting file"; } }
        internal static string MSG_DocConverterStarted { get { return "Filters console started... "; } }
        internal static string MSG_ExtractingFiles { get { return "Extracting files"; } }
        internal static string MSG_FlatteningFields { get { return "Flattering fields."; } }
        internal static string Msg_LoadingLicence { get { return "Loading licence... "; } }
        internal static string MSG_LoadingLicenceSuccessful { get { return "Successfully set: {0} "; } }
        internal static string MSG_NormalizingPDF { get { return "Normalizing PDF.."; } }
        internal static string MSG_PortfolioPDF { get { return "Checking for PDF portfolio... "; } }
        internal static string MSG_ReadingCMDLineArgDone { get { return "Reading command line argument: Done"; } }
        internal static string MSG_SHVerificationSuccess { get { return "Validation of check in using Support for Microsoft SharePoint Foundation 2013/2016/2019 has been successful hence not checking back in the file. Support for Microsoft SharePoint Foundation 2013/2016/2019 does this verification by downloading and deleting the file. Letting the file be checked in."; } }
    }
}
