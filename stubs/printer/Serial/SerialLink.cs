// Stand-in printer for tests and manual runs (it replaces a real printer): the printer's serial
// line. With --serial-link it makes a pseudo-terminal, links the given path to its slave end
// (the device the program's COMn is mapped to, e.g. QUABEDOR_COM1=<path>) and reads and writes
// the master end. The baud rate the program puts on the slave (stty) is read back from the
// master before each chunk: at another baud rate than the printer's nothing comes through, as
// with a real printer, so the program's baud probing finds the printer's rate. Data bits and
// parity cannot be seen (Linux keeps a pseudo-terminal at 8 bits without parity whatever stty
// asks), so the host is taken to use the printer's framing; LineFrames would carry characters
// between two different framings. With --tty an existing terminal device is used as it is
// (e.g. one end of a socat pair); its far end cannot be seen, so every character comes through.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Quabedor.StandIn.Printer.Languages;

namespace Quabedor.StandIn.Printer.Serial
{
    public class SerialLink : IDisposable
    {
        readonly StandInPrinter _printer;
        readonly object _writeLock = new object();
        int _fd = -1;          // master (or the --tty device): what the printer reads and writes
        int _slaveFd = -1;     // kept open so the master does not hang up while the program is away
        bool _checkSettings;
        string _link;
        Thread _thread;
        volatile bool _stopping;
        LanguageSession _session;

        public SerialLink(StandInPrinter printer)
        {
            _printer = printer;
        }

        /// <summary>The device the host opens: the slave of the pseudo-terminal, or the --tty path.</summary>
        public string DevicePath { get; private set; }

        public void Start()
        {
            PrinterOptions o = _printer.Options;
            if (!string.IsNullOrEmpty(o.SerialLink))
            {
                _fd = Native.posix_openpt(Native.O_RDWR | Native.O_NOCTTY);
                if (_fd < 0 || Native.grantpt(_fd) != 0 || Native.unlockpt(_fd) != 0)
                    throw new IOException("Cannot make a pseudo-terminal: " + new Win32Exception(Marshal.GetLastWin32Error()).Message);
                var name = new byte[256];
                if (Native.ptsname_r(_fd, name, (IntPtr)name.Length) != 0)
                    throw new IOException("ptsname failed.");
                DevicePath = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
                _slaveFd = Native.open(DevicePath, Native.O_RDWR | Native.O_NOCTTY);
                if (_slaveFd < 0)
                    throw new IOException("Cannot open " + DevicePath + ".");
                // Until the program sets the line, the slave is raw at the printer's settings.
                Native.SetRaw(_slaveFd, LineSettings.FromPrinter(_printer));
                _checkSettings = true;
                _link = o.SerialLink;
                if (File.Exists(_link) || IsSymlink(_link))
                    File.Delete(_link);
                if (Native.symlink(DevicePath, _link) != 0)
                    throw new IOException("Cannot link " + _link + " to " + DevicePath + ".");
            }
            else
            {
                DevicePath = o.Tty;
                _fd = Native.open(o.Tty, Native.O_RDWR | Native.O_NOCTTY | Native.O_NONBLOCK);
                if (_fd < 0)
                    throw new IOException("Cannot open " + o.Tty + ": " + new Win32Exception(Marshal.GetLastWin32Error()).Message);
                Native.SetRaw(_fd, LineSettings.FromPrinter(_printer));
                _checkSettings = false;
            }
            _session = _printer.CreateLanguageSession("serial", Send);
            _thread = new Thread(Loop) { IsBackground = true, Name = "stand-in printer serial " + DevicePath };
            _thread.Start();
        }

        static bool IsSymlink(string path)
        {
            try { return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// The host's line settings now, or null when they cannot be seen: its baud rate, with
        /// the printer's framing (a pseudo-terminal does not keep data bits and parity).
        /// </summary>
        LineSettings HostSettings()
        {
            if (!_checkSettings)
                return null;
            LineSettings seen = Native.GetSettings(_fd);
            if (seen == null)
                return null;
            LineSettings host = LineSettings.FromPrinter(_printer);
            host.Baud = seen.Baud;
            return host;
        }

        void Loop()
        {
            var buffer = new byte[4096];
            var fds = new Native.PollFd[1];
            while (!_stopping)
            {
                fds[0].fd = _fd;
                fds[0].events = Native.POLLIN;
                fds[0].revents = 0;
                int r = Native.poll(fds, 1, 200);
                if (_stopping)
                    return;
                if (r <= 0)
                    continue;
                if ((fds[0].revents & Native.POLLIN) == 0)
                {
                    // A hang-up with nothing to read (a --tty whose far end went away).
                    Thread.Sleep(100);
                    continue;
                }
                long n = (long)Native.read(_fd, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                LineSettings host = HostSettings();
                LineSettings printer = LineSettings.FromPrinter(_printer);
                var understood = new MemoryStream();
                for (int i = 0; i < n; i++)
                {
                    int b = host == null ? buffer[i] : LineFrames.Carry(buffer[i], host, printer);
                    if (b >= 0)
                        understood.WriteByte((byte)b);
                }
                if (host != null && !host.SameAs(printer))
                    _printer.Trace("serial", "!!", string.Format("{0} byte(s) at {1}, the printer is at {2}: {3} understood", n, host, printer, understood.Length));
                if (understood.Length == 0)
                    continue;
                byte[] data = understood.ToArray();
                _printer.RecordData("serial", data, data.Length);
                try
                {
                    _session.Feed(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    _printer.Trace("serial", "!!", "session failed: " + ex);
                }
            }
        }

        /// <summary>Writes a reply, each character as the host's UART would read it.</summary>
        void Send(byte[] bytes)
        {
            LineSettings host = HostSettings();
            LineSettings printer = LineSettings.FromPrinter(_printer);
            var ms = new MemoryStream();
            foreach (byte b in bytes)
            {
                int c = host == null ? b : LineFrames.Carry(b, printer, host);
                if (c >= 0)
                    ms.WriteByte((byte)c);
            }
            byte[] data = ms.ToArray();
            lock (_writeLock)
            {
                int off = 0;
                while (off < data.Length && !_stopping)
                {
                    var chunk = new byte[data.Length - off];
                    Buffer.BlockCopy(data, off, chunk, 0, chunk.Length);
                    long w = (long)Native.write(_fd, chunk, (IntPtr)chunk.Length);
                    if (w <= 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    off += (int)w;
                }
            }
        }

        public void Dispose()
        {
            _stopping = true;
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(2000);
            if (_fd >= 0) Native.close(_fd);
            if (_slaveFd >= 0) Native.close(_slaveFd);
            _fd = _slaveFd = -1;
            if (_link != null)
            {
                try { File.Delete(_link); } catch { }
            }
        }
    }

    /// <summary>Baud rate, data bits, parity (N, E, O, M, S) and stop bits of one end of the line.</summary>
    public class LineSettings
    {
        public int Baud;
        public int DataBits;
        public char Parity;
        public int StopBits;

        public static LineSettings FromPrinter(StandInPrinter printer)
        {
            string parity = printer.GetSetting(StandInPrinter.SerialParityKey) ?? "NONE";
            return new LineSettings
            {
                Baud = ParseInt(printer.GetSetting(StandInPrinter.SerialBaudKey), 9600),
                DataBits = ParseInt(printer.GetSetting(StandInPrinter.SerialDataBitsKey), 8),
                Parity = parity.Length > 0 ? char.ToUpperInvariant(parity[0]) : 'N',
                StopBits = ParseInt(printer.GetSetting(StandInPrinter.SerialStopBitsKey), 1),
            };
        }

        static int ParseInt(string s, int fallback)
        {
            int v;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : fallback;
        }

        public bool SameAs(LineSettings o)
        {
            return Baud == o.Baud && DataBits == o.DataBits && Parity == o.Parity && StopBits == o.StopBits;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Baud, char.ToLowerInvariant(Parity), DataBits, StopBits);
        }
    }

    /// <summary>What a character sent with one end's settings becomes at the other end.</summary>
    public static class LineFrames
    {
        /// <summary>
        /// The character the receiver reads, or -1 when it reads none (another baud rate, a
        /// framing or parity error). The sender's frame is start bit, data bits (low first),
        /// parity bit, stop bits; the line is idle (1) after it.
        /// </summary>
        public static int Carry(byte b, LineSettings sender, LineSettings receiver)
        {
            if (sender.Baud != receiver.Baud)
                return -1;
            var bits = new System.Collections.Generic.List<int> { 0 };
            int ones = 0;
            for (int i = 0; i < sender.DataBits; i++)
            {
                int bit = (b >> i) & 1;
                ones += bit;
                bits.Add(bit);
            }
            int parity = ParityBit(sender.Parity, ones);
            if (parity >= 0)
                bits.Add(parity);
            for (int i = 0; i < sender.StopBits; i++)
                bits.Add(1);

            Func<int, int> at = i => i < bits.Count ? bits[i] : 1;
            int value = 0, got = 0;
            int pos = 1;
            for (int i = 0; i < receiver.DataBits; i++, pos++)
            {
                int bit = at(pos);
                got += bit;
                value |= bit << i;
            }
            int expected = ParityBit(receiver.Parity, got);
            if (expected >= 0)
            {
                if (at(pos) != expected)
                    return -1;
                pos++;
            }
            if (at(pos) != 1)
                return -1;
            return value;
        }

        /// <summary>The parity bit for a count of ones, or -1 without parity.</summary>
        static int ParityBit(char parity, int ones)
        {
            switch (parity)
            {
                case 'E': return ones % 2;
                case 'O': return 1 - ones % 2;
                case 'M': return 1;
                case 'S': return 0;
                default: return -1;
            }
        }
    }

    /// <summary>The C library calls the serial line needs (Linux).</summary>
    static class Native
    {
        public const int O_RDWR = 2;
        public const int O_NOCTTY = 0x100;
        public const int O_NONBLOCK = 0x800;
        public const short POLLIN = 1;

        const uint CSIZE = 0x30, CS5 = 0x00, CS6 = 0x10, CS7 = 0x20, CSTOPB = 0x40, PARENB = 0x100, PARODD = 0x200, CMSPAR = 0x40000000;
        const int CflagOffset = 8;

        [StructLayout(LayoutKind.Sequential)]
        public struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] public static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] public static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int ptsname_r(int fd, byte[] buf, IntPtr buflen);
        [DllImport("libc", SetLastError = true)] public static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] public static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] public static extern int symlink(string target, string linkpath);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern uint cfgetospeed(byte[] termios);
        [DllImport("libc")] static extern int cfsetspeed(byte[] termios, uint speed);

        static readonly int[,] Speeds =
        {
            { 300, 7 }, { 600, 8 }, { 1200, 9 }, { 2400, 11 }, { 4800, 12 }, { 9600, 13 }, { 19200, 14 },
            { 38400, 15 }, { 57600, 0x1001 }, { 115200, 0x1002 }, { 230400, 0x1003 },
        };

        static int BaudOf(uint code)
        {
            for (int i = 0; i < Speeds.GetLength(0); i++)
                if (Speeds[i, 1] == code) return Speeds[i, 0];
            return 0;
        }

        static uint CodeOf(int baud)
        {
            for (int i = 0; i < Speeds.GetLength(0); i++)
                if (Speeds[i, 0] == baud) return (uint)Speeds[i, 1];
            return 13;
        }

        /// <summary>The settings of the terminal (for a master: of its slave).</summary>
        public static LineSettings GetSettings(int fd)
        {
            var t = new byte[128];
            if (tcgetattr(fd, t) != 0)
                return null;
            uint cflag = BitConverter.ToUInt32(t, CflagOffset);
            var s = new LineSettings { Baud = BaudOf(cfgetospeed(t)) };
            uint size = cflag & CSIZE;
            s.DataBits = size == CS5 ? 5 : size == CS6 ? 6 : size == CS7 ? 7 : 8;
            s.StopBits = (cflag & CSTOPB) != 0 ? 2 : 1;
            if ((cflag & PARENB) == 0)
                s.Parity = 'N';
            else if ((cflag & CMSPAR) != 0)
                s.Parity = (cflag & PARODD) != 0 ? 'M' : 'S';
            else
                s.Parity = (cflag & PARODD) != 0 ? 'O' : 'E';
            return s;
        }

        /// <summary>Raw mode (no echo, no line editing) at the given settings.</summary>
        public static void SetRaw(int fd, LineSettings s)
        {
            var t = new byte[128];
            if (tcgetattr(fd, t) != 0)
                return;
            cfmakeraw(t);
            cfsetspeed(t, CodeOf(s.Baud));
            uint cflag = BitConverter.ToUInt32(t, CflagOffset);
            cflag &= ~(CSIZE | CSTOPB | PARENB | PARODD | CMSPAR);
            cflag |= s.DataBits == 7 ? CS7 : CSIZE;
            if (s.StopBits == 2) cflag |= CSTOPB;
            switch (s.Parity)
            {
                case 'E': cflag |= PARENB; break;
                case 'O': cflag |= PARENB | PARODD; break;
                case 'M': cflag |= PARENB | PARODD | CMSPAR; break;
                case 'S': cflag |= PARENB | CMSPAR; break;
            }
            BitConverter.GetBytes(cflag).CopyTo(t, CflagOffset);
            tcsetattr(fd, 0, t);
        }
    }
}
