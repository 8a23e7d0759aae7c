// Stand-in for Windows' WMI (System.Management), which these machines lack. It knows one WMI class,
// Win32_NetworkAdapterConfiguration, and reports a single adapter: this machine's loopback, so a
// caller that scans the default gateway's /24 scans 127.0.0.x and nothing else.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// A WMI class, named by its path. GetInstances lists its instances.
    /// </summary>
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Win32_NetworkAdapterConfiguration gives the loopback adapter; any other class gives none.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            var objects = new List<ManagementObject>();
            if (string.Equals(path, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                var loopback = new ManagementObject();
                loopback.Properties["IPEnabled"] = true;
                loopback.Properties["IPAddress"] = new string[] { "127.0.0.1" };
                loopback.Properties["IPSubnet"] = new string[] { "255.255.255.0" };
                loopback.Properties["DefaultIPGateway"] = new string[] { "127.0.0.1" };
                loopback.Properties["MACAddress"] = "00:00:00:00:00:00";
                objects.Add(loopback);
            }
            return new ManagementObjectCollection(objects);
        }
    }

    /// <summary>
    /// The instances a query returned, enumerated as ManagementObject.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    /// <summary>
    /// One WMI instance. As in WMI, property names are not case-sensitive.
    /// </summary>
    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
