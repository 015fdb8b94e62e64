// Stand-in printer for tests and manual runs (it replaces a real printer): PrireVex (the
// DaldeBex 7.x printers PF8t, PF8d). Commands are lines ended by CR or LF. Understood:
// UV -> "Firmware: <model>-DaldeBex V<version> (<dpi>dpi)", UQ -> the configuration (model and
// version after a comma, "Serial port: <baud>,<parity>,<data bits>,<stop bits>" with the baud
// rate shortened to its first two digits, "MAC Address: <mac>"), USR -> the serial number,
// ^ee -> the health code "00", run"..." the shell (rz, rm, su, cd; see Fingerprint.cs). The hello the program sends (IMMEDIATEON:?<expression>) is
// answered with the expression's value, as these printers answer a hello. Other lines are
// recorded and not answered.
using System;
using System.Text;

namespace Quabedor.StandIn.Printer.Languages
{
    public class PrireVexLanguage : PrinterLanguage
    {
        public override string Name { get { return "prirevex"; } }
        public override string DefaultModel { get { return "PF8t"; } }
        public override string DefaultFirmware { get { return "DaldeBex 7.10"; } }
        public override string HcdCommandLanguage { get { return "DaldeBex"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            return new PrireVexSession(printer, channel, send);
        }
    }

    public class PrireVexSession : FingerprintSession
    {
        /// <summary>The print head resolution in dots per inch.</summary>
        public const string ResolutionKey = "PrireVex.Resolution";

        public PrireVexSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        string Resolution { get { return Printer.GetSetting(ResolutionKey) ?? "203"; } }

        string ModelAndVersion
        {
            get { return Options.ProductName + "-DaldeBex V" + Options.FirmwareVersionNumber; }
        }

        protected override void Statement(string s)
        {
            string upper = s.ToUpperInvariant();
            switch (upper)
            {
                case "UV":
                    Record(s);
                    Reply("Firmware: " + ModelAndVersion + " (" + Resolution + "dpi)\r\n");
                    return;
                case "UQ":
                    Record(s);
                    var sb = new StringBuilder();
                    sb.Append("Configuration: ").Append(Resolution).Append("dpi, ").Append(ModelAndVersion).Append("\r\n");
                    sb.Append("Serial port: ").Append(ShortBaud()).Append(',').Append(Parity.Substring(0, 1)).Append(',')
                      .Append(DataBits).Append(',').Append(StopBits).Append("\r\n");
                    sb.Append("MAC Address: ").Append(Options.MacHex).Append("\r\n");
                    Reply(sb.ToString());
                    return;
                case "USR":
                    Record(s);
                    Reply(Options.Serial + "\r");
                    return;
                case "^EE":
                    Record(s);
                    Reply("00\r");
                    return;
            }
            if (upper.StartsWith("IMMEDIATE"))
            {
                Record(s);
                return;
            }
            if (upper.StartsWith("?"))
            {
                Record(s);
                string value;
                if (Evaluate(s.Substring(1).Trim(), out value))
                    Reply(value + "\r\n");
                return;
            }
            if (upper.StartsWith("RUN"))
            {
                // The shell (run"rz -r path" for a ZMODEM upload, run"rm path", run"su ...").
                base.Statement(s);
                return;
            }
            Record(s);
        }

        /// <summary>The baud rate as these printers write it: its first two digits (9600 -> 96).</summary>
        string ShortBaud()
        {
            string b = Baud ?? "";
            return b.Length > 2 ? b.Substring(0, 2) : b;
        }
    }
}
