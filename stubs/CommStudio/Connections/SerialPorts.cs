// Stand-in for CommStudio's SerialPortInfo (CommStudio.Connections), written from this project's
// callers (the two Utilities.GetSerialPort); not the vendor's code.
//
// The port setting: the environment variable QUABEDOR_COM<n> (n = 1, 2, ...) holds the device
// path that COM<n> opens, e.g. QUABEDOR_COM1=/dev/pts/3 (a pseudo-terminal where a stand-in
// printer listens). Without it, COM<n> opens /dev/ttyS<n-1>.
// The port list: every COM<n> that has a QUABEDOR_COM<n> variable; when there is none, COM<n>
// for each /dev/ttyS<n-1> that exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace CommStudio.Connections
{
    public class SerialPortInfo
    {
        readonly string _name;
        readonly string _description;

        SerialPortInfo(string name, string description)
        {
            _name = name;
            _description = description;
        }

        /// <summary>"COM1", "COM2", ...</summary>
        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get { return _description; }
        }

        /// <summary>The ports there are now, in number order.</summary>
        public static SerialPortInfo[] Ports
        {
            get
            {
                SortedDictionary<int, string> ports = SerialPorts.MappedPorts();
                List<SerialPortInfo> list = new List<SerialPortInfo>();
                foreach (KeyValuePair<int, string> port in ports)
                    list.Add(new SerialPortInfo("COM" + port.Key, "Serial port (" + port.Value + ")"));
                return list.ToArray();
            }
        }
    }

    internal static class SerialPorts
    {
        const string Prefix = "QUABEDOR_COM";

        /// <summary>The device path a port name opens.</summary>
        internal static string DevicePath(string portName)
        {
            if (portName == null)
                throw new ArgumentNullException("portName");
            if (portName.StartsWith("/"))
                return portName;
            Match m = Regex.Match(portName.Trim(), @"^COM(\d+):?$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Not a port name: " + portName, "portName");
            int n = int.Parse(m.Groups[1].Value);
            string mapped = Environment.GetEnvironmentVariable(Prefix + n);
            if (!string.IsNullOrEmpty(mapped))
                return mapped;
            return "/dev/ttyS" + (n - 1);
        }

        internal static SortedDictionary<int, string> MappedPorts()
        {
            SortedDictionary<int, string> ports = new SortedDictionary<int, string>();
            foreach (DictionaryEntry e in Environment.GetEnvironmentVariables())
            {
                Match m = Regex.Match((string)e.Key, "^" + Prefix + @"(\d+)$");
                if (m.Success && !string.IsNullOrEmpty((string)e.Value))
                    ports[int.Parse(m.Groups[1].Value)] = (string)e.Value;
            }
            if (ports.Count == 0)
            {
                for (int i = 0; i < 256; i++)
                {
                    string path = "/dev/ttyS" + i;
                    if (File.Exists(path))
                        ports[i + 1] = path;
                }
            }
            return ports;
        }
    }
}
