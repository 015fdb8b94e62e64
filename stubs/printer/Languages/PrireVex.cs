// Stand-in printer for tests and manual runs (it replaces a real printer): PrireVex (the
// DaldeBex 7.x printers PF8t, PF8d). Commands are lines ended by CR or LF; binary payloads follow
// their command line (GM image, gA/hB firmware) or the ES header (a soft font). What is sent is
// kept in the printer's settings and files and answered from there:
//   UV -> "<model>-DaldeBex <version> (<dpi>dpi) 209-667-<version>" (the printhead setting
//         "PrireVex.Resolution", 203 or 300; "UV" without a line end, as a restarting printer is
//         polled, is answered too),
//   UQ -> the configuration: model and version after a comma, "Serial port: <baud>,<parity>,<data
//         bits>,<stop bits>" (the baud rate shortened to its first two digits), the media line
//         "S<speed> D<density>", "q<width> Q<length>,<gap>", "Option:<D|T>", "Memory: <FLASH|
//         CFCARD>", the LAN state ("LAN ENABLE" for 7.10, "LAN ON-LINE" for later firmware), "MAC
//         Address: <mac>", "IP Protocol:", "IP Address:", "Subnet Mask:", "Default Gateway:",
//         "Name Server:",
//   USR -> the serial number, ^ee and ^NE -> the health code "00", UDC -> the CF card ("NA" or
//   "00", setting PrireVex.CFCard), ! U1 getvar "ip.port" -> "\"9100\"",
//   UE / UG / UF -> the fonts ("X,height,rotation"), images and forms, as a count line and a line each,
//   Y<baud>,<parity>,<data>,<stop>, ON[,D], Q<length>,<gap>, D<n>, q<n>, S<n>, M0/M1,
//   ! U1 setvar "ip.*"/"nameserver" "value" -> kept (PrireVex.<name>), ^NR, ^@ -> recorded,
//   EK/GK/FK "name" ("*" for all) -> deleted, GI/EI/FI and U (the configuration label) -> counted
//   in PrireVex.Printed.<command>, ^default -> the media, serial, memory and web settings back to
//   their defaults, GM"name"size + data -> image /images/name, EK"X" ES"X" + soft font -> font
//   /fonts/X (PrireVex.Font.X = "height,rotation"), gA<n>/hB<n> + password line + n bytes -> the
//   board firmware /firmware/BoardFW.bin and boot loader /firmware/Bootload.bin.
// The printer's web pages (login, alerts, SNMP, e-mail, Ethernet firmware) are PrireVexWeb.cs;
// they open on port 80 (setting PrireVex.WebPort) of the printer's address with its first raw
// connection. The hello the program sends (IMMEDIATEON:?<expression>) is answered with the
// expression's value, and run"..." is the shell (see Fingerprint.cs). Other lines are recorded and
// not answered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class PrireVexLanguage : PrinterLanguage
    {
        public override string Name { get { return "prirevex"; } }
        public override string DefaultModel { get { return "PF8t"; } }
        public override string DefaultFirmware { get { return "DaldeBex 7.10"; } }
        public override string HcdCommandLanguage { get { return "DaldeBex"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            try
            {
                PrireVexWeb.Open(printer);
            }
            catch (Exception e)
            {
                // The raw port works on without the web pages (port 80 taken, say).
                printer.Trace("http", "--", "no web pages: " + e.Message);
            }
            return new PrireVexSession(printer, channel, send);
        }
    }

    public class PrireVexSession : FingerprintSession
    {
        /// <summary>The print head resolution in dots per inch.</summary>
        public const string ResolutionKey = "PrireVex.Resolution";
        /// <summary>The settings' prefix.</summary>
        public const string Prefix = "PrireVex.";

        // What arrives after a command: the bytes still owed and what to do with them.
        int _binaryLeft;
        MemoryStream _binary;
        Action<byte[]> _binaryDone;
        // A firmware header waits for its password line before the data.
        string _firmwarePending;
        int _firmwareLength;
        // A soft font download (ES"X"): its name, header and bytes so far.
        string _fontName;
        MemoryStream _font;
        readonly StringBuilder _line = new StringBuilder();

        public PrireVexSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        string Resolution { get { return Printer.GetSetting(ResolutionKey) ?? "203"; } }

        string Get(string name, string fallback)
        {
            return Printer.GetSetting(Prefix + name) ?? fallback;
        }

        void Set(string name, string value)
        {
            Printer.SetSetting(Prefix + name, value);
        }

        string ModelAndVersion
        {
            get { return Options.ProductName + "-DaldeBex V" + Options.FirmwareVersionNumber; }
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                byte b = data[i];
                if (_binaryLeft > 0)
                {
                    int n = Math.Min(_binaryLeft, offset + count - i);
                    _binary.Write(data, i, n);
                    _binaryLeft -= n;
                    i += n - 1;
                    if (_binaryLeft == 0)
                        _binaryDone(_binary.ToArray());
                    continue;
                }
                if (_font != null)
                {
                    _font.WriteByte(b);
                    FontByte();
                    continue;
                }
                char c = (char)b;
                if (c == '\r' || c == '\n')
                {
                    string line = _line.ToString();
                    _line.Length = 0;
                    if (line.Length > 0)
                        Line(line);
                    continue;
                }
                _line.Append(c);
                // A soft font: ES"X" and its binary header and characters, no line end between.
                Match es = Regex.Match(_line.ToString(), "^ES\"(?<name>.)\"$");
                if (es.Success)
                {
                    _line.Length = 0;
                    _fontName = es.Groups["name"].Value;
                    _font = new MemoryStream();
                }
            }
            // A restarting printer is polled with "UV" and no line end.
            if (_binaryLeft == 0 && _font == null && Regex.IsMatch(_line.ToString(), "^(UV)+$"))
            {
                _line.Length = 0;
                Statement("UV");
            }
        }

        /// <summary>
        /// A soft font's bytes after ES"X": the character count, rotation and height, then each
        /// character (code, bit width, byte width, the rows) and a closing line end.
        /// </summary>
        void FontByte()
        {
            byte[] f = _font.GetBuffer();
            int length = (int)_font.Length;
            if (length < 3)
                return;
            int chars = f[0], rotated = f[1], height = f[2];
            int at = 3;
            for (int i = 0; i < chars; i++)
            {
                if (at + 3 > length)
                    return;
                int bytesWide = f[at + 2];
                int size = rotated == 0 ? height * bytesWide : bytesWide * ((height + 7) / 8);
                at += 3 + size;
            }
            if (at >= length)
                return;
            byte[] font = _font.ToArray();
            Record("ES\"" + _fontName + "\" " + chars + " characters");
            Printer.Files.Put("/fonts/" + _fontName, font, false);
            Set("Font." + _fontName, height + "," + rotated);
            _font = null;
        }

        /// <summary>The next n bytes go to done.</summary>
        void ExpectBinary(int n, Action<byte[]> done)
        {
            _binary = new MemoryStream();
            _binaryDone = done;
            _binaryLeft = n;
            if (n == 0)
                done(new byte[0]);
        }

        /// <summary>One line, whole: PrireVex commands hold ':' and ',' of their own.</summary>
        protected override void Line(string line)
        {
            string s = StripControl(line).Trim();
            if (s.Length > 0)
                Statement(s);
        }

        protected override void Statement(string s)
        {
            string upper = s.ToUpperInvariant();
            if (_firmwarePending != null)
            {
                // The firmware header's second line (its password), then the data.
                Record(s);
                string target = _firmwarePending;
                _firmwarePending = null;
                ExpectBinary(_firmwareLength, data =>
                {
                    Printer.Files.Put(target, data, false);
                    Set("Firmware." + Path.GetFileName(target), data.Length.ToString(CultureInfo.InvariantCulture));
                });
                return;
            }
            switch (upper)
            {
                case "UV":
                    Record(s);
                    Reply(Options.ProductName + "-DaldeBex " + Options.FirmwareVersionNumber + " (" + Resolution + "dpi) 209-667-"
                        + Options.FirmwareVersionNumber.Replace(".", "") + "\r\n");
                    return;
                case "UQ":
                    Record(s);
                    Reply(Configuration());
                    return;
                case "USR":
                    Record(s);
                    Reply(Options.Serial + "\r");
                    return;
                case "^EE":
                case "^NE":
                    Record(s);
                    Reply("00\r");
                    return;
                case "UDC":
                    Record(s);
                    Reply(Get("CFCard", "NA") + "\r\n");
                    return;
                case "UE":
                    Record(s);
                    Reply(List("/fonts", name => name + "," + Get("Font." + name, "0,0")));
                    return;
                case "UG":
                    Record(s);
                    Reply(List("/images", name => name));
                    return;
                case "UF":
                    Record(s);
                    Reply(List("/forms", name => name));
                    return;
                case "U":
                case "GI":
                case "EI":
                case "FI":
                    // Printed: the configuration label, the image, font and form lists.
                    Record(s);
                    Set("Printed." + upper, (int.Parse(Get("Printed." + upper, "0"), CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture));
                    return;
                case "^DEFAULT":
                    Record(s);
                    FactoryDefault();
                    return;
                case "ON":
                case "ON,D":
                    Record(s);
                    Set("PaperType", upper == "ON,D" ? "D" : "T");
                    return;
                case "M0":
                case "M1":
                    Record(s);
                    Set("Memory", upper == "M1" ? "CFCARD" : "FLASH");
                    return;
            }
            Match m;
            if ((m = Regex.Match(s, @"^Y(?<baud>\d+),(?<parity>[NEO]),(?<data>[78]),(?<stop>[12])$", RegexOptions.IgnoreCase)).Success)
            {
                Record(s);
                Printer.SetSetting(StandInPrinter.SerialBaudKey, FullBaud(m.Groups["baud"].Value));
                Printer.SetSetting(StandInPrinter.SerialParityKey, ParityName(m.Groups["parity"].Value.ToUpperInvariant()));
                Printer.SetSetting(StandInPrinter.SerialDataBitsKey, m.Groups["data"].Value);
                Printer.SetSetting(StandInPrinter.SerialStopBitsKey, m.Groups["stop"].Value);
                return;
            }
            if ((m = Regex.Match(s, @"^Q(?<length>\d+),(?<gap>B?\d+)$")).Success)
            {
                Record(s);
                Set("Length", m.Groups["length"].Value);
                Set("Gap", m.Groups["gap"].Value);
                return;
            }
            if ((m = Regex.Match(s, @"^(?<cmd>[DqS])(?<n>\d+)$")).Success)
            {
                Record(s);
                Set(m.Groups["cmd"].Value == "D" ? "Density" : m.Groups["cmd"].Value == "q" ? "Width" : "Speed", m.Groups["n"].Value);
                return;
            }
            if ((m = Regex.Match(s, @"^!\s*U1\s+setvar\s+""(?<name>[^""]+)""\s+""(?<value>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                Record(s);
                Set(m.Groups["name"].Value.ToLowerInvariant(), m.Groups["value"].Value);
                return;
            }
            if ((m = Regex.Match(s, @"^!\s*U1\s+getvar\s+""(?<name>[^""]+)""", RegexOptions.IgnoreCase)).Success)
            {
                Record(s);
                Reply("\"" + Variable(m.Groups["name"].Value.ToLowerInvariant()) + "\"\r\n");
                return;
            }
            if ((m = Regex.Match(s, @"^(?<cmd>EK|GK|FK)\s*""(?<name>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                Record(s);
                string cmd = m.Groups["cmd"].Value.ToUpperInvariant();
                Delete(cmd == "EK" ? "/fonts" : cmd == "GK" ? "/images" : "/forms", m.Groups["name"].Value);
                return;
            }
            if ((m = Regex.Match(s, @"^GM""(?<name>[^""]+)""(?<size>\d+)$", RegexOptions.IgnoreCase)).Success)
            {
                Record(s);
                string name = m.Groups["name"].Value;
                ExpectBinary(int.Parse(m.Groups["size"].Value, CultureInfo.InvariantCulture), data => Printer.Files.Put("/images/" + name, data, false));
                return;
            }
            if ((m = Regex.Match(s, @"^(?<cmd>gA|hB)(?<size>\d+)$")).Success)
            {
                Record(s);
                _firmwarePending = m.Groups["cmd"].Value == "gA" ? "/firmware/BoardFW.bin" : "/firmware/Bootload.bin";
                _firmwareLength = int.Parse(m.Groups["size"].Value, CultureInfo.InvariantCulture);
                return;
            }
            if (upper.StartsWith("IMMEDIATE"))
            {
                Record(s);
                return;
            }
            if (upper.StartsWith("?"))
            {
                Record(s);
                string value;
                if (Evaluate(s.Substring(1).Trim(), out value))
                    Reply(value + "\r\n");
                return;
            }
            if (upper.StartsWith("RUN"))
            {
                // The shell (run"rz -r path" for a ZMODEM upload, run"rm path", run"su ...").
                base.Statement(s);
                return;
            }
            Record(s);
        }

        /// <summary>The UQ report.</summary>
        string Configuration()
        {
            var sb = new StringBuilder();
            sb.Append("Configuration: ").Append(Resolution).Append("dpi, ").Append(ModelAndVersion).Append("\r\n");
            sb.Append("Serial port: ").Append(ShortBaud()).Append(',').Append(Parity.Substring(0, 1)).Append(',')
              .Append(DataBits).Append(',').Append(StopBits).Append("\r\n");
            sb.Append("Image buffer size:0507K\r\n");
            sb.Append("S").Append(Get("Speed", "3")).Append(" D").Append(Get("Density", "10")).Append(" R000,000 ZT UN\r\n");
            sb.Append("q").Append(Get("Width", Resolution == "300" ? "1248" : "832")).Append(" Q").Append(Get("Length", "1200"))
              .Append(',').Append(Get("Gap", "024")).Append("\r\n");
            sb.Append("Option:").Append(Get("PaperType", "D")).Append("\r\n");
            sb.Append("Memory: ").Append(Get("Memory", "FLASH")).Append("\r\n");
            sb.Append(Options.FirmwareVersionNumber == "7.10" ? "LAN ENABLE" : "LAN ON-LINE").Append("\r\n");
            sb.Append("MAC Address: ").Append(Options.MacHex).Append("\r\n");
            sb.Append("IP Protocol: ").Append(Variable("ip.protocol")).Append("\r\n");
            sb.Append("IP Address: ").Append(Variable("ip.addr")).Append("\r\n");
            sb.Append("Subnet Mask: ").Append(Variable("ip.netmask")).Append("\r\n");
            sb.Append("Default Gateway: ").Append(Variable("ip.gateway")).Append("\r\n");
            sb.Append("Name Server: ").Append(Variable("nameserver")).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>A setvar/getvar variable, or its default.</summary>
        string Variable(string name)
        {
            switch (name)
            {
                case "ip.protocol": return Get(name, "dhcp");
                case "ip.addr": return Get(name, Options.Address);
                case "ip.netmask": return Get(name, "255.255.255.0");
                case "ip.port": return Get(name, Options.RawPort.ToString(CultureInfo.InvariantCulture));
                default: return Get(name, "0.0.0.0");
            }
        }

        /// <summary>A list as UE/UG/UF send it: the count, then one line a name.</summary>
        string List(string folder, Func<string, string> line)
        {
            List<string> names = Printer.Files.List(folder).Where(f => !f.Item2).Select(f => f.Item1)
                .OrderBy(n => n, StringComparer.Ordinal).ToList();
            var sb = new StringBuilder();
            sb.Append(names.Count.ToString("000", CultureInfo.InvariantCulture)).Append("\r\n");
            foreach (string name in names)
                sb.Append(line(name)).Append("\r\n");
            return sb.ToString();
        }

        void Delete(string folder, string name)
        {
            foreach (var f in Printer.Files.List(folder).Where(f => !f.Item2).ToList())
            {
                if (name == "*" || string.Equals(f.Item1, name, StringComparison.OrdinalIgnoreCase))
                    Printer.Files.Delete(folder + "/" + f.Item1);
            }
        }

        /// <summary>^default: the media, serial, memory and web settings back to their defaults.</summary>
        void FactoryDefault()
        {
            Set("Speed", "3");
            Set("Density", "10");
            Set("Width", Resolution == "300" ? "1248" : "832");
            Set("Length", "1200");
            Set("Gap", "024");
            Set("PaperType", "D");
            Set("Memory", "FLASH");
            foreach (KeyValuePair<string, string> setting in PrireVexWeb.Defaults())
                Printer.SetSetting(setting.Key, setting.Value);
            Printer.SetSetting(StandInPrinter.SerialBaudKey, "9600");
            Printer.SetSetting(StandInPrinter.SerialParityKey, "NONE");
            Printer.SetSetting(StandInPrinter.SerialDataBitsKey, "8");
            Printer.SetSetting(StandInPrinter.SerialStopBitsKey, "1");
        }

        /// <summary>The baud rate as these printers write it: its first two digits (9600 -> 96).</summary>
        string ShortBaud()
        {
            string b = Baud ?? "";
            return b.Length > 2 ? b.Substring(0, 2) : b;
        }

        static string FullBaud(string shortBaud)
        {
            foreach (string b in new[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" })
                if (b.StartsWith(shortBaud, StringComparison.Ordinal))
                    return b;
            return shortBaud;
        }

        static string ParityName(string letter)
        {
            return letter == "E" ? "EVEN" : letter == "O" ? "ODD" : "NONE";
        }
    }
}
