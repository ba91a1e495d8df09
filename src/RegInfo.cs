/*
 * Saves the account's mail, password and access level as registry values under the current user.
 * Each value is protected with Windows DPAPI for the current user and stored as Base64. Reading
 * tries DPAPI first, then a pass-phrase Rijndael decryption whose IV is the processor ID from
 * PCInfo, and last the raw stored text. SaveAccountInfo and LoadAccountInfo are the two members
 * reachable from outside. They report failure as false instead of throwing, and loading writes
 * straight into AccountLocalInfo's static fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Utility
{
    class RegInfo
    {
        /// <summary>
        /// Derives a keySize-bit key from the pass phrase and salt with PasswordDeriveBytes and
        /// encrypts the UTF-8 text with Rijndael in CBC mode. The ASCII bytes of initVector are the
        /// IV, and the result is returned as Base64. The IV must be 16 bytes to match the default
        /// block size, or CreateEncryptor throws.
        /// </summary>
        private static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            var saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            var keyBytes = password.GetBytes(keySize / 8);
            var symmetricKey = new RijndaelManaged {Mode = CipherMode.CBC};
            var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
            var memoryStream = new MemoryStream();
            var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            cryptoStream.FlushFinalBlock();
            var cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            return Convert.ToBase64String(cipherTextBytes);
        }

        private static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            var saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            var keyBytes = password.GetBytes(keySize / 8);
            var symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // The buffer is as long as the ciphertext, which is never shorter than the padded
            // plaintext. Only the byte count returned by Read is decoded.
            var plainTextBytes = new byte[cipherTextBytes.Length];

            var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }
        private static string Cript(string value)
        {
            try
            {
                // On any failure the value is returned as given, so the registry receives the
                // original text.
                return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
                return value;
            }
        }
        private static string Decript(string value)
        {
            try
            {
                // A value that is not DPAPI data falls through to the pass-phrase cipher and then
                // to the raw text. A missing registry value arrives as null and comes back as
                // null, which AccessLevel then reads as "Demo".
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
            }
            try
            {
                // Values that older builds kept under this pass phrase still load; the next save keeps them under the user's key.
                return Decrypt(value, "Pas5prase", "sa1tValue", "SHA1", 2, PCInfo.Win32ProcID, 256);
            }
            catch
            {
                return value;
            }
        }

        public static bool SaveAccountInfo(string userMail, string userPass, string accessLevel)
        {
            RegistryKey key;
            try
            {
                // CreateSubKey opens the key or creates it, so saving works on first run. Loading
                // uses OpenSubKey, which gives null when the key is absent.
                key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Northwind Systems\\DFS");
            }
            catch
            {
                return false;
            }
            if (key == null)
                return false;
            try
            {
                key.SetValue("UEM", Cript(userMail));
                key.SetValue("UPD", Cript(userPass));
                key.SetValue("UAL", Cript(accessLevel));
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Closes the key on every path once it was opened, including the successful
                // return.
                key.Close();
            }
        }

        public static bool LoadAccountInfo()
        {
            RegistryKey key;
            try
            {
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Northwind Systems\\DFS");
            }
            catch
            {
                return false;
            }
            if (key == null)
                return false;
            try
            {
                // Mail and password are set before the access level on purpose. If the loaded
                // level differs, its setter runs SaveInfo, which re-enters SaveAccountInfo and
                // writes all three values again under DPAPI, so they must already be the loaded
                // ones.
                AccountLocalInfo.UserMail = Decript((string) key.GetValue("UEM"));
                AccountLocalInfo.UserPass = Decript((string) key.GetValue("UPD"));
                AccountLocalInfo.AccessLevel = Decript((string) key.GetValue("UAL"));
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                key.Close();
            }
        }
    }
}
