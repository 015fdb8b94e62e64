// Stand-in printer for tests and manual runs (it replaces a real printer): ESC/P (PB21, PB22,
// PB31, PB32 ...). Commands are ESC{...}; ESC EZ switches to EZ mode, where a plain {...} is a
// command too ({LP} goes back to line-print mode). Understood: {CF?} -> {CF!L:<mode>},
// {QST:VR} -> {QST:VR:<model> (ESCP <version>)}, {IR?} -> {IR!P:<model>}, {QST:SN} ->
// {QST:SN:<serial>}, {QST:SS} -> the serial line, {QST:BA} -> the MAC as Bluetooth address, the
// name and the SBT values kept (none unless ESCP.Interfaces holds BT: default BT on a PB42, WLAN
// on others), {SYS:RUN:<command>} -> the shell's output then {SYS:RUN:0}. Text lines outside
// commands go to the Fingerprint statements (see Fingerprint.cs): the program identifies these
// models with the Fingerprint hello.
// Configuration (073's Proxy/Printer.cs): {PH?}, {MY?}, {BT?}, {QST:NW|TC|PR|ME|HW|PW}, the set
// commands {SWF:x:v} {SBT:x:v} {SSC:S|V|E:...} {SPW:T:a,b} (answered {<cmd>:<tag>:0}), {SDV}
// (factory default), {COMMIT}; the shell's su, echo, "= text >> file", cp, cat, ll, setup sw,
// setup rh, snmptrap -mw (the wlan state and the alerts: -ms set them, their defaults until then)/-ms, getlanguage -s, setlanguage,
// 8021x get/set, flabof. The values are kept in the printer's settings under ESCP.* and in its file
// store (/c/ADMIN/.mibconf).
// Fonts and images ({SC,...}/{SG,...}, then frames "{" 0x20 length data CRC16 "}", then {Ea.})
// go to /d/FONT and /d/GRAPHIC; {FN?}/{GR?} list them. {SUP:U:size,...} takes the next size
// bytes as a firmware image (/tmp/upgrade.bin, Upgraded.Firmware), which is then flashed: the
// printer restarts and greets the next connection with HELLO; a "flabof -d FILE" line flashes it
// as bootloader instead (Upgraded.Bootloader). A .mibconf written with TESTMAIL=yes sends a test
// mail (TestMail.Sent). Other commands are recorded and not answered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class EscpLanguage : PrinterLanguage
    {
        public override string Name { get { return "escp"; } }
        public override string DefaultModel { get { return "PB21"; } }
        public override string DefaultFirmware { get { return "ESC/P 12.3.0"; } }
        public override string HcdCommandLanguage { get { return "ESCP"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            var session = new EscpSession(printer, channel, send);
            // A printer that restarted (firmware flashed, language set) greets the next connection.
            if (printer.GetSetting(EscpSession.RestartedKey) == "1")
            {
                printer.SetSetting(EscpSession.RestartedKey, null);
                var greet = new System.Threading.Timer(o => session.Greet(), null, 300, System.Threading.Timeout.Infinite);
                session.Greeting = greet;
            }
            return session;
        }
    }

    public class EscpSession : LanguageSession
    {
        /// <summary>The print mode setting: LP (line print) or EZ.</summary>
        public const string ModeKey = "ESCP.CF.L";

        /// <summary>"1" after a restart, until the next connection is greeted with HELLO.</summary>
        public const string RestartedKey = "ESCP.Restarted";
        /// <summary>The interfaces fitted: WLAN and/or BT (default: BT for a PB42, else WLAN).</summary>
        public const string InterfacesKey = "ESCP.Interfaces";
        public const string MibconfPath = "/c/ADMIN/.mibconf";

        enum State { Text, Escape, EscapeE, Block, FrameLength, FrameData, Upload }

        internal System.Threading.Timer Greeting;
        readonly LineSplitter _lines = new LineSplitter();
        // The frame being received ({ 0x20 length data crc }), the resource it belongs to, and an upload.
        readonly System.IO.MemoryStream _frame = new System.IO.MemoryStream();
        int _frameLength;
        string _resourcePath;
        readonly System.IO.MemoryStream _resource = new System.IO.MemoryStream();
        long _uploadLeft;
        readonly System.IO.MemoryStream _upload = new System.IO.MemoryStream();

        readonly StringBuilder _block = new StringBuilder();
        readonly FingerprintSession _text;
        State _state = State.Text;

        public EscpSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
            _text = new FingerprintSession(printer, channel, send);
            if (Printer.Files.Get(MibconfPath) == null)
                Printer.Files.Put(MibconfPath, Latin1.GetBytes(".MPCU=2&.MPMU=1&.MPSU=1&.PHRU=2&.READ_COM=public&.WRT_COM=private&ALERT_REC=&ALERT_SND="
                    + "&SMTP_ADDR=&SMTP_PORT=25&SMTP_INP=dhcp&SETUPKEY=enabled&SNMP_AUT=0&SYS_CONT=&SYS_LOC=&SYS_NAME=" + Encode(Options.Name)
                    + "&PS_NAME=" + Encode(Options.Name) + "&TRAPADDR=0.0.0.0%2C+0.0.0.0%2C+0.0.0.0%2C+0.0.0.0&WINS_ADDR1=0.0.0.0&WINS_ADDR2=0.0.0.0"
                    + "&ALERT_SRV=trap&AVA_INP=disabled&AVA_AGENT_ADDR=0.0.0.0&AVA_AGENT_PORT=1777&AVA_AGENT_USER=&AVA_AGENT_PW="), false);
        }

        /// <summary>The alerts snmptrap -mw lists, with their factory values until snmptrap -ms sets another.</summary>
        static readonly string[][] AlertDefaults =
        {
            new[] { "odometer1", "disabled,10,occurrences,Warning - Odometer1" },
            new[] { "paperend", "disabled,1,occurrences,Error - Out of Paper" },
            new[] { "pause", "disabled,1,occurrences,Pause Mode" },
            new[] { "setup", "disabled,1,occurrences,Setup Mode" },
            new[] { "lts", "disabled,1,occurrences,Label Not Taken" },
            new[] { "error", "disabled,1,occurrences,Warning - Error Condition" },
            new[] { "break", "disabled,1,occurrences,Error - Application Break" },
            new[] { "job-complete", "disabled,1,occurrences,Print Job Complete" },
            new[] { "headlifted", "disabled,1,occurrences,Error - Head Lifted" },
        };

        internal void Greet()
        {
            Reply("HELLO\r\n");
        }

        string Mode
        {
            get { return Printer.GetSetting(ModeKey) ?? "LP"; }
            set { Printer.SetSetting(ModeKey, value); }
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            var text = new System.IO.MemoryStream();
            for (int i = offset; i < offset + count; i++)
            {
                char c = (char)data[i];
                switch (_state)
                {
                    case State.Text:
                        if (c == '\x1B')
                            _state = State.Escape;
                        else if (c == '{' && Mode == "EZ")
                        {
                            _block.Length = 0;
                            _state = State.Block;
                        }
                        else
                            text.WriteByte(data[i]);
                        break;
                    case State.Escape:
                        if (c == '{')
                        {
                            _block.Length = 0;
                            _state = State.Block;
                        }
                        else if (c == 'E')
                            _state = State.EscapeE;
                        else
                            _state = State.Text;
                        break;
                    case State.EscapeE:
                        if (c == 'Z')
                        {
                            Record("EZ");
                            Mode = "EZ";
                        }
                        _state = State.Text;
                        break;
                    case State.Block:
                        if (c == ' ' && _block.Length == 0)
                        {
                            // A font or image frame: "{" 0x20 length(2, low first) data crc(2) "}".
                            _frame.SetLength(0);
                            _state = State.FrameLength;
                        }
                        else if (c == '}')
                        {
                            _state = State.Text;
                            // Text before the command is handed on first, so replies keep their order.
                            FlushText(text);
                            Command(_block.ToString());
                        }
                        else
                            _block.Append(c);
                        break;
                    case State.FrameLength:
                        _frame.WriteByte(data[i]);
                        if (_frame.Length == 2)
                        {
                            byte[] l = _frame.ToArray();
                            _frameLength = l[0] + 256 * l[1];
                            _state = State.FrameData;
                        }
                        break;
                    case State.FrameData:
                        _frame.WriteByte(data[i]);
                        if (_frame.Length == 2 + _frameLength + 3)
                        {
                            _state = State.Text;
                            FlushText(text);
                            Frame(_frame.ToArray());
                        }
                        break;
                    case State.Upload:
                        {
                            int n = (int)Math.Min(_uploadLeft, offset + count - i);
                            _upload.Write(data, i, n);
                            _uploadLeft -= n;
                            i += n - 1;
                            if (_uploadLeft == 0)
                            {
                                _state = State.Text;
                                Flashed();
                            }
                        }
                        break;
                }
            }
            FlushText(text);
        }

        /// <summary>One frame of a font or image: checked (CRC-16/ARC over length and data) and kept.</summary>
        void Frame(byte[] frame)
        {
            int length = frame.Length - 3;
            ushort crc = 0;
            for (int i = 0; i < length; i++)
            {
                crc ^= frame[i];
                for (int b = 0; b < 8; b++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            Record("frame " + (length - 2));
            if (frame[length] != (crc & 0xFF) || frame[length + 1] != (crc >> 8) || frame[length + 2] != (byte)'}' || _resourcePath == null)
                return;
            _resource.Write(frame, 2, length - 2);
            Reply(_resourcePath.StartsWith("/d/FONT/") ? "{A.X}" : "{W.*}{R.z}");
        }

        /// <summary>The firmware image has come: it is kept, flashed, and the printer restarts.</summary>
        void Flashed()
        {
            Printer.Files.Put("/tmp/upgrade.bin", _upload.ToArray(), false);
            Printer.SetSetting("Upgraded.Firmware", "/tmp/upgrade.bin");
            Printer.SetSetting(RestartedKey, "1");
            Reply("{SUP:U:0}");
        }

        void FlushText(System.IO.MemoryStream text)
        {
            if (text.Length == 0)
                return;
            byte[] bytes = text.ToArray();
            text.SetLength(0);
            // flabof -d FILE (outside ESC commands) flashes the bootloader uploaded last.
            foreach (string line in _lines.Feed(bytes, 0, bytes.Length))
            {
                Match flabof = Regex.Match(line.Trim(), @"^flabof\s+-d\s+(?<file>\S+)$");
                if (flabof.Success && Printer.Files.Get("/tmp/upgrade.bin") != null)
                {
                    Record(line.Trim());
                    Printer.SetSetting("Upgraded.Bootloader", flabof.Groups["file"].Value);
                    return;
                }
            }
            _text.Feed(bytes, 0, bytes.Length);
        }

        /// <summary>One command: the text between the braces.</summary>
        protected virtual void Command(string command)
        {
            Record("{" + command + "}");
            switch (command)
            {
                case "CF?":
                    Reply("{CF!L:" + Mode + "}");
                    return;
                case "LP":
                case "EZ":
                    Mode = command;
                    return;
                case "QST:VR":
                    Reply("{QST:VR:" + Options.ProductName + " (ESCP " + Options.FirmwareVersionNumber + ")}");
                    return;
                case "IR?":
                    Reply("{IR!P:" + Options.ProductName + "}");
                    return;
                case "QST:SN":
                    Reply("{QST:SN:" + Options.Serial + "}");
                    return;
                case "QST:SS":
                    Reply("{QST:SS:" + Baud + "," + Parity.Substring(0, 1) + "," + DataBits + "," + StopBits + "," + FlowLetter() + "}");
                    return;
                case "QST:BA":
                    // The Bluetooth address (the MAC), name and the SBT values kept; a printer without Bluetooth has none.
                    Reply(Has("BT") ? "{QST:BA:AD:" + Options.MacHex + ";N:" + Get("SBT.F", Options.Name) + ";"
                        + string.Join("", "A:N E:N B:N P:1234 C:Y D:Y".Split(' ').Select(t => t.Substring(0, 2) + Get("SBT." + t[0], t.Substring(2)) + ";").ToArray()) + "}" : "{QST:BA:}");
                    return;
                case "PH?":
                    Reply("{PH!PW:" + Get("Printhead.Width", "384") + ";DD:" + Get("Printhead.Dpi", "203") + ";}");
                    return;
                case "MY?":
                    // Flash and RAM as the model's options read them, and the free download space.
                    Reply("{MY!FS:" + Get("Flash", Options.Model.StartsWith("PB42") ? "32" : "512") + ";RS:" + Get("Ram", "128")
                        + ";DR:" + Get("FreeSpace", "8000000") + ";}");
                    return;
                case "BT?":
                    // Charged (Y, H, N, L) and not charging (C, I, E, N), as the program's values go.
                    Reply("{BT!S:" + Get("Battery", "Y") + ";V:7.4;C:" + Get("Charging", "N") + ";}");
                    return;
                case "QST:NW":
                    Reply(Has("WLAN") ? "{QST:NW:N:WLAN;D:" + Get("NW.D", "1") + ";I:" + Get("NW.I", Options.Address) + ";M:" + Get("NW.M", "255.0.0.0")
                        + ";G:" + Get("NW.G", "0.0.0.0") + ";P:" + Get("NW.P", "9100") + ";}" : "{QST:NW:N:;}");
                    return;
                case "QST:TC":
                    Reply("{QST:TC:" + string.Join(";", TcTags.Select(t => t + ":" + Get("TC." + t, TcDefault(t))).ToArray()) + ";}");
                    return;
                case "QST:PR":
                    {
                        // The darkness set as "K,<60..140>" is reported as a signed percentage (100: +00%).
                        int dark = int.Parse(Get("SSC.E", "K,100").Split(',').Last(), CultureInfo.InvariantCulture) - 100;
                        Reply("{QST:PR:L:" + Mode + ";E:" + (dark < 0 ? "-" : "+") + Math.Abs(dark).ToString("00") + "%;}");
                    }
                    return;
                case "QST:ME":
                    Reply("{QST:ME:0,0," + Get("SSC.V", "6.8") + ";}");
                    return;
                case "QST:HW":
                    Reply("{QST:HW:" + Get("Hardware", "1.0") + "}");
                    return;
                case "QST:PW":
                    Reply("{QST:PW:T:" + Get("SPW.T", "0,0") + "}");
                    return;
                case "SDV":
                    // Factory default: every configuration value goes back to its default.
                    foreach (string key in Printer.Settings.Keys.Where(k => k.StartsWith("ESCP.") && k != InterfacesKey && k != ModeKey).ToList())
                        Printer.SetSetting(key, null);
                    Printer.Files.Delete(MibconfPath);
                    Printer.SetSetting("FactoryDefault", "1");
                    return;
                case "COMMIT":
                    Printer.SetSetting("ESCP.Committed", DateTime.Now.ToString("o"));
                    return;
                case "Ea.":
                    // The end of a font or image: it is stored.
                    if (_resourcePath != null)
                    {
                        Printer.Files.Put(_resourcePath, _resource.ToArray(), false);
                        Printer.SetSetting("ESCP.Resource." + _resourcePath, _resourceInfo);
                        _resourcePath = null;
                        Reply("{D@.}");
                    }
                    return;
            }
            Match set = Regex.Match(command, @"^(?<cmd>SWF|SBT|SSC|SPW):(?<tag>\w+):(?<value>.*)$", RegexOptions.Singleline);
            if (set.Success)
            {
                Set(set.Groups["cmd"].Value, set.Groups["tag"].Value, set.Groups["value"].Value);
                return;
            }
            Match sup = Regex.Match(command, @"^SUP:U:(?<size>[0-9A-Fa-f]+),");
            if (sup.Success)
            {
                _uploadLeft = long.Parse(sup.Groups["size"].Value, NumberStyles.HexNumber);
                _upload.SetLength(0);
                _state = State.Upload;
                return;
            }
            Match resource = Regex.Match(command, @"^S(?<kind>[CG]),N1 (?<short>.),N5 (?<name>[^,]+),D (?<desc>[^,]*)(,CD (?<date>.*))?$");
            if (resource.Success)
            {
                // A font (SC) or an image (SG) follows in frames.
                bool font = resource.Groups["kind"].Value == "C";
                _resourcePath = (font ? "/d/FONT/" : "/d/GRAPHIC/") + resource.Groups["name"].Value;
                _resourceInfo = resource.Groups["short"].Value + "," + resource.Groups["desc"].Value + "," + resource.Groups["date"].Value;
                _resource.SetLength(0);
                return;
            }
            if (command == "FN?" || command == "GR?")
            {
                Reply("{" + command.Substring(0, 2) + "!" + Listing(command == "FN?") + "}");
                return;
            }
            if (command.StartsWith("SYS:RUN:"))
            {
                Reply(Shell(command.Substring(8).Trim()) + "{SYS:RUN:0}");
                return;
            }
        }

        string _resourceInfo;

        /// <summary>The {FN!...}/{GR!...} list: the resident fonts, then the ones downloaded.</summary>
        string Listing(bool fonts)
        {
            var items = new List<string>();
            if (fonts)
                items.Add("N5:Univers,N1:A(41),L:R,UV:1,UD:01/01/10,US:Resident font");
            string folder = fonts ? "/d/FONT/" : "/d/GRAPHIC/";
            foreach (var file in Printer.Files.List(folder.TrimEnd('/')).Where(f => !f.Item2))
            {
                string name = file.Item1.Substring(file.Item1.LastIndexOf('/') + 1);
                string[] info = (Printer.GetSetting("ESCP.Resource." + folder + name) ?? "X,,").Split(new[] { ',' }, 3);
                items.Add("N5:" + name + ",N1:" + info[0] + "(" + ((int)info[0][0]).ToString("X2") + "),L:D,UV:1,UD:"
                    + DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture) + ",US:" + info[1]);
            }
            return string.Join(";", items.ToArray());
        }

        /// <summary>The fields of the {QST:TC:...} reply, in the order the program's parsers need.</summary>
        static readonly string[] TcTags = { "E", "BD", "RE", "Z", "L", "B", "C", "K1", "K2", "K3", "K4", "R", "P2", "NA", "ET", "TU", "IA", "V",
            "SCN1", "SCN2", "CA", "AT", "U", "PW", "PK", "K", "W", "T" };

        static string TcDefault(string tag)
        {
            switch (tag)
            {
                case "E": return "WLAN1";
                case "RE": return "USA (FCC)";
                case "Z": return "11";
                case "L": return "80";
                case "B": return "00:00:00:00:00:00";
                case "C": return "1";
                case "K": return "1";
                case "R": return "1";
                case "P2": return "0";
                case "NA": return "0";
                case "ET": return "0";
                case "TU": return "anonymous";
                case "IA": return "1";
                case "V": return "OFF";
                case "AT": return "Disabled";
                case "W": return "0";
                case "T": return "P";
            }
            return "";
        }

        /// <summary>A set command: the value is kept and the printer answers {CMD:TAG:0}.</summary>
        void Set(string cmd, string tag, string value)
        {
            switch (cmd)
            {
                case "SWF":
                    if (tag == "D" || tag == "I" || tag == "M" || tag == "G" || tag == "P")
                        Put("NW." + tag, value);
                    else if (tag == "RE")
                        Put("TC.RE", value.Split(' ')[0]);
                    else if (tag == "CA" || tag == "CC" || tag == "CK")
                    {
                        // Installs a certificate or key file sent before (FTP): "path" or "path@password".
                        string path = Path(value.Split('@')[0]);
                        if (Printer.Files.Get(path) == null)
                        {
                            Reply("{" + cmd + ":" + tag + ":1}");
                            return;
                        }
                        Put("TC." + tag, System.IO.Path.GetFileNameWithoutExtension(path));
                    }
                    else
                        Put("TC." + tag, value);
                    break;
                case "SSC":
                    if (tag == "S")
                    {
                        // baud,parity,databits,stopbits,handshake (the PB42 form has databits first).
                        string[] v = value.Split(',');
                        if (v.Length == 5)
                        {
                            bool pb42 = Regex.IsMatch(v[1], @"^\d$");
                            Printer.SetSetting(StandInPrinter.SerialBaudKey, int.Parse(v[0]).ToString(CultureInfo.InvariantCulture));
                            Printer.SetSetting(StandInPrinter.SerialParityKey, ParityName(pb42 ? v[2] : v[1]));
                            Printer.SetSetting(StandInPrinter.SerialDataBitsKey, pb42 ? v[1] : v[2]);
                            Printer.SetSetting(StandInPrinter.SerialStopBitsKey, v[3]);
                            Printer.SetSetting(StandInPrinter.SerialFlowKey, v[4] == "H" ? "RTS/CTS" : v[4] == "S" ? "XON/XOFF" : "NONE");
                        }
                    }
                    else
                        Put("SSC." + tag, value);
                    break;
                default:
                    Put(cmd + "." + tag, value);
                    break;
            }
            Reply("{" + cmd + ":" + tag + ":0}");
        }

        static string ParityName(string letter)
        {
            switch (letter.ToUpperInvariant())
            {
                case "E": return "EVEN";
                case "O": return "ODD";
                case "M": return "MARK";
                case "S": return "SPACE";
            }
            return "NONE";
        }

        string Get(string key, string fallback)
        {
            return Printer.GetSetting("ESCP." + key) ?? fallback;
        }

        void Put(string key, string value)
        {
            Printer.SetSetting("ESCP." + key, value);
        }

        bool Has(string interfaceName)
        {
            string fitted = Printer.GetSetting(InterfacesKey) ?? (Options.Model.StartsWith("PB42") ? "BT" : "WLAN");
            return fitted.Split(',').Any(f => f.Trim().Equals(interfaceName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The .mibconf form's encoding: %XX for the reserved characters, + for a space.</summary>
        static string Encode(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-')
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('+');
                else
                    sb.Append('%').Append(((int)c).ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>A value of the printer's .mibconf (the last one written under that key), decoded.</summary>
        public static string Mibconf(StandInPrinter printer, string key)
        {
            byte[] file = printer.Files.Get(MibconfPath);
            if (file == null)
                return null;
            string value = null;
            foreach (string pair in Latin1.GetString(file).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq).TrimStart('.') == key.TrimStart('.'))
                    value = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace("+", " "));
            }
            return value;
        }

        /// <summary>H (RTS/CTS), S (XON/XOFF) or N.</summary>
        string FlowLetter()
        {
            if (Flow == "RTS/CTS") return "H";
            if (Flow == "XON/XOFF") return "S";
            return "N";
        }

        protected virtual string Shell(string command)
        {
            string lower = command.ToLowerInvariant();
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Match append = Regex.Match(command, @"^(?<cmd>=|echo) ?(?<text>.*?)\s*>>\s*(?<file>\S+)$");
            if (append.Success)
            {
                // "= text >> file" appends the text as it is (the .mibconf form); echo adds a line end.
                string text = append.Groups["text"].Value.Trim('\'') + (append.Groups["cmd"].Value == "echo" ? "\r\n" : "");
                Printer.Files.Put(Path(append.Groups["file"].Value), Latin1.GetBytes(text), true);
                return "";
            }
            if (words.Length > 0 && words[0] == "echo")
                return command.Substring(4).Trim().Trim('\'') + "\r\n";
            if (words.Length == 3 && words[0] == "cp")
            {
                byte[] file = Printer.Files.Get(Path(words[1]));
                if (file == null)
                    return words[1] + ": not found\r\n";
                Printer.Files.Put(Path(words[2]), file, false);
                if (Path(words[2]) == MibconfPath)
                    MibconfWritten();
                return "";
            }
            if (words.Length == 2 && words[0] == "cat")
            {
                byte[] file = Printer.Files.Get(Path(words[1]));
                return file == null ? words[1] + ": not found\r\n" : Latin1.GetString(file) + "\r\n";
            }
            if (words.Length == 2 && words[0] == "ll")
            {
                // size, month, day, year, name: the listing the resource sizes are read from.
                var sb = new StringBuilder();
                foreach (var f in Printer.Files.List(Path(words[1])).Where(f => !f.Item2))
                    sb.Append("-rw-r--r-- 1 root root ").Append(f.Item3).Append(' ')
                      .Append(DateTime.Now.ToString("MMM d yyyy", CultureInfo.InvariantCulture)).Append(' ')
                      .Append(f.Item1.Substring(f.Item1.LastIndexOf('/') + 1)).Append("\r\n");
                return sb.ToString();
            }
            if (lower == "setup sw")
                return "NETWORK,NAMESERVER," + Get("Setup.NETWORK,NAMESERVER", "0.0.0.0") + "\r\nNETWORK,MAC ADDRESS," + Options.MacHex
                    + "\r\nNET-COM,NET1,NEW LINE," + Get("Setup.NET-COM,NET1,NEW LINE", "CR/LF") + "\r\n";
            if (words.Length == 3 && lower.StartsWith("setup rh "))
            {
                // Takes the setup lines of a file: "SECTION,...,KEY,value".
                byte[] file = Printer.Files.Get(Path(words[2]));
                if (file == null)
                    return words[2] + ": not found\r\n";
                foreach (string line in Latin1.GetString(file).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int comma = line.LastIndexOf(',');
                    if (comma > 0)
                        Put("Setup." + line.Substring(0, comma).Trim(), line.Substring(comma + 1).Trim());
                }
                return "";
            }
            if (lower == "snmptrap -mw")
                return "# STATE wlan\r\nACTIVE " + (Has("WLAN") ? "1" : "0") + "\r\nNET1_STATUS " + Get("NetStatus", "CONNECTED") + "\r\n"
                    + string.Concat(AlertDefaults.Select(a => a[0] + "(" + Get("Alert." + a[0], a[1]) + ")\r\n").ToArray());
            Match trap = Regex.Match(command, @"^snmptrap -ms '(?<name>[\w-]+)\((?<value>.*)\)'$");
            if (trap.Success)
            {
                Put("Alert." + trap.Groups["name"].Value, trap.Groups["value"].Value);
                return "";
            }
            if (lower == "getlanguage -s")
                return Get("Languages", "ESCP,FP") + "\r\n";
            if (words.Length >= 2 && words[0] == "setlanguage")
            {
                // The printer restarts in the language.
                Put("Language", words[1]);
                Printer.SetSetting(RestartedKey, "1");
                return "";
            }
            if (words.Length >= 3 && words[0] == "8021x")
            {
                if (words[1] == "get")
                    return Get("8021x." + words[2], words[2] == "ACQUIRE_PAC" ? "OFF" : "") + "\r\n";
                if (words[1] == "set" && words.Length >= 4)
                    Put("8021x." + words[2], string.Join(" ", words.Skip(3).ToArray()));
                return "";
            }
            if (words.Length > 0 && words[0] == "su")
                return "";
            if (lower == "getenv mac")
                return "MAC " + Options.MacColons + "\r\n";
            if (lower == "lsdev")
                return PrinterShell.Lsdev(Options);
            if (lower == "uname -p")
                return Options.ProductName + "\r\n";
            if (lower == "ifstat")
                return PrinterShell.Ifstat(Options);
            return FileShell(command) ?? command + ": not found\r\n";
        }

        string Path(string path)
        {
            return Ftp.FileStore.Resolve("/c", path);
        }

        /// <summary>
        /// The .mibconf was replaced: its name goes to the printer's name, and a TESTMAIL=yes in it
        /// sends a test mail through its SMTP values (kept as TestMail.Sent).
        /// </summary>
        void MibconfWritten()
        {
            string name = Mibconf(Printer, "SYS_NAME");
            if (!string.IsNullOrEmpty(name))
                Printer.SetSetting(StandInPrinter.NameKey, name);
            if (Mibconf(Printer, "TESTMAIL") == "yes")
                Printer.SetSetting("TestMail.Sent", string.Join(",", new[] { "SMTP_INP", "SMTP_ADDR", "SMTP_PORT", "ALERT_SND", "ALERT_REC" }.Select(k => Mibconf(Printer, k)).ToArray()));
        }
    }
}
