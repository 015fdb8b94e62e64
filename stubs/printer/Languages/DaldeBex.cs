// Stand-in printer for tests and manual runs (it replaces a real printer): DaldeBex (DP, e.g. a
// PD42). Its statements are Fingerprint's (see Fingerprint.cs); VERSION$(0) gives "DaldeBex
// x.y.z" and UV answers the same version (the serial scan asks it). Its setup listing uses the
// SERIAL-COM form with DATA BITS, STOP BITS and HOST HANDSHAKE.
using System;
using System.Text;

namespace Quabedor.StandIn.Printer.Languages
{
    public class DaldeBexLanguage : PrinterLanguage
    {
        public override string Name { get { return "daldebex"; } }
        public override string DefaultModel { get { return "PD42"; } }
        public override string DefaultFirmware { get { return "DaldeBex 10.6.1"; } }
        public override string HcdCommandLanguage { get { return "DaldeBex"; } }

        public override LanguageSession CreateSession(StandInPrinter printer, string channel, Action<byte[]> send)
        {
            return new DaldeBexSession(printer, channel, send);
        }
    }

    public class DaldeBexSession : FingerprintSession
    {
        public DaldeBexSession(StandInPrinter printer, string channel, Action<byte[]> send)
            : base(printer, channel, send)
        {
        }

        protected override void Statement(string s)
        {
            if (s.ToUpperInvariant() == "UV")
            {
                Record(s);
                Reply(Options.Firmware + "\r\n");
                return;
            }
            base.Statement(s);
        }

        protected override string SetupListing()
        {
            var sb = new StringBuilder();
            sb.Append("SERIAL-COM,BAUDRATE,").Append(Baud).Append("\r\n");
            sb.Append("SERIAL-COM,DATA BITS,").Append(DataBits).Append("\r\n");
            sb.Append("SERIAL-COM,PARITY,").Append(Parity).Append("\r\n");
            sb.Append("SERIAL-COM,STOP BITS,").Append(StopBits).Append("\r\n");
            sb.Append("SERIAL-COM,HOST HANDSHAKE,").Append(Flow).Append("\r\n");
            return sb.ToString();
        }
    }
}
