/*
 * Keyed lock contract: connect, then asynchronously try to acquire or release a key's lock.
 */
using System.Threading.Tasks;

namespace PeltaTra.Services
{
    public interface ILockingProvider
    {
        void Connect(string watchedFodlerPath, string user, string password);

        Task<bool> TryAcquireLockAsync(string key);

        Task ReleaseLockAsync(string key);
    }
}
