// Stand-in printer for tests and manual runs (it replaces a real printer): DaldeBex (DP, e.g. a
// PD42, or a PD41 that names itself TALRETOR). Its statements are Fingerprint's (see
// Fingerprint.cs); VERSION$(0) gives "DaldeBex x.y.z" and UV answers the same version (the serial
// scan asks it).
// The DP core (074 Proxy/Command.cs, Printer.cs) frames each request between
// run"echo '\x01CMDnn\x02'" and run"echo '\x03CMDnn\x04'": the shell's echo drops the quotes
// around its words. Its option probe runs getenv (PRODUCT, Resolution of the printhead, IFNAME
// eth0 for the Ethernet board), lsdev, partinfo and meminfo. Its setup listing (run"setup sw")
// has the lines the DP parameter handlers read, in their three forms: "SECTION,ITEM,value",
// "KEY=value" (mibconf) and "KEY value"; SETUP"line" sets one of them (the serial lines set the
// printer's serial line) and is answered "Error n: text" when the printer does not take it.
// Settings: each listing line under its key ("MEDIA  ,DENSITY", "PS_NAME", "SSID",
// "headlifted"), DaldeBex.Resolution (203 or 300 dpi, default 203), DaldeBex.Interfaces ("LAN",
// "WLAN", "LAN WLAN" or "", default "LAN"), DaldeBex.Ram (bytes column of meminfo, default
// 16384), DaldeBex.Flash (kB of a flash module, none by default), DaldeBex.PaperType ("TTR", or
// "DT" for a direct-thermal-only printer, which refuses the TRANSFER print method).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class DaldeBexLanguage : PrinterLanguage
    {
        public override string Name { get { return "daldebex"; } }
        public override string DefaultModel { get { return "PD42"; } }
        public override string DefaultFirmware { get { return "DaldeBex 10.6.1"; } }
        public override string HcdCommandLanguage { get { return "DaldeBex"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            return new DaldeBexSession(printer, channel, send);
        }
    }

    public class DaldeBexSession : FingerprintSession
    {
        public DaldeBexSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        protected override void Statement(string s)
        {
            if (s.ToUpperInvariant() == "UV")
            {
                Record(s);
                Reply(Options.Firmware + "\r\n");
                return;
            }
            Match setup = Regex.Match(s, @"^SETUP\s*""(?<line>[^""]*)""?\s*$", RegexOptions.IgnoreCase);
            if (setup.Success)
            {
                Record(s);
                Reply(SetupLine(setup.Groups["line"].Value));
                return;
            }
            base.Statement(s);
        }

        protected override string Shell(string command)
        {
            string c = Regex.Replace(command, @"\s+", " ").Trim();
            string lower = c.ToLowerInvariant();
            if (lower.StartsWith("echo "))
                return Unquote(c.Substring(5)) + "\r\n";
            if (lower == "getenv")
                return Getenv();
            if (lower == "meminfo")
                return "Loc Start    End       Bytes  Type\r\n1113 00232000 00CBFFFF " + (Printer.GetSetting("DaldeBex.Ram") ?? "16384") + " Ram\r\n";
            if (lower == "partinfo")
            {
                string flash = Printer.GetSetting("DaldeBex.Flash");
                return flash == null ? "" : "/dev/flash2             " + (int.Parse(flash) - 1024) + "k + 1024k =     " + flash + "k ()  ext2\r\n";
            }
            return base.Shell(command);
        }

        /// <summary>The shell's quoting: 'text' and "text" are the text.</summary>
        static string Unquote(string words)
        {
            var sb = new StringBuilder();
            char quote = '\0';
            foreach (char ch in words)
            {
                if (quote == '\0' && (ch == '\'' || ch == '"'))
                    quote = ch;
                else if (ch == quote)
                    quote = '\0';
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        string Resolution { get { return Printer.GetSetting("DaldeBex.Resolution") ?? "203"; } }

        string[] Interfaces
        {
            get { return (Printer.GetSetting("DaldeBex.Interfaces") ?? "LAN").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>The environment: the product, its printhead and a line per network interface.</summary>
        string Getenv()
        {
            var sb = new StringBuilder();
            sb.Append("PRODUCT ").Append(Options.ProductName).Append("\r\n");
            sb.Append("HOME=/c\r\n");
            sb.Append("Resolution=").Append(Resolution).Append("\r\n");
            foreach (string iface in Interfaces)
                sb.Append("IFNAME ").Append(iface == "WLAN" ? "wi0" : "eth0").Append("\r\n");
            return sb.ToString();
        }

        // ---- the setup ----

        /// <summary>One line of the setup listing: its key, what stands between key and value, its default and what it takes.</summary>
        sealed class Line
        {
            public string Key, Separator, Default, Allowed;
            public bool Wlan;
            public Line(string key, string separator, string def, string allowed)
            {
                Key = key; Separator = separator; Default = def; Allowed = allowed;
            }
        }

        const string Digits = @"\d+";
        const string Any = @".*";
        const string Address = @"\d+\.\d+\.\d+\.\d+";
        const string Four = "%2C+";

        static string OneOf(params string[] values)
        {
            return "(?:" + string.Join("|", values.Select(Regex.Escape).ToArray()) + ")";
        }

        /// <summary>The serial lines, kept as the printer's serial line settings.</summary>
        static readonly Dictionary<string, string> SerialKeys = new Dictionary<string, string>
        {
            { "SERIAL-COM,BAUDRATE", StandInPrinter.SerialBaudKey },
            { "SERIAL-COM,DATA BITS", StandInPrinter.SerialDataBitsKey },
            { "SERIAL-COM,PARITY", StandInPrinter.SerialParityKey },
            { "SERIAL-COM,STOP BITS", StandInPrinter.SerialStopBitsKey },
            { "SERIAL-COM,HOST HANDSHAKE", StandInPrinter.SerialFlowKey },
        };

        IEnumerable<Line> Lines()
        {
            bool dpi300 = Resolution == "300";
            string alert = OneOf("enabled", "disabled") + @",\d+,\w+,[^()]*";
            var lines = new List<Line>
            {
                new Line("SERIAL-COM,BAUDRATE", ",", "9600", OneOf("300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200")),
                new Line("SERIAL-COM,DATA BITS", ",", "8", OneOf("7", "8")),
                new Line("SERIAL-COM,PARITY", ",", "NONE", OneOf("NONE", "EVEN", "ODD", "MARK", "SPACE")),
                new Line("SERIAL-COM,STOP BITS", ",", "1", OneOf("1", "2")),
                new Line("SERIAL-COM,HOST HANDSHAKE", ",", "NONE", OneOf("NONE", "RTS/CTS", "XON/XOFF", "BOTH")),
                new Line("SER-COM,UART1,REC BUF", ",", "1024", Digits),
                new Line("SER-COM,UART1,TRANS BUF", ",", "1024", Digits),
                new Line("SER-COM,UART1,NEW LINE", ",", "CR/LF", OneOf("CR/LF", "CR", "LF")),
                new Line("NET-COM,NET1,NEW LINE", ",", "CR/LF", OneOf("CR/LF", "CR", "LF")),
                new Line("MEDIA  ,MEDIA SIZE,WIDTH", ",", dpi300 ? "1248" : "832", Digits),
                new Line("MEDIA  ,MEDIA SIZE,LENGTH", ",", dpi300 ? "1800" : "1200", Digits),
                new Line("MEDIA  ,MEDIA TYPE", ",", "LABEL (w GAPS)", OneOf("LABEL (w GAPS)", "TICKET (w MARK)", "TICKET (w GAPS)", "FIX LENGTH STRIP", "VAR LENGTH STRIP")),
                new Line("MEDIA  ,PRINT METHOD", ",", PaperType == "DT" ? "DIRECT THERMAL" : "TRANSFER", PaperType == "DT" ? OneOf("DIRECT THERMAL") : OneOf("DIRECT THERMAL", "TRANSFER")),
                new Line("MEDIA  ,DENSITY", ",", "10", Digits),
                new Line("MEDIA  ,POINT,X", ",", "0", Digits),
                new Line("MEDIA  ,POINT,Y", ",", "0", Digits),
                new Line("MEDIA  ,POINT,TYPE", ",", "DOTS", OneOf("DOTS", "MM")),
                new Line("MEDIA  ,POWER UP", ",", "NO MOTION", OneOf("NO MOTION", "FEED", "CALIBRATE")),
                new Line("MEDIA  ,HEAD CLOSE", ",", "NO MOTION", OneOf("NO MOTION", "FEED", "CALIBRATE")),
                new Line("FEEDADJ  ,TOP FORM BACKUP", ",", "ENABLE", OneOf("ENABLE", "DISABLE")),
                new Line("FEEDADJ  ,TEAR BAR OFFSET", ",", dpi300 ? "156" : "106", Digits),
                new Line("PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED", ",", dpi300 ? "2" : "3", dpi300 ? OneOf("0", "1", "2") : OneOf("0", "1", "2", "3", "4")),
                new Line("PRINT DEFS  ,PRINT DEFS  ,PRINT DIRECTION", ",", "NORMAL", OneOf("NORMAL", "ROTATED")),
                new Line("PRINT DEFS  ,PRINT DEFS  ,CUTTER", ",", "DISABLE", OneOf("ENABLE", "DISABLE")),
                new Line("PRINT DEFS  ,PRINT DEFS  ,CUT POSITION", ",", "0", Digits),
                new Line("PRINT DEFS  ,PRINT DEFS  ,SENSOR,LTS", ",", "DISABLE", OneOf("ENABLE", "DISABLE")),
                new Line("COM,INTERFACE", ",", "USB DEVICE", OneOf("IEEE 1284", "USB DEVICE")),
                new Line("COM,USB KEYBOARD", ",", "US", OneOf("US", "SWEDISH", "FRENCH", "GERMAN")),
                new Line("CLIP DEFAULT", ",", "OFF", OneOf("ON", "OFF")),
                new Line("NETWORK,IP SELECTION", ",", "DHCP+BOOTP", OneOf("MANUAL", "DHCP", "BOOTP", "DHCP+BOOTP")),
                new Line("NETWORK,IP ADDRESS", ",", Options.Address, Address),
                new Line("NETWORK,NETMASK", ",", "255.255.255.0", Address),
                new Line("NETWORK,DEFAULT ROUTER", ",", "0.0.0.0", Address),
                new Line("NETWORK,NAMESERVER", ",", "0.0.0.0", Address),
                new Line("NETWORK,MAC ADDRESS", ",", Options.MacHex, OneOf(Options.MacHex)),
                new Line("CPU", " ", "1-971156", OneOf("1-971156")),
                new Line("Paper Type", "=", PaperType, OneOf(PaperType)),
                new Line("PS_NAME", "=", Options.Name ?? Options.Model, Any),
                new Line("SYS_NAME", "=", Options.Name ?? Options.Model, Any),
                new Line("SYS_CONT", "=", "", Any),
                new Line("SYS_LOC", "=", "", Any),
                new Line("FAMILY", "=", "DP", OneOf("DP")),
                new Line("READ_COM", "=", "public", Any),
                new Line("WRT_COM", "=", "private", Any),
                new Line("SNMP_AUT", "=", "DISABLE", OneOf("ENABLE", "DISABLE")),
                new Line("WINS_ADDR1", "=", "", Any),
                new Line("WINS_ADDR2", "=", "", Any),
                new Line("RTEL_PR1", "=", "9100", Digits),
                new Line("HPJETADMIN", "=", "OFF", OneOf("ON", "OFF")),
                new Line("SETUPKEY", "=", "ON", OneOf("ON", "OFF")),
                new Line("ALERT_SRV", "=", "trap", OneOf("mail", "trap", "trap & mail")),
                new Line("TRAP_ENABLE", "=", "disabled" + Four + "disabled" + Four + "disabled" + Four + "disabled", Any),
                new Line("TRAPADDR", "=", "0.0.0.0" + Four + "0.0.0.0" + Four + "0.0.0.0" + Four + "0.0.0.0", Any),
                new Line("TRAPPORT", "=", "162" + Four + "162" + Four + "162" + Four + "162", Any),
                new Line("TRAP_COM", "=", "public" + Four + "public" + Four + "public" + Four + "public", Any),
                new Line("TRAP_TNAME", "=", "trap1" + Four + "trap2" + Four + "trap3" + Four + "trap4", Any),
                new Line("SMTP_INP", " ", "dhcp", OneOf("dhcp", "manual")),
                new Line("SMTP_ADDR", " ", "0.0.0.0", Address),
                new Line("SMTP_PORT", " ", "25", Digits),
                new Line("IONC_ENABLE", " ", "default", OneOf("default", "disable")),
                new Line("NET1_QUEUE", " ", "off", OneOf("on", "off")),
                new Line("headlifted", "(", "disabled,1,occurrences,Error - Head Lifted", alert),
                new Line("lts", "(", "disabled,1,occurrences,Label Not Taken", alert),
                new Line("cutter", "(", "disabled,1,occurrences,Error - Cutter Error", alert),
                new Line("ribbonend", "(", "disabled,1,occurrences,Error - Out of Ribbon", alert),
                new Line("paperend", "(", "disabled,1,occurrences,Error - Out of Paper", alert),
                new Line("pause", "(", "disabled,1,occurrences,Pause Mode", alert),
                new Line("setup", "(", "disabled,1,occurrences,Setup Mode", alert),
                new Line("job-complete", "(", "disabled,1,occurrences,Print Job Complete", alert),
                new Line("odometer1", "(", "disabled,10,occurrences,Warning - Odometer1", alert),
            };
            if (Interfaces.Contains("WLAN"))
            {
                lines.AddRange(new[]
                {
                    new Line("ACTIVE", " ", "1", OneOf("1")) { Wlan = true },
                    new Line("SSID", " ", "WLAN1", @"\w+") { Wlan = true },
                    new Line("MODE", " ", "INFRA", OneOf("INFRA", "ADHOC")) { Wlan = true },
                    new Line("CHANNEL", " ", "6", @"\d") { Wlan = true },
                    new Line("AUTH", " ", "AUTO", OneOf("SHARED", "OPEN", "AUTO")) { Wlan = true },
                    new Line("WEP", " ", "OFF", OneOf("ON", "OFF")) { Wlan = true },
                    new Line("WEP_KEY", " ", "0", @"\d") { Wlan = true },
                    new Line("WPA", " ", "OFF", OneOf("ON", "OFF")) { Wlan = true },
                    new Line("ROAM", " ", "1", @"\d") { Wlan = true },
                    new Line("AP_MAC", " ", "00:00:00:00:00:00", OneOf("00:00:00:00:00:00")) { Wlan = true },
                    new Line("SIGNAL", " ", "80", OneOf("80")) { Wlan = true },
                    new Line("SPEED", " ", "54", OneOf("54")) { Wlan = true },
                    new Line("REGION", " ", "USA (FCC)", OneOf("USA (FCC)")) { Wlan = true },
                });
            }
            return lines;
        }

        string PaperType { get { return Printer.GetSetting("DaldeBex.PaperType") ?? "TTR"; } }

        string Value(Line line)
        {
            string key;
            if (SerialKeys.TryGetValue(line.Key, out key))
                return Printer.GetSetting(key) ?? line.Default;
            return Printer.GetSetting(line.Key) ?? line.Default;
        }

        protected override string SetupListing()
        {
            var sb = new StringBuilder();
            foreach (Line line in Lines())
            {
                sb.Append(line.Key).Append(line.Separator).Append(Value(line));
                if (line.Separator == "(")
                    sb.Append(')');
                sb.Append("\r\n");
            }
            sb.Append("LANGUAGES:\r\nFingerprint,DaldeBex\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// SETUP"line": the listing line it names takes its value, or the printer answers with an
        /// error (a line it does not have, a value that line does not take).
        /// </summary>
        string SetupLine(string text)
        {
            string t = text.Trim();
            foreach (Line line in Lines().OrderByDescending(l => l.Key.Length))
            {
                string prefix = line.Key + line.Separator;
                if (!t.StartsWith(prefix, StringComparison.Ordinal))
                    continue;
                string value = t.Substring(prefix.Length);
                if (line.Separator == "(")
                    value = value.TrimEnd(')');
                if (!Regex.IsMatch(value, "^" + line.Allowed + "$"))
                    return "Error 1022: Invalid setup value " + value + "\r\n";
                string key;
                if (SerialKeys.TryGetValue(line.Key, out key))
                    Printer.SetSetting(key, value.ToUpperInvariant());
                else // the four-entry lines are listed with "%2C+" between their entries
                    Printer.SetSetting(line.Key, line.Default.Contains(Four) ? value.Replace(",", Four) : value);
                return "";
            }
            return "Error 1019: Invalid setup line\r\n";
        }
    }
}
