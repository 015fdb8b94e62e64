// Stand-in printer for tests and manual runs (it replaces a real printer): the HCD protocol of the
// HCD models, on their HCD port (and on the raw port after ESC{_CLC:HCD}). ESC{_CLC:HCD} is
// answered "Connected"; then each <DevInfo Action="..."> ... </DevInfo> is one request.
// Understood: RQ_CONN -> ACK_CONN Status="OK", SYSTEMINFO -> the system information (one
// <Key>value</Key> a line, as SystemInfo.Write of the program writes it), END_CONN -> Status="OK".
// Other actions (GetConfig, SetConfig, ... that later issues add) are recorded and not answered.
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace Quabedor.StandIn.Printer.Languages
{
    public class HcdSession : LanguageSession
    {
        public const string HcdQuery = "\x1B{_CLC:HCD}";

        readonly StringBuilder _buffer = new StringBuilder();

        public HcdSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            _buffer.Append(Latin1.GetString(data, offset, count));
            while (true)
            {
                string text = _buffer.ToString();
                int clc = text.IndexOf(HcdQuery, StringComparison.Ordinal);
                int start = text.IndexOf("<DevInfo", StringComparison.Ordinal);
                if (clc >= 0 && (start < 0 || clc < start))
                {
                    _buffer.Remove(0, clc + HcdQuery.Length);
                    Record(HcdQuery);
                    Reply("Connected\r\n");
                    continue;
                }
                if (start < 0)
                {
                    // Keep only what may still begin a request.
                    int keep = Math.Min(text.Length, HcdQuery.Length);
                    _buffer.Remove(0, text.Length - keep);
                    return;
                }
                int end = text.IndexOf("</DevInfo>", start, StringComparison.Ordinal);
                if (end < 0)
                {
                    if (start > 0)
                        _buffer.Remove(0, start);
                    return;
                }
                string request = text.Substring(start, end + "</DevInfo>".Length - start);
                _buffer.Remove(0, end + "</DevInfo>".Length);
                Request(request);
            }
        }

        /// <summary>One whole &lt;DevInfo&gt; request.</summary>
        protected virtual void Request(string request)
        {
            Record(request);
            Match m = Regex.Match(request, "^<DevInfo\\s+Action=\"(?<action>[^\"]*)\"");
            if (!m.Success)
                return;
            string action = m.Groups["action"].Value;
            switch (action)
            {
                case "RQ_CONN":
                    Reply("<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>\n");
                    return;
                case "SYSTEMINFO":
                    Reply("<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">" + SystemInfo() + "</DevInfo>\n");
                    return;
                case "END_CONN":
                    Reply("<DevInfo Action=\"END_CONN\" Status=\"OK\"></DevInfo>\n");
                    return;
            }
        }

        /// <summary>The &lt;SystemInfo&gt; element: what this printer knows of itself.</summary>
        protected virtual string SystemInfo()
        {
            var values = new List<KeyValuePair<string, string>>
            {
                Pair("PrinterName", Printer.PrinterName),
                Pair("FirmwareVersion", Options.HcdFirmware),
                Pair("HardwarePlatform", Options.ProductName),
                Pair("ModelName", Options.ProductName),
                Pair("SerialNumber", Options.Serial),
                Pair("CommandLanguage", Printer.Language.HcdCommandLanguage),
                Pair("SerialPort1", Baud + "," + Parity.Substring(0, 1) + "," + DataBits + "," + StopBits),
                Pair("PrinterStatus", StatusText(Printer.Status)),
                Pair("EthernetMACAddress", Options.MacColons),
                Pair("HCDVersion", Options.HcdVersion),
            };
            var sb = new StringBuilder("<SystemInfo>");
            foreach (KeyValuePair<string, string> v in values)
                sb.Append('<').Append(v.Key).Append('>').Append(SecurityElement.Escape(v.Value ?? "")).Append("</").Append(v.Key).Append(">\n");
            sb.Append("</SystemInfo>");
            return sb.ToString();
        }

        static KeyValuePair<string, string> Pair(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }

        static string StatusText(int status)
        {
            switch (status)
            {
                case 2: return "Other";
                case 3: return "Running";
                case 4: return "Idle";
                case 5: return "Warning";
                case 6: return "Testing";
                case 7: return "Down";
                case 8: return "Setup";
                case 9: return "Busy";
                default: return "Unknown";
            }
        }
    }

    /// <summary>
    /// The raw port of an HCD model: the printer language until ESC{_CLC:HCD} comes, the HCD
    /// protocol from there on.
    /// </summary>
    public class HcdSwitchSession : LanguageSession
    {
        readonly LanguageSession _language;
        readonly HcdSession _hcd;
        string _tail = "";
        bool _switched;

        public HcdSwitchSession(StandInPrinter printer, string channel, Action<byte[]> send, LanguageSession language)
            : base(printer, channel, send)
        {
            _language = language;
            _hcd = new HcdSession(printer, channel, send);
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            if (_switched)
            {
                _hcd.Feed(data, offset, count);
                return;
            }
            string text = _tail + Latin1.GetString(data, offset, count);
            int at = text.IndexOf(HcdSession.HcdQuery, StringComparison.Ordinal);
            if (at < 0)
            {
                _language.Feed(data, offset, count);
                _tail = text.Length > HcdSession.HcdQuery.Length ? text.Substring(text.Length - HcdSession.HcdQuery.Length) : text;
                return;
            }
            // The language has had the bytes before this chunk; the HCD session gets the query on.
            int inChunk = at - _tail.Length;
            if (inChunk > 0)
                _language.Feed(data, offset, inChunk);
            _switched = true;
            byte[] rest = Latin1.GetBytes(text.Substring(at));
            _hcd.Feed(rest, 0, rest.Length);
        }
    }
}
