// Stand-in for WMI (System.Management), whose queries and property reads throw under Mono.
// It holds only the types and members the parts call, and answers the two classes they query,
// Win32_ComputerSystem and Win32_POTSModem, from the registry facts Windows derives them from
// (Mono's file-backed registry here).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace System.Management
{
    /// <summary>
    /// Answers WMI queries and path lookups for Win32_ComputerSystem and Win32_POTSModem from
    /// registry values rather than from a WMI service. The searcher hands its query text to
    /// Wmi.Select, which builds one ManagementObject per instance with every property filled in,
    /// while a ManagementObject made from a path fills its properties from Wmi.GetByPath on the
    /// first read. The scope and its connection options are stored but never read, so the
    /// impersonation level has no effect here, unlike WMI, where the scope decides the connection.
    /// </summary>
    public enum ImpersonationLevel
    {
        Impersonate = 3
    }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
    }

    public class ManagementScope
    {
        private readonly ConnectionOptions _options = new ConnectionOptions();

        public ConnectionOptions Options
        {
            get { return _options; }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObject
    {
        private readonly string _path;
        private IDictionary<string, object> _properties;

        /// <summary>Binds to an instance by its path, e.g. Win32_ComputerSystem.Name="X"; read on first access.</summary>
        public ManagementObject(string path)
        {
            _path = path;
        }

        internal ManagementObject(IDictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            if (_properties == null)
            {
                _properties = Wmi.GetByPath(_path);
            }
            object value;
            if (!_properties.TryGetValue(propertyName, out value))
            {
                throw new ManagementException("Not found");
            }
            return value;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(_objects);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Holds nothing to release here; WMI's releases the query's results.</summary>
        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> _objects;
            private int _index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                _objects = objects;
            }

            public ManagementObject Current
            {
                get { return _objects[_index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++_index < _objects.Count;
            }

            public void Reset()
            {
                _index = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery _query;

        /// <summary>
        /// The scope argument is dropped, unlike WMI, which connects through it; only the query
        /// text is kept.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Wmi.Select(_query.QueryString));
        }

        public void Dispose()
        {
        }
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>Reads a DMTF date (yyyyMMddHHmmss.ffffff+UUU, UUU the offset from UTC in minutes) as local time.</summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null || dmtfDate.Length != 25)
            {
                throw new ArgumentOutOfRangeException("dmtfDate");
            }
            DateTime time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(22), CultureInfo.InvariantCulture);
            if (dmtfDate[21] == '-')
            {
                offset = -offset;
            }
            return DateTime.SpecifyKind(time.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }
    }

    /// <summary>The classes the parts query, each built from the registry as Windows derives it.</summary>
    internal static class Wmi
    {
        private const string BiosKey = @"HARDWARE\DESCRIPTION\System\BIOS";
        private const string ModemClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}";
        /// <summary>Byte offset of the inactivity timeout inside a modem's "Default" blob.</summary>
        private const int DefaultIndexOfInactivityTimeout = 4;

        /// <summary>Answers "SELECT ... FROM Class" with every instance of the class, each holding all its properties.</summary>
        internal static List<ManagementObject> Select(string query)
        {
            // Only the query's last word is taken as the class, so each object holds all of its
            // class's properties, unlike WMI, which returns just the selected ones; a WHERE clause
            // would leave a value as that last word.
            string[] parts = query.Trim().Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            var objects = new List<ManagementObject>();
            foreach (IDictionary<string, object> instance in Instances(parts[parts.Length - 1]))
            {
                objects.Add(new ManagementObject(instance));
            }
            return objects;
        }

        /// <summary>Finds the instance a path such as Win32_ComputerSystem.Name="X" names.</summary>
        internal static IDictionary<string, object> GetByPath(string path)
        {
            int dot = path.IndexOf('.');
            int equals = path.IndexOf('=');
            if (dot < 0 || equals < dot)
            {
                throw new ManagementException("Invalid object path");
            }
            string key = path.Substring(dot + 1, equals - dot - 1);
            string value = path.Substring(equals + 1).Trim('"');
            foreach (IDictionary<string, object> instance in Instances(path.Substring(0, dot)))
            {
                object keyValue;
                if (instance.TryGetValue(key, out keyValue) && string.Equals(keyValue as string, value, StringComparison.OrdinalIgnoreCase))
                {
                    return instance;
                }
            }
            throw new ManagementException("Not found");
        }

        private static List<IDictionary<string, object>> Instances(string className)
        {
            var instances = new List<IDictionary<string, object>>();
            if (className.Equals("Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
            {
                using (RegistryKey bios = Registry.LocalMachine.OpenSubKey(BiosKey))
                {
                    instances.Add(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                    {
                        { "Name", Environment.MachineName },
                        { "Manufacturer", bios == null ? null : bios.GetValue("SystemManufacturer") as string },
                        { "Model", bios == null ? null : bios.GetValue("SystemProductName") as string }
                    });
                }
            }
            else if (className.Equals("Win32_POTSModem", StringComparison.OrdinalIgnoreCase))
            {
                using (RegistryKey modems = Registry.LocalMachine.OpenSubKey(ModemClassKey))
                {
                    string[] names = modems == null ? new string[0] : modems.GetSubKeyNames();
                    Array.Sort(names, StringComparer.Ordinal);
                    foreach (string name in names)
                    {
                        using (RegistryKey modem = modems.OpenSubKey(name))
                        {
                            if (modem != null && modem.GetValue("AttachedTo") != null)
                            {
                                instances.Add(Modem(modem));
                            }
                        }
                    }
                }
            }
            else
            {
                throw new ManagementException("Invalid class");
            }
            return instances;
        }

        private static IDictionary<string, object> Modem(RegistryKey modem)
        {
            object speed = modem.GetValue("MaximumPortSpeed");
            byte[] defaults = modem.GetValue("Default") as byte[];
            string driverDate = modem.GetValue("DriverDate") as string;
            DateTime date;
            // The driver's date is kept as M-D-YYYY; WMI reports it as a DMTF date.
            bool hasDate = DateTime.TryParseExact(driverDate, "M-d-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Name", modem.GetValue("FriendlyName") as string },
                { "AttachedTo", modem.GetValue("AttachedTo") as string },
                { "DriverDate", hasDate ? date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "000000.000000+000" : null },
                { "MaxBaudRateToSerialPort", speed is int ? (object)unchecked((uint)(int)speed) : null },
                { "InactivityTimeout", defaults != null && defaults.Length >= DefaultIndexOfInactivityTimeout + 4 ? (object)BitConverter.ToUInt32(defaults, DefaultIndexOfInactivityTimeout) : null }
            };
        }
    }
}
