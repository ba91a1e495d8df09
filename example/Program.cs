/*
 * Reads a country code and a network code from the command line, then prints the matching carrier
 * record and the machine ID; a wrong argument count exits with 1.
 */
using System;
using Utility;

namespace Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: mono Example.exe MCC MNC");
                return 1;
            }
            // The MNC is parsed as a byte, so any value above 255, or any non-numeric text, throws
            // here.
            var carrier = NetworkInfo.GetNetworkInfo(ushort.Parse(args[0]), byte.Parse(args[1]));
            Console.WriteLine("Carrier: {0} ({1}), {2}, {3}", carrier.NetworkName, carrier.OperatorName, carrier.Bands, carrier.SiteLink);
            Console.WriteLine("PC ID: {0}", PCInfo.GetPCID());
            return 0;
        }
    }
}
