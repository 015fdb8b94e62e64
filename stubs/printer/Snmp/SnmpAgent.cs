// Stand-in printer for tests and manual runs (it replaces a real printer): an SNMP v1 agent on
// UDP (v2c requests are answered too). It answers GET for the objects the program asks a printer
// (MIB-II sysDescr, sysName, ifDescr.1, ifPhysAddress.1 and the printer MIB under
// 1.3.6.1.4.1.1963.20); any other object gets the error noSuchName (v1) or noSuchObject (v2c).
// A request with another community is dropped, as agents do. It answers loopback senders only.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Quabedor.StandIn.Printer.Snmp
{
    public class SnmpAgent : IDisposable
    {
        const int NoSuchName = 2;
        const string Enterprise = "1.3.6.1.4.1.1963.20.";

        readonly StandInPrinter _printer;
        readonly Dictionary<string, Func<byte[]>> _objects = new Dictionary<string, Func<byte[]>>();
        Socket _socket;
        Thread _thread;
        volatile bool _stopping;

        public SnmpAgent(StandInPrinter printer)
        {
            _printer = printer;
            PrinterOptions o = printer.Options;
            _objects["1.3.6.1.2.1.1.1.0"] = () => Ber.EncodeOctetString(o.SysDescr);
            _objects["1.3.6.1.2.1.1.5.0"] = () => Ber.EncodeOctetString(printer.PrinterName);
            _objects["1.3.6.1.2.1.2.2.1.2.1"] = () => Ber.EncodeOctetString("eth0");
            _objects["1.3.6.1.2.1.2.2.1.6.1"] = () => Ber.EncodeOctetString(o.MacBytes);
            // Interpreter version, raw TCP port, status and name.
            _objects[Enterprise + "15.10.1.2.0"] = () => Ber.EncodeOctetString(o.Firmware);
            _objects[Enterprise + "10.30.10.5.1.3.0"] = () => Ber.EncodeInteger(o.RawPort);
            _objects[Enterprise + "10.5.6.0"] = () => Ber.EncodeInteger(printer.Status);
            _objects[Enterprise + "10.5.10.0"] = () => Ber.EncodeOctetString(printer.PrinterName);
            _objects[Enterprise + "5.2.3.10.901.0"] = () => Ber.EncodeOctetString(printer.PrinterName);
            if (o.IsHcd)
            {
                // Firmware, model and HCD version; secure channel (1 on, 2 off) and HCD port.
                _objects[Enterprise + "10.5.3.0"] = () => Ber.EncodeOctetString(o.HcdFirmware);
                _objects[Enterprise + "10.5.4.0"] = () => Ber.EncodeOctetString(o.ProductName);
                _objects[Enterprise + "10.5.11.0"] = () => Ber.EncodeOctetString(o.HcdVersion);
                _objects[Enterprise + "10.30.10.10.1.2.0"] = () => Ber.EncodeInteger(o.SecureChannel ? 1 : 2);
                _objects[Enterprise + "10.30.10.10.1.3.0"] = () => Ber.EncodeInteger(o.HcdPort);
            }
        }

        /// <summary>The OIDs this agent answers.</summary>
        public ICollection<string> ObjectIds { get { return _objects.Keys; } }

        public void Start(IPAddress address, int port)
        {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            _socket.Bind(new IPEndPoint(address, port));
            _thread = new Thread(Loop) { IsBackground = true, Name = "stand-in printer SNMP " + address + ":" + port };
            _thread.Start();
        }

        void Loop()
        {
            var buffer = new byte[65535];
            while (!_stopping)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = _socket.ReceiveFrom(buffer, ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    if (_stopping) return;
                    continue;
                }
                var sender = (IPEndPoint)from;
                if (!IPAddress.IsLoopback(sender.Address))
                    continue;
                byte[] reply;
                try
                {
                    reply = Answer(buffer, n);
                }
                catch (Exception ex)
                {
                    _printer.Trace("snmp", "!!", "undecodable request from " + sender + ": " + ex.Message);
                    continue;
                }
                if (reply == null)
                    continue;
                try
                {
                    _socket.SendTo(reply, sender);
                }
                catch (Exception)
                {
                    if (_stopping) return;
                }
            }
        }

        /// <summary>The response to one request, or null when it is not answered.</summary>
        byte[] Answer(byte[] buf, int length)
        {
            int pos = 0;
            Ber.Tlv message = Ber.Expect(buf, ref pos, length, Ber.Sequence);
            pos = message.Start;
            long version = Ber.ReadInteger(buf, Ber.Expect(buf, ref pos, message.End, Ber.Integer));
            Ber.Tlv communityTlv = Ber.Expect(buf, ref pos, message.End, Ber.OctetString);
            string community = System.Text.Encoding.UTF8.GetString(buf, communityTlv.Start, communityTlv.Length);
            Ber.Tlv pdu = Ber.Read(buf, ref pos, message.End);
            if (community != _printer.Options.Community || (version != 0 && version != 1))
                return null;
            if (pdu.Tag != Ber.GetRequest)
                return null;
            pos = pdu.Start;
            long requestId = Ber.ReadInteger(buf, Ber.Expect(buf, ref pos, pdu.End, Ber.Integer));
            Ber.Expect(buf, ref pos, pdu.End, Ber.Integer);
            Ber.Expect(buf, ref pos, pdu.End, Ber.Integer);
            Ber.Tlv list = Ber.Expect(buf, ref pos, pdu.End, Ber.Sequence);

            var oids = new List<string>();
            pos = list.Start;
            while (pos < list.End)
            {
                Ber.Tlv vb = Ber.Expect(buf, ref pos, list.End, Ber.Sequence);
                int p = vb.Start;
                oids.Add(Ber.ReadOid(buf, Ber.Expect(buf, ref p, vb.End, Ber.ObjectId)));
            }

            int errorStatus = 0, errorIndex = 0;
            var bindings = new List<byte[]>();
            for (int i = 0; i < oids.Count; i++)
            {
                Func<byte[]> value;
                byte[] encoded;
                if (_objects.TryGetValue(oids[i], out value))
                    encoded = value();
                else if (version == 0)
                {
                    if (errorStatus == 0)
                    {
                        errorStatus = NoSuchName;
                        errorIndex = i + 1;
                    }
                    encoded = Ber.EncodeNull();
                }
                else
                    encoded = new byte[] { Ber.NoSuchObject, 0 };
                _printer.Trace("snmp", "<<", oids[i] + (encoded[0] == Ber.Null || encoded[0] == Ber.NoSuchObject ? " (no such object)" : ""));
                bindings.Add(Ber.Constructed(Ber.Sequence, Ber.EncodeOid(oids[i]), encoded));
            }
            if (errorStatus != 0)
            {
                // v1: the variables go back as they came, with NULL values.
                bindings.Clear();
                foreach (string oid in oids)
                    bindings.Add(Ber.Constructed(Ber.Sequence, Ber.EncodeOid(oid), Ber.EncodeNull()));
            }
            _printer.RecordCommand("snmp", "GET " + string.Join(" ", oids));
            return Ber.Constructed(Ber.Sequence,
                Ber.EncodeInteger(version),
                Ber.EncodeOctetString(community),
                Ber.Constructed(Ber.GetResponse,
                    Ber.EncodeInteger(requestId),
                    Ber.EncodeInteger(errorStatus),
                    Ber.EncodeInteger(errorIndex),
                    Ber.Constructed(Ber.Sequence, bindings.ToArray())));
        }

        public void Dispose()
        {
            _stopping = true;
            try { _socket?.Close(); } catch { }
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(2000);
        }
    }
}
