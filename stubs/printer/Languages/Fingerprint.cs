// Stand-in printer for tests and manual runs (it replaces a real printer): Fingerprint. Lines
// end with CR or LF; statements on a line are split at ':' outside quotes. Understood:
// IMMEDIATE ON/OFF (IMMEDIATEON), INPUT ON/OFF, PRINT / ? of an expression (string literals,
// CHR$(n), VERSION$(0) the firmware, VERSION$(1) the model, joined with +), RUN "command" (the
// printer's shell: lsdev, uname -p, setup sw, ifstat, echo, rz (a ZMODEM upload),
// rm, cd, su) and SETUP "path,...,value" (or "KEY value", or an alert "name(value)"), which is
// kept in the settings and listed again by run "setup sw". Other statements (a label program,
// any other command) are recorded and not answered.
// A Fingerprint printer (not the languages derived from this one) also speaks the program's
// EncapMessage frame (Proxy/Command.cs: integer variables and SYSVAR(n), PRINT lists with ';',
// CHR$/STR$, FOR ... NEXT, MAP of its standard I/O channel, RUN"whoami"), su -p <password> admin (setting Fingerprint.AdminPassword, "pass"),
// the option probe (getenv, meminfo, partinfo, ifstat IFNAME, SYSVAR(21)/(22) the printhead;
// settings Fingerprint.Interfaces "LAN"/"WLAN", Fingerprint.Ram kB, Fingerprint.Flash kB,
// Fingerprint.Printhead "dots/mm width"), a setup listing with its defaults, the SETUP space
// form ("PS_NAME name") and the test mail's SETUP GET/SETUP"lan1","KEY",value. After a REBOOT
// it runs its startup file c:AUTOEXEC.BAT (and a RUN"c:NAME.PRG" in it), as the factory default
// that keeps the connection settings relies on.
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
            // A Fingerprint printer that has restarted (REBOOT, or a firmware file received as
            // FLASH over FTP, which it installs and restarts on) greets each new connection.
            if (Printer.Language is FingerprintLanguage && channel == "raw" && Restarted())
                Reply("HELLO\r\n");
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            foreach (string line in _lines.Feed(data, offset, count))
                Line(line);
        }

        /// <summary>One line: its statements in turn.</summary>
        protected virtual void Line(string line)
        {
            line = new string(line.Select(c => _map.ContainsKey(c) ? _map[c] : c).ToArray());
            // Control characters (XON, a stray ESC sequence) are no part of a statement.
            string clean = StripControl(line).Trim();
            if (clean.Length == 0)
                return;
            // IMMEDIATE OFF: lines are kept as the program (RUN runs it, SAVE saves it) until
            // IMMEDIATE ON.
            if (_programMode)
            {
                if (Regex.IsMatch(clean, @"^IMMEDIATE\s*ON$", RegexOptions.IgnoreCase))
                {
                    Record(clean);
                    _programMode = false;
                }
                else
                {
                    _program.Add(clean);
                }
                return;
            }
            List<string> statements = SplitStatements(clean).Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
            for (int i = 0; i < statements.Count; i++)
            {
                // FOR V%=a TO b: ... : NEXT on one line, as the EncapMessage frame loops over the channels.
                Match loop = Regex.Match(statements[i], @"^FOR\s*(?<var>[A-Z]\w*%)\s*=\s*(?<from>.+?)\s*TO\s*(?<to>.+)$", RegexOptions.IgnoreCase);
                int next = loop.Success ? statements.FindIndex(i, t => Regex.IsMatch(t, @"^NEXT\b", RegexOptions.IgnoreCase)) : -1;
                int from, to;
                if (loop.Success && next > i && IntExpr(loop.Groups["from"].Value, out from) && IntExpr(loop.Groups["to"].Value, out to))
                {
                    for (int n = from; n <= to; n++)
                    {
                        _vars[loop.Groups["var"].Value.ToUpperInvariant()] = n;
                        foreach (string body in statements.GetRange(i + 1, next - i - 1))
                            Statement(body);
                    }
                    i = next;
                }
                else
                {
                    Statement(statements[i]);
                }
            }
        }

        // MAP channel,from,to on the channel the request came in on: the input character from
        // reads as to (the frame reads its standard I/O channel so). A request on the serial line
        // comes in on channel 1 (uart1), one over the network on channel 5 (net1).
        readonly Dictionary<char, char> _map = new Dictionary<char, char>();

        int StdioChannel
        {
            get { return Channel == "serial" ? 1 : 5; }
        }

        /// <summary>One statement; derived languages add theirs before calling this.</summary>
        protected virtual void Statement(string s)
        {
            Record(s);
            string upper = s.ToUpperInvariant();
            if (Printer.Language is FingerprintLanguage && Regex.IsMatch(upper, @"^IMMEDIATE\s*OFF$"))
                _programMode = true;
            if (upper.StartsWith("IMMEDIATE") || upper.StartsWith("INPUT ") || upper == "INPUT")
                return;
            if (Printer.Language is FingerprintLanguage && FingerprintStatement(s, upper))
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
                // RUN"c:NAME.PRG" runs a program file (the startup file's run"c:PRESERVECOMM.PRG"),
                // any other RUN"..." is a shell command.
                string cmd = run.Groups["cmd"].Value.Trim();
                byte[] program = Printer.Language is FingerprintLanguage && Regex.IsMatch(cmd, @"^\S+$") ? Printer.Files.Get(DevicePath(cmd)) : null;
                if (program != null)
                    RunFile(program);
                else
                    Reply(Shell(cmd));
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
            // The space form ("PS_NAME MyPrinter", "TRAPADDR a, b, c, d"): the first word is the key,
            // unless the line is a listed comma-form key and its value ("PRINT DEFS,PRINT SPEED,100").
            Match space = Regex.Match(arg, @"^(?<key>[A-Z][A-Z0-9_\-]*) (?<value>.*)$");
            int last = arg.LastIndexOf(',');
            if (space.Success && Printer.Language is FingerprintLanguage && !(last > 0 && DefaultSetup().Any(l => l[0] == arg.Substring(0, last))))
            {
                // BT_NAME (a renamed printer's Bluetooth name) sets the listed DEV_NAME.
                Printer.SetSetting(space.Groups["key"].Value == "BT_NAME" ? "DEV_NAME" : space.Groups["key"].Value, space.Groups["value"].Value.Trim());
                return;
            }
            // An alert: "headlifted(enabled,1,occurrences,Error - Head Lifted)".
            Match alert = Regex.Match(arg, @"^(?<key>[a-z][a-z0-9\-]*)\((?<value>[^\)]*)\)$");
            if (alert.Success && Printer.Language is FingerprintLanguage)
            {
                Printer.SetSetting(alert.Groups["key"].Value, alert.Groups["value"].Value);
                return;
            }
            int comma = arg.LastIndexOf(',');
            if (comma <= 0)
                return;
            string key = arg.Substring(0, comma).Trim();
            string value = arg.Substring(comma + 1).Trim();
            // "RFID,ON" sets the RFID module's mode, listed as "RFID,MODE,ON".
            if (key == "RFID" && Printer.Language is FingerprintLanguage)
                key = "RFID,MODE";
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
                    if (!settings.TryGetValue(line[0], out v) || v == null)
                        v = line[1];
                    listed.Add(line[0]);
                    if (Regex.IsMatch(line[0], "^[a-z]"))
                        sb.Append(line[0]).Append('(').Append(v).Append(")\r\n");
                    else
                        sb.Append(line[0]).Append(line[0].IndexOf(',') > 0 ? "," : " ").Append(v).Append("\r\n");
                }
                // The languages the printer can be switched to (setting "Fingerprint.Languages",
                // e.g. "FP,IPL"; none listed when it is not set).
                string languages = Printer.GetSetting("Fingerprint.Languages");
                if (languages != null)
                    sb.Append("LANGUAGES:\r\n").Append(languages).Append("\r\n");
            }
            foreach (KeyValuePair<string, string> setting in Printer.SettingsSnapshot())
            {
                if (setting.Value == null)
                    continue;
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
                Match asc = Regex.Match(rawTerm, @"^\s*ASC\(\s*""(?<c>.)""\s*\)\s*$", RegexOptions.IgnoreCase);
                if (asc.Success)
                    value += asc.Groups["c"].Value[0];
                else if (int.TryParse(term, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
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
                    default: return Options.Printhead ?? "8 448";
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
        /// (IFNAME sis0, eth0 on the Delta models, for LAN, wi0 for WLAN: setting "Fingerprint.Interfaces", "LAN" by
        /// default, "WLAN" on the Carnival models PB50, PB51), lsdev with an RFID module (RFID in that
        /// setting), uname -a. Null for the others.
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
            // The startup file shows the printer's name on its display.
            if (lower.StartsWith("displayname"))
                return "";
            if (lower == "getenv")
                return "HOME=/c\r\nUSER=" + _user + "\r\n";
            if (lower.StartsWith("ls -lr"))
                return LongListing(c.Length > 6 ? c.Substring(6).Trim() : "/c");
            if (lower.StartsWith("setlanguage "))
            {
                if (_user != "admin")
                    return "setlanguage: permission denied\r\n";
                Printer.SetSetting("Fingerprint.Language", c.Substring(12).Trim());
                return "";
            }
            if (lower == "uname -a")
                return "Fingerprint " + Options.ProductName + " " + Options.Firmware + "\r\n";
            if (lower == "meminfo")
                return "Loc Start    End      Size  Type\r\n0   00000000 00ffffff " + (Printer.GetSetting("Fingerprint.Ram") ?? "16384") + " Ram\r\n";
            if (lower == "partinfo")
            {
                string flash = Printer.GetSetting("Fingerprint.Flash");
                if (flash != null && DeltaModel)
                    return "/dev/flash2             " + (int.Parse(flash) - 1024) + "k + 1024k =     " + flash + "k ()  ext2\r\n";
                return flash == null ? "" : "/dev/flash1 FLASH " + flash + "k 0k 0k\r\n";
            }
            if (lower == "lsdev" && Interfaces.Contains("RFID"))
                return PrinterShell.Lsdev(Options) + "RFIDUART 0 1\r\n";
            if (lower == "ifstat")
            {
                var sb = new StringBuilder();
                foreach (string iface in Interfaces.Split(' ').Where(i => i != "RFID"))
                    sb.Append("IFNAME ").Append(iface == "WLAN" ? "wi0" : WiredInterface).Append("\r\n").Append(PrinterShell.Ifstat(Options));
                return sb.ToString();
            }
            return null;
        }

        /// <summary>The wired interface's name: eth0 on the Delta models (PD41, PD42), sis0 on the others.</summary>
        string WiredInterface
        {
            get { return DeltaModel ? "eth0" : "sis0"; }
        }

        /// <summary>The setup lines the Fingerprint parameters are read from, with their defaults.</summary>
        IEnumerable<string[]> DefaultSetup()
        {
            string[] head = Printhead.Split(' ');
            return ModelSetup().Concat(new[]
            {
                new[] { "MEDIA,MEDIA SIZE,XSTART", "24" },
                new[] { "MEDIA,MEDIA SIZE,WIDTH", head[1] },
                new[] { "MEDIA,MEDIA SIZE,LENGTH", "1200" },
                new[] { "MEDIA,MEDIA TYPE", "LABEL (w GAPS)" },
                new[] { "MEDIA,PAPER TYPE", "DIRECT THERMAL" },
                new[] { "MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR", "40" },
                new[] { "MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT", "85" },
                new[] { "MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR", "25" },
                new[] { "MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT", "90" },
                new[] { "MEDIA,PAPER TYPE,TRANSFER,LABEL OFFSET", "0" },
                new[] { "MEDIA,CONTRAST", "+0%" },
                new[] { "MEDIA,TESTFEED MODE", "SLOW" },
                new[] { "MEDIA,LEN(SLOW MODE)", "0" },
                new[] { "PRINT DEFS,PRINT SPEED", "100" },
                new[] { "FEEDADJ,STARTADJ", "0" },
                new[] { "FEEDADJ,STOPADJ", "0" },
                new[] { "SER-COM,UART1,NEW LINE", "CR/LF" },
                new[] { "SER-COM,UART1,REC BUF", "1024" },
                new[] { "SER-COM,UART1,TRANS BUF", "1024" },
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
                new[] { "HPJETADMIN", "OFF" },
                new[] { "SETUPKEY", "ON" },
                new[] { "RTEL_PR1", "9100" },
                new[] { "WINS_ADDR1", "" },
                new[] { "WINS_ADDR2", "" },
                new[] { "READ_COM", "public" },
                new[] { "WRT_COM", "private" },
                new[] { "SNMP_AUT", "DISABLE" },
                new[] { "TRAP_ENABLE", "deleted,deleted,deleted,deleted" },
                new[] { "TRAP_TNAME", "trap1,trap2,trap3,trap4" },
                new[] { "TRAPADDR", "0.0.0.0,0.0.0.0,0.0.0.0,0.0.0.0" },
                new[] { "TRAPPORT", "162,162,162,162" },
                new[] { "TRAP_COM", "public,public,public,public" },
                new[] { "SMTP_INP", "dhcp" },
                new[] { "SMTP_ADDR", "0.0.0.0" },
                new[] { "SMTP_PORT", "25" },
                new[] { "ALERT_SND", "" },
                new[] { "ALERT_REC", "" },
                new[] { "ALERT_SRV", "trap" },
                new[] { "lts", "disabled,1,occurrences,Label Not Taken" },
                new[] { "headlifted", "disabled,1,occurrences,Error - Head Lifted" },
                new[] { "cutter", "disabled,1,occurrences,Error - Cutter Error" },
                new[] { "error", "disabled,1,occurrences,Warning - Error Condition" },
                new[] { "break", "disabled,1,occurrences,Error - Application Break" },
                new[] { "ribbonend", "disabled,1,occurrences,Error - Out of Ribbon" },
                new[] { "paperend", "disabled,1,occurrences,Error - Out of Paper" },
                new[] { "ribbonlow", "disabled,1,occurrences,Warning - Ribbon Low" },
                new[] { "pause", "disabled,1,occurrences,Pause Mode" },
                new[] { "setup", "disabled,1,occurrences,Setup Mode" },
                new[] { "job-complete", "disabled,1,occurrences,Print Job Complete" },
                new[] { "odometer1", "disabled,10,occurrences,Warning - Odometer1" },
                new[] { "AVA_INP", "disabled" },
                new[] { "AVA_AGENT_ADDR", "0.0.0.0" },
                new[] { "AVA_AGENT_PORT", "1777" },
                new[] { "AVA_AGENT_USER", "" },
                new[] { "AVA_AGENT_PW", "" },
                new[] { "SSID", "WLAN1" },
                new[] { "CHANNEL", "6" },
            });
        }

        // ---- Files, programs, restarts (Fingerprint printers only) ----

        // IMMEDIATE OFF: the lines kept as the program until IMMEDIATE ON.
        bool _programMode;
        readonly List<string> _program = new List<string>();
        // Files opened FOR OUTPUT (OPEN"c:NAME" FOR OUTPUT AS #n), by number.
        readonly Dictionary<int, KeyValuePair<string, StringBuilder>> _output = new Dictionary<int, KeyValuePair<string, StringBuilder>>();
        // The texts (PRTXT) of the label being laid out, printed by PRINTFEED.
        readonly List<string> _label = new List<string>();

        /// <summary>
        /// The statements of the files, the program and the label layout: NEW, RUN, REBOOT, FONTS,
        /// IMAGES, REMOVE FONT/IMAGE"name", COPY"from","to", KILL"file", FORMAT"c:"[,A],
        /// OPEN"file" FOR OUTPUT AS #n, PRINT#n,expression, CLOSE, SAVE"name"[,P],
        /// SETUP WRITE"file", SETUP"file" (a setup read back from a file), PRTXT, PRINTFEED.
        /// Layout and other statements (PRPOS, PRBOX, FONT, SOUND, VERBOFF ...) are only recorded.
        /// </summary>
        bool FingerprintStatement(string s, string upper)
        {
            Match m;
            if (upper == "NEW")
            {
                _program.Clear();
                return true;
            }
            if (upper == "RUN")
            {
                foreach (string line in _program.ToList())
                    Line(line);
                return true;
            }
            m = Regex.Match(s, @"^MAP\s*(?<ch>[^,]+),(?<from>[^,]+),(?<to>[^,]+)$", RegexOptions.IgnoreCase);
            int channel, from, to;
            if (m.Success && IntExpr(m.Groups["ch"].Value, out channel) && IntExpr(m.Groups["from"].Value, out from) && IntExpr(m.Groups["to"].Value, out to))
            {
                if (channel == StdioChannel && from == to)
                    _map.Remove((char)from);
                else if (channel == StdioChannel)
                    _map[(char)from] = (char)to;
                return true;
            }
            if (upper == "REBOOT")
            {
                // The printer restarts and greets the host again.
                Printer.SetSetting("Fingerprint.Restarts", (Restarts + 1).ToString(CultureInfo.InvariantCulture));
                _user = "user";
                // The restarted printer runs its startup file c:AUTOEXEC.BAT (as the factory
                // default's one runs c:PRESERVECOMM.PRG, which puts the kept connection settings
                // back). It runs on a session of its own whose output goes nowhere.
                if (Channel != StartupChannel)
                {
                    byte[] autoexec = Printer.Files.Get("/c/AUTOEXEC.BAT");
                    if (autoexec != null)
                        new FingerprintSession(Printer, StartupChannel, data => { }).RunFile(autoexec);
                }
                Reply("HELLO\r\n");
                return true;
            }
            if (upper == "FONTS")
            {
                Reply(Listing(new[] { "Century Schoolbook BT", "Monospace 821 BT", "Swiss 721 BT" }, FontExtensions, true));
                return true;
            }
            if (upper == "IMAGES")
            {
                Reply(Listing(new[] { "CHESS2X2.1", "CHESS4X4.1", "DIAMONDS.1", "GLOBE.1" }, ImageExtensions, false));
                return true;
            }
            if ((m = Regex.Match(s, @"^REMOVE\s*(?<kind>FONT|IMAGE)\s*""(?<name>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                string[] extensions = m.Groups["kind"].Value.ToUpperInvariant() == "FONT" ? FontExtensions : ImageExtensions;
                foreach (string file in Printer.Files.Snapshot().Keys)
                    if (file.StartsWith("/c/") && ResourceName(file, extensions, m.Groups["kind"].Value.ToUpperInvariant() == "FONT") == m.Groups["name"].Value)
                        Printer.Files.Delete(file);
                return true;
            }
            // The closing quote of the last file name may be left out (as the startup file the
            // factory default writes has it).
            if ((m = Regex.Match(s, @"^COPY\s*""(?<from>[^""]*)""\s*,\s*""(?<to>[^""]*)""?", RegexOptions.IgnoreCase)).Success)
            {
                byte[] data = Printer.Files.Get(DevicePath(m.Groups["from"].Value));
                if (data != null)
                    Printer.Files.Put(DevicePath(m.Groups["to"].Value), data, false);
                return true;
            }
            if ((m = Regex.Match(s, @"^KILL\s*""(?<file>[^""]*)""?", RegexOptions.IgnoreCase)).Success)
            {
                Printer.Files.Delete(DevicePath(m.Groups["file"].Value));
                return true;
            }
            if ((m = Regex.Match(s, @"^FORMAT\s*""(?<dev>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                // Formatting c: erases its files and the setup saved there: the printer starts
                // with its default setup.
                string folder = DevicePath(m.Groups["dev"].Value).TrimEnd('/') + "/";
                foreach (string file in Printer.Files.Snapshot().Keys)
                    if (file.StartsWith(folder))
                        Printer.Files.Delete(file);
                if (folder == "/c/")
                    ClearSetup();
                return true;
            }
            if ((m = Regex.Match(s, @"^OPEN\s*""(?<file>[^""]*)""\s*FOR\s+OUTPUT\s+AS\s*#\s*(?<n>\d+)", RegexOptions.IgnoreCase)).Success)
            {
                _output[int.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture)] = new KeyValuePair<string, StringBuilder>(DevicePath(m.Groups["file"].Value), new StringBuilder());
                return true;
            }
            if ((m = Regex.Match(s, @"^PRINT\s*#\s*(?<n>\d+)\s*,(?<expr>.*)$", RegexOptions.IgnoreCase)).Success)
            {
                KeyValuePair<string, StringBuilder> file;
                string text;
                if (_output.TryGetValue(int.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture), out file) && Evaluate(m.Groups["expr"].Value.Trim(), out text))
                    file.Value.Append(text).Append("\r\n");
                return true;
            }
            if (Regex.IsMatch(upper, @"^CLOSE\b"))
            {
                foreach (KeyValuePair<string, StringBuilder> file in _output.Values)
                    Printer.Files.Put(file.Key, Latin1.GetBytes(file.Value.ToString()), false);
                _output.Clear();
                return true;
            }
            if ((m = Regex.Match(s, @"^SAVE\s*""(?<file>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                Printer.Files.Put(DevicePath(m.Groups["file"].Value), Latin1.GetBytes(string.Join("\r\n", _program.ToArray()) + "\r\n"), false);
                return true;
            }
            // The Bluetooth card's setup (on the Carnival models) written to the host.
            if (Regex.IsMatch(s, @"^SETUP\s*WRITE\s*""bt""\s*,\s*""stdio:""", RegexOptions.IgnoreCase))
            {
                Reply(CarnivalModel ? string.Concat(BluetoothSetup().Select(l => l[0] + " " + SetupValue(l[0]) + "\r\n")) : "# DEV_ADDR No MAC ADDR\r\n");
                return true;
            }
            if ((m = Regex.Match(s, @"^SETUP\s*WRITE\s*""(?<file>[^""]*)""", RegexOptions.IgnoreCase)).Success)
            {
                Printer.Files.Put(DevicePath(m.Groups["file"].Value), Latin1.GetBytes(SetupListing()), false);
                return true;
            }
            if ((m = Regex.Match(s, @"^SETUP\s*""(?<file>(?:tmp|c|card1|rom):[^""]*|/[^""]*)""$", RegexOptions.IgnoreCase)).Success)
            {
                // A setup file replaces the whole setup (the serial line stays as it is).
                byte[] data = Printer.Files.Get(DevicePath(m.Groups["file"].Value));
                if (data != null)
                {
                    ClearSetup();
                    string last = "";
                    foreach (string line in Regex.Split(Latin1.GetString(data), "\r\n|\n|\r"))
                    {
                        if (line.Length > 0 && last != "LANGUAGES:" && !line.StartsWith("SER-COM,UART1,", StringComparison.OrdinalIgnoreCase))
                            Setup(line);
                        last = line;
                    }
                }
                return true;
            }
            if ((m = Regex.Match(s, @"^PRTXT\s*(?<expr>.*)$", RegexOptions.IgnoreCase)).Success)
            {
                string text;
                if (Evaluate(m.Groups["expr"].Value.Trim(), out text))
                    _label.Add(text);
                return true;
            }
            if (upper == "PRINTFEED" || upper == "PF")
            {
                // A printed label: its texts and the print-quality values it was printed with.
                int n = int.Parse(Printer.GetSetting("Fingerprint.Labels") ?? "0", CultureInfo.InvariantCulture) + 1;
                Printer.SetSetting("Fingerprint.Label." + n, string.Join(" ", _label.ToArray()) + ";" + SetupValue("MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT") + ";" + SetupValue("MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR"));
                Printer.SetSetting("Fingerprint.Labels", n.ToString(CultureInfo.InvariantCulture));
                _label.Clear();
                return true;
            }
            return false;
        }

        // The channel of the session that runs the startup file after a REBOOT.
        const string StartupChannel = "startup";

        /// <summary>Runs the lines of a program file (a startup file, a RUN"c:NAME.PRG") in turn.</summary>
        void RunFile(byte[] file)
        {
            foreach (string line in Regex.Split(Latin1.GetString(file), "\r\n|\n|\r"))
            {
                if (line.Trim().Length == 0)
                    continue;
                if (Channel == StartupChannel)
                    Printer.Trace(Channel, ">>", line);
                Line(line);
            }
        }

        static readonly string[] FontExtensions = { ".TTF", ".OTF" };
        static readonly string[] ImageExtensions = { ".PCX", ".BMP", ".GIF", ".PNG" };

        /// <summary>The setup value a SETUP set, else the default listed.</summary>
        string SetupValue(string key)
        {
            string v = Printer.GetSetting(key);
            if (v != null)
                return v;
            string[] line = DefaultSetup().FirstOrDefault(l => l[0] == key);
            return line == null ? "" : line[1];
        }

        /// <summary>Forgets every setup value SETUP set (comma and space forms): the defaults show again.</summary>
        void ClearSetup()
        {
            foreach (KeyValuePair<string, string> setting in Printer.SettingsSnapshot())
                if (setting.Value != null && (setting.Key.IndexOf(',') > 0 || Regex.IsMatch(setting.Key, "^[A-Z][A-Z0-9_]*$|^[a-z][a-z0-9\\-]*$")))
                    Printer.SetSetting(setting.Key, null);
        }

        /// <summary>"c:NAME" -> "/c/NAME", "tmp:NAME" -> "/tmp/NAME"; a name without a device is on c:.</summary>
        static string DevicePath(string name)
        {
            Match m = Regex.Match(name, @"^(?<dev>[A-Za-z0-9]+):(?<rest>.*)$");
            if (m.Success)
                return Ftp.FileStore.Resolve("/", m.Groups["dev"].Value.ToLowerInvariant() + "/" + m.Groups["rest"].Value);
            return Ftp.FileStore.Resolve("/c", name);
        }

        /// <summary>
        /// A font or image listing: the resident ones, then those of the files on c: (a font by
        /// its file name without the extension, an image by its file name), three spaces apart,
        /// and the bytes free.
        /// </summary>
        string Listing(string[] resident, string[] extensions, bool font)
        {
            var names = new List<string>(resident);
            foreach (string file in Printer.Files.Snapshot().Keys.OrderBy(k => k, StringComparer.Ordinal))
            {
                string name = file.StartsWith("/c/") ? ResourceName(file, extensions, font) : null;
                if (name != null)
                    names.Add(name);
            }
            var sb = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
                sb.Append(names[i]).Append(i % 2 == 1 || i == names.Count - 1 ? "\r\n" : "   ");
            sb.Append("   1048576 bytes free\r\n");
            return sb.ToString();
        }

        static string ResourceName(string file, string[] extensions, bool font)
        {
            string name = file.Substring(file.LastIndexOf('/') + 1);
            string ext = System.IO.Path.GetExtension(name).ToUpperInvariant();
            if (!extensions.Contains(ext))
                return null;
            return font ? System.IO.Path.GetFileNameWithoutExtension(name) : name;
        }

        /// <summary>ls -lR: each folder's header ("/c/:"), its entries (folders with a '/'), then its folders.</summary>
        string LongListing(string folder)
        {
            var sb = new StringBuilder();
            string path = Ftp.FileStore.Resolve("/", folder);
            var folders = new List<string>();
            sb.Append(path.TrimEnd('/')).Append("/:\r\n");
            foreach (Tuple<string, bool, long> entry in Printer.Files.List(path))
            {
                string date = (Printer.Files.Time(path.TrimEnd('/') + "/" + entry.Item1) ?? DateTime.UtcNow).ToString("MMM d yyyy", CultureInfo.InvariantCulture);
                if (entry.Item2)
                {
                    folders.Add(path.TrimEnd('/') + "/" + entry.Item1);
                    sb.AppendFormat("drwxr-xr-x {0,4} admin    admin    {1,9} {2} {3}/\r\n", 2, 0, date, entry.Item1);
                }
                else
                {
                    sb.AppendFormat("-rw-r--r-- {0,4} admin    admin    {1,9} {2} {3}\r\n", 1, entry.Item3, date, entry.Item1);
                }
            }
            foreach (string sub in folders)
                sb.Append("\r\n").Append(LongListing(sub));
            return sb.ToString();
        }

        int Restarts
        {
            get { return int.Parse(Printer.GetSetting("Fingerprint.Restarts") ?? "0", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// True once the printer has restarted. A firmware file received as FLASH since the last
        /// look is installed first (setting "Fingerprint.Flashed": its size), which restarts it.
        /// </summary>
        bool Restarted()
        {
            DateTime? flash = Printer.Files.Time("/FLASH");
            string stamp = flash.HasValue ? flash.Value.Ticks.ToString(CultureInfo.InvariantCulture) : null;
            if (stamp != null && stamp != Printer.GetSetting("Fingerprint.FlashTime"))
            {
                Printer.SetSetting("Fingerprint.FlashTime", stamp);
                Printer.SetSetting("Fingerprint.Flashed", Printer.Files.Get("/FLASH").Length.ToString(CultureInfo.InvariantCulture));
                Printer.SetSetting("Fingerprint.Restarts", (Restarts + 1).ToString(CultureInfo.InvariantCulture));
            }
            return Restarts > 0;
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
