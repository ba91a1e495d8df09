/*
 * Tests PCInfo.GetPCID against the wmi.ini-backed ManagementObjectSearcher. One test checks the ID
 * built from the file shipped with the tests. The other checks the error messages when classes are
 * missing, running each case in a new AppDomain whose base directory holds its own wmi.ini. That
 * gives a fresh domain where PCInfo reads WMI again.
 */
using System;
using System.IO;
using Xunit;

namespace Utility.Tests
{
    public class PCInfoTests
    {
        [Fact]
        public void PCIDIsMadeFromShippedWmiIni()
        {
            // InstallDate 20130214103322.000000+240 and ProcessorId BFEBFBFF000306A9 give the mixer
            // "22.000000+240BFEBFBFF000306A9"; its chars XORed with their mirrors: 11 115 24 0 3 0 0 0 118.
            Assert.Equal("1111524030001181", PCInfo.GetPCID());
        }

        [Fact]
        public void PCIDFailsWhenWmiLacksData()
        {
            // Without any wmi.ini the query finds nothing, and the hardware error is the one
            // reported.
            Assert.Equal("Failed to determine HW configuration", GetPCIDErrorOn(null));
            // The processor is present but there is no OS class, so the OS error is reported
            // instead.
            Assert.Equal("Failed to determine OS configuration", GetPCIDErrorOn("[Win32_Processor]\nProcessorId=BFEBFBFF000306A9\n"));
        }

        // PCInfo reads WMI once per AppDomain, so each machine gets a domain of its own.
        private static string GetPCIDErrorOn(string wmiIni)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The new domain resolves assemblies from its own ApplicationBase, so every DLL has to
            // be copied there.
            foreach (var dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(dir, Path.GetFileName(dll)));
            if (wmiIni != null)
                File.WriteAllText(Path.Combine(dir, "wmi.ini"), wmiIni);
            var domain = AppDomain.CreateDomain(dir, null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                // Only the string passed through SetData crosses back from the other domain.
                domain.DoCallBack(GetPCIDError);
                return (string)domain.GetData("error");
            }
            finally
            {
                // The domain is unloaded before the folder is deleted, so none of its DLLs are
                // still loaded.
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }

        private static void GetPCIDError()
        {
            try
            {
                PCInfo.GetPCID();
            }
            catch (Exception e)
            {
                // The exception type is matched by name. Any other exception is stored as its full
                // text, so a failing assert shows that text.
                AppDomain.CurrentDomain.SetData("error", e.GetType().Name == "CollectingInfoException" ? e.Message : e.ToString());
            }
        }
    }
}
