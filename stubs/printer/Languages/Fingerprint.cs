// Stand-in printer for tests and manual runs (it replaces a real printer): Fingerprint. Lines
// end with CR or LF; statements on a line are split at ':' outside quotes. Understood:
// IMMEDIATE ON/OFF (IMMEDIATEON), INPUT ON/OFF, PRINT / ? of an expression (string literals,
// CHR$(n), VERSION$(0) the firmware, VERSION$(1) the model, joined with +), RUN "command" (the
// printer's shell: lsdev, uname -p, setup sw, ifstat, echo, rz (a ZMODEM upload),
// rm, cd, su) and SETUP "path,...,value", which is
// kept in the settings and listed again by run "setup sw". Other statements (a label program,
// commands later issues add) are recorded and not answered.
using System;
using System.Collections.Generic;
using System.Globalization;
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

    public class FingerprintSession : LanguageSession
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
            if (upper.StartsWith("?") || Regex.IsMatch(upper, @"^PRINT(\s|$|"")"))
            {
                string expr = upper.StartsWith("?") ? s.Substring(1) : s.Substring(5);
                string value;
                if (Evaluate(expr.Trim(), out value))
                    Reply(value + "\r\n");
                return;
            }
            Match run = Regex.Match(s, @"^RUN\s*""(?<cmd>[^""]*)""?", RegexOptions.IgnoreCase);
            if (run.Success)
            {
                Reply(Shell(run.Groups["cmd"].Value.Trim()));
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
            foreach (KeyValuePair<string, string> setting in Printer.SettingsSnapshot())
            {
                if (setting.Key.IndexOf(',') > 0)
                    sb.Append(setting.Key).Append(',').Append(setting.Value).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>The printer's shell (RUN "..."): what each command prints.</summary>
        protected virtual string Shell(string command)
        {
            string c = Regex.Replace(command, @"\s+", " ");
            string lower = c.ToLowerInvariant();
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
