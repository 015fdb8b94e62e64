// Stand-in printer for tests and manual runs (it replaces a real printer): the settings of an HCD
// printer. GetConfigSchema sends the schema below (Group and Field elements, as PrinterSettings of
// the program parses them); GetConfig sends the values, SetConfig keeps new ones. A value is kept
// in the printer's settings under its path ("Printer Settings,Printing,Print Quality,Darkness"),
// except the system name and the serial line, which are the printer's shared settings (Name,
// Serial.*), so SYSTEMINFO, SNMP and the serial line follow them. An enumeration's value on the
// wire is its Position; what is kept is its DisplayValue. The wireless interface (Wireless 802.11:
// network name and type, security, certificates, keys and PAC, its IPv4 address) is there too; an
// enumeration's Value is the name the program's wizards use (MANUAL, OPEN, WPA ...), and a
// certificate, key or PAC action counts from position 0 (keep, default, new) as CACertificateDlg
// of the program sets it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace Quabedor.StandIn.Printer.Languages
{
    public static class HcdConfig
    {
        public const string Root = "Printer Settings";

        public sealed class Field
        {
            public string Path;             // "Group,Group,Field" names
            public string DisplayPath;      // the display names, in the same order
            public string Type;             // String, Integer, Float, IPAddress, IPSubnet, IPRouter, Date, Time
            public string Default;
            public string Min, Max;         // Integer, Float
            public string MinLen, MaxLen;   // String
            public string Unit;
            public string[] Enum;           // DisplayValue|Value pairs, positions from 1
            public string SharedKey;        // a StandInPrinter setting that holds the value
            public int First = 1;           // the position of the first enumeration value
            public Func<PrinterOptions, string> Own;    // where set: the value until one is kept (what the printer itself is on)

            public string Name { get { return Path.Substring(Path.LastIndexOf(',') + 1); } }
        }

        static Field F(string path, string type, string def, string displayPath = null)
        {
            return new Field { Path = path, DisplayPath = displayPath ?? path, Type = type, Default = def };
        }

        static Field E(string path, string def, params string[] values)
        {
            return new Field { Path = path, DisplayPath = path, Type = "String", Default = def, Enum = values };
        }

        static Field S(string path, string def = "", string maxLen = "64")
        {
            return new Field { Path = path, DisplayPath = path, Type = "String", Default = def, MinLen = "0", MaxLen = maxLen };
        }

        /// <summary>A certificate, key or PAC action: 0 keeps the one in the printer, 1 takes the factory one, 2 installs a new one.</summary>
        static Field A(string path)
        {
            return new Field { Path = path, DisplayPath = path, Type = "String", Default = "0", Enum = new[] { "Keep|KEEP", "Default|DEFAULT", "New|NEW" }, First = 0 };
        }

        const string Wlan = Root + ",Communications,Wireless 802.11,";

        /// <summary>The schema: a few groups and fields of each kind the program handles.</summary>
        public static readonly Field[] Fields =
        {
            E(Root + ",System Settings,General,Command Language", "1", "Fingerprint", "Direct Protocol", "IPL", "DaldeBex"),
            new Field { Path = Root + ",System Settings,General,System Name", DisplayPath = Root + ",System Settings,General,System Name", Type = "String", Default = "", MinLen = "0", MaxLen = "32", SharedKey = StandInPrinter.NameKey },
            F(Root + ",System Settings,General,Date", "Date", "2024-01-01"),
            F(Root + ",System Settings,General,Time", "Time", "12:00:00"),
            new Field { Path = Root + ",Communications,Serial,COM1,Baud Rate", DisplayPath = Root + ",Communications,Serial,COM1,Baud Rate", Type = "String", Default = "3", Enum = new[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" }, SharedKey = StandInPrinter.SerialBaudKey },
            new Field { Path = Root + ",Communications,Serial,COM1,Data Bits", DisplayPath = Root + ",Communications,Serial,COM1,Data Bits", Type = "String", Default = "2", Enum = new[] { "7", "8" }, SharedKey = StandInPrinter.SerialDataBitsKey },
            new Field { Path = Root + ",Communications,Serial,COM1,Parity", DisplayPath = Root + ",Communications,Serial,COM1,Parity", Type = "String", Default = "1", Enum = new[] { "None", "Even", "Odd", "Mark", "Space" }, SharedKey = StandInPrinter.SerialParityKey },
            new Field { Path = Root + ",Communications,Serial,COM1,Stop Bits", DisplayPath = Root + ",Communications,Serial,COM1,Stop Bits", Type = "String", Default = "1", Enum = new[] { "1", "2" }, SharedKey = StandInPrinter.SerialStopBitsKey },
            E(Root + ",Communications,Serial,COM1,Flow Control,Hardware", "1", "Disable", "Enable"),
            E(Root + ",Communications,Serial,COM1,Flow Control,XON/XOFF From", "1", "Disable", "Enable"),
            E(Root + ",Communications,Serial,COM1,Flow Control,XON/XOFF To", "1", "Disable", "Enable"),
            E(Root + ",Communications,Ethernet,IPv4,IP Assignment Method", "1", "DHCP|DHCP", "Manual|MANUAL"),
            // The address the printer is on and (Net1) its HCD port: the program reconnects on them,
            // opening a connection of its own for each request.
            new Field { Path = Root + ",Communications,Ethernet,IPv4,IP Address", DisplayPath = Root + ",Communications,Ethernet,IPv4,IP Address", Type = "IPAddress", Default = "0.0.0.0", Own = o => o.Address },
            F(Root + ",Communications,Ethernet,IPv4,Subnet Mask", "IPSubnet", "255.255.255.0"),
            F(Root + ",Communications,Ethernet,IPv4,Default Router", "IPRouter", "0.0.0.0"),
            // The wireless interface: what the printer's wireless page and the wireless wizard set.
            S(Wlan + "General,Network Name (SSID)", "", "32"),
            E(Wlan + "General,Network Type", "1", "Infrastructure|INFRA", "Ad hoc|ADHOC"),
            E(Wlan + "General,Channel", "1", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11"),
            E(Wlan + "Security,Security Type", "1", "None|OFF", "WEP|WEP", "WPA|WPA", "WPA2|WPA2", "LEAP|LEAP", "PEAP|PEAP", "TTLS|TTLS", "TLS|TLS", "EAP-FAST|EAP-FAST"),
            E(Wlan + "Security,Association", "1", "Open|OPEN", "Shared|SHARED", "Auto|AUTO"),
            S(Wlan + "Security,Pre-Shared Key"),
            E(Wlan + "Security,Network Key Index", "1", "1", "2", "3", "4"),
            S(Wlan + "Security,Network Key 1"), S(Wlan + "Security,Network Key 2"), S(Wlan + "Security,Network Key 3"), S(Wlan + "Security,Network Key 4"),
            S(Wlan + "Security,User Name"), S(Wlan + "Security,Password"), S(Wlan + "Security,Anonymous Name"),
            E(Wlan + "Security,Inner Authentication", "2", "PAP", "MSCHAPv2", "EAP/MSCHAPv2", "EAP/MD5", "EAP/GTC"),
            S(Wlan + "Security,Server Common Name 1"), S(Wlan + "Security,Server Common Name 2"),
            S(Wlan + "Security,CA Certificate", "", "4096"), S(Wlan + "Security,CA Certificate Path", "", "260"), S(Wlan + "Security,CA Certificate Password"), A(Wlan + "Security,CA Certificate Action"),
            S(Wlan + "Security,Client Certificate", "", "4096"), S(Wlan + "Security,Client Certificate Path", "", "260"), S(Wlan + "Security,Client Certificate Password"), A(Wlan + "Security,Client Certificate Action"),
            S(Wlan + "Security,Client Key", "", "4096"), S(Wlan + "Security,Client Key Path", "", "260"), S(Wlan + "Security,Client Key Password"), A(Wlan + "Security,Client Key Action"),
            S(Wlan + "Security,PAC", "", "4096"), S(Wlan + "Security,PAC Path", "", "260"), S(Wlan + "Security,PAC Password"), A(Wlan + "Security,PAC Action"),
            E(Wlan + "Security,Acquire PAC", "1", "Off|Off", "On|On"),
            E(Wlan + "Network,IPv4,IP Assignment Method", "1", "DHCP|DHCP", "Manual|MANUAL"),
            F(Wlan + "Network,IPv4,IP Address", "IPAddress", "0.0.0.0"),
            F(Wlan + "Network,IPv4,Subnet Mask", "IPSubnet", "255.255.255.0"),
            F(Wlan + "Network,IPv4,Default Router", "IPRouter", "0.0.0.0"),
            E(Root + ",Printing,Print Quality,Media Sensitivity", "1", "Low", "Medium", "High"),
            new Field { Path = Root + ",Printing,Print Quality,Darkness", DisplayPath = Root + ",Printing,Print Quality,Darkness", Type = "Integer", Default = "0", Min = "-10", Max = "10" },
            E(Root + ",Printing,Print Quality,Contrast", "3", "-10%", "-5%", "0%", "5%", "10%"),
            new Field { Path = Root + ",Printing,Print Speed", DisplayPath = Root + ",Printing,Print Speed", Type = "Float", Default = "6.0", Min = "2.0", Max = "12.0", Unit = "in/s" },
            E(Root + ",Printing,Media,Media Type", "1", "Label (w Gaps)", "Label (w Marks)", "Continuous"),
            new Field { Path = Root + ",Printing,Media,Media Width", DisplayPath = Root + ",Printing,Media,Media Width", Type = "Integer", Default = "832", Min = "100", Max = "1200", Unit = "dots" },
            new Field { Path = Root + ",Network Services,Net1,Port Number", DisplayPath = Root + ",Network Services,Net1,Port Number", Type = "Integer", Default = "9100", Min = "1", Max = "65535", Own = o => o.HcdPort.ToString(CultureInfo.InvariantCulture) },
            E(Root + ",Font,Code Page", "1", "UTF-8", "Latin 1", "PC850"),
        };

        /// <summary>The paths whose values a factory default that keeps the connection leaves alone.</summary>
        static bool IsConnectionSetting(Field f)
        {
            return f.Path.StartsWith(Root + ",Communications,", StringComparison.Ordinal);
        }

        public static Field Find(string path)
        {
            return Fields.FirstOrDefault(f => f.Path == path);
        }

        static string EnumDisplay(string e) { int i = e.IndexOf('|'); return i < 0 ? e : e.Substring(0, i); }
        static string EnumValue(string e) { int i = e.IndexOf('|'); return i < 0 ? e : e.Substring(i + 1); }

        /// <summary>The value as sent on the wire (an enumeration's position).</summary>
        public static string Get(StandInPrinter printer, Field f)
        {
            string kept = printer.GetSetting(f.SharedKey ?? f.Path);
            if (kept == null)
                return f.Own != null ? f.Own(printer.Options) : f.Default;
            if (f.Enum == null)
                return kept;
            for (int i = 0; i < f.Enum.Length; i++)
                if (string.Equals(EnumDisplay(f.Enum[i]), kept, StringComparison.OrdinalIgnoreCase))
                    return (i + f.First).ToString(CultureInfo.InvariantCulture);
            return f.Default;
        }

        /// <summary>Keeps a value sent on the wire; null when it is kept, else why not.</summary>
        public static string Set(StandInPrinter printer, Field f, string value)
        {
            string kept = value;
            if (f.Enum != null)
            {
                int pos;
                if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out pos) || pos < f.First || pos >= f.Enum.Length + f.First)
                    return f.Path + ": no position " + value;
                kept = EnumDisplay(f.Enum[pos - f.First]);
                if (f.SharedKey != null)
                    kept = kept.ToUpperInvariant();
            }
            else if (f.Type == "Integer" || f.Type == "Float")
            {
                decimal v, min = decimal.Parse(f.Min, CultureInfo.InvariantCulture), max = decimal.Parse(f.Max, CultureInfo.InvariantCulture);
                if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out v) || v < min || v > max)
                    return f.Path + ": " + value + " is not within " + f.Min + ".." + f.Max;
            }
            else if (f.MaxLen != null && value.Length > int.Parse(f.MaxLen, CultureInfo.InvariantCulture))
            {
                return f.Path + ": longer than " + f.MaxLen;
            }
            printer.SetSetting(f.SharedKey ?? f.Path, kept);
            return null;
        }

        /// <summary>Back to the schema's defaults (all, or all but the connection settings).</summary>
        public static void Reset(StandInPrinter printer, bool keepConnection)
        {
            foreach (Field f in Fields)
            {
                if (keepConnection && IsConnectionSetting(f))
                    continue;
                Set(printer, f, f.Own != null ? f.Own(printer.Options) : f.Default);
            }
        }

        /// <summary>The whole schema: nested Group elements, Field elements with their limits.</summary>
        public static string Schema()
        {
            return Tree(Fields, f =>
            {
                var sb = new StringBuilder();
                sb.Append("<Field Name=\"").Append(Esc(f.Name)).Append("\" DisplayName=\"").Append(Esc(Last(f.DisplayPath)))
                  .Append("\" Type=\"").Append(f.Type).Append("\" Default=\"").Append(Esc(f.Default)).Append('"');
                if (f.Unit != null)
                    sb.Append(" Unit=\"").Append(Esc(f.Unit)).Append('"');
                sb.Append('>');
                if (f.Enum != null)
                {
                    for (int i = 0; i < f.Enum.Length; i++)
                        sb.AppendFormat("<Enumeration Position=\"{0}\" DisplayValue=\"{1}\" Value=\"{2}\"></Enumeration>", i + f.First, Esc(EnumDisplay(f.Enum[i])), Esc(EnumValue(f.Enum[i])));
                }
                else if (f.Min != null)
                {
                    sb.AppendFormat("<Range Min=\"{0}\" Max=\"{1}\"></Range>", f.Min, f.Max);
                }
                else if (f.MaxLen != null)
                {
                    sb.AppendFormat("<Length MinLen=\"{0}\" MaxLen=\"{1}\"></Length>", f.MinLen, f.MaxLen);
                }
                sb.Append("</Field>");
                return sb.ToString();
            }, true);
        }

        /// <summary>
        /// The values asked for: request holds Group and Field elements; a Group with nothing in
        /// it asks for everything under it, a Field for itself.
        /// </summary>
        public static string Values(StandInPrinter printer, XmlElement request)
        {
            var asked = new List<Field>();
            Collect(request, "", asked);
            return Tree(asked, f => "<Field Name=\"" + Esc(f.Name) + "\">" + Esc(Get(printer, f)) + "</Field>", false);
        }

        static void Collect(XmlElement parent, string prefix, List<Field> asked)
        {
            foreach (XmlElement e in parent.ChildNodes.OfType<XmlElement>())
            {
                string path = prefix + e.GetAttribute("Name");
                if (e.Name == "Field")
                {
                    Field f = Find(path);
                    if (f != null && !asked.Contains(f))
                        asked.Add(f);
                }
                else if (e.Name == "Group")
                {
                    if (!e.ChildNodes.OfType<XmlElement>().Any())
                        asked.AddRange(Fields.Where(f => f.Path.StartsWith(path + ",", StringComparison.Ordinal) && !asked.Contains(f)));
                    else
                        Collect(e, path + ",", asked);
                }
            }
        }

        /// <summary>
        /// Keeps every Field of a SetConfig; returns null when all were kept, else what was refused
        /// (the fields before it stay kept).
        /// </summary>
        public static string Apply(StandInPrinter printer, XmlElement request)
        {
            return Apply(printer, request, "");
        }

        static string Apply(StandInPrinter printer, XmlElement parent, string prefix)
        {
            foreach (XmlElement e in parent.ChildNodes.OfType<XmlElement>())
            {
                string path = prefix + e.GetAttribute("Name");
                string error;
                if (e.Name == "Field")
                {
                    Field f = Find(path);
                    error = f == null ? path + ": no such setting" : Set(printer, f, e.InnerText);
                }
                else
                {
                    error = Apply(printer, e, path + ",");
                }
                if (error != null)
                    return error;
            }
            return null;
        }

        /// <summary>The fields, in schema order, under nested Group elements.</summary>
        static string Tree(IList<Field> fields, Func<Field, string> field, bool displayNames)
        {
            var sb = new StringBuilder();
            string[] open = new string[0];
            foreach (Field f in Fields.Where(fields.Contains))
            {
                string[] groups = f.Path.Split(',');
                string[] display = f.DisplayPath.Split(',');
                int common = 0;
                while (common < open.Length && common < groups.Length - 1 && open[common] == groups[common])
                    common++;
                for (int i = open.Length; i > common; i--)
                    sb.Append("</Group>");
                for (int i = common; i < groups.Length - 1; i++)
                {
                    sb.Append("<Group Name=\"").Append(Esc(groups[i])).Append('"');
                    if (displayNames)
                        sb.Append(" DisplayName=\"").Append(Esc(display[i])).Append('"');
                    sb.Append('>');
                }
                open = groups.Take(groups.Length - 1).ToArray();
                sb.Append(field(f));
            }
            for (int i = open.Length; i > 0; i--)
                sb.Append("</Group>");
            return sb.ToString();
        }

        static string Last(string path)
        {
            return path.Substring(path.LastIndexOf(',') + 1);
        }

        static string Esc(string s)
        {
            return SecurityElement.Escape(s ?? "");
        }
    }
}
