// Stand-in printer for tests and manual runs (it replaces a real printer): the HCD protocol of the
// HCD models, on their HCD port (and on the raw port after ESC{_CLC:HCD}). ESC{_CLC:HCD} is
// answered "Connected"; then each <DevInfo Action="..."> ... </DevInfo> is one request, as the
// program's Proxy/Printer.cs and Proxy/FileTransfers/FileTransfer.cs send them:
//   RQ_CONN -> ACK_CONN Status="OK"; END_CONN -> Status="OK"; SYSTEMINFO -> one <Key>value</Key> a
//   line (as SystemInfo.Write of the program writes it);
//   GetConfigSchema, GetConfig, SetConfig -> the settings of HcdConfig.cs (SetConfig keeps them);
//   GetFiles (Font, Image, Alias) -> one <File Name Path Type Size Location> per file;
//   UploadFile (path, size) -> ACK_DATA, then binary PACKETs (Sequence, Total, Size, CRC-CCITT of
//   the Size bytes that follow the header) -> ACK_PACKET Sequence, the last one -> UploadFile
//   Status="OK" (the file is then in the printer's file store); CANCEL_DATA drops an upload;
//   InstallFiles moves an uploaded font, image or alias file to its folder (HcdFiles);
//   UpgradeResource: Prepare -> the folder to upload to; a resource and a path -> Status="OK"
//   when that file was received;
//   FactoryDefault (Option All or KeepConnectionSettings) -> the settings' defaults, <Message>;
//   PrintQualityWizard Option="Start|Continue|Stop|Cancel" [Label] -> Status="OK" Labels="n";
//   SetLocalization, UserAuthentication (the --ftp-user/--ftp-password pair when given);
//   ShellCommand: rm, cd, su, rz, reboot, testlabel ... -> <Output>;
//   TemplateFile -> the test labels, separated by ';'.
// Every request is recorded (a PACKET by its header only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Quabedor.StandIn.Printer.Languages
{
    public class HcdSession : LanguageSession
    {
        public const string HcdQuery = "\x1B{_CLC:HCD}";
        const string PacketStart = "<DevInfo Action=\"PACKET\"";
        const string End = "</DevInfo>";
        /// <summary>The test labels the printer offers (TemplateFile) and prints (testlabel).</summary>
        public const string TestLabels = "Config;Network;Darkness";
        /// <summary>Labels the print quality wizard prints in each batch.</summary>
        public const int QualityLabels = 5;

        readonly StringBuilder _buffer = new StringBuilder();

        // The upload in progress on this connection.
        string _uploadPath;
        long _uploadSize;
        int _uploadNext;
        System.IO.MemoryStream _upload;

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
                int end;
                if (string.CompareOrdinal(text, start, PacketStart, 0, PacketStart.Length) == 0)
                {
                    // A binary packet: Size bytes after the header, then </DevInfo>.
                    int header = text.IndexOf('>', start);
                    if (header < 0)
                        return;
                    Match size = Regex.Match(text.Substring(start, header - start), "Size=\"(?<n>\\d+)\"");
                    int n = size.Success ? int.Parse(size.Groups["n"].Value, CultureInfo.InvariantCulture) : 0;
                    end = header + 1 + n;
                    if (text.Length < end + End.Length)
                        return;
                    if (string.CompareOrdinal(text, end, End, 0, End.Length) != 0)
                        end = text.IndexOf(End, header, StringComparison.Ordinal);
                    string head = text.Substring(start, header + 1 - start);
                    byte[] bytes = Latin1.GetBytes(text.Substring(header + 1, Math.Max(0, Math.Min(n, end - header - 1))));
                    _buffer.Remove(0, end + End.Length);
                    Packet(head, bytes);
                    continue;
                }
                end = text.IndexOf(End, start, StringComparison.Ordinal);
                if (end < 0)
                {
                    if (start > 0)
                        _buffer.Remove(0, start);
                    return;
                }
                string request = text.Substring(start, end + End.Length - start);
                _buffer.Remove(0, end + End.Length);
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
            XmlElement e = Parse(request);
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
                case "GetConfigSchema":
                    Reply("<DevInfo Action=\"GetConfigSchema\" Status=\"OK\">" + HcdConfig.Schema() + "</DevInfo>\n");
                    return;
                case "GetConfig":
                    Reply(e == null ? Status(action, "ERR") : "<DevInfo Action=\"GetConfig\" Status=\"OK\">" + HcdConfig.Values(Printer, e) + "</DevInfo>\n");
                    return;
                case "SetConfig":
                    {
                        string error = e == null ? "not XML" : HcdConfig.Apply(Printer, e);
                        if (error != null)
                            Printer.Trace(Channel, "!!", "SetConfig refused: " + error);
                        Reply(Status(action, error == null ? "OK" : "ERR"));
                        return;
                    }
                case "GetFiles":
                    Reply("<DevInfo Action=\"GetFiles\" Status=\"OK\">" + HcdFiles.List(Printer, Attribute(e, "File", "Type")) + "</DevInfo>\n");
                    return;
                case "UploadFile":
                    StartUpload(Text(e, "FilePath"), Text(e, "Size"));
                    return;
                case "CANCEL_DATA":
                    _upload = null;
                    Reply(Status(action, "OK"));
                    return;
                case "InstallFiles":
                    Reply(Status(action, HcdFiles.Install(Printer, Attribute(e, "File", "Type"), Attribute(e, "File", "Path"), Attribute(e, "File", "FontID")) ? "OK" : "ERR"));
                    return;
                case "UpgradeResource":
                    {
                        string name = Text(e, "ResourceName");
                        if (name == "Prepare")
                        {
                            Reply("<DevInfo Action=\"UpgradeResource\" Status=\"OK\"><Path>" + HcdFiles.UpgradeFolder + "</Path></DevInfo>\n");
                            return;
                        }
                        string path = Text(e, "Path");
                        bool ok = path != null && Printer.Files.Get(path) != null;
                        if (ok)
                            Printer.SetSetting("Upgraded." + name, path);
                        Reply(Status(action, ok ? "OK" : "ERR"));
                        return;
                    }
                case "FactoryDefault":
                    HcdConfig.Reset(Printer, Text(e, "Option") == "KeepConnectionSettings");
                    Reply("<DevInfo Action=\"FactoryDefault\"><Message>Factory defaults restored</Message></DevInfo>\n");
                    return;
                case "PrintQualityWizard":
                    {
                        string option = e == null ? "" : e.GetAttribute("Option");
                        if (option == "Continue" || option == "Stop")
                            Printer.SetSetting("PrintQualityWizard.Label", e.GetAttribute("Label"));
                        Reply("<DevInfo Action=\"PrintQualityWizard\" Status=\"OK\"" + (option == "Start" || option == "Continue" ? " Labels=\"" + QualityLabels + "\"" : "") + "></DevInfo>\n");
                        return;
                    }
                case "SetLocalization":
                    Printer.SetSetting("Localization", Text(e, "Language"));
                    Reply(Status(action, "OK"));
                    return;
                case "UserAuthentication":
                    {
                        bool ok = (Options.FtpUser == null || Options.FtpUser == Text(e, "Username"))
                            && (Options.FtpPassword == null || Options.FtpPassword == Text(e, "Password"));
                        Reply(Status(action, ok ? "OK" : "ERR"));
                        return;
                    }
                case "ShellCommand":
                    Reply("<DevInfo Action=\"ShellCommand\" Status=\"OK\"><Output>" + SecurityElement.Escape(Shell(Text(e, "Command") ?? "")) + "</Output></DevInfo>\n");
                    return;
                case "TemplateFile":
                    Reply("<DevInfo Action=\"TemplateFile\" Status=\"OK\">" + TestLabels + "</DevInfo>\n");
                    return;
            }
        }

        static string Status(string action, string status)
        {
            return "<DevInfo Action=\"" + action + "\" Status=\"" + status + "\"></DevInfo>\n";
        }

        string Shell(string command)
        {
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0 && words[0] == "testlabel")
            {
                Printer.SetSetting("TestLabels.Printed", string.Join(" ", words, 1, words.Length - 1));
                return "printing";
            }
            if (words.Length > 0 && words[0] == "reboot")
                return "rebooting";
            string output = FileShell(command);
            return output == null ? words[0] + ": not found" : output;
        }

        void StartUpload(string path, string size)
        {
            long n;
            if (path == null || !long.TryParse(size, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) || n < 0)
            {
                Reply(Status("ACK_DATA", "ERR"));
                return;
            }
            _uploadPath = path;
            _uploadSize = n;
            _uploadNext = 1;
            _upload = new System.IO.MemoryStream();
            if (n == 0)
                Printer.Files.Put(path, new byte[0], false);
            Reply(Status("ACK_DATA", "OK"));
        }

        /// <summary>One PACKET of the upload: its header and its bytes.</summary>
        void Packet(string header, byte[] data)
        {
            Record(header);
            int sequence = IntAttribute(header, "Sequence"), total = IntAttribute(header, "Total");
            bool last = sequence == total;
            // Setting Hcd.StaleAck = a sequence: that packet is answered once with the previous
            // packet's OK and not kept, as a late repeated ACK.
            if (!last && Printer.GetSetting("Hcd.StaleAck") == sequence.ToString(CultureInfo.InvariantCulture))
            {
                Printer.SetSetting("Hcd.StaleAck", null);
                Reply("<DevInfo Action=\"ACK_PACKET\" Status=\"OK\" Sequence=\"" + (sequence - 1) + "\"></DevInfo>\n");
                return;
            }
            bool ok = _upload != null && sequence == _uploadNext
                && string.Equals(Crc(data).ToString("X", CultureInfo.InvariantCulture), Attribute(header, "CRC"), StringComparison.OrdinalIgnoreCase);
            if (ok)
            {
                _upload.Write(data, 0, data.Length);
                _uploadNext++;
                if (last)
                {
                    ok = _upload.Length == _uploadSize;
                    if (ok)
                        Printer.Files.Put(_uploadPath, _upload.ToArray(), false);
                    _upload = null;
                }
            }
            if (last)
                Reply(Status("UploadFile", ok ? "OK" : "ERR"));
            else
                Reply("<DevInfo Action=\"ACK_PACKET\" Status=\"" + (ok ? "OK" : "ERR") + "\" Sequence=\"" + sequence + "\"></DevInfo>\n");
        }

        /// <summary>CRC-CCITT (polynomial 0x1021, bits taken low first, start 0) of the data.</summary>
        public static int Crc(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
            }
            return crc;
        }

        static XmlElement Parse(string request)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(request);
                return doc.DocumentElement;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        static string Text(XmlElement e, string name)
        {
            XmlElement child = e == null ? null : e[name];
            return child == null ? null : child.InnerText;
        }

        static string Attribute(XmlElement e, string name, string attribute)
        {
            XmlElement child = e == null ? null : e[name];
            return child == null || !child.HasAttribute(attribute) ? null : child.GetAttribute(attribute);
        }

        static string Attribute(string header, string name)
        {
            Match m = Regex.Match(header, name + "=\"(?<v>[^\"]*)\"");
            return m.Success ? m.Groups["v"].Value : null;
        }

        static int IntAttribute(string header, string name)
        {
            int v;
            return int.TryParse(Attribute(header, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : -1;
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
                // The configuration number and the printhead's resolution (dpi), as the information view shows them.
                Pair("PartNumber", Options.ProductName + "A1000000201"),
                Pair("PrintHeadResolution", "203"),
                Pair("CommandLanguage", Printer.Language.HcdCommandLanguage),
                Pair("SerialPort1", Baud + "," + Parity.Substring(0, 1) + "," + DataBits + "," + StopBits),
                Pair("PrinterStatus", StatusText(Printer.Status)),
                Pair("EthernetMACAddress", Options.MacColons),
                // The wireless interface (HcdConfig's Wireless 802.11) has a MAC of its own.
                Pair("WifiMACAddress", Options.MacColons.Substring(0, 9) + "80" + Options.MacColons.Substring(11)),
                // Memory in bytes, as the printer information view divides it into megabytes.
                Pair("FlashAvailableMemInfo", "50331648"),
                Pair("FlashUsedMemInfo", "16777216"),
                Pair("RAMAvailableMemInfo", "41943040"),
                Pair("RAMUsedMemInfo", "25165824"),
                Pair("DataPacketSize", HcdFiles.PacketSize.ToString(CultureInfo.InvariantCulture)),
                Pair("SupportsFirmwareUpgrade", "true"),
                Pair("SupportsBootloaderUpgrade", "true"),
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
