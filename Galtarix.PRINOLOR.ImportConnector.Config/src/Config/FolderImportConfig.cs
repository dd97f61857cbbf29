/*
 * Settings for a watched-folder import. Defaults are a 60-second wait, the masks "*.*" and
 * "*.trg", and ".processed" as the rename suffix for trigger files.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.albin;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class FolderImportConfig : PassiveInput
    {
        public string ImportFolder = string.Empty;
        public string FileExtensionMask = "*.*";
        public string TriggerMask = "*.trg";
        public int WaitTimeSecondes = 60;
        public bool AutoMode = true;
        public int ImportMode = 7;
        public WatchedFolderTypeSubfolderProcessing SubfolderProcessing;
        public string TriggerFileExtensionRename = ".processed";
        public WatchedFolderTypeFileDetectionModeMode TriggerMode;
        public int MaxSubfolderLevel;
        public eMultipageTIFF MultipageTiff;
        public eTriggerFileHandling TriggerFileHandling;
        public bool bIncludeTriggerFileContent;
    }
}
