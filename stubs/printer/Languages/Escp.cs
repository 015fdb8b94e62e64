// Stand-in printer for tests and manual runs (it replaces a real printer): ESC/P (PB21, PB22,
// PB31, PB32 ...). Commands are ESC{...}; ESC EZ switches to EZ mode, where a plain {...} is a
// command too ({LP} goes back to line-print mode). Understood: {CF?} -> {CF!L:<mode>},
// {QST:VR} -> {QST:VR:<model> (ESCP <version>)}, {IR?} -> {IR!P:<model>}, {QST:SN} ->
// {QST:SN:<serial>}, {QST:SS} -> the serial line, {QST:BA} -> the MAC, {SYS:RUN:<command>} -> the
// shell's output then {SYS:RUN:0}. Text lines outside commands go to the Fingerprint statements
// (see Fingerprint.cs): the program identifies these models with the Fingerprint hello.
// Other commands are recorded and not answered.
using System;
using System.Text;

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
            return new EscpSession(printer, channel, send);
        }
    }

    public class EscpSession : LanguageSession
    {
        /// <summary>The print mode setting: LP (line print) or EZ.</summary>
        public const string ModeKey = "ESCP.CF.L";

        enum State { Text, Escape, EscapeE, Block }

        readonly StringBuilder _block = new StringBuilder();
        readonly FingerprintSession _text;
        State _state = State.Text;

        public EscpSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
            _text = new FingerprintSession(printer, channel, send);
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
                        if (c == '}')
                        {
                            _state = State.Text;
                            // Text before the command is handed on first, so replies keep their order.
                            FlushText(text);
                            Command(_block.ToString());
                        }
                        else
                            _block.Append(c);
                        break;
                }
            }
            FlushText(text);
        }

        void FlushText(System.IO.MemoryStream text)
        {
            if (text.Length == 0)
                return;
            byte[] bytes = text.ToArray();
            text.SetLength(0);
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
                    Reply("{QST:BA:AD:" + Options.MacHex + ";}");
                    return;
            }
            if (command.StartsWith("SYS:RUN:"))
            {
                Reply(Shell(command.Substring(8).Trim()) + "{SYS:RUN:0}");
                return;
            }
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
    }
}
