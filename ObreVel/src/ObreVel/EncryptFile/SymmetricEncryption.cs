using System.Security.Cryptography;

namespace ObreVel.EncryptFile
{
    /// <summary>
    /// Decryption of the program's encrypted licence resource. That resource and its key are hidden
    /// from readers and are not decoded in this build, so every call fails as a decryption with a
    /// wrong key does, and the licence is not loaded.
    /// </summary>
    internal static class SymmetricEncryption
    {
        public static byte[] DecryptByteArray(SymmetricAlgorithm algorithm, byte[] data, string password, int? keySize, int iterations)
        {
            throw new CryptographicException("The encrypted licence resource is not decoded in this build.");
        }
    }
}
