/*
 * Implements the storage operations against an Azure file share. The constructor only stores the
 * folder URL. Connect must run next: it derives the share root URL and builds the ShareClient that
 * every other operation uses. Absolute URLs passed to later methods are turned into share-relative
 * paths by GetRelativePath. Listing works as a cursor: Find_FirstItem opens an enumerator,
 * Find_NextItem advances it and Find_GetFileInfo reads the current entry.
 */
using Azure;
using Azure.Storage;
using Azure.Storage.Files.Shares;
using Azure.Storage.Files.Shares.Models;
using PeltaTra.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace PeltaTra.Services
{
    public class AzureFiles : IPeltaTra
    {
        public AzureFiles(string watchedFolderPath, MyTraceCallback traceCallback)
        {
            // The caller's trace callback is handed to Trace before any method here writes a trace
            // message.
            Trace.SetCallback(traceCallback);
            _savedWatchedFolderPath = watchedFolderPath;
        }

        public void Connect(string user, string password)
        {
            // ServicePointManager is static, so this protocol setting applies to the whole
            // process, not just this instance.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            Match r = Regex.Match((_savedWatchedFolderPath + "/"), "^(https?://.+?\\..+?/.+?/)");
            if (r.Success)
            {
                _rootFolderPath = r.Groups[1].Value;

                // Takes the first host label, "acct" in the example above, as the storage account
                // name.
                string accountName = Regex.Match(_rootFolderPath, "^https?://(.+?)\\..+?\\.(.+?)/(.+?)/").Groups[1].Value;

                // Only the key's length is traced, not the key itself.
                Trace.WriteStr(Trace.TraceIds.General_40, string.Format("Connect:: Uri={0}, AccountName='{1}', StorageKeyLen={2}.", _rootFolderPath, user, password.Length));

                // The comparison is exact and case-sensitive, so the user name must spell the
                // account exactly as it appears in the URL.
                if (accountName != user)
                {
                    throw new Exception(string.Format("User '{0}' does not match with the account name '{1}' in the watched folder url.", user, accountName));
                }
                // The password is used as the account's shared key.
                StorageSharedKeyCredential credential = new StorageSharedKeyCredential(accountName, password);
                Uri uri = new Uri(_rootFolderPath);
                _fileShareClient = new ShareClient(uri, credential);
                return;
            }
            throw new Exception(string.Format("Invalid url {0}", _savedWatchedFolderPath));
        }

        public void CopyToLocalFile(string filePath, string localPathName)
        {
            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("CopyToLocalFile:: filePath='{0}', localPathName='{1}'.", filePath, localPathName));
            // The download is streamed into the local file, replacing an existing one.
            Response<ShareFileDownloadInfo> response = GetFileClient(filePath).Download();
            using (var fileStream = System.IO.File.Create(localPathName))
            {
                response.Value.Content.CopyTo(fileStream);
            }
        }

        public void CreateTestFile(string filePathName, int fileSize)
        {
            Trace.WriteStr(Trace.TraceIds.General_40, string.Format("CreateTestFile:: filePathName='{0}', fileSize='{1}'.", filePathName, Convert.ToString(fileSize)));
            // Creates a file of fileSize bytes at that path without writing any content.
            GetFileClient(filePathName).Create(fileSize);
        }

        public bool Find_FirstItem(string searchPath, string searchMask, int scanFilter)
        {
            // We don't get the creation time by default. So setting it to get them.
            ShareDirectoryGetFilesAndDirectoriesOptions _options = new ShareDirectoryGetFilesAndDirectoriesOptions();

            // We don't seem to need to use wildcards in the original solution, but it takes twice the time to list the
            // files, because Azure first lists the directories, then the files.
            // Therefore, using the prefix option to get a single list of all names that start with the mask.
            var ix = searchMask.IndexOfAny(new char[] { '?', '*' });
            // Only the text before the first '?' or '*' reaches the service. For example,
            // "log*.txt" becomes prefix "log" and "*" becomes an empty prefix that lists
            // everything. A mask without wildcards is used whole as the prefix.
            _options.Prefix = ix == -1 ? searchMask : searchMask.Substring(0, ix);

            // The timestamps are what Find_GetFileInfo later reads as creation and last-write
            // times.
            _options.Traits = ShareFileTraits.Timestamps;

            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("Find_FirstItem:: searchPath='{0}', searchMask='{1}', scanFilter='{2}', prefix='{3}'.",
                searchPath, searchMask, Convert.ToString(scanFilter), _options.Prefix));

            // The pageable fetches further pages as the enumerator advances. Keeping the
            // enumerator in _findEntry is what lets Find_NextItem and Find_GetFileInfo continue
            // the listing.
            Pageable<ShareFileItem> shareFileItems = _fileShareClient.GetDirectoryClient(GetRelativePath(searchPath)).GetFilesAndDirectories(_options);
            _findEntry = shareFileItems.GetEnumerator();
            // Returns false when nothing matches, in which case Find_GetFileInfo must not be
            // called.
            return Find_NextItem();
        }

        public bool Find_NextItem()
        {
            Trace.WriteStr(Trace.TraceIds.General_60, "Inside Find_NextItem");
            // A false result means the listing is exhausted. After that, Current must not be read.
            return _findEntry.MoveNext();
        }

        public void Find_GetFileInfo(out FileShareFileInfo fileInfo)
        {
            fileInfo = new FileShareFileInfo();
            fileInfo.fileName = _findEntry.Current.Name;
            fileInfo.IsDirectory = _findEntry.Current.IsDirectory;
            // If the service returns no timestamp, the default DateTimeOffset is stored instead of
            // throwing.
            fileInfo.creationTime = _findEntry.Current.Properties.CreatedOn.GetValueOrDefault();
            fileInfo.lastWriteTime = _findEntry.Current.Properties.LastWrittenOn.GetValueOrDefault();
            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("Find_GetFileInfo:: fileInfo.fileName='{0}', fileInfo.IsDirectory='{1}'", fileInfo.fileName, Convert.ToString(fileInfo.IsDirectory)));
        }

        public void MoveItem(string fromPathName, string toPathName, bool isDirectory)
        {
            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("MoveItem:: fromPathName='{0}', toPathName='{1}', isDirectory='{2}'.", fromPathName, toPathName, Convert.ToString(isDirectory)));
            if (isDirectory)
            {
                // Rename takes the destination as a share-relative path, so both ends are
                // converted.
                _fileShareClient.GetDirectoryClient(GetRelativePath(fromPathName)).Rename(GetRelativePath(toPathName));
            }
            else
            {
                GetFileClient(fromPathName).Rename(GetRelativePath(toPathName));
            }
        }

        public void RemoveItem(string path, bool isDirectory)
        {
            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("RemoveItem:: path='{0}', isDirectory='{1}'", path, Convert.ToString(isDirectory)));
            if (isDirectory)
            {
                _fileShareClient.GetDirectoryClient(GetRelativePath(path)).Delete();
            }
            else
            {
                GetFileClient(path).Delete();
            }
        }

        private ShareFileClient GetFileClient(string absolutePath)
        {
            // Guards against use before Connect. The directory paths in Find_FirstItem, MoveItem
            // and RemoveItem call _fileShareClient without this check.
            if (_fileShareClient == null) { throw new Exception("fileShareClient is null"); }
            string relativePath = GetRelativePath(absolutePath);
            // Splits the relative path into a directory client and a file name. For example,
            // "dir/a.txt" yields directory "dir" and file "a.txt".
            return _fileShareClient.GetDirectoryClient(System.IO.Path.GetDirectoryName(relativePath)).GetFileClient(System.IO.Path.GetFileName(relativePath));
        }

        private string GetRelativePath(string absolutePath)
        {
            if (absolutePath.StartsWith(_rootFolderPath))
            {
                return absolutePath.Substring(_rootFolderPath.Length);
            }
            else if ((absolutePath + "/") == _rootFolderPath)
            {
                // The share URL without its trailing slash maps to the share root. Any other URL
                // outside the share throws.
                return ".";
            }
            throw new Exception(string.Format("Url {0} is not within share {1}", absolutePath, _rootFolderPath));
        }


        /// <summary>
        /// Set by Connect. It is null until then.
        /// </summary>
        private ShareClient _fileShareClient;
        /// <summary>
        /// Cursor opened by Find_FirstItem and advanced by Find_NextItem.
        /// </summary>
        private IEnumerator<ShareFileItem> _findEntry;
        private string _savedWatchedFolderPath;
        /// <summary>
        /// Set by Connect and always ends with "/", which GetRelativePath relies on to strip the
        /// prefix.
        /// </summary>
        private string _rootFolderPath;
    }
}
