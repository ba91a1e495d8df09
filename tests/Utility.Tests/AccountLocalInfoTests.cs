/*
 * Tests that AccountLocalInfo keeps mail, password and access level both in an encrypted usr.cfg
 * beside the binaries and under a current-user registry key, and that LoadInfo can read them back
 * from either store. The constructor and Dispose wipe both stores, so each test starts with
 * nothing saved.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace Utility.Tests
{
    public class AccountLocalInfoTests : IDisposable
    {
        private const string RegistryPath = "SOFTWARE\\Northwind Systems\\DFS";
        private static readonly string _configFile = AppDomain.CurrentDomain.BaseDirectory + "\\usr.cfg";

        public AccountLocalInfoTests()
        {
            // Clears anything left behind by an earlier run that stopped partway.
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(_configFile);
            // Passing false means a missing key does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryPath, false);
        }

        [Fact]
        public void AccessLevelSetterSavesAccountThatLoadsFromFile()
        {
            AccountLocalInfo.UserMail = "file@example.com";
            AccountLocalInfo.UserPass = "filePassword";
            // Flipping the level makes the setter store a value that differs from the current one,
            // whatever the previous state was.
            AccountLocalInfo.AccessLevel = AccountLocalInfo.AccessLevel == "Full" ? "Trial" : "Full";
            var level = AccountLocalInfo.AccessLevel;
            // With the registry key gone, the LoadInfo call below can only succeed by reading
            // usr.cfg.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryPath, false);
            AccountLocalInfo.UserMail = string.Empty;
            AccountLocalInfo.UserPass = string.Empty;

            Assert.True(AccountLocalInfo.LoadInfo());
            Assert.Equal("file@example.com", AccountLocalInfo.UserMail);
            Assert.Equal("filePassword", AccountLocalInfo.UserPass);
            Assert.Equal(level, AccountLocalInfo.AccessLevel);
            Assert.DoesNotContain("filePassword", Encoding.UTF8.GetString(File.ReadAllBytes(_configFile)));
            // The file must open with DPAPI under the current user with Criptor.StaticKey as
            // entropy, which is the format Criptor.Encrypt writes.
            Assert.NotEmpty(ProtectedData.Unprotect(File.ReadAllBytes(_configFile), Encoding.UTF8.GetBytes(Criptor.StaticKey), DataProtectionScope.CurrentUser));
        }

        [Fact]
        public void MissingOrDamagedFileFallsBackToRegistry()
        {
            AccountLocalInfo.UserMail = "reg@example.com";
            AccountLocalInfo.UserPass = "regPassword";
            AccountLocalInfo.SaveInfo();
            using (var key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                Assert.NotEqual("regPassword", key.GetValue("UPD"));
                // The registry keeps the password as base64 of a DPAPI blob made without entropy.
                var kept = ProtectedData.Unprotect(Convert.FromBase64String((string)key.GetValue("UPD")), null, DataProtectionScope.CurrentUser);
                Assert.Equal("regPassword", Encoding.UTF8.GetString(kept));
            }

            File.Delete(_configFile);
            AccountLocalInfo.UserMail = string.Empty;
            AccountLocalInfo.UserPass = string.Empty;
            Assert.True(AccountLocalInfo.LoadInfo());
            Assert.Equal("reg@example.com", AccountLocalInfo.UserMail);
            Assert.Equal("regPassword", AccountLocalInfo.UserPass);

            // Decrypting this text throws, and LoadInfo must still succeed by falling back to the
            // registry.
            File.WriteAllText(_configFile, "damaged");
            AccountLocalInfo.UserPass = string.Empty;
            Assert.True(AccountLocalInfo.LoadInfo());
            Assert.Equal("regPassword", AccountLocalInfo.UserPass);

            Dispose();
            // With both stores removed, LoadInfo reports false.
            Assert.False(AccountLocalInfo.LoadInfo());
        }
    }
}
