// Stand-in printer for tests and manual runs (it replaces a real printer): the options that say
// which printer one instance plays (model, language, firmware, serial number, name), where it
// listens (an address on 127.0.0.x and its ports) and its serial line. Parse reads them from a
// command line; tests may fill the properties directly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;

namespace Quabedor.StandIn.Printer
{
    public class PrinterOptions
    {
        /// <summary>Model as the printer names itself: PF2i, PX4i, PD41, PB21, PB50, PF8t, PM43 ...</summary>
        public string Model { get; set; }
        /// <summary>fingerprint, ipl, escp, daldebex (DP) or prirevex (see Languages/PrinterLanguage.cs).</summary>
        public string Language { get; set; }
        /// <summary>The loopback address it listens on (127.0.0.x only).</summary>
        public string Address { get; set; } = "127.0.0.2";
        /// <summary>Raw TCP port of the printer language; 0: none.</summary>
        public int RawPort { get; set; } = 9100;
        /// <summary>UDP port of the SNMP agent; 0: none.</summary>
        public int SnmpPort { get; set; } = 161;
        /// <summary>FTP control port; 0: none.</summary>
        public int FtpPort { get; set; } = 21;
        /// <summary>Port of the HCD protocol (an HCD model); 0: not an HCD model.</summary>
        public int HcdPort { get; set; }
        /// <summary>Interpreter version, e.g. "Fingerprint 8.60", "IPL 2.70.0", "ESC/P 12.3.0", "DaldeBex 7.10".</summary>
        public string Firmware { get; set; }
        /// <summary>HCD models: the printer's firmware (SNMP 10.5.3.0, SYSTEMINFO FirmwareVersion); default: Firmware.</summary>
        public string HcdFirmware { get; set; }
        /// <summary>HCD models: the HCD protocol version (SNMP 10.5.11.0).</summary>
        public string HcdVersion { get; set; } = "1.0";
        /// <summary>HCD models: whether the secure channel is on (SNMP 10.30.10.10.1.2.0: 1 on, 2 off).</summary>
        public bool SecureChannel { get; set; }
        /// <summary>CPU serial number.</summary>
        public string Serial { get; set; } = "123456";
        /// <summary>Printer name (SNMP sysName and 10.5.10.0); default: the model.</summary>
        public string Name { get; set; }
        /// <summary>Ethernet MAC, 12 hex digits; default: 001040 followed by the address's last three bytes.</summary>
        public string Mac { get; set; }
        /// <summary>SNMP read community.</summary>
        public string Community { get; set; } = "public";
        /// <summary>sysDescr; default: the model's product name and the firmware.</summary>
        public string SysDescr { get; set; }
        /// <summary>Device status (SNMP 10.5.6.0): 1 unknown, 2 other, 3 running, 4 idle, 5 warning, 6 testing, 7 down, 8 setup.</summary>
        public int Status { get; set; } = 4;

        /// <summary>Serve the language on a new pseudo-terminal; this path becomes a link to its slave end.</summary>
        public string SerialLink { get; set; }
        /// <summary>Serve the language on an existing terminal device (e.g. one end of a socat pair).</summary>
        public string Tty { get; set; }
        /// <summary>The printer's serial line: baud rate, parity (none, even, odd, mark, space), data bits, stop bits, flow control (none, rts/cts, xon/xoff).</summary>
        public int Baud { get; set; } = 9600;
        public string Parity { get; set; } = "none";
        public int DataBits { get; set; } = 8;
        public int StopBits { get; set; } = 1;
        public string FlowControl { get; set; } = "none";

        /// <summary>FTP login; when FtpUser is null every user and password is accepted.</summary>
        public string FtpUser { get; set; }
        public string FtpPassword { get; set; }
        /// <summary>A folder where uploaded files are also written (they are always kept in memory).</summary>
        public string FtpRoot { get; set; }

        /// <summary>Print what is received and sent on standard error.</summary>
        public bool Verbose { get; set; }

        /// <summary>
        /// The name the model gives itself where the program asks for it (uname -p, VERSION$(1),
        /// sysDescr): the model, except where the program's own model parts expect another name.
        /// </summary>
        static readonly Dictionary<string, string> ProductNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            // 033/041/038 PD41Info match "TALRETOR" in sysDescr and in uname -p.
            { "PD41", "TALRETOR" },
        };

        /// <summary>
        /// The standard printhead of the models whose Fingerprint option sets look for another
        /// width than the stand-in's own default (Languages/Fingerprint.cs): "dots/mm width", as
        /// SYSVAR(21) and SYSVAR(22) answer (022 PB50, 063 PB2x/PB3x, 041 PD41/PD42 printheads).
        /// </summary>
        static readonly Dictionary<string, string> Printheads = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PB50", "8 832" },
            { "PB51", "8 832" },
            { "PB21", "8 384" },
            { "PB22", "8 384" },
            { "PB31", "8 576" },
            { "PB32", "8 576" },
            { "PD41", "8 832" },
            { "PD42", "8 832" },
        };

        /// <summary>The model's standard printhead ("dots/mm width"); null: the language's default.</summary>
        public string Printhead
        {
            get
            {
                string head;
                return Printheads.TryGetValue(Model ?? "", out head) ? head : null;
            }
        }

        public string ProductName
        {
            get
            {
                string name;
                return ProductNames.TryGetValue(Model ?? "", out name) ? name : Model;
            }
        }

        /// <summary>The interpreter version without its language word: "8.60" of "Fingerprint 8.60".</summary>
        public string FirmwareVersionNumber
        {
            get
            {
                string f = (Firmware ?? "").Trim();
                int i = f.LastIndexOf(' ');
                return i < 0 ? f : f.Substring(i + 1);
            }
        }

        public bool IsHcd { get { return HcdPort > 0; } }

        /// <summary>The MAC as 6 bytes.</summary>
        public byte[] MacBytes
        {
            get
            {
                string hex = Mac.Replace(":", "").Replace("-", "");
                var bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
                return bytes;
            }
        }

        /// <summary>The MAC as 12 upper-case hex digits.</summary>
        public string MacHex
        {
            get { return Mac.Replace(":", "").Replace("-", "").ToUpperInvariant(); }
        }

        /// <summary>The MAC as 00:10:40:00:00:02.</summary>
        public string MacColons
        {
            get
            {
                string hex = MacHex;
                var sb = new StringBuilder();
                for (int i = 0; i < hex.Length; i += 2)
                {
                    if (i > 0) sb.Append(':');
                    sb.Append(hex, i, 2);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Fills what was left open from what was given (language from model, model and firmware
        /// from language, name, MAC, sysDescr) and checks the address is a loopback one.
        /// </summary>
        public void Complete()
        {
            IPAddress ip;
            if (!IPAddress.TryParse(Address, out ip) || ip.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork || ip.GetAddressBytes()[0] != 127)
                throw new ArgumentException("The stand-in printer listens only on 127.0.0.x, not on " + Address + ".");
            if (string.IsNullOrEmpty(Language))
                Language = Languages.PrinterLanguage.DefaultLanguageFor(Model);
            var language = Languages.PrinterLanguage.Create(this);
            if (string.IsNullOrEmpty(Model))
                Model = language.DefaultModel;
            if (string.IsNullOrEmpty(Firmware))
                Firmware = language.DefaultFirmware;
            if (string.IsNullOrEmpty(HcdFirmware))
                HcdFirmware = Firmware;
            if (string.IsNullOrEmpty(Name))
                Name = Model;
            if (string.IsNullOrEmpty(Mac))
            {
                byte[] a = ip.GetAddressBytes();
                Mac = string.Format("001040{0:X2}{1:X2}{2:X2}", a[1], a[2], a[3]);
            }
            if (string.IsNullOrEmpty(SysDescr))
                SysDescr = ProductName + " " + Firmware;
        }

        public const string Usage =
@"Stand-in printer for tests and manual runs (it replaces a real printer).
mono printer.exe [options]
  --model M            PF2i, PX4i, PF4i, PM4i, PX6i, PD41, PD42, PB21, PB22, PB31, PB32, PB50, PB51, PF8t, PM43 ...
  --language L         fingerprint | ipl | escp | daldebex | prirevex   (default from the model)
  --address A          127.0.0.x to listen on (default 127.0.0.2)
  --raw-port N         raw TCP port of the printer language (default 9100, 0: none)
  --snmp-port N        SNMP agent UDP port (default 161, 0: none)
  --ftp-port N         FTP port (default 21, 0: none)
  --hcd-port N         an HCD model: HCD protocol port (9300 is usual; default 0: not HCD)
  --firmware TEXT      interpreter version, e.g. ""Fingerprint 8.60"", ""IPL 2.70.0"", ""ESC/P 12.3.0"", ""DaldeBex 7.10""
  --hcd-firmware TEXT  HCD models: printer firmware (default: --firmware)
  --hcd-version V      HCD models: HCD protocol version (default 1.0)
  --secure-channel     HCD models: the secure channel is on
  --serial S           CPU serial number (default 123456)
  --name N             printer name (default: the model)
  --mac HEX            Ethernet MAC, 12 hex digits (default 001040 + the address's last 3 bytes)
  --community C        SNMP read community (default public)
  --sysdescr TEXT      sysDescr (default: model and firmware)
  --status N           SNMP device status 1..8 (default 4, idle)
  --serial-link PATH   also serve the language on a new pseudo-terminal; PATH links to it
  --tty PATH           also serve the language on an existing terminal device
  --baud N --parity none|even|odd|mark|space --databits 7|8 --stopbits 1|2 --flow none|rts/cts|xon/xoff
                       the printer's serial line (default 9600 none 8 1 none)
  --ftp-user U --ftp-password P   FTP login (default: any)
  --ftp-root DIR       also write uploaded files into DIR
  --verbose            print traffic on standard error
Runs until Ctrl+C (or until it is killed).";

        /// <summary>Reads a command line; throws ArgumentException on an unknown option or a bad value.</summary>
        public static PrinterOptions Parse(string[] args)
        {
            var o = new PrinterOptions();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string key = a;
                string inline = null;
                int eq = a.IndexOf('=');
                if (a.StartsWith("--") && eq > 0)
                {
                    key = a.Substring(0, eq);
                    inline = a.Substring(eq + 1);
                }
                Func<string> next = () =>
                {
                    if (inline != null) return inline;
                    if (i + 1 >= args.Length) throw new ArgumentException("Option " + key + " needs a value.");
                    return args[++i];
                };
                switch (key)
                {
                    case "--model": o.Model = next(); break;
                    case "--language": o.Language = next(); break;
                    case "--address": o.Address = next(); break;
                    case "--raw-port": o.RawPort = Int(next(), key); break;
                    case "--snmp-port": o.SnmpPort = Int(next(), key); break;
                    case "--ftp-port": o.FtpPort = Int(next(), key); break;
                    case "--hcd-port": o.HcdPort = Int(next(), key); break;
                    case "--firmware": o.Firmware = next(); break;
                    case "--hcd-firmware": o.HcdFirmware = next(); break;
                    case "--hcd-version": o.HcdVersion = next(); break;
                    case "--secure-channel": o.SecureChannel = true; break;
                    case "--serial": o.Serial = next(); break;
                    case "--name": o.Name = next(); break;
                    case "--mac": o.Mac = next(); break;
                    case "--community": o.Community = next(); break;
                    case "--sysdescr": o.SysDescr = next(); break;
                    case "--status": o.Status = Int(next(), key); break;
                    case "--serial-link": o.SerialLink = next(); break;
                    case "--tty": o.Tty = next(); break;
                    case "--baud": o.Baud = Int(next(), key); break;
                    case "--parity": o.Parity = next().ToLowerInvariant(); break;
                    case "--databits": o.DataBits = Int(next(), key); break;
                    case "--stopbits": o.StopBits = Int(next(), key); break;
                    case "--flow": o.FlowControl = next().ToLowerInvariant(); break;
                    case "--ftp-user": o.FtpUser = next(); break;
                    case "--ftp-password": o.FtpPassword = next(); break;
                    case "--ftp-root": o.FtpRoot = next(); break;
                    case "--verbose": o.Verbose = true; break;
                    default: throw new ArgumentException("Unknown option " + a + ".");
                }
            }
            o.Complete();
            return o;
        }

        static int Int(string s, string key)
        {
            int v;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                throw new ArgumentException("Option " + key + " needs a number, not " + s + ".");
            return v;
        }
    }
}
