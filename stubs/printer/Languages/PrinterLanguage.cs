// Stand-in printer for tests and manual runs (it replaces a real printer): the base of a printer
// language. A language is one class (one file in this folder) that names itself, gives the
// defaults of a printer that speaks it and opens a LanguageSession for each connection (a raw TCP
// connection or the serial line). The session gets the bytes the host sends and answers through
// Reply. To add a language: derive from PrinterLanguage and LanguageSession and add it to
// Factories below. To add a command to a language: add it to that language's session.
using System;
using System.Collections.Generic;
using System.Text;

namespace Quabedor.StandIn.Printer.Languages
{
    public abstract class PrinterLanguage
    {
        /// <summary>Every language by its names (lower case; --language takes any of them).</summary>
        static readonly Dictionary<string, Func<PrinterLanguage>> Factories = new Dictionary<string, Func<PrinterLanguage>>(StringComparer.OrdinalIgnoreCase)
        {
            { "fingerprint", () => new FingerprintLanguage() },
            { "fp", () => new FingerprintLanguage() },
            { "ipl", () => new IplLanguage() },
            { "escp", () => new EscpLanguage() },
            { "esc/p", () => new EscpLanguage() },
            { "daldebex", () => new DaldeBexLanguage() },
            { "dp", () => new DaldeBexLanguage() },
            { "prirevex", () => new PrireVexLanguage() },
        };

        public static PrinterLanguage Create(PrinterOptions options)
        {
            Func<PrinterLanguage> factory;
            if (options.Language == null || !Factories.TryGetValue(options.Language, out factory))
                throw new ArgumentException("Unknown printer language " + options.Language + "; one of: " + string.Join(", ", Factories.Keys) + ".");
            return factory();
        }

        /// <summary>The language a model speaks when --language is not given.</summary>
        public static string DefaultLanguageFor(string model)
        {
            string m = (model ?? "").ToUpperInvariant();
            if (m == "PF8T" || m == "PF8D")
                return "prirevex";
            if (m.StartsWith("PB2") || m.StartsWith("PB3"))
                return "escp";
            if (m == "PD42")
                return "daldebex";
            return "fingerprint";
        }

        /// <summary>The name --language takes.</summary>
        public abstract string Name { get; }
        /// <summary>The model a printer of this language plays when --model is not given.</summary>
        public abstract string DefaultModel { get; }
        /// <summary>The interpreter version when --firmware is not given.</summary>
        public abstract string DefaultFirmware { get; }
        /// <summary>The CommandLanguage an HCD model reports in SYSTEMINFO.</summary>
        public abstract string HcdCommandLanguage { get; }

        /// <summary>A session for one connection; send writes to that connection.</summary>
        public abstract LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send);
    }

    /// <summary>
    /// One connection's conversation in a printer language. Receive is called with every chunk
    /// the host sends, in order, on one thread.
    /// </summary>
    public abstract class LanguageSession
    {
        /// <summary>Bytes and text are mapped one to one (ISO-8859-1).</summary>
        public static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        protected readonly StandInPrinter Printer;
        /// <summary>"raw", "serial" or "hcd": where the session runs.</summary>
        protected readonly string Channel;
        readonly Action<byte[]> _send;

        protected LanguageSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            Printer = printer;
            Channel = channel;
            _send = send;
        }

        protected PrinterOptions Options { get { return Printer.Options; } }

        ZmodemReceiver _zmodem;

        /// <summary>
        /// What the connection hands in: to the ZMODEM receive while one runs (see
        /// StartZmodemReceive), else to Receive.
        /// </summary>
        public void Feed(byte[] data, int offset, int count)
        {
            ZmodemReceiver zmodem = _zmodem;
            if (zmodem != null && zmodem.Active)
                zmodem.Feed(data, offset, count);
            else
                Receive(data, offset, count);
        }

        /// <summary>The language's parser; called with every chunk, in order, on one thread.</summary>
        public abstract void Receive(byte[] data, int offset, int count);

        /// <summary>
        /// Starts the printer's rz: the bytes that come next are a ZMODEM upload, kept in the
        /// printer's file store under path (null: the name the sender gives).
        /// </summary>
        protected void StartZmodemReceive(string path)
        {
            Record("rz " + path);
            var receiver = new ZmodemReceiver(Printer, Channel, _send, path, () => { });
            _zmodem = receiver;
            receiver.Start();
        }

        /// <summary>
        /// The shell commands every printer's shell has for files: rz [-r] [path] (ZMODEM
        /// receive), rm path, cd path, su (accepted). Null when command is none of them.
        /// </summary>
        protected string FileShell(string command)
        {
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return null;
            switch (words[0].ToLowerInvariant())
            {
                case "rz":
                    {
                        string path = null;
                        for (int i = 1; i < words.Length; i++)
                            if (!words[i].StartsWith("-")) path = words[i];
                        StartZmodemReceive(path == null ? null : Ftp.FileStore.Resolve(_cwd, path));
                        return "";
                    }
                case "rm":
                    for (int i = 1; i < words.Length; i++)
                        if (!words[i].StartsWith("-")) Printer.Files.Delete(Ftp.FileStore.Resolve(_cwd, words[i]));
                    return "";
                case "cd":
                    if (words.Length > 1)
                        _cwd = Ftp.FileStore.Resolve(_cwd, words[1]);
                    return "";
                case "su":
                    return "";
            }
            return null;
        }

        string _cwd = "/c";

        /// <summary>Sends text to the host (ISO-8859-1).</summary>
        protected void Reply(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            Printer.Trace(Channel, "<<", text);
            _send(Latin1.GetBytes(text));
        }

        /// <summary>Records one command the session understood or not, for tests and --verbose.</summary>
        protected void Record(string command)
        {
            Printer.RecordCommand(Channel, command);
        }

        // The serial line settings every language reports, kept in the printer's settings.
        protected string Baud { get { return Printer.GetSetting(StandInPrinter.SerialBaudKey); } }
        /// <summary>NONE, EVEN, ODD, MARK or SPACE.</summary>
        protected string Parity { get { return Printer.GetSetting(StandInPrinter.SerialParityKey); } }
        protected string DataBits { get { return Printer.GetSetting(StandInPrinter.SerialDataBitsKey); } }
        protected string StopBits { get { return Printer.GetSetting(StandInPrinter.SerialStopBitsKey); } }
        /// <summary>NONE, RTS/CTS or XON/XOFF.</summary>
        protected string Flow { get { return Printer.GetSetting(StandInPrinter.SerialFlowKey); } }
    }

    /// <summary>
    /// Splits what arrives into lines ended by CR or LF (CR LF is one end); empty lines are
    /// dropped. Used by the line-based languages.
    /// </summary>
    public sealed class LineSplitter
    {
        readonly StringBuilder _line = new StringBuilder();

        public IEnumerable<string> Feed(byte[] data, int offset, int count)
        {
            var lines = new List<string>();
            for (int i = offset; i < offset + count; i++)
            {
                char c = (char)data[i];
                if (c == '\r' || c == '\n')
                {
                    if (_line.Length > 0)
                        lines.Add(_line.ToString());
                    _line.Length = 0;
                }
                else
                {
                    _line.Append(c);
                }
            }
            return lines;
        }

        /// <summary>What has come since the last line end.</summary>
        public string Pending { get { return _line.ToString(); } }

        public void Clear() { _line.Length = 0; }
    }
}
