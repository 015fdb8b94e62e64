// Stand-in printer for tests and manual runs (it replaces a real printer): the printer's "rz"
// (ZMODEM receive, as the public ZMODEM protocol describes it), started by a shell command such
// as RUN"rz -r /c/LABEL.PRG". While it runs it takes every byte of the connection; the file it
// receives goes into the printer's file store (the one FTP uses) under the path given to rz, or
// under the name the sender gives when rz has none. It offers CRC-16 only, so the sender uses
// CRC-16; headers are answered hex. It ends after ZFIN (or after 20 s of silence).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

namespace Quabedor.StandIn.Printer.Languages
{
    public class ZmodemReceiver
    {
        const int ZPAD = 0x2A, ZDLE = 0x18, ZBIN = 0x41, ZHEX = 0x42, XON = 0x11, XOFF = 0x13;
        const int ZRQINIT = 0, ZRINIT = 1, ZSINIT = 2, ZACK = 3, ZFILE = 4, ZSKIP = 5, ZNAK = 6, ZABORT = 7,
            ZFIN = 8, ZRPOS = 9, ZDATA = 10, ZEOF = 11, ZCAN = 16;
        const int ZCRCE = 0x68, ZCRCG = 0x69, ZCRCQ = 0x6A, ZCRCW = 0x6B, ZRUB0 = 0x6C, ZRUB1 = 0x6D;
        const int FrameEnd = 0x100;
        const int Timeout = 20000;

        readonly StandInPrinter _printer;
        readonly string _channel;
        readonly Action<byte[]> _send;
        readonly string _path;
        readonly Action _finished;
        readonly BlockingCollection<byte> _in = new BlockingCollection<byte>();
        volatile bool _active = true;

        /// <param name="path">Where the file goes on the printer ("/c/LABEL.PRG"), or null: the sender's name.</param>
        public ZmodemReceiver(StandInPrinter printer, string channel, Action<byte[]> send, string path, Action finished)
        {
            _printer = printer;
            _channel = channel;
            _send = send;
            _path = path;
            _finished = finished;
        }

        public bool Active { get { return _active; } }

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "stand-in printer rz" }.Start();
        }

        public void Feed(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
                _in.Add(data[i]);
        }

        void Run()
        {
            try
            {
                Receive();
            }
            catch (TimeoutException)
            {
                _printer.Trace(_channel, "!!", "rz: no more data, stopped");
            }
            catch (Exception ex)
            {
                _printer.Trace(_channel, "!!", "rz failed: " + ex.Message);
            }
            finally
            {
                _active = false;
                _finished();
            }
        }

        void Receive()
        {
            SendHeader(ZRINIT, 0, 0, 0, 0x03);   // ZF0: CANFDX | CANOVIO
            string name = null;
            var file = new MemoryStream();
            while (true)
            {
                int[] h = ReadHeader();
                int type = h[0];
                long pos = (long)h[1] | ((long)h[2] << 8) | ((long)h[3] << 16) | ((long)h[4] << 24);
                switch (type)
                {
                    case ZRQINIT:
                        SendHeader(ZRINIT, 0, 0, 0, 0x03);
                        break;
                    case ZSINIT:
                        ReadSubpacket();
                        SendHeader(ZACK, 0, 0, 0, 0);
                        break;
                    case ZFILE:
                        {
                            byte[] info = ReadSubpacket().Item1;
                            string text = Encoding.UTF8.GetString(info);
                            int nul = text.IndexOf('\0');
                            name = nul >= 0 ? text.Substring(0, nul) : text;
                            file.SetLength(0);
                            _printer.Trace(_channel, "==", "rz: receiving " + name);
                            SendPos(ZRPOS, 0);
                        }
                        break;
                    case ZDATA:
                        if (pos != file.Length)
                        {
                            // Not where we are: throw away the data and ask for our position.
                            SkipData();
                            SendPos(ZRPOS, file.Length);
                            break;
                        }
                        while (true)
                        {
                            Tuple<byte[], int, bool> sub = ReadSubpacket();
                            if (!sub.Item3)
                            {
                                SendPos(ZRPOS, file.Length);
                                break;
                            }
                            file.Write(sub.Item1, 0, sub.Item1.Length);
                            int end = sub.Item2;
                            if (end == ZCRCQ || end == ZCRCW)
                                SendPos(ZACK, file.Length);
                            if (end == ZCRCE || end == ZCRCW)
                                break;
                        }
                        break;
                    case ZEOF:
                        if (pos != file.Length)
                            break;
                        string target = FileTarget(name);
                        _printer.Files.Put(target, file.ToArray(), false);
                        _printer.RecordCommand(_channel, "rz stored " + target + " (" + file.Length + " bytes)");
                        _printer.Trace(_channel, "==", "rz: stored " + target + " (" + file.Length + " bytes)");
                        SendHeader(ZRINIT, 0, 0, 0, 0x03);
                        break;
                    case ZFIN:
                        SendHeader(ZFIN, 0, 0, 0, 0);
                        // The sender ends with "OO"; take it if it comes.
                        TryRead(500);
                        TryRead(200);
                        return;
                    case ZABORT:
                    case ZCAN:
                        SendHeader(ZFIN, 0, 0, 0, 0);
                        return;
                    default:
                        break;
                }
            }
        }

        string FileTarget(string senderName)
        {
            string p = string.IsNullOrEmpty(_path) ? senderName : _path;
            return Ftp.FileStore.Resolve("/", p ?? "rz.bin");
        }

        int Read()
        {
            byte b;
            if (!_in.TryTake(out b, Timeout))
                throw new TimeoutException();
            return b;
        }

        int TryRead(int timeout)
        {
            byte b;
            return _in.TryTake(out b, timeout) ? b : -1;
        }

        /// <summary>Reads up to a header; returns type and its four bytes (p0..p3).</summary>
        int[] ReadHeader()
        {
            while (true)
            {
                int c = Read();
                if (c != ZPAD)
                    continue;
                do c = Read(); while (c == ZPAD);
                if (c != ZDLE)
                    continue;
                c = Read();
                if (c == ZHEX)
                {
                    var h = new int[7];
                    for (int i = 0; i < 7; i++)
                        h[i] = HexByte();
                    int crc = Crc16(new[] { (byte)h[0], (byte)h[1], (byte)h[2], (byte)h[3], (byte)h[4] });
                    if (((h[5] << 8) | h[6]) != crc)
                        continue;
                    return new[] { h[0], h[1], h[2], h[3], h[4] };
                }
                if (c == ZBIN)
                {
                    var h = new int[7];
                    for (int i = 0; i < 7; i++)
                    {
                        int e = ReadEscaped();
                        if ((e & FrameEnd) != 0)
                            throw new InvalidDataException("Frame end inside a header.");
                        h[i] = e;
                    }
                    int crc = Crc16(new[] { (byte)h[0], (byte)h[1], (byte)h[2], (byte)h[3], (byte)h[4] });
                    if (((h[5] << 8) | h[6]) != crc)
                        continue;
                    return new[] { h[0], h[1], h[2], h[3], h[4] };
                }
            }
        }

        int HexByte()
        {
            int hi = HexDigit(Read());
            int lo = HexDigit(Read());
            return (hi << 4) | lo;
        }

        static int HexDigit(int c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            throw new InvalidDataException("Not a hex digit.");
        }

        /// <summary>One byte after ZDLE decoding, or FrameEnd | kind at the end of a subpacket.</summary>
        int ReadEscaped()
        {
            while (true)
            {
                int c = Read();
                if (c == XON || c == XOFF || c == (XON | 0x80) || c == (XOFF | 0x80))
                    continue;
                if (c != ZDLE)
                    return c;
                while (true)
                {
                    c = Read();
                    if (c == XON || c == XOFF || c == (XON | 0x80) || c == (XOFF | 0x80))
                        continue;
                    if (c >= ZCRCE && c <= ZCRCW)
                        return FrameEnd | c;
                    if (c == ZRUB0) return 0x7F;
                    if (c == ZRUB1) return 0xFF;
                    if ((c & 0x60) == 0x40) return c ^ 0x40;
                    // A doubled ZDLE or noise: read on.
                    break;
                }
            }
        }

        /// <summary>One data subpacket: its bytes, how it ended, and whether its CRC was right.</summary>
        Tuple<byte[], int, bool> ReadSubpacket()
        {
            var data = new MemoryStream();
            while (true)
            {
                int c = ReadEscaped();
                if ((c & FrameEnd) != 0)
                {
                    int end = c & 0xFF;
                    int hi = ReadEscaped(), lo = ReadEscaped();
                    byte[] bytes = data.ToArray();
                    var withEnd = new byte[bytes.Length + 1];
                    Buffer.BlockCopy(bytes, 0, withEnd, 0, bytes.Length);
                    withEnd[bytes.Length] = (byte)end;
                    bool ok = ((hi & 0xFF) << 8 | (lo & 0xFF)) == Crc16(withEnd);
                    return Tuple.Create(bytes, end, ok);
                }
                data.WriteByte((byte)c);
                if (data.Length > 65536)
                    throw new InvalidDataException("Subpacket too long.");
            }
        }

        void SkipData()
        {
            while (true)
            {
                Tuple<byte[], int, bool> sub = ReadSubpacket();
                if (sub.Item2 == ZCRCE || sub.Item2 == ZCRCW)
                    return;
            }
        }

        void SendPos(int type, long pos)
        {
            SendHeader(type, (int)(pos & 0xFF), (int)((pos >> 8) & 0xFF), (int)((pos >> 16) & 0xFF), (int)((pos >> 24) & 0xFF));
        }

        /// <summary>A hex header: ** ZDLE B, type and p0..p3 and CRC in hex, CR LF (and XON).</summary>
        void SendHeader(int type, int p0, int p1, int p2, int p3)
        {
            var bytes = new[] { (byte)type, (byte)p0, (byte)p1, (byte)p2, (byte)p3 };
            int crc = Crc16(bytes);
            var sb = new StringBuilder();
            sb.Append("**").Append((char)ZDLE).Append('B');
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            sb.Append((crc >> 8).ToString("x2")).Append((crc & 0xFF).ToString("x2"));
            sb.Append("\r\n");
            if (type != ZFIN && type != ZACK)
                sb.Append((char)XON);
            _send(LanguageSession.Latin1.GetBytes(sb.ToString()));
        }

        /// <summary>CRC-16/XMODEM (polynomial 0x1021, start 0).</summary>
        static int Crc16(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }
    }
}
