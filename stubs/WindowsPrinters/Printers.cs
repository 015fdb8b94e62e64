// Stand-in for the Windows lookups of installed printers that the add-printer wizard makes: the WMI
// query "SELECT * FROM Win32_Printer" (System.Management's ManagementObjectSearcher, which Mono
// does not implement) and the SetupAPI/registry scan of USB print ports (UsbRegPrinter's
// GetConnectedUsbDevices). Written from the wizard's callers; not Windows' code.
//
// The printers of this machine are the USB printers its settings name, the same settings the
// DriverAutomationLibrary stand-in opens: each environment variable QUABEDOR_USB_<NAME>=host:port
// is one online printer named NAME (the DriverAutomationLibrary stand-in maps that name back to
// the same variable), on port USB001, USB002, ... in name order. There is no parallel (LPT) port.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WindowsPrinters
{
    /// <summary>A WQL query over this machine's printers; only the Win32_Printer class is known.</summary>
    public class ManagementObjectSearcher
    {
        readonly string _query;

        public ManagementObjectSearcher(string scope, string query)
        {
            _query = query;
        }

        /// <summary>Every printer (Win32_Printer properties DeviceID, Name, DriverName, PortName, WorkOffLine).</summary>
        public ManagementObject[] Get()
        {
            if (!Regex.IsMatch(_query, @"^\s*SELECT\s+\*\s+FROM\s+Win32_Printer\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Only SELECT * FROM Win32_Printer is answered here: " + _query);
            List<ManagementObject> printers = new List<ManagementObject>();
            int port = 1;
            foreach (string name in UsbPrinterNames())
            {
                Dictionary<string, object> p = new Dictionary<string, object>();
                p["DeviceID"] = name;
                p["Name"] = name;
                p["DriverName"] = name;
                p["PortName"] = "USB" + port++.ToString("000");
                p["WorkOffLine"] = false;
                printers.Add(new ManagementObject(p));
            }
            return printers.ToArray();
        }

        internal static List<string> UsbPrinterNames()
        {
            List<string> names = new List<string>();
            foreach (DictionaryEntry e in Environment.GetEnvironmentVariables())
            {
                string key = (string)e.Key;
                if (key.StartsWith("QUABEDOR_USB_") && key.Length > 13 && !string.IsNullOrEmpty((string)e.Value))
                    names.Add(key.Substring(13));
            }
            names.Sort(StringComparer.Ordinal);
            return names;
        }
    }

    /// <summary>One printer and its properties; a property it lacks reads as null.</summary>
    public class ManagementObject
    {
        readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                return _properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    /// <summary>The USB print-port scan of UsbRegPrinter.</summary>
    public class UsbRegPrinter
    {
        /// <summary>
        /// The names of the printers that are online on a USB port (every USB printer of this
        /// machine is one of the two brands the scan keeps). Empty when there is none.
        /// </summary>
        public ArrayList GetConnectedUsbDevices()
        {
            ArrayList connectedDevices = new ArrayList();
            foreach (ManagementObject printer in new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Printer").Get())
            {
                if (printer["PortName"].ToString().StartsWith("USB") && !(bool)printer["WorkOffLine"])
                    connectedDevices.Add(printer["DeviceID"].ToString());
            }
            return connectedDevices;
        }
    }
}
