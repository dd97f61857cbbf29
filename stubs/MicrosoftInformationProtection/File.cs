// Stand-in for the Microsoft Information Protection File SDK (namespace Microsoft.InformationProtection.File).
// A protected file of this stand-in is UTF-8 text: the line "MIP-PROTECTED", header lines "Owner: <user>" and
// "Rights: <RIGHT>,<RIGHT>...", an empty line, then the payload in base64. Any other file is unprotected.
// .msg and .rpmsg files count as protectable only with the engine setting enable_msg_file_type=true.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.InformationProtection.Protection;

namespace Microsoft.InformationProtection.File
{
    public class FileProfileSettings
    {
        public FileProfileSettings(MipContext mipContext, CacheStorageType cacheStorageType, IConsentDelegate consentDelegate) { }
    }

    public class FileEngineSettings
    {
        internal readonly string AccountId;
        internal readonly IAuthDelegate AuthDelegate;

        public FileEngineSettings(string accountId, IAuthDelegate authDelegate, string clientData, string locale)
        {
            AccountId = accountId;
            AuthDelegate = authDelegate;
        }

        public Identity Identity { get; set; }
        public bool ProtectionOnlyEngine { get; set; }
        public List<KeyValuePair<string, string>> CustomSettings { get; set; }
    }

    public interface IFileProfile
    {
        Task<IFileEngine> AddEngineAsync(FileEngineSettings settings);
    }

    public interface IFileEngine
    {
        Task<IFileHandler> CreateFileHandlerAsync(string inputFilePath, string actualFilePath, bool isAuditDiscoveryEnabled);
    }

    public interface IFileHandler
    {
        IProtectionHandler Protection { get; }
        void RemoveProtection();
        Task<Stream> GetDecryptedTemporaryStreamAsync();
    }

    class FileProfile : IFileProfile
    {
        public Task<IFileEngine> AddEngineAsync(FileEngineSettings settings)
        {
            var identity = settings.Identity ?? new Identity(settings.AccountId);
            if (string.IsNullOrEmpty(settings.AuthDelegate.AcquireToken(identity, "login", "rights-management", null)))
                throw new UnauthorizedAccessException("No access token for " + identity.Email);
            bool msgFiles = settings.CustomSettings != null
                && settings.CustomSettings.Any(s => s.Key == "enable_msg_file_type" && s.Value == "true");
            return Task.FromResult<IFileEngine>(new FileEngine(identity.Email, msgFiles));
        }
    }

    class FileEngine : IFileEngine
    {
        const string Magic = "MIP-PROTECTED";
        readonly string user;
        readonly bool msgFiles;

        public FileEngine(string user, bool msgFiles)
        {
            this.user = user;
            this.msgFiles = msgFiles;
        }

        public Task<IFileHandler> CreateFileHandlerAsync(string inputFilePath, string actualFilePath, bool isAuditDiscoveryEnabled)
        {
            byte[] content = System.IO.File.ReadAllBytes(actualFilePath);
            string ext = Path.GetExtension(inputFilePath).ToLowerInvariant();
            string[] parts = Encoding.UTF8.GetString(content).Replace("\r\n", "\n").Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
            string[] header = parts[0].Split('\n');
            if (header[0] != Magic || parts.Length < 2 || (!msgFiles && (ext == ".msg" || ext == ".rpmsg")))
                return Task.FromResult<IFileHandler>(new FileHandler(null, content));
            var fields = header.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(f => f.Length == 2)
                .ToDictionary(f => f[0].Trim(), f => f[1].Trim(), StringComparer.OrdinalIgnoreCase);
            fields.TryGetValue("Owner", out string owner);
            fields.TryGetValue("Rights", out string rights);
            var protection = new ProtectionHandler(user, owner, (rights ?? "").Split(',').Select(r => r.Trim()));
            return Task.FromResult<IFileHandler>(new FileHandler(protection, Convert.FromBase64String(parts[1])));
        }
    }

    class FileHandler : IFileHandler
    {
        readonly byte[] payload;

        public FileHandler(IProtectionHandler protection, byte[] payload)
        {
            Protection = protection;
            this.payload = payload;
        }

        public IProtectionHandler Protection { get; private set; }

        public void RemoveProtection() => Protection = null;

        public Task<Stream> GetDecryptedTemporaryStreamAsync() => Task.FromResult<Stream>(new MemoryStream(payload));
    }
}
