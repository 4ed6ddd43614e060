// Stand-in for WMI (System.Management) off Windows: answers
// "SELECT ... FROM Win32_Process WHERE Name = '...'" from /proc. Only the members that the
// program calls are here.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only a Win32_Process name filter is understood here. Any other query text returns
            // every process, whereas WMI would evaluate the whole query.
            Match nombre = Regex.Match(query, @"FROM\s+Win32_Process\s+WHERE\s+Name\s*=\s*'([^']*)'", RegexOptions.IgnoreCase);
            var resultado = new ManagementObjectCollection();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                uint pid;
                if (!uint.TryParse(Path.GetFileName(dir), out pid)) continue;
                string[] argv;
                try
                {
                    argv = File.ReadAllText(Path.Combine(dir, "cmdline")).TrimEnd('\0').Split('\0');
                }
                catch (Exception)
                {
                    continue; // the process ended meanwhile
                }
                // Name is the file name of argv[0], as WMI gives the image name.
                string name = argv[0].Length == 0 ? "" : Path.GetFileName(argv[0]);
                if (nombre.Success && !string.Equals(name, nombre.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) continue;
                resultado.Add(new ManagementObject(pid, argv[0].Length == 0 ? null : string.Join(" ", argv)));
            }
            return resultado;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> propiedades = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(uint processId, string commandLine)
        {
            propiedades["ProcessId"] = processId;
            propiedades["CommandLine"] = commandLine;
        }

        /// <summary>
        /// An unknown property name throws KeyNotFoundException in this stub, where
        /// System.Management throws ManagementException.
        /// </summary>
        public object this[string propertyName]
        {
            get { return propiedades[propertyName]; }
        }
    }
}
