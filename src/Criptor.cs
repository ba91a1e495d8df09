using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Keeps a serializable object in a file, encrypted with the user's own key (DPAPI), with the pass phrase as entropy.
    /// </summary>
    public static class Criptor
    {
        public const string StaticKey = "U5r.cfg-Pas5prase";

        public static void Encrypt(object obj, string fileName, string key)
        {
            using (var memoryStream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(memoryStream, obj);
                File.WriteAllBytes(fileName, ProtectedData.Protect(memoryStream.ToArray(), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
            }
        }

        /// <summary>
        /// Reads back what Encrypt wrote, or a file that older builds encrypted with Rijndael under a key derived
        /// from the pass phrase alone; a wrong key or a damaged file throws.
        /// </summary>
        public static object Decrypt(string fileName, string key)
        {
            var stored = File.ReadAllBytes(fileName);
            byte[] data;
            try
            {
                data = ProtectedData.Unprotect(stored, Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException)
            {
                using (var symmetricKey = CreateCipher(key))
                using (var storedStream = new MemoryStream(stored))
                using (var cryptoStream = new CryptoStream(storedStream, symmetricKey.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    return new BinaryFormatter().Deserialize(cryptoStream);
                }
            }
            using (var memoryStream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(memoryStream);
            }
        }

        private static SymmetricAlgorithm CreateCipher(string key)
        {
            var password = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("sa1tValue"), 1000);
            return new RijndaelManaged {Mode = CipherMode.CBC, Key = password.GetBytes(32), IV = password.GetBytes(16)};
        }
    }
}
