using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Keeps a serializable object in a file, encrypted with Rijndael (AES) under a key derived from a pass phrase.
    /// </summary>
    public static class Criptor
    {
        public const string StaticKey = "U5r.cfg-Pas5prase";

        public static void Encrypt(object obj, string fileName, string key)
        {
            using (var symmetricKey = CreateCipher(key))
            using (var fileStream = File.Create(fileName))
            using (var cryptoStream = new CryptoStream(fileStream, symmetricKey.CreateEncryptor(), CryptoStreamMode.Write))
            {
                new BinaryFormatter().Serialize(cryptoStream, obj);
            }
        }

        /// <summary>
        /// Reads back what Encrypt wrote; a wrong key or a damaged file throws.
        /// </summary>
        public static object Decrypt(string fileName, string key)
        {
            using (var symmetricKey = CreateCipher(key))
            using (var fileStream = File.OpenRead(fileName))
            using (var cryptoStream = new CryptoStream(fileStream, symmetricKey.CreateDecryptor(), CryptoStreamMode.Read))
            {
                return new BinaryFormatter().Deserialize(cryptoStream);
            }
        }

        private static SymmetricAlgorithm CreateCipher(string key)
        {
            var password = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("sa1tValue"), 1000);
            return new RijndaelManaged {Mode = CipherMode.CBC, Key = password.GetBytes(32), IV = password.GetBytes(16)};
        }
    }
}
