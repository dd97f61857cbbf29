/*
 * Chooses a storage backend from the watched folder URL. The second dot-separated label of the URL
 * selects Azure Files ("file"), Azure Blobs ("blob" or "dfs") or Amazon S3 ("s3"). S3 is wrapped
 * together with a DynamoDB locking provider.
 */
using PeltaTra.Services;
using System;
using System.Text.RegularExpressions;

namespace PeltaTra.Model
{
    public class PeltaTraFactory
    {
        public static IPeltaTra Create(string watchedFolderPath, MyTraceCallback traceCallback)
        {
            Match r = Regex.Match(watchedFolderPath, "^https?://.+?\\.(.+?)\\.");
            if (r.Success)
            {
                string service = r.Groups[1].Value;

                ILockingProvider lockingProvider = null;

                switch (service)
                {
                    case "file":
                        {
                            return new AzureFiles(watchedFolderPath, traceCallback);
                        }
                    case "blob":
                    case "dfs":
                        {
                            return new AzureBlobs(watchedFolderPath, traceCallback);
                        }
                    case "s3":
                        {
                            AmazonS3 s = new AmazonS3(watchedFolderPath, traceCallback);
                            lockingProvider = new AmazonDynamoDBLockingProvider();
                            // S3 alone goes through LockableFileStore, which also receives the
                            // watched folder path.
                            return new LockableFileStore(s, lockingProvider, watchedFolderPath);
                        }
                    default: throw new Exception("Invalid storage type in watch folder url: " + watchedFolderPath);
                }
            }
            throw new Exception("Invalid watch folder url: " + watchedFolderPath);
        }
    }
}
