// ZMODEM for the CommStudio Transfer stand-in, written from this project's callers and the
// public ZMODEM protocol (Forsberg, 1988); not the vendor's code.
//
// Sending: ZRQINIT, wait for ZRINIT; ZFILE with the name/size subpacket, wait for ZRPOS;
// ZDATA frames of up to 8 KB in 1 KB subpackets (ZCRCG, the last ZCRCW), each answered with
// ZACK (or ZRPOS to go back); ZEOF, wait for ZRINIT; ZFIN, wait for ZFIN, then "OO".
// Receiving (one file): ZRINIT, wait for ZFILE and answer ZRPOS(0); take ZDATA subpackets,
// answering ZCRCQ/ZCRCW with ZACK and a bad one with ZRPOS; ZEOF at our count ends the file
// (answered with ZRINIT); ZFIN is answered with ZFIN.
// Headers are sent hex, or binary (ZBIN) where data follows; both kinds are read. CRC-16 only:
// CANFC32 is not offered, so the other side uses CRC-16 too. ZDLE, DLE, XON, XOFF (also with
// the high bit) and CR are escaped; raw XON/XOFF in what comes in are skipped.
using System;
using System.IO;
using System.Text;
using CommStudio.Connections;

namespace CommStudio.Transfers
{
    internal class Zmodem
    {
        const int ZPAD = 0x2A, ZDLE = 0x18, ZBIN = 0x41, ZHEX = 0x42;
        const int XON = 0x11, XOFF = 0x13;

        const int ZRQINIT = 0, ZRINIT = 1, ZSINIT = 2, ZACK = 3, ZFILE = 4, ZSKIP = 5, ZNAK = 6,
            ZABORT = 7, ZFIN = 8, ZRPOS = 9, ZDATA = 10, ZEOF = 11, ZFERR = 12, ZCAN = 16;

        // Ends of a data subpacket (after ZDLE).
        const int ZCRCE = 0x68, ZCRCG = 0x69, ZCRCQ = 0x6A, ZCRCW = 0x6B, ZRUB0 = 0x6C, ZRUB1 = 0x6D;
        const int FrameEndMark = 0x100; // ReadEscaped returns FrameEndMark | end

        const byte CANFDX = 0x01, CANOVIO = 0x02; // ZRINIT ZF0
        const byte ZCBIN = 1;   // ZFILE ZF0: binary file
        const byte ZMCLOB = 4;  // ZFILE ZF1: replace a file of the same name

        const int SubpacketSize = 1024;
        const int FrameSize = 8192;
        const int MaxSubpacket = 8192;
        const int HeaderTimeout = 10000;
        const int Retries = 10;
        const int HandshakeTries = 5;

        readonly Connection _conn;
        readonly Transfer _transfer;

        /// <summary>Set once EndFile has been raised for this session.</summary>
        internal bool FileEnded;

        class Header
        {
            public int Type;
            public byte[] P = new byte[4]; // ZP0..ZP3; flags: ZF0 = P[3], ZF1 = P[2]

            public long Position
            {
                get { return (long)(uint)(P[0] | (P[1] << 8) | (P[2] << 16) | (P[3] << 24)); }
            }
        }

        internal Zmodem(Connection connection, Transfer transfer)
        {
            _conn = connection;
            _transfer = transfer;
        }

        // ---------------------------------------------------------------- sending

        internal void Send(string path)
        {
            try
            {
                using (FileStream file = File.OpenRead(path))
                    SendSession(file, Path.GetFileName(path), File.GetLastWriteTimeUtc(path));
            }
            catch (Exception)
            {
                SendAbort();
                throw;
            }
        }

        void SendSession(FileStream file, string name, DateTime modified)
        {
            long length = file.Length;

            // Wait for the receiver's ZRINIT (it may be waiting in the buffer already).
            SendHexHeader(ZRQINIT, Pos(0));
            Header h;
            int tries = 0;
            while (true)
            {
                h = TryReadHeader(HeaderTimeout);
                if (h != null && h.Type == ZRINIT)
                    break;
                if (h != null && (h.Type == ZCAN || h.Type == ZABORT))
                    throw new IOException("The receiver ended the session.");
                if (++tries > HandshakeTries)
                    throw new TimeoutException("No ZMODEM receiver answered.");
                if (h == null)
                    SendHexHeader(ZRQINIT, Pos(0));
            }
            int receiverBuffer = h.P[0] | (h.P[1] << 8);
            int frameSize = receiverBuffer > 0 ? Math.Min(receiverBuffer, FrameSize) : FrameSize;
            int subpacketSize = Math.Min(SubpacketSize, frameSize);

            // ZFILE: "name\0size mtime mode serial\0", numbers after the size in octal.
            long seconds = (long)(modified - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            byte[] info = Encoding.UTF8.GetBytes(name + "\0" + length + " " + Convert.ToString(seconds, 8) + " 100644 0\0");
            long pos = -1;
            for (tries = 0; pos < 0; tries++)
            {
                if (tries > Retries)
                    throw new TimeoutException("The receiver did not take the file header.");
                if (tries == 0 || h == null || h.Type == ZNAK)
                {
                    // What came before is stale now (a second ZRINIT, say).
                    _conn.Flush(true, 0);
                    SendBinaryHeader(ZFILE, new byte[] { 0, 0, ZMCLOB, ZCBIN });
                    SendSubpacket(info, info.Length, ZCRCW);
                }
                h = TryReadHeader(HeaderTimeout);
                if (h == null)
                    continue;
                switch (h.Type)
                {
                    case ZRPOS:
                        pos = Math.Min(h.Position, length);
                        break;
                    case ZSKIP:
                        EndFile();
                        EndSession();
                        return;
                    case ZCAN:
                    case ZABORT:
                    case ZFERR:
                        throw new IOException("The receiver refused the file.");
                }
            }
            _transfer.FileBegun();

            // Data, then ZEOF, until the receiver answers ZEOF with ZRINIT. Each frame or ZEOF
            // waits for its one answer, so what is waiting before it is sent is stale and dropped.
            // The position in an answer is where the receiver is; errors count answers that do
            // not move it forward.
            int errors = 0;
            while (true)
            {
                if (errors > Retries)
                    throw new IOException("Too many errors sending the file.");
                _conn.Flush(true, 0);
                if (pos < length)
                    SendFrame(file, pos, length, frameSize, subpacketSize);
                else
                    SendBinaryHeader(ZEOF, Pos(length));
                h = TryReadHeader(HeaderTimeout);
                if (h == null)
                {
                    errors++;
                    continue;
                }
                if (h.Type == ZRINIT && pos >= length)
                    break;
                long before = pos;
                switch (h.Type)
                {
                    case ZACK:
                    case ZRPOS:
                        pos = Math.Min(h.Position, length);
                        _transfer.SetPosition(pos);
                        break;
                    case ZSKIP:
                        EndFile();
                        EndSession();
                        return;
                    case ZCAN:
                    case ZABORT:
                    case ZFERR:
                        throw new IOException("The receiver ended the session.");
                }
                if (pos > before)
                    errors = 0;
                else
                    errors++;
            }
            EndFile();
            EndSession();
        }

        /// <summary>Sends ZDATA and one frame from pos.</summary>
        void SendFrame(FileStream file, long pos, long length, int frameSize, int subpacketSize)
        {
            file.Position = pos;
            SendBinaryHeader(ZDATA, Pos(pos));
            byte[] buffer = new byte[subpacketSize];
            long sent = 0;
            while (true)
            {
                if (_transfer.Cancelled)
                    throw new OperationCanceledException();
                int want = (int)Math.Min(subpacketSize, Math.Min(frameSize - sent, length - pos - sent));
                int n = 0;
                while (n < want)
                {
                    int r = file.Read(buffer, n, want - n);
                    if (r <= 0)
                        break;
                    n += r;
                }
                sent += n;
                bool last = n < want || sent >= frameSize || pos + sent >= length;
                SendSubpacket(buffer, n, last ? ZCRCW : ZCRCG);
                _transfer.SetPosition(pos + sent);
                if (last)
                    return;
            }
        }

        void EndSession()
        {
            for (int tries = 0; tries < 3; tries++)
            {
                SendHexHeader(ZFIN, Pos(0));
                Header h = TryReadHeader(HeaderTimeout / 2);
                if (h != null && h.Type == ZFIN)
                {
                    _conn.Write("OO");
                    return;
                }
            }
        }

        // ---------------------------------------------------------------- receiving

        internal void Receive(string path)
        {
            FileStream file = null;
            try
            {
                ReceiveSession(path, ref file);
            }
            catch (Exception)
            {
                SendAbort();
                throw;
            }
            finally
            {
                if (file != null)
                    file.Dispose();
            }
        }

        void ReceiveSession(string path, ref FileStream file)
        {
            byte[] rinit = { 0, 0, 0, CANFDX | CANOVIO };
            bool done = false;
            long pos = 0;
            int errors = 0;
            SendHexHeader(ZRINIT, rinit);
            while (true)
            {
                if (errors > Retries)
                    throw new IOException("Too many errors receiving the file.");
                Header h = TryReadHeader(HeaderTimeout);
                if (h == null)
                {
                    errors++;
                    if (file != null && !done)
                        SendHexHeader(ZRPOS, Pos(pos));
                    else
                        SendHexHeader(ZRINIT, rinit);
                    continue;
                }
                switch (h.Type)
                {
                    case ZRQINIT:
                        SendHexHeader(ZRINIT, rinit);
                        break;
                    case ZSINIT:
                        ReadSubpacket();
                        SendHexHeader(ZACK, Pos(0));
                        break;
                    case ZFILE:
                        if (ReadSubpacket() == null)
                        {
                            errors++;
                            SendHexHeader(ZNAK, Pos(0));
                        }
                        else if (done)
                            SendHexHeader(ZSKIP, Pos(0)); // one file is taken
                        else
                        {
                            if (file == null)
                            {
                                file = File.Create(path);
                                _transfer.FileBegun();
                            }
                            SendHexHeader(ZRPOS, Pos(pos));
                        }
                        break;
                    case ZDATA:
                        if (file == null || done)
                            SendHexHeader(ZRINIT, rinit);
                        else if (h.Position != pos || !ReceiveData(file, ref pos))
                        {
                            errors++;
                            SendHexHeader(ZRPOS, Pos(pos));
                        }
                        else
                            errors = 0;
                        break;
                    case ZEOF:
                        if (file != null && !done && h.Position != pos)
                        {
                            SendHexHeader(ZRPOS, Pos(pos));
                            break;
                        }
                        if (file != null && !done)
                        {
                            file.Dispose();
                            file = null;
                            done = true;
                            EndFile();
                        }
                        SendHexHeader(ZRINIT, rinit);
                        break;
                    case ZFIN:
                        SendHexHeader(ZFIN, Pos(0));
                        TryReadRaw(2, 1000); // the sender's "OO"
                        if (!done)
                            throw new IOException("The sender ended the session without a file.");
                        return;
                    case ZCAN:
                    case ZABORT:
                        throw new IOException("The sender ended the session.");
                }
            }
        }

        /// <summary>Takes the subpackets after a ZDATA header; false on a bad one.</summary>
        bool ReceiveData(FileStream file, ref long pos)
        {
            while (true)
            {
                int end;
                byte[] data = ReadSubpacket(out end);
                if (data == null)
                    return false;
                file.Write(data, 0, data.Length);
                pos += data.Length;
                _transfer.SetPosition(pos);
                switch (end)
                {
                    case ZCRCG:
                        break;
                    case ZCRCQ:
                        SendHexHeader(ZACK, Pos(pos));
                        break;
                    case ZCRCW:
                        SendHexHeader(ZACK, Pos(pos));
                        return true;
                    default: // ZCRCE
                        return true;
                }
            }
        }

        void EndFile()
        {
            FileEnded = true;
            _transfer.FileEnded();
        }

        // ---------------------------------------------------------------- writing frames

        static byte[] Pos(long pos)
        {
            return new byte[] { (byte)pos, (byte)(pos >> 8), (byte)(pos >> 16), (byte)(pos >> 24) };
        }

        void SendHexHeader(int type, byte[] p)
        {
            byte[] h = { (byte)type, p[0], p[1], p[2], p[3] };
            ushort crc = Crc16(h, h.Length, 0);
            StringBuilder s = new StringBuilder();
            s.Append("**").Append((char)ZDLE).Append((char)ZHEX);
            foreach (byte b in h)
                s.Append(b.ToString("x2"));
            s.Append((crc >> 8).ToString("x2")).Append((crc & 0xff).ToString("x2"));
            MemoryStream m = new MemoryStream();
            foreach (char c in s.ToString())
                m.WriteByte((byte)c);
            m.WriteByte(0x0D);
            m.WriteByte(0x8A);
            if (type != ZFIN && type != ZACK)
                m.WriteByte(XON);
            Write(m);
        }

        void SendBinaryHeader(int type, byte[] p)
        {
            byte[] h = { (byte)type, p[0], p[1], p[2], p[3] };
            ushort crc = Crc16(h, h.Length, 0);
            MemoryStream m = new MemoryStream();
            m.WriteByte(ZPAD);
            m.WriteByte(ZDLE);
            m.WriteByte(ZBIN);
            foreach (byte b in h)
                Escape(m, b);
            Escape(m, (byte)(crc >> 8));
            Escape(m, (byte)crc);
            Write(m);
        }

        void SendSubpacket(byte[] data, int count, int end)
        {
            MemoryStream m = new MemoryStream(count + count / 8 + 16);
            for (int i = 0; i < count; i++)
                Escape(m, data[i]);
            ushort crc = Crc16(data, count, 0);
            crc = Crc16(crc, (byte)end);
            m.WriteByte(ZDLE);
            m.WriteByte((byte)end);
            Escape(m, (byte)(crc >> 8));
            Escape(m, (byte)crc);
            if (end == ZCRCW)
                m.WriteByte(XON);
            Write(m);
        }

        static void Escape(MemoryStream m, byte b)
        {
            switch (b)
            {
                case ZDLE:
                case 0x10: case 0x90:
                case 0x11: case 0x91:
                case 0x13: case 0x93:
                case 0x0D: case 0x8D:
                    m.WriteByte(ZDLE);
                    m.WriteByte((byte)(b ^ 0x40));
                    break;
                default:
                    m.WriteByte(b);
                    break;
            }
        }

        void Write(MemoryStream m)
        {
            _conn.Write(m.GetBuffer(), 0, (int)m.Length);
        }

        /// <summary>Eight CANs and eight backspaces: the ZMODEM abort.</summary>
        void SendAbort()
        {
            try
            {
                if (!_conn.IsOpen)
                    return;
                byte[] abort = new byte[16];
                for (int i = 0; i < 8; i++)
                {
                    abort[i] = ZDLE;
                    abort[8 + i] = 0x08;
                }
                _conn.Write(abort, 0, abort.Length);
            }
            catch (Exception)
            {
            }
        }

        // ---------------------------------------------------------------- reading frames

        /// <summary>The next good header, or null when none came in time.</summary>
        Header TryReadHeader(int timeoutMilliseconds)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            try
            {
                int cans = 0;
                while (true)
                {
                    int c = Raw(deadline);
                    if (c == ZDLE)
                    {
                        if (++cans >= 5)
                            throw new IOException("The other side cancelled the session.");
                        continue;
                    }
                    cans = 0;
                    if (c != ZPAD)
                        continue;
                    do
                        c = Raw(deadline);
                    while (c == ZPAD);
                    if (c != ZDLE)
                        continue;
                    c = Raw(deadline);
                    Header h = null;
                    if (c == ZBIN)
                        h = ReadBinaryHeader(deadline);
                    else if (c == ZHEX)
                        h = ReadHexHeader(deadline);
                    if (h != null)
                        return h;
                }
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        Header ReadBinaryHeader(DateTime deadline)
        {
            byte[] b = new byte[7];
            for (int i = 0; i < 7; i++)
            {
                int c = ReadEscaped(deadline);
                if (c < 0 || c >= FrameEndMark)
                    return null;
                b[i] = (byte)c;
            }
            return MakeHeader(b);
        }

        Header ReadHexHeader(DateTime deadline)
        {
            byte[] b = new byte[7];
            for (int i = 0; i < 7; i++)
            {
                int hi = HexValue(Raw(deadline));
                int lo = HexValue(Raw(deadline));
                if (hi < 0 || lo < 0)
                    return null;
                b[i] = (byte)((hi << 4) | lo);
            }
            return MakeHeader(b);
        }

        static Header MakeHeader(byte[] b)
        {
            if (Crc16(b, 5, 0) != ((b[5] << 8) | b[6]))
                return null;
            Header h = new Header();
            h.Type = b[0];
            Array.Copy(b, 1, h.P, 0, 4);
            return h;
        }

        static int HexValue(int c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return -1;
        }

        byte[] ReadSubpacket()
        {
            int end;
            return ReadSubpacket(out end);
        }

        /// <summary>One data subpacket with a good CRC, or null.</summary>
        byte[] ReadSubpacket(out int end)
        {
            end = 0;
            MemoryStream data = new MemoryStream();
            ushort crc = 0;
            try
            {
                while (true)
                {
                    int c = ReadEscaped(DateTime.UtcNow.AddMilliseconds(HeaderTimeout));
                    if (c < 0 || data.Length > MaxSubpacket)
                        return null;
                    if (c >= FrameEndMark)
                    {
                        end = c & 0xFF;
                        crc = Crc16(crc, (byte)end);
                        int hi = ReadEscaped(DateTime.UtcNow.AddMilliseconds(HeaderTimeout));
                        int lo = ReadEscaped(DateTime.UtcNow.AddMilliseconds(HeaderTimeout));
                        if (hi < 0 || lo < 0 || hi >= FrameEndMark || lo >= FrameEndMark)
                            return null;
                        if (crc != ((hi << 8) | lo))
                            return null;
                        return data.ToArray();
                    }
                    data.WriteByte((byte)c);
                    crc = Crc16(crc, (byte)c);
                }
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        /// <summary>
        /// One byte with ZDLE escapes undone: a value, FrameEndMark | end for a subpacket end, or
        /// -1 for a bad escape. Raw XON/XOFF are skipped.
        /// </summary>
        int ReadEscaped(DateTime deadline)
        {
            int c;
            do
                c = Raw(deadline);
            while (IsFlowControl(c));
            if (c != ZDLE)
                return c;
            int cans = 1;
            while (true)
            {
                c = Raw(deadline);
                if (IsFlowControl(c))
                    continue;
                if (c != ZDLE)
                    break;
                if (++cans >= 5)
                    throw new IOException("The other side cancelled the session.");
            }
            if (cans > 1)
                return -1;
            if (c >= ZCRCE && c <= ZCRCW)
                return FrameEndMark | c;
            if (c == ZRUB0)
                return 0x7F;
            if (c == ZRUB1)
                return 0xFF;
            if ((c & 0x60) == 0x40)
                return c ^ 0x40;
            return -1;
        }

        static bool IsFlowControl(int c)
        {
            return c == XON || c == XOFF || c == (XON | 0x80) || c == (XOFF | 0x80);
        }

        /// <summary>One byte as it came; TimeoutException past the deadline.</summary>
        int Raw(DateTime deadline)
        {
            while (true)
            {
                if (_transfer.Cancelled)
                    throw new OperationCanceledException();
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                    throw new TimeoutException();
                int c = _conn.ReadByte(Math.Min(left, 250));
                if (c >= 0)
                    return c;
                if (!_conn.IsOpen)
                    throw new IOException("The port was closed.");
            }
        }

        void TryReadRaw(int count, int timeoutMilliseconds)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            try
            {
                for (int i = 0; i < count; i++)
                    Raw(deadline);
            }
            catch (TimeoutException)
            {
            }
        }

        // ---------------------------------------------------------------- CRC-16 (XMODEM, 0x1021)

        static ushort Crc16(byte[] data, int count, ushort crc)
        {
            for (int i = 0; i < count; i++)
                crc = Crc16(crc, data[i]);
            return crc;
        }

        static ushort Crc16(ushort crc, byte b)
        {
            crc ^= (ushort)(b << 8);
            for (int i = 0; i < 8; i++)
                crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            return crc;
        }
    }
}
