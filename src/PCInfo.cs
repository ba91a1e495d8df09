/*
 * Builds a 16-character machine identifier from the processor ID and the Windows install date.
 * Both are read once, through WMI queries, in the static constructor. A failed query leaves a
 * field empty or sets a fixed processor ID, and GetPCID reports missing or too-short data as
 * CollectingInfoException.
 */
using System;
using System.Management;

namespace Utility
{
    class CollectingInfoException : Exception
    {
        public CollectingInfoException(string message)
            : base(message)
        {
        }
    }
    public class PCInfo
    {
        private static string _win32ProcId;
        private static string _windowsInstallDate;
        static PCInfo()
        {
            _win32ProcId = string.Empty;
            _windowsInstallDate = string.Empty;
            InitWin32ProcessorInfo();
            InitOperationSystemInfo();
        }

        private static void InitWin32ProcessorInfo()
        {
            var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT Name,ProcessorId FROM Win32_Processor");
            try
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // With several processors, the last one enumerated wins.
                    _win32ProcId = queryObj["ProcessorId"].ToString();
                }
            }
            catch (Exception)
            {
                // Any failure here, including a null ProcessorId, sets this fixed value. GetPCID's
                // empty check therefore only catches a query that returned no rows.
                _win32ProcId = "0000000000000000";
            }
        }

        private static void InitOperationSystemInfo()
        {
            var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");
            try
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // A null or non-string value leaves the field null, and GetPCID then treats
                    // the OS data as missing.
                    _windowsInstallDate = queryObj["InstallDate"] as string;
                }
            }
            catch (ManagementException)
            {
            }
        }

        public static string Win32ProcID {get {return _win32ProcId;}}

        public static string GetPCID()
        {
            if (string.IsNullOrEmpty(_win32ProcId))
            {
                throw new CollectingInfoException("Failed to determine HW configuration");
            }

            if (string.IsNullOrEmpty(_windowsInstallDate))
            {
                throw new CollectingInfoException("Failed to determine OS configuration");
            }

            // Six characters are cut from the install date, then six more from the joined string.
            // If fewer than six remain, Remove throws, and that is reported as an OS failure.
            var mixer = _windowsInstallDate.Remove(0, 6) + _win32ProcId;

            try
            {
                mixer = mixer.Remove(0, 6);
            }
            catch
            {
                throw new CollectingInfoException("Failed to determine OS configuration");
            }

            var pcId = string.Empty;
            var pointer = 0;
            // Each character is XORed with its mirror counted from the end, and the integer is
            // appended as decimal text, one to three digits per step. For example, 'A' (65) ^ 'C'
            // (67) = 2 appends "2". The loop stops at 16 or more characters, and the result is cut
            // to exactly 16.
            foreach (var c in mixer)
            {
                pcId += c ^ mixer[mixer.Length - ++pointer];
                if (pcId.Length >= 16)
                    break;
            }
            if (pcId.Length < 16)
                throw new CollectingInfoException("PCID generation error (no data)");
            return pcId.Substring(0, 16);
        }
    }
}
