using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;

namespace Utility
{
    public partial class NetworkInfo
    {
        /// <summary>
        /// Readonly fixes the reference only; list contents can still change.
        /// </summary>
        private static readonly List<Carrier> List;
        /// <summary>
        /// Non-generic Hashtable, so lookups return object and need casting.
        /// </summary>
        private static readonly Hashtable CountryList;
    }
}
