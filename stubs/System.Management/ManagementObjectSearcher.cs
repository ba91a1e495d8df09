// A plain stand-in for WMI (System.Management), a Windows host service that Mono does not provide.
// It answers "SELECT ... FROM Class" from wmi.ini in the program's base directory: a [Class] line
// opens an instance of that class, and the Property=Value lines after it give its values.
// Only the members that the library calls are here.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string _className;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            var from = queryString.LastIndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            _className = from < 0 ? string.Empty : queryString.Substring(from + 6).Trim();
        }

        public IEnumerable<ManagementObject> Get()
        {
            var instances = new List<ManagementObject>();
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.ini");
            if (!File.Exists(path))
                return instances;
            ManagementObject current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    var name = line.Substring(1, line.Length - 2).Trim();
                    current = string.Equals(name, _className, StringComparison.OrdinalIgnoreCase) ? new ManagementObject() : null;
                    if (current != null)
                        instances.Add(current);
                }
                else if (current != null && line.Contains("="))
                {
                    var equals = line.IndexOf('=');
                    current.Properties[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return instances;
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!Properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }
}
