// Stand-in printer for tests and manual runs (it replaces a real printer): IPL. Commands come in
// frames from STX (0x02) to ETX (0x03), the control characters also as mnemonics ("<STX>",
// "<ESC>", "<CAN>", "<RS>" ...); outside a frame VT (0x0B) answers the status byte (setting
// IPL.Status, DC2 = ready) and the lines after "passwd" are its old, new and repeated password.
// Understood in frames:
// ESC .y,<command> (and ESC .x,<command>, which the Delta line's protocol sends) runs the
// printer's shell: echo (quotes dropped, $SETENV_OS{MAC|IFNAME} expanded) prints a line,
// "= text" prints the text with no line end, either with "> file" or ">> file" writes or appends
// to a file of the store; cat, cp, rm, cd, rz (a ZMODEM upload), su; uname -p, lsdev (CPU line
// with the board IPL.CpuBoard, by default the model's, and the serial number, then the devices
// in IPL.Interfaces), ifstat (with the line speed IPL.LineSpeed, 100, and the octets received),
// whoami, getlanguage -s (IPL.Languages), restr -a upgrade (IPL.UpgradeAllowed), setup sw (the
// setup, from the settings IPL.Setup.<SECTION,...,KEY> = value and the serial settings; network
// lines as "# NETWORK,..."), setup rh <file> (takes a
// file of "SECTION,...,KEY,value" lines; with IPL.SetupError set, answers it and takes nothing),
// snmptrap -ms 'name(value)' / -mw (alerts, IPL.Trap.<name>), passwd, dmesg, getenv, meminfo -a, partinfo.
// ESC M and ESC M1 give "<model>,<version>"; ESC m1 the memory "dram,ram,flash" (IPL.Memory);
// ESC H the print head "width,dot size" (IPL.Printhead); ESC p the SI settings; ESC v, ESC u,
// ESC x the lists of fonts, graphics and formats ("number,name,type,size"), ESC x<n> a format's
// commands; ESC T;<c>; prints a test label; ESC E<n> CAN then RS<count>US<copies>ETB prints
// format n (IPL.Printed counts the prints, IPL.LastPrinted names the last).
// SI commands: xu,user,password logs in (IPL.Password.<user>, admin/pass; until then whoami is
// "user"), ws,KEY,value and wt,KEY set and read the wireless settings (IPL.WLAN.<KEY>; CHANNEL
// is 1 until set),
// t/F/e/R/f/D<n> (n signed) the media settings (IPL.SI.<c>, a lower-case letter "IPL.SI.<c> (lower case)"), g<type>,<sensitivity> the print quality
// sensitivity (IPL.Sensitivity).
// Program mode (ESC P ... R): T<n> deletes font n, G<n> graphic n, E<n> format n; "G<n>,name;"
// and "u<row>,<hex dots>;" frames store graphic n (IPL.Graphic.<n> = "name,type,size"); "E<n>;"
// with fields and the field frames after it store format n (IPL.Format.<n>); "T<n>,name;" and the
// frames after it store font n (IPL.Font.<n> = "name,200,size", a bitmap font; its frames in
// IPL.Font.<n>.Data: what the IPLConverter.dll stand-in, stubs/WindowsPrinters/iplconverter.c,
// writes is one frame of the font node's values).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class IplLanguage : PrinterLanguage
    {
        public override string Name { get { return "ipl"; } }
        public override string DefaultModel { get { return "PF2i"; } }
        public override string DefaultFirmware { get { return "IPL 2.70.0"; } }
        public override string HcdCommandLanguage { get { return "IPL"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            return new IplSession(printer, channel, send);
        }
    }

    public class IplSession : LanguageSession
    {
        const char Stx = '\x02';
        const char Etx = '\x03';
        const char Esc = '\x1B';
        const char Si = '\x0F';
        const char Vt = '\x0B';

        readonly StringBuilder _frame = new StringBuilder();
        bool _inFrame;
        /// <summary>The shell's user: "user" until an xu login succeeds.</summary>
        string _user = "user";
        bool _programMode;
        /// <summary>The graphic or format program mode is filling: "G3", "E5" or null.</summary>
        string _defining;
        /// <summary>passwd's lines still to come (old, new, new) and the ones come.</summary>
        List<string> _passwd;
        readonly StringBuilder _line = new StringBuilder();

        public IplSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        /// <summary>Control characters written as mnemonics ("<STX>"), which the printer takes as the characters.</summary>
        static readonly Dictionary<string, char> Mnemonics = new Dictionary<string, char>
        {
            { "STX", '\x02' }, { "ETX", '\x03' }, { "ESC", '\x1B' }, { "CAN", '\x18' }, { "RS", '\x1E' },
            { "US", '\x1F' }, { "ETB", '\x17' }, { "SI", '\x0F' }, { "VT", '\x0B' }, { "CR", '\r' }, { "LF", '\n' },
        };
        /// <summary>A "<" and what followed it, while it may still be a mnemonic.</summary>
        readonly StringBuilder _mnemonic = new StringBuilder();

        public override void Receive(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                char c = (char)data[i];
                if (_mnemonic.Length > 0 || c == '<')
                {
                    _mnemonic.Append(c);
                    char mapped;
                    if (c == '>' && Mnemonics.TryGetValue(_mnemonic.ToString(1, _mnemonic.Length - 2), out mapped))
                    {
                        _mnemonic.Length = 0;
                        Character(mapped);
                    }
                    else if (c == '>' || _mnemonic.Length > 5 || (_mnemonic.Length > 1 && !char.IsUpper(c)))
                    {
                        string text = _mnemonic.ToString();
                        _mnemonic.Length = 0;
                        foreach (char t in text)
                            Character(t);
                    }
                    continue;
                }
                Character(c);
            }
        }

        void Character(char c)
        {
            if (c == Stx)
            {
                _inFrame = true;
                _frame.Length = 0;
            }
            else if (c == Etx && _inFrame)
            {
                _inFrame = false;
                Frame(_frame.ToString());
                _frame.Length = 0;
            }
            else if (_inFrame)
            {
                _frame.Append(c);
            }
            else if (c == Vt)
            {
                Reply(Setting("IPL.Status", "\x12"));
            }
            else if (_passwd != null)
            {
                PasswdInput(c);
            }
        }

        string Setting(string key, string fallback)
        {
            return Printer.GetSetting(key) ?? fallback;
        }

        /// <summary>One frame's content (without STX and ETX).</summary>
        protected virtual void Frame(string frame)
        {
            Record(frame);
            if (frame.Length == 0)
                return;
            if (frame[0] == Si)
            {
                SiCommand(frame.Substring(1));
                return;
            }
            if (frame[0] != Esc)
            {
                if (_programMode)
                    Program(frame);
                else if (frame[0] == '\x1E')
                    Print(frame);
                return;
            }
            string command = frame.Substring(1);
            if (command.StartsWith(".y,") || command.StartsWith(".x,"))
            {
                Reply(Shell(command.Substring(3).Trim()));
                return;
            }
            if (command == "M" || command == "M1")
            {
                Reply(Options.ProductName + "," + Options.FirmwareVersionNumber + "\r\n");
                return;
            }
            if (command == "m1")
            {
                Reply(Setting("IPL.Memory", "16384,8192,4096") + "\r\n");
                return;
            }
            if (command == "H")
            {
                Reply(Setting("IPL.Printhead", "832,5.0") + "\r\n");
                return;
            }
            if (command == "p" || command == "p;")
            {
                var sb = new StringBuilder();
                foreach (char c in "tFeRfD")
                {
                    string v = Printer.GetSetting(SiKey(c));
                    if (v != null)
                        sb.Append(Si).Append(c).Append(v).Append("\r\n");
                }
                Reply(sb.ToString());
                return;
            }
            if (command == "P" || command == "P;")
            {
                _programMode = true;
                _defining = null;
                return;
            }
            if (command == "v" || command == "u" || command == "x")
            {
                Reply(List(command == "v" ? "IPL.Font." : command == "u" ? "IPL.Graphic." : "IPL.Format."));
                return;
            }
            if (command.StartsWith("x") && IsNumber(command.Substring(1)))
            {
                string content = Printer.GetSetting("IPL.Format." + command.Substring(1) + ".Commands");
                if (content != null)
                    Reply("<STX><ESC>P<ETX>" + content + "<STX>R<ETX>\r\n");
                return;
            }
            if (command.StartsWith("T;"))
            {
                Printed("test label " + command.Substring(2).TrimEnd(';'));
                return;
            }
            if (command.StartsWith("E") && command.EndsWith("\x18"))
            {
                _defining = "print " + command.Substring(1, command.Length - 2);
                return;
            }
        }

        /// <summary>RS count US copies ETB: prints the format ESC E chose.</summary>
        void Print(string frame)
        {
            Match m = Regex.Match(frame, "^\x1E(\\d+)\x1F(\\d+)\x17");
            if (m.Success && _defining != null && _defining.StartsWith("print "))
                Printed("format " + _defining.Substring(6) + " x" + m.Groups[1].Value);
        }

        void Printed(string what)
        {
            int n;
            int.TryParse(Setting("IPL.Printed", "0"), out n);
            Printer.SetSetting("IPL.Printed", (n + 1).ToString());
            Printer.SetSetting("IPL.LastPrinted", what);
        }

        static bool IsNumber(string s)
        {
            return s.Length > 0 && s.All(char.IsDigit);
        }

        /// <summary>"number,name,type,size" lines of the items under prefix, by number.</summary>
        string List(string prefix)
        {
            var sb = new StringBuilder();
            foreach (var p in Printer.Settings.Where(p => p.Value != null && p.Key.StartsWith(prefix) && IsNumber(p.Key.Substring(prefix.Length)))
                         .OrderBy(p => int.Parse(p.Key.Substring(prefix.Length))))
                sb.Append(p.Key.Substring(prefix.Length)).Append(',').Append(p.Value).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>A frame in program mode: deletes, graphics and formats.</summary>
        void Program(string frame)
        {
            string body = frame.TrimEnd(';');
            if (body == "R")
            {
                _programMode = false;
                _defining = null;
                return;
            }
            string[] items = body.Split(';');
            if (items.All(i => Regex.IsMatch(i, "^[TGE]\\d+$")))
            {
                foreach (string i in items)
                    Delete(i[0] == 'T' ? "IPL.Font." : i[0] == 'G' ? "IPL.Graphic." : "IPL.Format.", i.Substring(1));
                return;
            }
            Match t = Regex.Match(frame, "^T(\\d+),([^;]*);");
            if (t.Success)
            {
                _defining = "T" + t.Groups[1].Value;
                Printer.SetSetting("IPL.Font." + t.Groups[1].Value, t.Groups[2].Value + ",200,0");
                return;
            }
            if (_defining != null && _defining.StartsWith("T"))
            {
                // The font's data (the converter stand-in's frame of the font node's values).
                string key = "IPL.Font." + _defining.Substring(1);
                string[] v = Setting(key, ",200,0").Split(',');
                Printer.SetSetting(key + ".Data", Setting(key + ".Data", "") + frame);
                Printer.SetSetting(key, string.Join(",", v.Take(v.Length - 1)) + "," + (int.Parse(v[v.Length - 1]) + frame.Length));
                return;
            }
            Match g = Regex.Match(frame, "^G(\\d+),([^;]*);");
            if (g.Success)
            {
                _defining = "G" + g.Groups[1].Value;
                Printer.SetSetting("IPL.Graphic." + g.Groups[1].Value, g.Groups[2].Value + ",0,0");
                return;
            }
            Match u = Regex.Match(frame, "^u(\\d+),([0-9A-Fa-f]*);");
            if (u.Success && _defining != null && _defining.StartsWith("G"))
            {
                string key = "IPL.Graphic." + _defining.Substring(1);
                string[] v = Setting(key, ",0,0").Split(',');
                int size = int.Parse(v[v.Length - 1]) + u.Groups[2].Value.Length / 2;
                Printer.SetSetting(key, string.Join(",", v.Take(v.Length - 1)) + "," + size);
                return;
            }
            Match e = Regex.Match(frame, "^E(\\d+);");
            if (e.Success)
                _defining = "E" + e.Groups[1].Value;
            if (_defining != null && _defining.StartsWith("E"))
            {
                string n = _defining.Substring(1);
                string commands = Setting("IPL.Format." + n + ".Commands", e.Success ? null : "") ?? "";
                if (e.Success)
                    commands = "";
                commands += "<STX>" + frame + "<ETX>";
                Printer.SetSetting("IPL.Format." + n + ".Commands", commands);
                Printer.SetSetting("IPL.Format." + n, "FORMAT" + n + ",0," + commands.Length);
            }
        }

        void Delete(string prefix, string number)
        {
            // A setting set to null is gone: GetSetting gives null and the lists skip it.
            Printer.SetSetting(prefix + number, null);
            foreach (string key in Printer.Settings.Keys.Where(k => k.StartsWith(prefix + number + ".")).ToList())
                Printer.SetSetting(key, null);
        }

        void SiCommand(string command)
        {
            if (command.StartsWith("xu,"))
            {
                string[] p = command.Substring(3).Split(new[] { ',' }, 2);
                string password = Setting("IPL.Password." + p[0], p[0] == "admin" ? "pass" : null);
                if (p.Length == 2 && password != null && password == p[1])
                    _user = p[0];
                return;
            }
            if (command.StartsWith("ws,"))
            {
                string[] p = command.Substring(3).Split(new[] { ',' }, 2);
                Printer.SetSetting("IPL.WLAN." + p[0].Trim(), p.Length > 1 ? p[1] : "");
                return;
            }
            if (command.StartsWith("wt,"))
            {
                string key = command.Substring(3).Trim();
                Reply(Setting("IPL.WLAN." + key, key == "CHANNEL" ? "1" : "") + "\r\n");
                return;
            }
            if (command.StartsWith("g"))
            {
                Printer.SetSetting("IPL.Sensitivity", command.Substring(1));
                return;
            }
            if (command.Length > 1 && "tFeRfD".IndexOf(command[0]) >= 0 && Regex.IsMatch(command.Substring(1), @"^-?[0-9]+$"))
                Printer.SetSetting(SiKey(command[0]), command.Substring(1));
        }

        /// <summary>
        /// The setting of an SI letter: the printer's settings are kept regardless of case, so the
        /// lower-case letters (f the rest point) get keys of their own beside F (top of form).
        /// </summary>
        static string SiKey(char c)
        {
            return "IPL.SI." + c + (char.IsLower(c) ? " (lower case)" : "");
        }

        void PasswdInput(char c)
        {
            if (c != '\r' && c != '\n')
            {
                _line.Append(c);
                return;
            }
            if (c == '\n')
                return;
            _passwd.Add(_line.ToString());
            _line.Length = 0;
            if (_passwd.Count == 3)
            {
                string current = Setting("IPL.Password." + _user, _user == "admin" ? "pass" : "");
                if (_passwd[0] == current && _passwd[1] == _passwd[2])
                    Printer.SetSetting("IPL.Password." + _user, _passwd[1]);
                _passwd = null;
            }
        }

        protected virtual string Shell(string command)
        {
            string c = Regex.Replace(command, @"\s+", " ");
            string lower = c.ToLowerInvariant();
            Match redirect = Regex.Match(c, "^(echo |= )(.*?) (>>?) ?(\\S+)$");
            if (redirect.Success)
            {
                string text = Text(redirect.Groups[2].Value) + (redirect.Groups[1].Value == "echo " ? "\r\n" : "");
                Printer.Files.Put(Path(redirect.Groups[4].Value), Latin1.GetBytes(text), redirect.Groups[3].Value == ">>");
                return "";
            }
            if (lower.StartsWith("echo "))
                return Text(c.Substring(5)) + "\r\n";
            if (lower.StartsWith("= "))
                return Text(c.Substring(2));
            if (lower == "uname -p")
                return Options.ProductName + "\r\n";
            if (lower == "lsdev")
                return Lsdev();
            if (lower == "ifstat")
                return PrinterShell.Ifstat(Options) + "Linespeed: " + Setting("IPL.LineSpeed", "100") + "\r\nOctets received: "
                    + Printer.ReceivedData(Channel).Length + "\r\n";
            if (lower == "whoami")
                return _user + "\r\n";
            if (lower == "getlanguage -s")
                return Setting("IPL.Languages", "IPL,FP,DP") + "\r\n";
            if (lower == "restr -a upgrade")
                return "admin," + Setting("IPL.UpgradeAllowed", "TRUE") + "\r\n";
            if (lower == "setup sw" || lower == "setup")
                return SetupListing();
            if (lower.StartsWith("setup rh "))
                return SetupRead(c.Substring(9).Trim());
            if (lower == "setup w")
                return "";
            if (lower.StartsWith("snmptrap -ms "))
            {
                Match m = Regex.Match(c, "'?(\\w+)\\((.*)\\)'?$");
                if (m.Success)
                    Printer.SetSetting("IPL.Trap." + m.Groups[1].Value, m.Groups[2].Value);
                return "";
            }
            if (lower == "snmptrap -mw")
            {
                var sb = new StringBuilder();
                foreach (var p in Printer.Settings.Where(p => p.Key.StartsWith("IPL.Trap.")).OrderBy(p => p.Key))
                    sb.Append(p.Key.Substring(9)).Append('(').Append(p.Value).Append(")\r\n");
                return sb.ToString();
            }
            if (lower.StartsWith("cat ") && !lower.StartsWith("cat -"))
            {
                byte[] data = Printer.Files.Get(Path(c.Substring(4).Trim()));
                return data == null ? "cat: " + c.Substring(4).Trim() + ": not found\r\n" : Latin1.GetString(data);
            }
            if (lower.StartsWith("cp "))
            {
                string[] w = c.Split(' ');
                byte[] data = w.Length == 3 ? Printer.Files.Get(Path(w[1])) : null;
                if (data == null)
                    return "cp: " + c.Substring(3) + ": not found\r\n";
                Printer.Files.Put(Path(w[2]), data, false);
                return "";
            }
            if (lower == "passwd")
            {
                _passwd = new List<string>();
                return "";
            }
            if (lower == "dmesg")
                return Setting("IPL.KernelLog", "Linux version 2.4 (" + Options.ProductName + ")\r\neth0: link up\r\n");
            if (lower == "getenv")
                return "SETENV_OS{MAC}=" + Options.MacColons + "\r\nSETENV_OS{IFNAME}=" + Interfaces()[0] + "\r\n";
            if (lower == "meminfo -a")
                return "RAM: " + Setting("IPL.Memory", "16384,8192,4096").Split(',')[1] + " kB free\r\n";
            if (lower == "partinfo")
                return "/c: " + Setting("IPL.Memory", "16384,8192,4096").Split(',')[2] + " kB free\r\n";
            return FileShell(c) ?? c + ": not found\r\n";
        }

        static string Path(string path)
        {
            return Ftp.FileStore.Resolve("/c", path);
        }

        /// <summary>An argument as the shell gives it: quotes dropped, variables expanded.</summary>
        string Text(string text)
        {
            text = text.Replace("'", "");
            text = text.Replace("$SETENV_OS{MAC}", Options.MacColons);
            text = text.Replace("$SETENV_OS{IFNAME}", Interfaces()[0]);
            return text;
        }

        string[] Interfaces()
        {
            return Setting("IPL.Interfaces", "eth0").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        string Lsdev()
        {
            var sb = new StringBuilder();
            // The boards CPUBoardRevParameter names: 1-971161 the TALRETOR (PD41), 1-971160 the PD42,
            // 1-971156 (rev B) the others.
            string model = (Options.Model ?? "").ToUpperInvariant();
            string board = model == "PD41" ? "1-971161" : model == "PD42" ? "1-971160" : "1-971156";
            sb.Append("CPU ").Append(Setting("IPL.CpuBoard", board)).Append(' ').Append(Options.Serial).Append(" 257\r\n");
            foreach (string i in Interfaces())
                sb.Append(i).Append(' ').Append(i == "eth0" || i == "wi0" ? Options.MacHex : "0").Append("\r\n");
            return sb.ToString();
        }

        /// <summary>Setup keys kept under the serial settings every language shares.</summary>
        static readonly Dictionary<string, string> SerialKeys = new Dictionary<string, string>
        {
            { "SER-COM,BAUDRATE", StandInPrinter.SerialBaudKey },
            { "SER-COM,PARITY", StandInPrinter.SerialParityKey },
            { "SER-COM,DATA BITS", StandInPrinter.SerialDataBitsKey },
            { "SER-COM,STOP BITS", StandInPrinter.SerialStopBitsKey },
            { "SER-COM,PROTOCOL", StandInPrinter.SerialFlowKey },
        };

        /// <summary>Setup keys a printer has before anything is set.</summary>
        Dictionary<string, string> SetupDefaults()
        {
            return new Dictionary<string, string>
            {
                { "NETWORK,IP SELECTION", "MANUAL" },
                { "NETWORK,IP ADDRESS", Options.Address },
                { "NETWORK,NETMASK", "255.255.255.0" },
                { "NETWORK,DEFAULT ROUTER", "0.0.0.0" },
                { "NETWORK,NAMESERVER", "0.0.0.0" },
            };
        }

        protected virtual string SetupListing()
        {
            var values = SetupDefaults();
            foreach (var p in SerialKeys)
                values[p.Key] = p.Key == "SER-COM,PROTOCOL" ? (Flow == "XON/XOFF" ? "XON_XOFF" : "STANDARD") : Printer.GetSetting(p.Value);
            foreach (var p in Printer.Settings.Where(p => p.Key.StartsWith("IPL.Setup.")))
                values[p.Key.Substring(10)] = p.Value;
            var sb = new StringBuilder();
            foreach (var p in values.OrderBy(p => p.Key, StringComparer.Ordinal))
                sb.Append(p.Key.StartsWith("NETWORK,") ? "# " : "").Append(p.Key).Append(',').Append(p.Value).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>setup rh: each "SECTION,...,KEY,value" line of the file sets that key.</summary>
        string SetupRead(string file)
        {
            byte[] data = Printer.Files.Get(Path(file));
            if (data == null)
                return "setup: " + file + ": not found\r\n";
            // Setting IPL.SetupError = a reply: the printer refuses the file with it and keeps nothing.
            if (Printer.GetSetting("IPL.SetupError") != null)
                return Printer.GetSetting("IPL.SetupError") + "\r\n";
            foreach (string line in Latin1.GetString(data).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int comma = line.LastIndexOf(',');
                if (comma <= 0)
                    continue;
                string key = line.Substring(0, comma);
                string value = line.Substring(comma + 1);
                string serial;
                if (SerialKeys.TryGetValue(key, out serial))
                {
                    if (key == "SER-COM,PROTOCOL")
                        value = value == "STANDARD" ? "NONE" : "XON/XOFF";
                    Printer.SetSetting(serial, value);
                }
                else
                {
                    Printer.SetSetting("IPL.Setup." + key, value);
                }
            }
            return "";
        }
    }
}
