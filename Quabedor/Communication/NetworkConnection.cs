/*
 * Sends and receives bytes over the network through an INetworkPort built for a numeric IP address
 * and port, and forwards the port's open, close and receive events to its own listeners with this
 * connection as sender. Send marks the connection busy under a lock and hands the payload to SendA
 * on a thread-pool delegate. SendA cuts the payload into blocks of the port's OutBufferSize,
 * raises DataSent after each block, and waits for the port's ReadyToSend event before writing the
 * next one. _busy, _abort and _readyToSend are shared between the calling thread, the send thread
 * and the port's callbacks. Errors during a transfer are reported through the Error event rather
 * than thrown, and host or port can be changed only while the port is closed.
 */
using System;
using System.Text;
using nsoftware.IPWorks;
using nsoftware.IPWorksSSL;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Resources;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.Communication
{
    public class NetworkConnection : IConnection
    {
        /// <summary>
        /// Created once in the constructor and never reassigned, so every property, open, close and
        /// send goes through this single port object.
        /// </summary>
        INetworkPort _port = null;

        /// <summary>
        /// Indicates that the port is ready to accept new data to be sent
        /// </summary>
        bool _readyToSend = false;
        /// <summary>
        /// Set by Send before the worker starts and cleared in SendA's finally block, so IsBusy
        /// stays true for the whole transfer, including the wait after the last block.
        /// </summary>
        bool _busy = false;
        /// <summary>
        /// SendA polls this flag before each block, so an abort takes effect at the next block
        /// boundary and not in the middle of a port write.
        /// </summary>
        bool _abort = false;

        int _lastBlockSize;
        /// <summary>
        /// Running count of bytes handed to the port in the current transfer; it is the second
        /// value reported in each DataSent event.
        /// </summary>
        int _bytesSent;

        private delegate void SendDelegate(byte[] dataToSend);

        private static BooleanSwitch coreNetworkCommunicationSwitch =
            new BooleanSwitch("coreNetworkCommunicationSwitch", "coreNetworkCommunicationSwitch");

        #region Public properties
        public NetworkConnection(string remoteAddress, int remotePort)
        {
            try
            {
                // Parse serves only as a check and its result is discarded. A host name that is
                // not a literal IP address fails here, and the parse error is kept as the inner
                // exception of the localized one.
                System.Net.IPAddress.Parse(remoteAddress);
            }
            catch (Exception ex)
            {
                throw new Exception(Globals.GetString("NetworkConnection_InvalidIPAddressException"), ex);
            }

            // Handlers are attached before any Open call, so no port event can be missed.
            _port = new IpWorksNetworkPort(remoteAddress, remotePort);
            _port.DataReceive += new DataReceiveHandler (_port_DataReceive);
            _port.Error += new ErrorHandler(_port_Error);
            _port.PortClose += new PortCloseHandler(_port_PortClose);
            _port.PortOpen +=new PortOpenHandler(_port_PortOpen);
            _port.ReadyToSend += new EventHandler(_port_ReadyToSend);
        } // NetworkConnection

        public string RemoteHost
        {
            get
            {
                return _port.RemoteHost;
            } // get
            set
            {
                // Changing the endpoint of an open port is refused with error code 4; Close must
                // be called first.
                if (_port.IsOpen())
                {
                    throw new NetworkPortException("Illegal operation when port is open", 4, null);
                } // if
                _port.RemoteHost = value;
            } // set
        } // RemoteHost

        public int RemotePort
        {
            get
            {
                return _port.RemotePort;
            } // get
            set
            {
                if (_port.IsOpen())
                {
                    throw new NetworkPortException("Illegal operation when port is open", 4, null);
                } // if
                _port.RemotePort = value;
            } // set
        } // RemotePort

        #endregion

        #region IConnection Members

        public event DataReceiveHandler DataReceive;
        public event ErrorHandler Error;
        public event DataSendHandler DataSent;
        public event PortOpenHandler PortOpen;
        public event PortCloseHandler PortClose;

        [DebuggerStepThrough()]
        public bool IsBusy()
        {
            return _busy;
        } // IsBusy

        [DebuggerStepThrough()]
        public void Open()
        {
            if (_port.IsOpen())
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(new Exception(Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"))));
                throw new Exception(Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"));
            }

            // Cleared before opening so that a ReadyToSend left over from an earlier connection
            // cannot let the first block skip its wait.
            _readyToSend = false;
            _port.Open();
        } // Open

        [DebuggerStepThrough()]
        public void Abort()
        {
            // Only a running send is flagged. An Abort made while idle leaves _abort clear, so it
            // cannot cancel the next send.
            if (_busy)
                _abort = true;
        }

        [DebuggerStepThrough()]
        public ConnectionTypes Type()
        {
            return ConnectionTypes.Network;
        }

        [DebuggerStepThrough()]
        public void Close()
        {
            if (_port.IsOpen())
                _port.Close();
        } // Close

        [DebuggerStepThrough()]
        public bool IsOpen()
        {
            return _port.IsOpen();
        } // IsOpen

        [DebuggerStepThrough()]
        public void Send(byte[] dataToSend)
        {
            SendDelegate del = new SendDelegate(SendA);
            // A send already under way or already queued is rejected; the flag is set here under
            // the lock so two calls made close together cannot both pass this check.
            lock (this)
            {
                if (_busy)
                    throw new ApplicationException(Globals.GetString("Port_Is_Busy_Exception"));
                _busy = true;
            }
            // BeginInvoke runs SendA on a thread-pool thread and returns at once. Progress and
            // errors arrive later through DataSent and Error, and SendingNotifyCompleted ends the
            // call.
            del.BeginInvoke(dataToSend, new AsyncCallback(SendingNotifyCompleted), del);
        } // Send

        /// <summary>
        /// Text is sent as UTF-8. Any exception from encoding or from the busy check is reported
        /// through the Error event, so this overload never throws.
        /// </summary>
        public void Send(string dataToSend)
        {
            try
            {
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(dataToSend);
                Send(buf);
            }
            catch (Exception ex)
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(ex));
            }
        }

        private void SendA(byte[] dataToSend)
        {
            long pos = 0;
            long memoryStreamLength = 0;
            byte[] buf = null;
            long numOfBytesToRead = 0;

            System.IO.MemoryStream ms = new MemoryStream(dataToSend);
            memoryStreamLength = ms.Length;

            try
            {
                _busy = true;

                do
                {
                    // The abort exception reaches the outer catch, which reports it through Error;
                    // the finally block then clears _busy.
                    if (_abort)
                    {
                        _abort = false;
                        throw new ApplicationException(Globals.GetString("NetworkConnection_Send_OperationAborted"));
                    }

                    try
                    {
                        _readyToSend = false;
                        // Example: with an OutBufferSize of 1000 and a 2500-byte payload, the
                        // blocks are 1000, 1000 and 500 bytes, and DataSent reports 1000, 2000 and
                        // 2500 of 2500.
                        if (memoryStreamLength - pos > _port.OutBufferSize)
                        {
                            numOfBytesToRead = _port.OutBufferSize;
                            buf = new byte[numOfBytesToRead];
                            ms.Read(buf, 0, (int)numOfBytesToRead);

                        }
                        else
                        {
                            numOfBytesToRead = memoryStreamLength - pos;
                            buf = new byte[numOfBytesToRead];
                            ms.Read(buf, 0, (int)numOfBytesToRead);
                        }

                        _port.Send(buf);

                        _lastBlockSize = (int)numOfBytesToRead;

                        // Read has already moved the stream forward. Setting Position from pos
                        // keeps the stream and pos in step for the loop test.
                        ms.Position = pos + numOfBytesToRead;
                        pos = ms.Position;

                        lock (this)
                        {
                            _bytesSent = (int)ms.Position;
                        }

                        if (DataSent != null)
                        {
                            // Handlers run on the send thread, not on the thread that called Send.
                            this.DataSent(this, new DataSendEventArgs((int)memoryStreamLength, _bytesSent));
                        }

                        // Waits with no timeout for the port to accept more data or to close; if
                        // ReadyToSend never fires while the port stays open, the loop and the busy
                        // flag stay set.
                        while (!_readyToSend && _port.IsOpen())
                        {
                            System.Threading.Thread.Sleep(20);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Error != null)
                            Error(this, new ErrorEventArgs(ex));
                        // A failure in any block ends the whole transfer once it has been
                        // reported; the finally block still clears _busy.
                        return;
                    }
                } while (pos < ms.Length);
            }
            catch (Exception ex)
            {
                if (Error != null)
                    Error(this, new ErrorEventArgs(ex));
            }
            finally
            {
                _busy = false;
            }
        }

        [DebuggerStepThrough()]
        public void ChangeSettings(IConnectionInfo connectionInfo)
        {
            if (_port.IsOpen())
                throw new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"));

            // Only NetworkInfo is accepted. Unlike the constructor, this path does not check that
            // the address is a numeric IP address.
            if (!(connectionInfo is NetworkInfo))
                throw new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_OnlyNetworkInfoSupported"));

            NetworkInfo networkInfo = (NetworkInfo)connectionInfo;

            _port.RemoteHost = networkInfo.IPAddress;
            _port.RemotePort = networkInfo.Port;
        } // ChangeSettings

        public Shared.IConnectionInfo GetSettings()
        {
            // A new NetworkInfo is built from the port's current values on each call, so changing
            // it does not affect the connection.
            return new NetworkInfo(_port.RemoteHost, _port.RemotePort);
        } // GetSettings

        public PortStates PortState
        {
            get
            {
                return _port.PortState;
            } // get
        } // PortState
        #endregion

        #region Private members
        /// <summary>
        /// The port's event arguments are passed on unchanged; only the sender becomes this
        /// connection.
        /// </summary>
        private void _port_DataReceive(object sender, DataReceiveEventArgs e)
        {
            if (DataReceive != null)
                DataReceive(this, e);
        } // _port_DataReceived

        private void _port_Error(object sender, ErrorEventArgs e)
        {
        } // _port_Error

        private void _port_PortClose(object sender, EventArgs e)
        {
            if (PortClose != null)
                PortClose(this, new EventArgs());
        } // _port_PortClose

        private void _port_PortOpen(object sender, EventArgs e)
        {
            if (PortOpen != null)
                PortOpen(this, new EventArgs());
        } // _port_PortOpen

        private void portReceiveCallback(IAsyncResult ar)
        {
        } // portReceiveCallback

        /// <summary>
        /// EndInvoke completes the BeginInvoke made in Send and rethrows on this callback thread
        /// any exception that escaped SendA.
        /// </summary>
        void SendingNotifyCompleted(IAsyncResult ar)
        {
            ((SendDelegate)ar.AsyncState).EndInvoke(ar);
        } // SendingNotifyCompleted

        void _port_ReadyToSend(object sender, EventArgs e)
        {
            // Raised from the port's side; SendA's wait loop checks this flag every 20 ms before
            // it writes the next block.
            _readyToSend = true;
        } // _port_ReadyToSend
        #endregion
    } // class NetworkConnection
} // namespace Quabedor.Communication
