// Stand-in for WMI (System.Management), which Mono does not provide: the Win32_Printer and
// Win32_PrintJob classes answer from the simulated printers, Win32_PnPEntity lists this machine's
// serial ports, and the operating system, memory and processor classes answer from this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TorlafenSim;

namespace System.Management
{
    public enum AuthenticationLevel { Default }

    public enum ImpersonationLevel { Impersonate }

    public class ConnectionOptions
    {
        public AuthenticationLevel Authentication { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope()
        {
        }

        /// <summary>
        /// The options are ignored in this stub, unlike System.Management, which keeps them as the
        /// scope's connection options.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options = null)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }

        /// <summary>The WMI class after FROM.</summary>
        internal string ClassName
        {
            get { return Regex.Match(QueryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value; }
        }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryString)
            : base(queryString)
        {
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> _values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            _values = values;
        }

        public PropertyData this[string name]
        {
            get
            {
                object value;
                if (!_values.TryGetValue(name, out value))
                {
                    throw new ManagementException("Not found: " + name);
                }
                return new PropertyData(name, value);
            }
        }
    }

    /// <summary>
    /// One instance of a WMI class; property names are matched without regard to case.
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly string _className;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string className, params object[] namesAndValues)
        {
            _className = className;
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                _values[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }
        }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(_values); }
        }

        /// <summary>
        /// Win32_Printer.RenamePrinter(newName) renames the printer; it returns 0 on success.
        /// </summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            if (_className.Equals("Win32_Printer", StringComparison.OrdinalIgnoreCase) && methodName == "RenamePrinter")
            {
                return PrinterFolder.Rename((string)_values["Name"], (string)args[0]) ? 0 : 1;
            }
            // Only Win32_Printer.RenamePrinter is handled in this stub; any other method throws,
            // where WMI would run it.
            throw new ManagementException("Not supported: " + _className + "." + methodName);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery _query;

        public ManagementObjectSearcher(string queryString)
            : this(new ObjectQuery(queryString))
        {
        }

        /// <summary>
        /// The scope is ignored here, so every namespace answers alike, unlike WMI, which queries
        /// the namespace named.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
            : this(new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ObjectQuery query)
        {
            _query = query;
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
            : this(query)
        {
        }

        public ManagementObjectCollection Get()
        {
            // Only the class after FROM is used, so any WHERE condition or property list is
            // ignored and every instance of the class is returned, unlike WMI, which filters them.
            return new ManagementObjectCollection(Instances.Of(_query.ClassName));
        }

        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string _className;

        public ManagementClass(string className)
        {
            _className = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Instances.Of(_className));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The instances of each WMI class the program asks for.
    /// </summary>
    internal static class Instances
    {
        /// <summary>Environment variable naming the serial port of the barcode scanner.</summary>
        public const string ScannerPortVariable = "TORLAFEN_SCANNER_PORT";

        public static List<ManagementObject> Of(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_printer":
                    // Each instance holds only these properties, so asking for any other one
                    // throws, unlike WMI, where every property the class defines is present.
                    return PrinterFolder.All().Select(p => new ManagementObject("Win32_Printer",
                        "Name", p.Name, "DeviceID", p.Name, "DriverName", p.DriverName, "WorkOffline", !p.Online)).ToList();
                case "win32_printjob":
                    return PrinterFolder.All().SelectMany(p => p.Spool.Select(j => new ManagementObject("Win32_PrintJob",
                        "Name", p.Name + ", " + j.Id, "Document", j.Document))).ToList();
                case "win32_pnpentity":
                    return SerialPorts();
                case "win32_operatingsystem":
                    return new List<ManagementObject>
                    {
                        new ManagementObject("Win32_OperatingSystem", "Name", OsName(), "Version", Environment.OSVersion.Version.ToString(),
                            "CSName", Environment.MachineName, "Manufacturer", OsManufacturer())
                    };
                case "win32_physicalmemory":
                    // One instance gives the machine's total memory, unlike WMI, which gives one
                    // instance per memory module.
                    return new List<ManagementObject> { new ManagementObject("Win32_PhysicalMemory", "Capacity", MemoryBytes()) };
                case "win32_processor":
                    return new List<ManagementObject>
                    {
                        new ManagementObject("Win32_Processor", "ProcessorId", "", "Architecture", Environment.Is64BitOperatingSystem ? 9 : 0,
                            "MaxClockSpeed", 0, "Family", 0, "Name", CpuInfo("model name") ?? CpuInfo("Processor") ?? "Unknown",
                            "NumberOfCores", Environment.ProcessorCount)
                    };
            }
            throw new ManagementException("Invalid class: " + className);
        }

        /// <summary>
        /// Serial ports as Plug and Play devices: the serial devices of /dev, and the port named by
        /// the scanner port variable, each with its COM name in the caption.
        /// </summary>
        private static List<ManagementObject> SerialPorts()
        {
            var ports = new List<string>();
            if (Directory.Exists("/dev"))
            {
                ports.AddRange(Directory.GetFiles("/dev", "ttyUSB*").Concat(Directory.GetFiles("/dev", "ttyACM*")).OrderBy(p => p));
            }
            string scanner = Environment.GetEnvironmentVariable(ScannerPortVariable);
            if (!string.IsNullOrEmpty(scanner))
            {
                ports.Insert(0, scanner);
            }
            // The caption holds the full path rather than a COM number: /dev/ttyUSB0 gives "Serial
            // Device (COM/dev/ttyUSB0)", unlike the "(COM3)" form WMI gives.
            return ports.Select(p => new ManagementObject("Win32_PnPEntity",
                "Caption", "Serial Device (COM" + p + ")", "PNPDeviceID", "SERIAL\\" + System.IO.Path.GetFileName(p).ToUpperInvariant())).ToList();
        }

        private static string OsName()
        {
            string release = ReadValue("/etc/os-release", "PRETTY_NAME");
            return (release ?? Environment.OSVersion.VersionString).Trim('"');
        }

        private static string OsManufacturer()
        {
            return (ReadValue("/etc/os-release", "NAME") ?? "Unknown").Trim('"');
        }

        private static object MemoryBytes()
        {
            string kb = ReadValue("/proc/meminfo", "MemTotal", ':');
            long value;
            return kb != null && long.TryParse(kb.Replace("kB", "").Trim(), out value) ? value * 1024 : 0L;
        }

        private static string CpuInfo(string key)
        {
            return ReadValue("/proc/cpuinfo", key, ':');
        }

        private static string ReadValue(string file, string key, char separator = '=')
        {
            if (!File.Exists(file))
            {
                return null;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int pos = line.IndexOf(separator);
                if (pos > 0 && line.Substring(0, pos).Trim() == key)
                {
                    return line.Substring(pos + 1).Trim();
                }
            }
            return null;
        }
    }
}
