// Stand-in for the Microsoft Information Protection SDK (namespace Microsoft.InformationProtection): the members
// RpmsgDecryptor calls. No service is contacted; sign-in asks the IAuthDelegate for a token and refuses an empty one.
using System.Threading.Tasks;
using Microsoft.InformationProtection.File;

namespace Microsoft.InformationProtection
{
    public enum MipComponent { File }

    public enum LogLevel { Trace }

    public enum CacheStorageType { OnDiskEncrypted }

    public enum Consent { Accept }

    public class ApplicationInfo
    {
        public string ApplicationId { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
    }

    public class MipConfiguration
    {
        public MipConfiguration(ApplicationInfo applicationInfo, string location, LogLevel logLevel, bool isOfflineOnly) { }
    }

    public class MipContext
    {
    }

    public class Identity
    {
        public Identity(string email) { Email = email; }

        public string Email { get; }
    }

    public interface IAuthDelegate
    {
        string AcquireToken(Identity identity, string authority, string resource, string claims);
    }

    public interface IConsentDelegate
    {
        Consent GetUserConsent(string url);
    }

    public static class MIP
    {
        public static void Initialize(MipComponent component) { }

        public static MipContext CreateMipContext(MipConfiguration configuration) => new MipContext();

        public static Task<IFileProfile> LoadFileProfileAsync(FileProfileSettings settings) => Task.FromResult<IFileProfile>(new FileProfile());
    }
}
