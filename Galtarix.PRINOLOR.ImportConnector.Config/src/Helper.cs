/*
 * Holds shared constants and a static map from file extension to maximum file-name length;
 * temp-file paths are delegated to Attachment.GetTempFile.
 */
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector
{
    public class Helper
    {
        public const string Default = "default";
        /// <summary>
        /// Empty until FillMaxFileLengthList runs; keys are lower-case extensions with a leading
        /// dot plus the Default key.
        /// </summary>
        public static Dictionary<string, float> MaxFileLengthList = new Dictionary<string, float>();
        public const int FileNameMaxLength = 259;
        public const int MaxFileLength_PDF = 259;
        public const int MaxFileLength_Tiff = 126;
        public const int MaxFileLength_default = 259;

        public static string GetTempFile(string filename)
        {
            return Attachment.GetTempFile(filename);
        }

        public static void FillMaxFileLengthList()
        {
            // Clearing first lets the method run again without Add throwing on duplicate keys.
            MaxFileLengthList.Clear();
            
            MaxFileLengthList.Add(".pdf", MaxFileLength_PDF);
            MaxFileLengthList.Add(".tiff", MaxFileLength_Tiff);
            MaxFileLengthList.Add(".tif", MaxFileLength_Tiff);
            MaxFileLengthList.Add(Default, MaxFileLength_default);
        }
    }
}
