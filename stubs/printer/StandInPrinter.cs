// Stand-in printer for tests and manual runs (it replaces a real printer): one printer, as the
// options say, with its services: the SNMP agent, the raw TCP port of its language, the HCD port
// (HCD models), the FTP server and the serial line. Tests create it in-process:
//   var p = new StandInPrinter(PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.3", "--snmp-port", "16100" }));
//   p.Start(); ... p.Settings, p.ReceivedFiles, p.RawData, p.Commands ... p.Stop();
// What it is sent stays readable: the settings (kept and read back by the languages), the files
// uploaded over FTP, every byte received per channel and each command it parsed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Quabedor.StandIn.Printer.Ftp;
using Quabedor.StandIn.Printer.Languages;
using Quabedor.StandIn.Printer.Serial;
using Quabedor.StandIn.Printer.Snmp;

namespace Quabedor.StandIn.Printer
{
    public class StandInPrinter : IDisposable
    {
        // Settings every language shares (the languages map their own setup names onto these).
        public const string NameKey = "Name";
        public const string StatusKey = "Status";
        public const string SerialBaudKey = "Serial.Baudrate";
        /// <summary>NONE, EVEN, ODD, MARK or SPACE.</summary>
        public const string SerialParityKey = "Serial.Parity";
        public const string SerialDataBitsKey = "Serial.DataBits";
        public const string SerialStopBitsKey = "Serial.StopBits";
        /// <summary>NONE, RTS/CTS or XON/XOFF.</summary>
        public const string SerialFlowKey = "Serial.FlowControl";

        readonly object _sync = new object();
        readonly Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, MemoryStream> _data = new Dictionary<string, MemoryStream>();
        readonly List<string> _commands = new List<string>();
        readonly FileStore _files = new FileStore();
        readonly List<IDisposable> _services = new List<IDisposable>();
        SerialLink _serial;

        public StandInPrinter(PrinterOptions options)
        {
            if (options == null)
                throw new ArgumentNullException("options");
            options.Complete();
            Options = options;
            Language = PrinterLanguage.Create(options);
            _settings[NameKey] = options.Name;
            _settings[StatusKey] = options.Status.ToString(CultureInfo.InvariantCulture);
            _settings[SerialBaudKey] = options.Baud.ToString(CultureInfo.InvariantCulture);
            _settings[SerialParityKey] = options.Parity.ToUpperInvariant();
            _settings[SerialDataBitsKey] = options.DataBits.ToString(CultureInfo.InvariantCulture);
            _settings[SerialStopBitsKey] = options.StopBits.ToString(CultureInfo.InvariantCulture);
            _settings[SerialFlowKey] = options.FlowControl.ToUpperInvariant();
        }

        public PrinterOptions Options { get; private set; }
        public PrinterLanguage Language { get; private set; }
        public bool Running { get; private set; }

        /// <summary>Each line of traffic and each event, when someone listens (--verbose prints them).</summary>
        public event Action<string> Log;

        /// <summary>Starts every service the options ask for.</summary>
        public void Start()
        {
            lock (_sync)
            {
                if (Running)
                    return;
                Running = true;
            }
            try
            {
                IPAddress address = IPAddress.Parse(Options.Address);
                if (Options.SnmpPort > 0)
                {
                    var snmp = new SnmpAgent(this);
                    snmp.Start(address, Options.SnmpPort);
                    _services.Add(snmp);
                }
                if (Options.RawPort > 0)
                {
                    var raw = new TcpService(this, "raw", send => CreateLanguageSession("raw", send));
                    raw.Start(address, Options.RawPort);
                    _services.Add(raw);
                }
                if (Options.IsHcd)
                {
                    var hcd = new TcpService(this, "hcd", send => new HcdSession(this, "hcd", send));
                    hcd.Start(address, Options.HcdPort);
                    _services.Add(hcd);
                }
                if (Options.FtpPort > 0)
                {
                    var ftp = new FtpServer(this, _files);
                    ftp.Start(address, Options.FtpPort);
                    _services.Add(ftp);
                }
                if (!string.IsNullOrEmpty(Options.SerialLink) || !string.IsNullOrEmpty(Options.Tty))
                {
                    _serial = new SerialLink(this);
                    _serial.Start();
                    _services.Add(_serial);
                }
                Trace("printer", "--", string.Format("{0} ({1}, {2}) on {3}: raw {4}, snmp {5}, ftp {6}, hcd {7}{8}",
                    Options.Model, Language.Name, Options.Firmware, Options.Address, Options.RawPort, Options.SnmpPort,
                    Options.FtpPort, Options.HcdPort, _serial != null ? ", serial " + _serial.DevicePath : ""));
            }
            catch
            {
                Stop();
                throw;
            }
        }

        public void Stop()
        {
            List<IDisposable> services;
            lock (_sync)
            {
                services = new List<IDisposable>(_services);
                _services.Clear();
                Running = false;
            }
            services.Reverse();
            foreach (IDisposable s in services)
            {
                try { s.Dispose(); } catch { }
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>A session of the printer's language on a channel ("raw", "serial"); HCD models also switch to HCD on ESC{_CLC:HCD}.</summary>
        public LanguageSession CreateLanguageSession(string channel, Action<byte[]> send)
        {
            LanguageSession session = Language.CreateSession(this, channel, send);
            if (Options.IsHcd)
                session = new HcdSwitchSession(this, channel, send, session);
            return session;
        }

        #region What it holds

        /// <summary>The printer's name (a setting: SNMP sysName and 10.5.10.0 read it).</summary>
        public string PrinterName
        {
            get { return GetSetting(NameKey); }
        }

        /// <summary>The device status code (SNMP 10.5.6.0).</summary>
        public int Status
        {
            get
            {
                int s;
                return int.TryParse(GetSetting(StatusKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out s) ? s : 1;
            }
        }

        /// <summary>A setting, or null when it was never set.</summary>
        public string GetSetting(string key)
        {
            lock (_sync)
            {
                string v;
                return _settings.TryGetValue(key, out v) ? v : null;
            }
        }

        public void SetSetting(string key, string value)
        {
            lock (_sync)
                _settings[key] = value;
            Trace("settings", "==", key + " = " + value);
        }

        /// <summary>A copy of every setting, in key order.</summary>
        public IList<KeyValuePair<string, string>> SettingsSnapshot()
        {
            lock (_sync)
                return _settings.OrderBy(p => p.Key, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>A copy of every setting.</summary>
        public IDictionary<string, string> Settings
        {
            get
            {
                lock (_sync)
                    return new Dictionary<string, string>(_settings, StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>A copy of the files uploaded over FTP, by their path on the printer ("/c/LABEL.PRG").</summary>
        public IDictionary<string, byte[]> ReceivedFiles
        {
            get { return _files.Snapshot(); }
        }

        /// <summary>The store the FTP server reads and writes (tests may put files there to be downloaded).</summary>
        public FileStore Files
        {
            get { return _files; }
        }

        /// <summary>Every byte received on the raw TCP port, all connections in order of arrival.</summary>
        public byte[] RawData { get { return ReceivedData("raw"); } }
        /// <summary>Every byte received (and understood, at the line settings) on the serial line.</summary>
        public byte[] SerialData { get { return ReceivedData("serial"); } }
        /// <summary>Every byte received on the HCD port.</summary>
        public byte[] HcdData { get { return ReceivedData("hcd"); } }

        public byte[] ReceivedData(string channel)
        {
            lock (_sync)
            {
                MemoryStream ms;
                return _data.TryGetValue(channel, out ms) ? ms.ToArray() : new byte[0];
            }
        }

        /// <summary>Each command parsed, as "channel: command", in order.</summary>
        public IList<string> Commands
        {
            get
            {
                lock (_sync)
                    return _commands.ToList();
            }
        }

        /// <summary>Forgets the data, commands and files received (the settings stay).</summary>
        public void ClearReceived()
        {
            lock (_sync)
            {
                _data.Clear();
                _commands.Clear();
            }
            _files.Clear();
        }

        /// <summary>The serial device the host opens (the pseudo-terminal's slave, or --tty), or null.</summary>
        public string SerialDevicePath
        {
            get { return _serial != null ? _serial.DevicePath : null; }
        }

        #endregion

        internal void RecordData(string channel, byte[] data, int count)
        {
            lock (_sync)
            {
                MemoryStream ms;
                if (!_data.TryGetValue(channel, out ms))
                    _data[channel] = ms = new MemoryStream();
                ms.Write(data, 0, count);
            }
            Trace(channel, ">>", LanguageSession.Latin1.GetString(data, 0, count));
        }

        internal void RecordCommand(string channel, string command)
        {
            lock (_sync)
                _commands.Add(channel + ": " + command);
        }

        internal void Trace(string channel, string direction, string text)
        {
            Action<string> log = Log;
            if (log == null)
                return;
            try
            {
                log(string.Format("{0} {1,-8} {2} {3}", DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), channel, direction, Visible(text)));
            }
            catch
            {
            }
        }

        /// <summary>Control characters as &lt;XX&gt;, so a trace stays one line.</summary>
        static string Visible(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < ' ' || c == 0x7F)
                    sb.AppendFormat("<{0:X2}>", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
