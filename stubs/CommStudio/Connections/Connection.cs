// Stand-in for CommStudio's Connection base class (CommStudio.Connections), written from this
// project's callers (SaxSerialPort, SaxZModemFileTransfer, FensanorScanEngine); not the vendor's code.
//
// A Connection is a byte stream to a device. Open starts a background thread that reads what
// the device sends into a receive buffer and raises DataAvailable; Read and Available take from
// that buffer. Writes go straight to the device on the calling thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace CommStudio.Connections
{
    public abstract class Connection : IDisposable
    {
        public delegate void DataAvailableEventHandler(object sender, EventArgs e);
        public delegate void DeviceErrorEventHandler(object sender, CommErrorEventArgs e);

        /// <summary>Raised on a device read or write failure.</summary>
        public class CommErrorEventArgs : EventArgs
        {
        }

        /// <summary>Raised on the reader thread each time bytes arrive.</summary>
        public event DataAvailableEventHandler DataAvailable;
        /// <summary>Raised when reading from or writing to the device fails.</summary>
        public event DeviceErrorEventHandler DeviceError;

        readonly object _lock = new object();
        readonly Queue<byte> _received = new Queue<byte>();
        Stream _input;
        Stream _output;
        Thread _reader;
        volatile bool _open;
        int _unwritten;
        int _writeTimeOut = 5000;

        /// <summary>Opens the device, returning one stream to read from and one to write to.</summary>
        protected abstract void OpenDevice(out Stream input, out Stream output);

        /// <summary>Milliseconds a write may take before it fails; 0 or less waits for ever.</summary>
        public int WriteTimeOut
        {
            get { return _writeTimeOut; }
            set { _writeTimeOut = value; }
        }

        public bool IsOpen
        {
            get { return _open; }
        }

        /// <summary>Bytes received and not read yet.</summary>
        public int Available
        {
            get { lock (_lock) return _received.Count; }
        }

        /// <summary>Bytes handed to Write that have not reached the device yet.</summary>
        public int Unwritten
        {
            get { return _unwritten; }
        }

        public void Open()
        {
            if (_open)
                throw new IOException("AlreadyOpen");
            Stream input, output;
            OpenDevice(out input, out output);
            lock (_lock) _received.Clear();
            _input = input;
            _output = output;
            _open = true;
            _reader = new Thread(ReadLoop);
            _reader.IsBackground = true;
            _reader.Name = "CommStudio reader";
            _reader.Start();
        }

        public void Close()
        {
            if (!_open)
                return;
            _open = false;
            // The device is set to return from a read within 0.1 s, so the reader sees _open
            // cleared and ends.
            if (_reader != null && _reader != Thread.CurrentThread)
                _reader.Join(2000);
            _reader = null;
            try { _output.Dispose(); } catch (Exception) { }
            try { _input.Dispose(); } catch (Exception) { }
            _input = _output = null;
            lock (_lock) Monitor.PulseAll(_lock);
        }

        public void Dispose()
        {
            Close();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int n = 0;
            lock (_lock)
            {
                while (n < count && _received.Count > 0)
                    buffer[offset + n++] = _received.Dequeue();
            }
            return n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            Stream output = _output;
            if (!_open || output == null)
                throw new InvalidOperationException("The port is not open.");
            _unwritten = count;
            try
            {
                Action write = delegate { output.Write(buffer, offset, count); output.Flush(); };
                IAsyncResult pending = write.BeginInvoke(null, null);
                int timeout = _writeTimeOut > 0 ? _writeTimeOut : Timeout.Infinite;
                if (!pending.AsyncWaitHandle.WaitOne(timeout))
                {
                    RaiseDeviceError();
                    throw new TimeoutException("Write to the port timed out.");
                }
                write.EndInvoke(pending);
            }
            catch (IOException)
            {
                RaiseDeviceError();
                throw;
            }
            finally
            {
                _unwritten = 0;
            }
        }

        public void Write(byte value)
        {
            Write(new byte[] { value }, 0, 1);
        }

        /// <summary>Writes the text as bytes of the system's default code page.</summary>
        public void Write(string text)
        {
            byte[] data = Encoding.Default.GetBytes(text);
            Write(data, 0, data.Length);
        }

        /// <summary>Writes are complete when Write returns, so this only pushes the stream.</summary>
        public void Flush()
        {
            Flush(false, _writeTimeOut);
        }

        /// <summary>
        /// Pushes out what was written; when discardInput is true the receive buffer is emptied
        /// too. Writes finish inside Write, so timeoutMilliseconds is never waited out.
        /// </summary>
        public void Flush(bool discardInput, int timeoutMilliseconds)
        {
            Stream output = _output;
            if (output != null)
                output.Flush();
            if (discardInput)
                lock (_lock) _received.Clear();
        }

        /// <summary>
        /// Takes one received byte, waiting up to timeoutMilliseconds; -1 when none came or the
        /// connection closed. Used by the file transfer.
        /// </summary>
        internal int ReadByte(int timeoutMilliseconds)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            lock (_lock)
            {
                while (_received.Count == 0)
                {
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0 || !_open)
                        return -1;
                    Monitor.Wait(_lock, left);
                }
                return _received.Dequeue();
            }
        }

        void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            Stream input = _input;
            while (_open)
            {
                int n;
                try
                {
                    n = input.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    if (_open)
                        RaiseDeviceError();
                    return;
                }
                if (n <= 0)
                {
                    Thread.Sleep(10); // no byte within the device's read time
                    continue;
                }
                lock (_lock)
                {
                    for (int i = 0; i < n; i++)
                        _received.Enqueue(buffer[i]);
                    Monitor.PulseAll(_lock);
                }
                DataAvailableEventHandler handler = DataAvailable;
                if (handler != null)
                {
                    try { handler(this, EventArgs.Empty); }
                    catch (Exception) { } // a subscriber's failure must not end the reader
                }
            }
        }

        void RaiseDeviceError()
        {
            DeviceErrorEventHandler handler = DeviceError;
            if (handler != null)
            {
                try { handler(this, new CommErrorEventArgs()); }
                catch (Exception) { }
            }
        }
    }
}
