using System.IO;
using System.Security.Cryptography;

namespace ObreVel.EncryptFile
{
    /// <summary>
    /// Password based decryption: the data holds a 16 byte salt, the IV, then the cipher text;
    /// the key is derived from the password with PBKDF2.
    /// </summary>
    internal static class SymmetricEncryption
    {
        public static byte[] DecryptByteArray(SymmetricAlgorithm algorithm, byte[] data, string password, int? keySize, int iterations)
        {
            byte[] salt = new byte[16];
            byte[] iv = new byte[algorithm.BlockSize / 8];
            System.Array.Copy(data, 0, salt, 0, salt.Length);
            System.Array.Copy(data, salt.Length, iv, 0, iv.Length);
            using (Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                algorithm.Key = deriveBytes.GetBytes((keySize ?? algorithm.KeySize) / 8);
            }
            algorithm.IV = iv;
            int offset = salt.Length + iv.Length;
            using (ICryptoTransform decryptor = algorithm.CreateDecryptor())
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(data, offset, data.Length - offset);
                }
                return output.ToArray();
            }
        }
    }
}
