// Stand-in for CommStudio's SerialConnection, SerialOptions, Parity and CommStopBits
// (CommStudio.Connections), written from this project's callers; not the vendor's code.
//
// Which device a port name opens (see SerialPorts.cs): the environment variable
// QUABEDOR_COM<n> holds the device path for COM<n>, e.g. QUABEDOR_COM3=/dev/pts/5; without it
// COM<n> is /dev/ttyS<n-1>. A port name that starts with '/' is taken as a device path itself.
//
// The device is opened as a FileStream. On Unix (Mono) it is first set with
// `stty -F <path> ...`: raw bytes, no echo, a read that returns after 0.1 s without data, and
// then the baud rate, data bits, parity, stop bits and flow control of the options.
using System;
using System.Diagnostics;
using System.IO;

namespace CommStudio.Connections
{
    public enum Parity
    {
        None,
        Odd,
        Even,
        Mark,
        Space
    }

    public enum CommStopBits
    {
        One,
        OnePointFive,
        Two
    }

    public class SerialOptions
    {
        public SerialOptions()
            : this("COM1", 9600, Parity.None)
        {
        }

        public SerialOptions(string portName, int baudRate, Parity parity)
        {
            PortName = portName;
            BaudRate = baudRate;
            Parity = parity;
            DataBits = 8;
            StopBits = CommStopBits.One;
        }

        /// <summary>"COM1", "COM2", ... or a device path.</summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        /// <summary>5 to 8.</summary>
        public int DataBits { get; set; }
        public CommStopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public bool FlowControlCtsRts { get; set; }
        /// <summary>Kept, but stty has no DSR/DTR handshake, so it is not applied.</summary>
        public bool FlowControlDsrDtr { get; set; }
        public bool FlowControlXonXoff { get; set; }

        internal SerialOptions Copy()
        {
            return (SerialOptions)MemberwiseClone();
        }
    }

    public class SerialConnection : Connection
    {
        SerialOptions _options = new SerialOptions();
        string _openPath;

        /// <summary>The options in use; setting them is SetOptions.</summary>
        public SerialOptions Options
        {
            get { return _options; }
            set { SetOptions(value); }
        }

        /// <summary>
        /// Takes a copy of the options: later changes to the object reach the port only through
        /// another SetOptions. While open, the new line settings are applied at once.
        /// </summary>
        public void SetOptions(SerialOptions options)
        {
            _options = options.Copy();
            if (IsOpen && _openPath != null)
                ApplyLineSettings(_openPath, _options);
        }

        /// <summary>
        /// Kept only: Linux raises RTS when the device is opened, and stty cannot set the line by
        /// itself.
        /// </summary>
        public bool Rts { get; set; }

        protected override void OpenDevice(out Stream input, out Stream output)
        {
            string path = SerialPorts.DevicePath(_options.PortName);
            if (!File.Exists(path))
                throw new IOException("No device " + path + " for port " + _options.PortName + ".");
            // Settings first: without clocal, opening a real serial line could wait for carrier.
            ApplyLineSettings(path, _options);
            input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            try
            {
                output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
            catch
            {
                input.Dispose();
                throw;
            }
            _openPath = path;
        }

        static void ApplyLineSettings(string path, SerialOptions o)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            // Two runs: a speed the device refuses must not keep raw mode and the read time
            // from being set.
            Stty(path, "raw -echo min 0 time 1 clocal cread");
            string parity;
            switch (o.Parity)
            {
                case Parity.Odd: parity = "parenb parodd -cmspar"; break;
                case Parity.Even: parity = "parenb -parodd -cmspar"; break;
                case Parity.Mark: parity = "parenb parodd cmspar"; break;
                case Parity.Space: parity = "parenb -parodd cmspar"; break;
                default: parity = "-parenb"; break;
            }
            string line = string.Format("{0} cs{1} {2} {3} {4} {5}",
                o.BaudRate,
                o.DataBits,
                parity,
                o.StopBits == CommStopBits.One ? "-cstopb" : "cstopb",
                o.FlowControlCtsRts ? "crtscts" : "-crtscts",
                o.FlowControlXonXoff ? "ixon ixoff" : "-ixon -ixoff");
            Stty(path, line);
        }

        /// <summary>
        /// Runs stty on the device. A device that is no terminal refuses it, and is used as it is.
        /// </summary>
        static void Stty(string path, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("stty", "-F \"" + path + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            try
            {
                using (Process p = Process.Start(info))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit(5000);
                }
            }
            catch (Exception)
            {
                // stty missing: the device keeps its settings.
            }
        }
    }
}
