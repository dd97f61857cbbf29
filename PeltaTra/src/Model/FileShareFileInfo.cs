using System;

namespace PeltaTra.Model
{
    /// <summary>
    /// Represents an File/Directory
    /// </summary>
    public class FileShareFileInfo
    {
        /// <summary>
        /// Created time
        /// </summary>
        public DateTimeOffset creationTime { get; set; }

        /// <summary>
        /// LastWrite time
        /// </summary>
        public DateTimeOffset lastWriteTime { get; set; }

        /// <summary>
        /// Is this a Directory
        /// </summary>
        public bool IsDirectory { get; set; }

        /// <summary>
        /// What is the name of the file/directory.  This is the file/directory name itself.  Not the full path.
        /// </summary>
        public string fileName { get; set; }
    }
}
