// Stand-in printer for tests and manual runs (it replaces a real printer): Fingerprint. Lines
// end with CR or LF; statements on a line are split at ':' outside quotes. Understood:
// IMMEDIATE ON/OFF (IMMEDIATEON), INPUT ON/OFF, PRINT / ? of an expression (string literals,
// CHR$(n), VERSION$(0) the firmware, VERSION$(1) the model, joined with +), RUN "command" (the
// printer's shell: lsdev, uname -p, setup sw, ifstat, echo, rz (a ZMODEM upload),
// rm, cd, su) and SETUP "path,...,value", which is
// kept in the settings and listed again by run "setup sw". Other statements (a label program,
// commands later issues add) are recorded and not answered.
// A Fingerprint printer (not the languages derived from this one) also speaks the program's
// EncapMessage frame (Proxy/Command.cs: integer variables and SYSVAR(n), PRINT lists with ';',
// CHR$/STR$, RUN"whoami"), su -p <password> admin (setting Fingerprint.AdminPassword, "pass"),
// the option probe (getenv, meminfo, partinfo, ifstat IFNAME, SYSVAR(21)/(22) the printhead;
// settings Fingerprint.Interfaces "LAN"/"WLAN", Fingerprint.Ram kB, Fingerprint.Flash kB,
// Fingerprint.Printhead "dots/mm width"), a setup listing with its defaults, the SETUP space
// form ("PS_NAME name") and the test mail's SETUP GET/SETUP"lan1","KEY",value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class FingerprintLanguage : PrinterLanguage
    {
        public override string Name { get { return "fingerprint"; } }
        public override string DefaultModel { get { return "PF2i"; } }
        public override string DefaultFirmware { get { return "Fingerprint 8.60"; } }
        public override string HcdCommandLanguage { get { return "Fingerprint"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            return new FingerprintSession(printer, channel, send);
        }
    }

    public partial class FingerprintSession : LanguageSession
    {
        readonly LineSplitter _lines = new LineSplitter();

        public FingerprintSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            foreach (string line in _lines.Feed(data, offset, count))
                Line(line);
        }

        /// <summary>One line: its statements in turn.</summary>
        protected virtual void Line(string line)
        {
            // Control characters (XON, a stray ESC sequence) are no part of a statement.
            string clean = StripControl(line).Trim();
            if (clean.Length == 0)
                return;
            foreach (string statement in SplitStatements(clean))
            {
                string s = statement.Trim();
                if (s.Length > 0)
                    Statement(s);
            }
        }

        /// <summary>One statement; derived languages add theirs before calling this.</summary>
        protected virtual void Statement(string s)
        {
            Record(s);
            string upper = s.ToUpperInvariant();
            if (upper.StartsWith("IMMEDIATE") || upper.StartsWith("INPUT ") || upper == "INPUT")
                return;
            if (upper.StartsWith("?") || Regex.IsMatch(upper, @"^PRINT(\s|$|""|CHR\$)"))
            {
                string expr = upper.StartsWith("?") ? s.Substring(1) : s.Substring(5);
                string value;
                if (PrintList(expr.Trim(), out value))
                    Reply(value);
                return;
            }
            // Assignments of the EncapMessage frame: NAME%=expression, SYSVAR(n)=expression.
            Match assign = Regex.Match(s, @"^(?<var>[A-Za-z]\w*%|SYSVAR\(\s*\d+\s*\))\s*=\s*(?<expr>.+)$", RegexOptions.IgnoreCase);
            if (assign.Success)
            {
                int n;
                if (IntExpr(assign.Groups["expr"].Value.Trim(), out n))
                    _vars[Regex.Replace(assign.Groups["var"].Value, @"\s", "").ToUpperInvariant()] = n;
                return;
            }
            Match run = Regex.Match(s, @"^RUN\s*""(?<cmd>[^""]*)""?", RegexOptions.IgnoreCase);
            if (run.Success)
            {
                Reply(Shell(run.Groups["cmd"].Value.Trim()));
                return;
            }
            // SETUP GET"lan1","SMTP_ADDR",V$ and SETUP"lan1","SMTP_ADDR","value" (or V$), as a
            // test mail is sent: kept as "lan1.SMTP_ADDR"; "TESTMAIL","yes" records the mail sent.
            Match get = Regex.Match(s, @"^SETUP\s*GET\s*""(?<sec>[^""]*)""\s*,\s*""(?<key>[^""]*)""\s*,\s*(?<var>\w+\$)$", RegexOptions.IgnoreCase);
            if (get.Success)
            {
                _strings[get.Groups["var"].Value.ToUpperInvariant()] = Printer.GetSetting(get.Groups["sec"].Value + "." + get.Groups["key"].Value) ?? "";
                return;
            }
            Match put = Regex.Match(s, @"^SETUP\s*""(?<sec>[^""]*)""\s*,\s*""(?<key>[^""]*)""\s*,\s*(?:""(?<lit>[^""]*)""|(?<var>\w+\$))$", RegexOptions.IgnoreCase);
            if (put.Success)
            {
                string sec = put.Groups["sec"].Value, key = put.Groups["key"].Value, v;
                if (!put.Groups["lit"].Success)
                    v = _strings.TryGetValue(put.Groups["var"].Value.ToUpperInvariant(), out v) ? v : "";
                else
                    v = put.Groups["lit"].Value;
                if (key.ToUpperInvariant() == "TESTMAIL")
                    Printer.SetSetting("TestMail.Sent", string.Join(",", new[] { "SMTP_INP", "SMTP_ADDR", "SMTP_PORT", "ALERT_SND", "ALERT_REC" }.Select(k => Printer.GetSetting(sec + "." + k)).ToArray()));
                else
                    Printer.SetSetting(sec + "." + key, v);
                return;
            }
            Match setup = Regex.Match(s, @"^SETUP\s*""(?<arg>[^""]*)""?\s*$", RegexOptions.IgnoreCase);
            if (setup.Success)
            {
                Setup(setup.Groups["arg"].Value);
                return;
            }
        }

        /// <summary>SETUP "SER-COM,UART1,BAUDRATE,9600": the last field is the value, the rest the key.</summary>
        protected void Setup(string arg)
        {
            // The space form ("PS_NAME MyPrinter", "TRAPADDR a, b, c, d"): the first word is the key.
            Match space = Regex.Match(arg, @"^(?<key>[A-Z][A-Z0-9_\-]*) (?<value>.*)$");
            if (space.Success && Printer.Language is FingerprintLanguage)
            {
                Printer.SetSetting(space.Groups["key"].Value, space.Groups["value"].Value.Trim());
                return;
            }
            int comma = arg.LastIndexOf(',');
            if (comma <= 0)
                return;
            string key = arg.Substring(0, comma).Trim();
            string value = arg.Substring(comma + 1).Trim();
            string neutral;
            if (SerialSetupKeys.TryGetValue(key, out neutral))
                Printer.SetSetting(neutral, value.ToUpperInvariant());
            else
                Printer.SetSetting(key, value);
        }

        /// <summary>The serial line settings under their Fingerprint setup names.</summary>
        static readonly Dictionary<string, string> SerialSetupKeys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "SER-COM,UART1,BAUDRATE", StandInPrinter.SerialBaudKey },
            { "SER-COM,UART1,CHAR LENGTH", StandInPrinter.SerialDataBitsKey },
            { "SER-COM,UART1,PARITY", StandInPrinter.SerialParityKey },
            { "SER-COM,UART1,STOPBITS", StandInPrinter.SerialStopBitsKey },
        };

        /// <summary>The setup listing: the serial line, then every other SETUP kept.</summary>
        protected virtual string SetupListing()
        {
            var sb = new StringBuilder();
            sb.Append("SER-COM,UART1,BAUDRATE,").Append(Baud).Append("\r\n");
            sb.Append("SER-COM,UART1,CHAR LENGTH,").Append(DataBits).Append("\r\n");
            sb.Append("SER-COM,UART1,PARITY,").Append(Parity).Append("\r\n");
            sb.Append("SER-COM,UART1,STOPBITS,").Append(StopBits).Append("\r\n");
            sb.Append("SER-COM,UART1,FLOWCONTROL,RTS/CTS,").Append(Flow == "RTS/CTS" ? "ENABLE" : "DISABLE").Append("\r\n");
            sb.Append("SER-COM,UART1,FLOWCONTROL,ENQ/ACK,DISABLE\r\n");
            sb.Append("SER-COM,UART1,FLOWCONTROL,XON/XOFF,DATA TO HOST,").Append(Flow == "XON/XOFF" ? "ENABLE" : "DISABLE").Append("\r\n");
            sb.Append("SER-COM,UART1,FLOWCONTROL,XON/XOFF,DATA FROM HOST,").Append(Flow == "XON/XOFF" ? "ENABLE" : "DISABLE").Append("\r\n");
            var settings = Printer.Settings;
            var listed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (Printer.Language is FingerprintLanguage)
            {
                // A Fingerprint printer's setup: every line its parameters are read from, the
                // value kept by SETUP in place of the default.
                foreach (string[] line in DefaultSetup())
                {
                    string v;
                    if (!settings.TryGetValue(line[0], out v))
                        v = line[1];
                    listed.Add(line[0]);
                    sb.Append(line[0]).Append(line[0].IndexOf(',') > 0 ? "," : " ").Append(v).Append("\r\n");
                }
            }
            foreach (KeyValuePair<string, string> setting in Printer.SettingsSnapshot())
            {
                if (setting.Key.IndexOf(',') > 0 && !listed.Contains(setting.Key))
                    sb.Append(setting.Key).Append(',').Append(setting.Value).Append("\r\n");
                else if (Regex.IsMatch(setting.Key, "^[A-Z][A-Z0-9_]*$") && !listed.Contains(setting.Key))
                    sb.Append(setting.Key).Append(' ').Append(setting.Value).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>The printer's shell (RUN "..."): what each command prints.</summary>
        protected virtual string Shell(string command)
        {
            string c = Regex.Replace(command, @"\s+", " ");
            string lower = c.ToLowerInvariant();
            if (Printer.Language is FingerprintLanguage)
            {
                string fp = FingerprintShell(c, lower);
                if (fp != null)
                    return fp;
            }
            if (lower == "lsdev")
                return PrinterShell.Lsdev(Options);
            if (lower == "uname -p")
                return Options.ProductName + "\r\n";
            if (lower == "setup sw" || lower == "setup")
                return SetupListing();
            if (lower == "ifstat")
                return PrinterShell.Ifstat(Options);
            if (lower.StartsWith("echo "))
                return c.Substring(5) + "\r\n";
            return FileShell(c) ?? c + ": not found\r\n";
        }

        // The integer variables and system variables (SYSVAR(n)) of this connection.
        readonly Dictionary<string, int> _vars = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        // The user of this connection's shell (whoami): "user" or, after su, "admin".
        string _user = "user";
        // The string variables (V$) of this connection.
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>An integer expression: numbers, NAME% and SYSVAR(n) joined with '+'.</summary>
        protected bool IntExpr(string expr, out int value)
        {
            value = 0;
            foreach (string rawTerm in SplitOutside(expr, '+'))
            {
                string term = Regex.Replace(rawTerm, @"\s", "").ToUpperInvariant();
                int n;
                if (int.TryParse(term, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                    value += n;
                else if (term == "PRSTAT")
                    value += int.Parse(Printer.GetSetting("Fingerprint.Prstat") ?? "0", CultureInfo.InvariantCulture);
                else if (Regex.IsMatch(term, @"^SYSVAR\(\d+\)$|^[A-Z]\w*%$"))
                    value += _vars.TryGetValue(term, out n) ? n : SysvarDefault(term);
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// SYSVAR(21) dots per mm and SYSVAR(22) the printhead's width in dots (the setting
        /// "Fingerprint.Printhead", "8 448" by default for a PF2i); others 0.
        /// </summary>
        int SysvarDefault(string name)
        {
            string[] head = Printhead.Split(' ');
            if (name == "SYSVAR(21)")
                return int.Parse(head[0], CultureInfo.InvariantCulture);
            if (name == "SYSVAR(22)")
                return int.Parse(head[1], CultureInfo.InvariantCulture);
            return 0;
        }

        string Printhead
        {
            get
            {
                string s = Printer.GetSetting("Fingerprint.Printhead");
                if (s != null)
                    return s;
                switch ((Options.ProductName ?? "").ToUpperInvariant())
                {
                    case "PF4I": case "PM4I": return "8 832";
                    case "PX4I": return "8 896";
                    case "PX6I": return "8 1344";
                    default: return "8 448";
                }
            }
        }

        /// <summary>
        /// PRINT's list: items joined with ';' (a number after a number is set off by a space),
        /// a line end unless the list ends with ';'.
        /// </summary>
        protected bool PrintList(string list, out string value)
        {
            var sb = new StringBuilder();
            value = null;
            List<string> items = SplitOutside(list, ';');
            bool lastNumber = false;
            for (int i = 0; i < items.Count; i++)
            {
                string item = items[i].Trim();
                if (item.Length == 0)
                    continue;
                int n;
                string text;
                if (!item.StartsWith("\"") && IntExpr(item, out n))
                {
                    sb.Append(lastNumber ? " " : "").Append(n.ToString(CultureInfo.InvariantCulture));
                    lastNumber = true;
                }
                else if (Evaluate(item, out text))
                {
                    sb.Append(text);
                    lastNumber = false;
                }
                else
                {
                    return false;
                }
            }
            if (items[items.Count - 1].Trim().Length > 0 || items.Count == 1)
                sb.Append("\r\n");
            value = sb.ToString();
            return true;
        }

        /// <summary>
        /// The Fingerprint shell's own commands: whoami, su, getenv, meminfo, partinfo, ifstat
        /// (IFNAME sis0 for LAN, wi0 for WLAN: setting "Fingerprint.Interfaces", "LAN" by
        /// default), uname -a. Null for the others.
        /// </summary>
        string FingerprintShell(string c, string lower)
        {
            if (lower == "whoami")
                return _user + "\r\n";
            Match su = Regex.Match(c, @"^su(?: -p (?<pw>\S*))? (?<user>\w+)$");
            if (su.Success)
            {
                string password = Printer.GetSetting("Fingerprint.AdminPassword") ?? "pass";
                if (su.Groups["user"].Value != "admin")
                    _user = su.Groups["user"].Value;
                else if (su.Groups["pw"].Value == password)
                    _user = "admin";
                else
                    return "su: incorrect password\r\n";
                return "";
            }
            if (lower == "getenv")
                return "HOME=/c\r\nUSER=" + _user + "\r\n";
            if (lower == "uname -a")
                return "Fingerprint " + Options.ProductName + " " + Options.Firmware + "\r\n";
            if (lower == "meminfo")
                return "Loc Start    End      Size  Type\r\n0   00000000 00ffffff " + (Printer.GetSetting("Fingerprint.Ram") ?? "16384") + " Ram\r\n";
            if (lower == "partinfo")
            {
                string flash = Printer.GetSetting("Fingerprint.Flash");
                return flash == null ? "" : "/dev/flash1 FLASH " + flash + "k 0k 0k\r\n";
            }
            if (lower == "ifstat")
            {
                var sb = new StringBuilder();
                foreach (string iface in (Printer.GetSetting("Fingerprint.Interfaces") ?? "LAN").Split(' '))
                    sb.Append("IFNAME ").Append(iface == "WLAN" ? "wi0" : "sis0").Append("\r\n").Append(PrinterShell.Ifstat(Options));
                return sb.ToString();
            }
            return null;
        }

        /// <summary>The setup lines the Fingerprint parameters are read from, with their defaults.</summary>
        IEnumerable<string[]> DefaultSetup()
        {
            string[] head = Printhead.Split(' ');
            return new[]
            {
                new[] { "MEDIA,MEDIA SIZE,XSTART", "24" },
                new[] { "MEDIA,MEDIA SIZE,WIDTH", head[1] },
                new[] { "MEDIA,MEDIA SIZE,LENGTH", "1200" },
                new[] { "MEDIA,MEDIA TYPE", "LABEL (w GAPS)" },
                new[] { "MEDIA,PAPER TYPE", "DIRECT THERMAL" },
                new[] { "NET-COM,NET1,NEW LINE", "CR/LF" },
                new[] { "NETWORK,IP SELECTION", "DHCP+BOOTP" },
                new[] { "NETWORK,IP ADDRESS", Options.Address },
                new[] { "NETWORK,NETMASK", "255.255.255.0" },
                new[] { "NETWORK,DEFAULT ROUTER", "0.0.0.0" },
                new[] { "NETWORK,NAMESERVER", "0.0.0.0" },
                new[] { "NETWORK,MAC ADDRESS", Options.MacHex },
                new[] { "PS_NAME", Options.Name ?? ("PR" + Options.Serial) },
                new[] { "SYS_NAME", Options.Name ?? ("PR" + Options.Serial) },
                new[] { "SYS_CONT", "" },
                new[] { "SYS_LOC", "" },
                new[] { "HPJETADMIN", "enable" },
                new[] { "SETUPKEY", "enable" },
                new[] { "SSID", "INTERMEC" },
                new[] { "CHANNEL", "6" },
            };
        }

        /// <summary>VERSION$(n) of this printer.</summary>
        protected virtual string Version(int n)
        {
            switch (n)
            {
                case 0: return Options.Firmware;
                case 1: return Options.ProductName;
                default: return "";
            }
        }

        /// <summary>
        /// A string expression: terms joined by '+', each a "literal", CHR$(n), VERSION$(n) or a
        /// number. False when a term is not understood.
        /// </summary>
        protected bool Evaluate(string expr, out string value)
        {
            var sb = new StringBuilder();
            value = null;
            int n;
            foreach (string rawTerm in SplitOutside(expr, '+'))
            {
                string term = rawTerm.Trim();
                Match m;
                if (term.Length >= 1 && term[0] == '"')
                {
                    int end = term.IndexOf('"', 1);
                    sb.Append(end < 0 ? term.Substring(1) : term.Substring(1, end - 1));
                }
                else if ((m = Regex.Match(term, @"^CHR\$\(\s*(?<n>\d+)\s*\)$", RegexOptions.IgnoreCase)).Success)
                {
                    sb.Append((char)(int.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture) & 0xFF));
                }
                else if ((m = Regex.Match(term, @"^VERSION\$\(\s*(?<n>\d+)\s*\)$", RegexOptions.IgnoreCase)).Success)
                {
                    sb.Append(Version(int.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture)));
                }
                else if (Regex.IsMatch(term, @"^-?\d+$"))
                {
                    sb.Append(term);
                }
                else if ((m = Regex.Match(term, @"^(?<f>CHR|STR)\$\((?<e>.*)\)$", RegexOptions.IgnoreCase)).Success && IntExpr(m.Groups["e"].Value, out n))
                {
                    // CHR$(QQISV18%+65), STR$(QQISV19%) of the EncapMessage trailer.
                    if (m.Groups["f"].Value.ToUpperInvariant() == "CHR")
                        sb.Append((char)(n & 0xFF));
                    else
                        sb.Append(n.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    return false;
                }
            }
            value = sb.ToString();
            return true;
        }

        /// <summary>Drops control characters outside string literals.</summary>
        protected static string StripControl(string line)
        {
            var sb = new StringBuilder(line.Length);
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"')
                    quoted = !quoted;
                if (quoted || c >= ' ' || c == '\t')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Splits at ':' outside double quotes.</summary>
        protected static IEnumerable<string> SplitStatements(string line)
        {
            return SplitOutside(line, ':');
        }

        /// <summary>Splits at sep outside double quotes and parentheses.</summary>
        protected static List<string> SplitOutside(string text, char sep)
        {
            var parts = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            foreach (char c in text)
            {
                if (c == '"') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')' && depth > 0) depth--;
                if (c == sep && !quoted && depth == 0)
                {
                    parts.Add(sb.ToString());
                    sb.Length = 0;
                }
                else
                {
                    sb.Append(c);
                }
            }
            parts.Add(sb.ToString());
            return parts;
        }
    }

    /// <summary>What the printers' shells print, shared by the languages that have one.</summary>
    public static class PrinterShell
    {
        /// <summary>
        /// The device list, one device a line with a last column after the id, as printers list it
        /// ("CPU 0 G1010GOC-HCL049J72024341 257", 041's IdQuery): the code drops the line ends
        /// and reads the serial number from the CPU line up to the next space.
        /// </summary>
        public static string Lsdev(PrinterOptions o)
        {
            return "CPU 0 " + o.Serial + " 257\r\n" +
                   "ETHERNET 0 " + o.MacHex + " 1\r\n";
        }

        public static string Ifstat(PrinterOptions o)
        {
            return "eth0 HWaddr " + o.MacColons + " inet addr:" + o.Address + "\r\n";
        }
    }
}
