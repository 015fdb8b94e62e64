// Stand-in for CommStudio's Transfer (CommStudio.Transfers), written from this project's callers
// (SaxZModemFileTransfer, SerialFileTransfer); not the vendor's code.
//
// Upload and Download start a ZMODEM session (Zmodem.cs) on a background thread over the
// Connection and return at once. The caller learns the outcome from the events: BeginSession,
// BeginFile, PositionChanged (Position = bytes of the file done), EndFile, EndSession. EndFile
// and EndSession are raised whether the file went through or not (failure, Cancel), so a
// caller waiting for EndFile never waits for ever.
using System;
using System.Threading;
using CommStudio.Connections;

namespace CommStudio.Transfers
{
    public enum TransferProtocol
    {
        Zmodem
    }

    public class Transfer
    {
        public delegate void EndFileEventHandler(object sender, EndFileEventArgs e);

        public class EndFileEventArgs : EventArgs
        {
        }

        public event EventHandler BeginSession;
        public event EventHandler BeginFile;
        public event EventHandler PositionChanged;
        public event EndFileEventHandler EndFile;
        public event EventHandler EndSession;

        Thread _worker;
        volatile bool _cancel;
        long _position;

        public Transfer()
        {
            Protocol = TransferProtocol.Zmodem;
        }

        /// <summary>The open connection the files go over.</summary>
        public Connection Connection { get; set; }

        public TransferProtocol Protocol { get; set; }

        /// <summary>Kept only: this stand-in shows no status window.</summary>
        public bool AutoShowStatusDialog { get; set; }

        /// <summary>Bytes of the current file sent or received so far.</summary>
        public long Position
        {
            get { return Interlocked.Read(ref _position); }
        }

        /// <summary>Sends the file to the device (the device runs a ZMODEM receiver).</summary>
        public void Upload(string localPath)
        {
            Start(delegate(Zmodem z) { z.Send(localPath); });
        }

        /// <summary>
        /// Receives one file from the device (the device runs a ZMODEM sender) into localPath.
        /// </summary>
        public void Download(string localPath)
        {
            Start(delegate(Zmodem z) { z.Receive(localPath); });
        }

        /// <summary>Stops a running session; the device is sent the ZMODEM abort sequence.</summary>
        public void Cancel()
        {
            _cancel = true;
        }

        void Start(Action<Zmodem> session)
        {
            if (Connection == null)
                throw new InvalidOperationException("Transfer.Connection is not set.");
            if (_worker != null && _worker.IsAlive)
                throw new InvalidOperationException("A transfer is already running.");
            _cancel = false;
            Interlocked.Exchange(ref _position, 0);
            Zmodem z = new Zmodem(Connection, this);
            _worker = new Thread(delegate()
            {
                Raise(BeginSession);
                try
                {
                    session(z);
                }
                catch (Exception)
                {
                    // The session failed or was cancelled; the ends below still come.
                }
                if (!z.FileEnded)
                    FileEnded();
                Raise(EndSession);
            });
            _worker.IsBackground = true;
            _worker.Name = "ZMODEM transfer";
            _worker.Start();
        }

        internal bool Cancelled
        {
            get { return _cancel; }
        }

        internal void FileBegun()
        {
            Raise(BeginFile);
        }

        internal void SetPosition(long position)
        {
            Interlocked.Exchange(ref _position, position);
            Raise(PositionChanged);
        }

        internal void FileEnded()
        {
            EndFileEventHandler handler = EndFile;
            if (handler != null)
            {
                try { handler(this, new EndFileEventArgs()); }
                catch (Exception) { } // a subscriber's failure must not end the session thread
            }
        }

        void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                try { handler(this, EventArgs.Empty); }
                catch (Exception) { }
            }
        }
    }
}
