/*
 * Storage operations that the factory's backends expose: connect, create and download files, walk
 * a folder through a first/next cursor read with Find_GetFileInfo, then move or delete items.
 */
namespace PeltaTra.Model
{
    public interface IPeltaTra
    {
        void Connect(string user, string password);

        void CreateTestFile(string filePathName, int fileSize);

        void CopyToLocalFile(string filePath, string localPathName);

        bool Find_FirstItem(string searchPath, string searchMask, int scanFilter);

        bool Find_NextItem();

        void Find_GetFileInfo(out FileShareFileInfo fileInfo);

        void MoveItem(string fromPathName, string toPathName, bool isDirectory);

        void RemoveItem(string path, bool isDirectory);
    }
}
