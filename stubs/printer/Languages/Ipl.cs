// Stand-in printer for tests and manual runs (it replaces a real printer): IPL. Commands come in
// frames from STX (0x02) to ETX (0x03); bytes outside a frame are no command. Understood:
// ESC .y,<command> runs the printer's shell (echo, "= text" which prints the text, uname -p,
// lsdev, setup sw, ifstat, rz (a ZMODEM upload), rm, cd, su); ESC M and ESC M1 give "<model>,<version>". Other frames (label
// formats, commands later issues add) are recorded and not answered.
using System;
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

        readonly StringBuilder _frame = new StringBuilder();
        bool _inFrame;

        public IplSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        public override void Receive(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                char c = (char)data[i];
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
            }
        }

        /// <summary>One frame's content (without STX and ETX).</summary>
        protected virtual void Frame(string frame)
        {
            Record(frame);
            if (frame.Length < 2 || frame[0] != Esc)
                return;
            string command = frame.Substring(1);
            if (command.StartsWith(".y,"))
            {
                Reply(Shell(command.Substring(3).Trim()));
                return;
            }
            if (command == "M" || command == "M1")
            {
                Reply(Options.ProductName + "," + Options.FirmwareVersionNumber + "\r\n");
                return;
            }
        }

        protected virtual string Shell(string command)
        {
            string c = Regex.Replace(command, @"\s+", " ");
            string lower = c.ToLowerInvariant();
            if (lower.StartsWith("echo "))
                return c.Substring(5) + "\r\n";
            if (lower.StartsWith("= "))
                return c.Substring(2) + "\r\n";
            if (lower == "uname -p")
                return Options.ProductName + "\r\n";
            if (lower == "lsdev")
                return PrinterShell.Lsdev(Options);
            if (lower == "ifstat")
                return PrinterShell.Ifstat(Options);
            if (lower == "setup sw" || lower == "setup")
                return SetupListing();
            return FileShell(c) ?? c + ": not found\r\n";
        }

        protected virtual string SetupListing()
        {
            var sb = new StringBuilder();
            sb.Append("SER-COM,UART1,BAUDRATE,").Append(Baud).Append("\r\n");
            sb.Append("SER-COM,UART1,DATA BITS,").Append(DataBits).Append("\r\n");
            sb.Append("SER-COM,UART1,PARITY,").Append(Parity).Append("\r\n");
            sb.Append("SER-COM,UART1,STOP BITS,").Append(StopBits).Append("\r\n");
            sb.Append("SER-COM,UART1,PROTOCOL,").Append(Flow == "NONE" ? "NONE" : Flow.Replace("/", "")).Append("\r\n");
            return sb.ToString();
        }
    }
}
