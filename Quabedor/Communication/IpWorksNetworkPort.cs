/*
 * Wraps one IPWorks TCP component behind the INetworkPort and IPort interfaces: either the plain
 * Ipport or the TLS-capable Ipports, chosen once in the constructor from SecureCommunicationInfo.
 * Every property and method branches on _securePort and forwards to the selected component. The
 * component's callbacks are turned into this class's events: DataReceive, PortOpen, PortClose,
 * Error, ReadyToSend and the connection-error events. Open and Close drive the connection by
 * setting the component's Connected flag and track a PortStates value that the connect and
 * disconnect callbacks finish updating. Send blocks the caller, polling the component's sent-byte
 * count until the whole buffer is out or Abort is called from another thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net;
using System.Text;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using nsoftware.IPWorks;
using nsoftware.IPWorksSSL;

namespace Quabedor.Communication
{
    public class IpWorksNetworkPort : INetworkPort, IPort
    {
        /// <summary>
        /// Matched as a substring of the server certificate issuer in
        /// _networkPorts_OnSSLServerAuthentication.
        /// </summary>
        private const string HONEYWELL_CERT_ISSUER = "HONEYWELL";

        private static BooleanSwitch coreNetworkCommunicationSwitch = new BooleanSwitch("coreNetworkCommunicationSwitch", "coreNetworkCommunicationSwitch");
        /// <summary>
        /// Static, so DebugLog calls from every instance and thread in the process are serialized
        /// against each other.
        /// </summary>
        private static object _writeSync = new object();

        /// <summary>
        /// Both components are created for every instance, but only the one picked by the
        /// constructor gets event handlers, a remote host and settings.
        /// </summary>
        private Ipport _networkPort = new nsoftware.IPWorks.Ipport();
        private nsoftware.IPWorksSSL.Ipports _networkPorts = new nsoftware.IPWorksSSL.Ipports();
        private int _inBufferSize = 8192;
        private int _outBufferSize = 8192;
        private int _bytesSent;
        /// <summary>
        /// Open and Close set Opening or Closing before touching the component and roll back on
        /// failure; the connect and disconnect callbacks set Open and Closed.
        /// </summary>
        private PortStates _portState = PortStates.Closed;
        /// <summary>
        /// True only while Send runs; it rejects a second concurrent Send and is the condition
        /// Abort checks before setting _abort.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Read by Send's polling loop to stop waiting early; Send clears it when it throws the
        /// abort exception.
        /// </summary>
        private bool _abort = false;

        private int _remotePort = 9300;
        /// <summary>
        /// Copied from SecureCommunicationInfo at construction, and every member branches on it.
        /// Changing it later would route calls to a component that never received handlers or a
        /// remote host.
        /// </summary>
        public bool _securePort = false;
        private string _remoteHost;

        public event DataReceiveHandler DataReceive;
        public event PortOpenHandler PortOpen;
        public event PortCloseHandler PortClose;
        public event ErrorHandler Error;
        public event EventHandler ReadyToSend;
        public event OnErrorSSLConnectionHandler OnErrorSSLConnected;
        public event EventHandler OnErrorConnected;
        public event OnSSLConnectedHandler SSLConnected;

        /// <summary>
        /// Matched as a substring of exception messages and connect-status descriptions to decide
        /// whether a failure counts as a timeout.
        /// </summary>
        private const string TIMEOUT_CONNECTION_ERROR = "Timeout";
        private const string REMOTE_HOST_DISCONNECTED_ERROR = "Remote host disconnected";
        /// <summary>
        /// Separate timeout counters for the secure and plain paths; they make the error events
        /// fire on every other consecutive timeout, as traced in Open.
        /// </summary>
        private int _errorSSLTimeoutCount;
        private int _errorTimeoutCount;
        /// <summary>
        /// Written by the server authentication callback during the handshake and read by the
        /// secure connect callback to pick the SSLConnected status; it is cleared only after an OK
        /// status is reported.
        /// </summary>
        private bool _sslAccepted;

        /// <summary>
        /// Reads the global secure-communication flag once; remoteHost and remotePort are applied
        /// only to the component that flag selects.
        /// </summary>
        public IpWorksNetworkPort(string remoteHost, int remotePort)
        {
            _securePort = SecureCommunicationInfo.Instance.IsSecurePort;
            if (!_securePort)
            {
                InitIpport(remoteHost, remotePort);
            }
            else
            {
                InitIpports(remoteHost, remotePort);
            }
        }

        /// <summary>
        /// Subscribes the secure handlers, including the certificate and SSL status callbacks. It
        /// then configures host, port, a Timeout of 5, no linger, optional IPv6, the security API,
        /// TLS protocol selection and no firewall.
        /// </summary>
        private void InitIpports(string remoteHost, int remotePort)
        {
            _networkPorts.OnConnected += _networkPorts_OnConnected;
            _networkPorts.OnDisconnected += _networkPorts_OnDisconnected;
            _networkPorts.OnDataIn += _networkPorts_OnDataIn;
            _networkPorts.OnReadyToSend += _networkPorts_OnReadyToSend;
            _networkPorts.OnError += _networkPorts_OnError;
            _networkPorts.OnConnectionStatus += _networkPorts_OnConnectionStatus;
            _networkPorts.OnSSLServerAuthentication += _networkPorts_OnSSLServerAuthentication;
            _networkPorts.OnSSLStatus += _networkPorts_OnSSLStatus;

            _networkPorts.RemoteHost = remoteHost;
            _networkPorts.RemotePort = remotePort;
            _networkPorts.Timeout = 5;
            _networkPorts.Linger = false;
            IPAddress remoteHostIpAddress;

            // IPv6 is turned on only when remoteHost is a literal IPv6 address; a host name never
            // parses, so it keeps the component's default address family.
            if (IPAddress.TryParse(remoteHost, out remoteHostIpAddress)
                && remoteHostIpAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                _networkPorts.Config("UseIPv6=1");
            }

            //This property determines whether the Microsoft SSL API or the TWO31 Internet Standards SSL libraries are used. 
            //The Microsoft API is used when this property is set to True.  We need to use this othervise we don't support all ciphers required to connect to SSL.
            //http://kb2.nsoftware.com/kb/ipnetworksuite/rt.aspx?id=8174
            _networkPorts.Config("UseManagedSecurityAPI=true");

            //protocol tls 1.2
            //http://www.nsoftware.com/support/sdk.aspx?topic=109&pid=993&fid=653#pnl_my
            _networkPorts.Config("SSLEnabledProtocols=3072");

            //This property disables the proxy/firewall
            _networkPorts.Firewall.Port = 1080;
            _networkPorts.Firewall.FirewallType = nsoftware.IPWorksSSL.FirewallTypes.fwNone;

            // These fields keep the values passed in here; the RemoteHost and RemotePort
            // properties read the component instead, so setting those properties later does not
            // update these fields.
            _remotePort = remotePort;
            _remoteHost = remoteHost;
        }

        /// <summary>
        /// Plain counterpart of InitIpports, with the same host, port, timeout, linger and IPv6
        /// handling but no TLS or firewall configuration.
        /// </summary>
        private void InitIpport(string remoteHost, int remotePort)
        {
            _networkPort.OnConnected += _networkPort_OnConnected;
            _networkPort.OnDisconnected += _networkPort_OnDisconnected;
            _networkPort.OnDataIn += _networkPort_OnDataIn;
            _networkPort.OnReadyToSend += _networkPort_OnReadyToSend;
            _networkPort.OnError += _networkPort_OnError;
            
            _networkPort.RemoteHost = remoteHost;
            _networkPort.RemotePort = remotePort;
            _networkPort.Timeout = 5;
            _networkPort.Linger = false;
            IPAddress remoteHostIpAddress;

            if (IPAddress.TryParse(remoteHost, out remoteHostIpAddress)
                && remoteHostIpAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                _networkPort.Config("UseIPv6=True");
            }
        }

        private void _networkPorts_OnSSLStatus(object sender, IpportsSSLStatusEventArgs e)
        {
        }

        /// <summary>
        /// Runs during the TLS handshake. When the component has not accepted the server
        /// certificate but the issuer contains the issuer constant, acceptance is forced; a null
        /// issuer leaves the component's decision as it was. The final decision is kept in
        /// _sslAccepted for _networkPorts_OnConnected.
        /// </summary>
        private void _networkPorts_OnSSLServerAuthentication(object sender, IpportsSSLServerAuthenticationEventArgs e)
        {
            if (!e.Accept && e.CertIssuer != null && e.CertIssuer.Contains(HONEYWELL_CERT_ISSUER))
            {
                e.Accept = true;
            }
            _sslAccepted = e.Accept;
        }

        /// <summary>
        /// Like the other forwarding properties below, the getter reads the selected component, and
        /// the setter returns early on the plain path so only one component is ever changed.
        /// </summary>
        public string RemoteHost
        {
            get
            {
                if (!_securePort)
                {
                    return _networkPort.RemoteHost;
                }
                return _networkPorts.RemoteHost;
            }
            set
            {
                if (!_securePort)
                {
                    _networkPort.RemoteHost = value;
                    return;
                }
                _networkPorts.RemoteHost = value;
            }
        }

        public int RemotePort
        {
            get
            {
                if (!_securePort)
                {
                    return _networkPort.RemotePort;
                }
                return _networkPorts.RemotePort;
            }
            set
            {
                if (!_securePort)
                {
                    _networkPort.RemotePort = value;

                    return;
                }
                _networkPorts.RemotePort = value;
            }
        }

        public string LocalHost
        {
            get
            {
                if (!_securePort)
                {
                    return _networkPort.LocalHost;
                }
                return _networkPorts.LocalHost;
            }
            set
            {
                if (!_securePort)
                {
                    _networkPort.LocalHost = value;
                    return;
                }
                _networkPorts.LocalHost = value;
            }
        }

        public int LocalPort
        {
            get
            {
                if (!_securePort)
                {
                    return _networkPort.LocalPort;
                }
                return _networkPorts.LocalPort;

            }
            set
            {
                if (!_securePort)
                {
                    _networkPort.LocalPort = value;
                    return;
                }
                _networkPorts.LocalPort = value;
            }
        }

        public int BytesSent
        {
            get { return _bytesSent; }
        }

        public bool Linger
        {
            get
            {
                if (!_securePort)
                {
                    return _networkPort.Linger;
                }
                return _networkPorts.Linger;
                
            }
            set
            {
                if (!_securePort)
                {
                    _networkPort.Linger = value;
                    return;
                }
                _networkPorts.Linger = value;
                
            }
        }

        /// <summary>
        /// Throws if the selected component is already connected; otherwise it marks Opening and
        /// sets Connected to true. PortState becomes Open only in the connect callback. Any failure
        /// resets it to Closed and is rethrown as a generic Exception whose InnerException is the
        /// original.
        /// </summary>
        public void Open()
        {
            if (!_securePort)
            {
                if (_networkPort.Connected)
                {
                    throw new Exception(Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"));
                }

                try
                {
                    _portState = PortStates.Opening;
                    _networkPort.Connected = true;
                }
                catch (Exception exception)
                {
                    _portState = PortStates.Closed;
                    // Timeout throttling, traced: the counter starts at 0, so the first timeout
                    // makes it 1 and OnErrorConnected fires because 1 < 2. The second makes it 2,
                    // which resets it to 0 with no event, and the third fires again.
                    if (exception.Message.Contains(TIMEOUT_CONNECTION_ERROR))
                    {
                        _errorTimeoutCount++;
                        if (_errorTimeoutCount < 2)
                        {
                            if (OnErrorConnected != null)
                            {
                                OnErrorConnected(this, new EventArgs());
                            }
                        }
                        else
                        {
                            _errorTimeoutCount = 0;
                        }
                    }
                    throw new Exception(Globals.GetString("Port_Failed_To_Open_Exception"), exception);
                }

            }
            else
            {
                if (_networkPorts.Connected)
                {
                    throw new Exception(Globals.GetString("SaxSerialPort_Open_PortAlreadyOpen"));
                }

                try
                {
                    _portState = PortStates.Opening;
                    _networkPorts.Connected = true;
                }
                catch (IPWorksSSLIpportsException sslpEx)
                {
                    _portState = PortStates.Closed;
                    if (sslpEx.Message.Contains(TIMEOUT_CONNECTION_ERROR))
                    {
                        _errorSSLTimeoutCount++;
                        if (_errorSSLTimeoutCount < 2)
                        {
                            if (OnErrorSSLConnected != null)
                            {
                                OnErrorSSLConnected(this, new EventArgs());
                            }
                        }
                        else
                        {
                            _errorSSLTimeoutCount = 0;
                        }
                    }
                    throw new Exception(Globals.GetString("Port_Failed_To_Open_Exception"), sslpEx);
                }
                catch (IPWorksException ipwEx)
                {
                    _portState = PortStates.Closed;
                    throw new Exception(Globals.GetString("Port_Failed_To_Open_Exception"), ipwEx);
                }
                catch (Exception exception)
                {
                    _portState = PortStates.Closed;
                    throw new Exception(Globals.GetString("Port_Failed_To_Open_Exception"), exception);
                }
            }
        }

        /// <summary>
        /// Marks Closing and disconnects the selected component; PortState reaches Closed only when
        /// the disconnect callback runs. On failure the state goes back to Open and a
        /// NetworkPortException with code 1 is thrown; _isBusy is cleared either way.
        /// </summary>
        public void Close()
        {
            if (!_securePort)
            {
                try
                {
                    _portState = PortStates.Closing;
                    _networkPort.Connected = false;
                }
                catch (Exception exception)
                {
                    _portState = PortStates.Open;
                    throw new NetworkPortException(Globals.GetString("Port_Failed_To_Close_Exception"), 1, exception);
                }
                finally
                {
                    _isBusy = false;
                }
            }
            else
            {
                try
                {
                    _portState = PortStates.Closing;
                    _networkPorts.Connected = false;
                }
                catch (Exception exception)
                {
                    _portState = PortStates.Open;
                    throw new NetworkPortException(Globals.GetString("Port_Failed_To_Close_Exception"), 1, exception);
                }
                finally
                {
                    _isBusy = false;
                }
            }
        }

        /// <summary>
        /// Reports the component's Connected flag, which can disagree with PortState while it is
        /// Opening or Closing.
        /// </summary>
        public bool IsOpen()
        {
            if (!_securePort)
            {
                return _networkPort.Connected;
            }
            return _networkPorts.Connected;
        }

        public bool IsBusy()
        {
            return _isBusy;
        }

        /// <summary>
        /// Only sleeps the calling thread for 25 ms, the same interval Send uses while polling.
        /// </summary>
        public void DoEvents()
        {
            System.Threading.Thread.Sleep(25);
        }

        /// <summary>
        /// Encodes as UTF-8, so "é" becomes 2 bytes, then delegates to the byte overload. Any
        /// exception, including that overload's NetworkPortException, is wrapped again with the
        /// same message and code 0.
        /// </summary>
        public void Send(string dataToSend)
        {
            Byte[] outBytes = System.Text.Encoding.UTF8.GetBytes(dataToSend);
            try
            {
                Send(outBytes);
            }
            catch (Exception ex)
            {
                throw new NetworkPortException(ex.Message, 0, ex);
            }
        }

        /// <summary>
        /// Hands the whole buffer to the component, then waits on this thread until it is reported
        /// sent. ReadyToSend is raised on completion; an Abort ends the wait and turns the call
        /// into an ApplicationException.
        /// </summary>
        public void Send(Byte[] dataToSend)
        {
            if (_isBusy)
            {
                throw new NetworkPortException(Globals.GetString("Port_Is_Busy_Exception"), 0, null);
            }
            long startTicks;
            long endTicks;

            DateTime startTime = DateTime.Now;
            startTicks = startTime.Ticks;

            try
            {
                _isBusy = true;
                if (!_securePort)
                {
                    _networkPort.Send(dataToSend);
                    // Polls every 25 ms until the component's BytesSent reaches the buffer length;
                    // with a 10,000-byte buffer it keeps looping while BytesSent is below 10000,
                    // unless _abort is set.
                    while (_networkPort.BytesSent < dataToSend.Length && !_abort)
                    {
                        System.Threading.Thread.Sleep(25);
                    }
                    // Raised here after a completed send, in addition to the component's own
                    // ready-to-send callback, which raises the same event.
                    if (!_abort)
                    {
                        if (this.ReadyToSend != null)
                        {
                            this.ReadyToSend(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    _networkPorts.Send(dataToSend);
                    while (_networkPorts.BytesSent < dataToSend.Length && !_abort)
                    {
                        System.Threading.Thread.Sleep(25);
                    }
                    if (!_abort)
                    {
                        if (this.ReadyToSend != null)
                        {
                            this.ReadyToSend(this, new EventArgs());
                        }
                    }
                }
            }
            catch (IPWorksSSLIpportsException sslpEx)
            {
                throw new NetworkPortException(Globals.GetString("IPWorksNetworkPort_Send_PortFailure_Exception"), 0, sslpEx);
            }
            catch (Exception exception)
            {
                throw new NetworkPortException(Globals.GetString("IPWorksNetworkPort_Send_PortFailure_Exception"), 0, exception);
            }
            finally
            {
                // Runs before the abort check, so from this point Abort can no longer set _abort
                // for this call.
                _isBusy = false;
            }

            // An aborted send is reported as ApplicationException rather than
            // NetworkPortException; _abort is cleared first so the next Send starts fresh.
            if (_abort)
            {
                _isBusy = false;
                _abort = false;
                throw new ApplicationException(Globals.GetString("IPWorksNetworkPort_Send_PortFailure_ApplicationException"));
            }

            DateTime endTime = DateTime.Now;
            endTicks = endTime.Ticks;
            TimeSpan diff = TimeSpan.FromTicks(endTicks - startTicks);
        }

        /// <summary>
        /// Has effect only while Send is running; a call at any other time is ignored, so it cannot
        /// cancel a future send.
        /// </summary>
        public void Abort()
        {
            if (_isBusy)
            {
                _abort = true;
            }
        }

        public int InBufferSize
        {
            get { return _inBufferSize; }
            set { _inBufferSize = value; }
        }

        public int OutBufferSize
        {
            get { return _outBufferSize; }
            set { _outBufferSize = value; }
        }

        public PortStates PortState
        {
            get { return _portState; }
        }

        /// <summary>
        /// A positive StatusCode means the connect failed, and then PortOpen is not raised.
        /// Timeouts go through the same every-other-time throttling as Open, and other failures
        /// raise OnErrorConnected.
        /// </summary>
        private void _networkPort_OnConnected(object sender, IpportConnectedEventArgs e)
        {
            _portState = PortStates.Open;
            if(e.StatusCode > 0)
            {
                if (e.Description.Contains(TIMEOUT_CONNECTION_ERROR))
                {
                    _errorTimeoutCount++;
                    if (_errorTimeoutCount < 2)
                    {
                        if (OnErrorConnected != null)
                        {
                            OnErrorConnected(this, new EventArgs());
                            return;
                        }
                    }
                    else
                    {
                        _errorTimeoutCount = 0;
                        return;
                    }
                }
                // Reached for non-timeout failures, and for a first timeout when nobody is
                // subscribed, in which case it does nothing.
                if (OnErrorConnected != null)
                {
                    OnErrorConnected(this, new EventArgs());
                }
                
                return;
            }
            

            if (this.PortOpen != null)
            {
                this.PortOpen(this, new EventArgs());
            }
        }

        /// <summary>
        /// Whenever the component reports the connection closed, PortState becomes Closed and
        /// PortClose is raised.
        /// </summary>
        private void _networkPort_OnDisconnected(object sender, IpportDisconnectedEventArgs e)
        {
            _portState = PortStates.Closed;
            int statusCode = e.StatusCode;

            if (this.PortClose != null)
            {
                this.PortClose(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each component callback produces one DataReceive event carrying that callback's bytes;
        /// no framing or buffering happens here.
        /// </summary>
        private void _networkPort_OnDataIn(object sender, IpportDataInEventArgs e)
        {
            if (this.DataReceive != null)
            {
                this.DataReceive(this, new DataReceiveEventArgs(e.TextB));
            }
        }

        private void _networkPort_OnReadyToSend(object sender, IpportReadyToSendEventArgs e)
        {
            if (this.ReadyToSend != null)
            {
                this.ReadyToSend(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only the description text is passed on, as the message of a new Exception.
        /// </summary>
        private void _networkPort_OnError(object sender, IpportErrorEventArgs e)
        {
            int errorCode = e.ErrorCode;
            if (this.Error != null)
            {
                this.Error(this, new ErrorEventArgs(new Exception(e.Description)));
            }
        }

        private void _networkPort_OnConnectionStatus(object sender, IpportConnectionStatusEventArgs e)
        {
            if (e.StatusCode == 0)
            {
                if (e.ConnectionEvent.Contains(REMOTE_HOST_DISCONNECTED_ERROR))
                {
                    if (OnErrorConnected != null)
                    {
                        OnErrorConnected(this, new EventArgs());
                    }
                }
            }
        }

        #region Secure port methods and events

        /// <summary>
        /// Secure counterpart of _networkPort_OnConnected: timeouts use _errorSSLTimeoutCount and
        /// OnErrorSSLConnected. On success PortOpen is raised synchronously, then SSLConnected.
        /// </summary>
        private void _networkPorts_OnConnected(object sender, IpportsConnectedEventArgs e)
        {
            _portState = PortStates.Open;

            if (e.StatusCode > 0)
            {
                if (e.Description.Contains(TIMEOUT_CONNECTION_ERROR))
                {
                    _errorSSLTimeoutCount++;
                    if (_errorSSLTimeoutCount < 2)
                    {
                        if (OnErrorSSLConnected != null)
                        {
                            OnErrorSSLConnected(this, new EventArgs());
                            return;
                        }
                    }
                    else
                    {
                        _errorSSLTimeoutCount = 0;
                        return;
                    }
                }
                else if (OnErrorSSLConnected != null)
                {
                    OnErrorSSLConnected(this, new EventArgs());
                }

                return;
            }

            if (this.PortOpen != null)
            {
                this.PortOpen(this, new EventArgs());
            }

            if (this.SSLConnected != null)
            {
                if (_sslAccepted)
                {
                    // BeginInvoke runs SSLConnected subscribers on a thread-pool thread without
                    // waiting. The status is OK when the handshake accepted the certificate,
                    // otherwise ERROR, and _sslAccepted is reset so the next connection needs a
                    // fresh acceptance.
                    this.SSLConnected.BeginInvoke(this, new SSLConnectedEventArgs(SSLConnectedEventArgs.SSL_STATUS_OK), new AsyncCallback(AsyncCallConnnected), null);
                    _sslAccepted = false;
                }
                else
                {
                    this.SSLConnected.BeginInvoke(this, new SSLConnectedEventArgs(SSLConnectedEventArgs.SSL_STATUS_ERROR), new AsyncCallback(AsyncCallConnnected), null);
                }

            }
        }

        /// <summary>
        /// Completion callback passed to BeginInvoke for SSLConnected; it does nothing.
        /// </summary>
        private void AsyncCallConnnected(IAsyncResult ar)
        {

        }

        /// <summary>
        /// Same as the plain disconnect callback: state goes to Closed and PortClose is raised.
        /// </summary>
        private void _networkPorts_OnDisconnected(object sender, IpportsDisconnectedEventArgs e)
        {
            _portState = PortStates.Closed;
            int statusCode = e.StatusCode;

            if (this.PortClose != null)
            {
                this.PortClose(this, new EventArgs());
            }
        }

        /// <summary>
        /// Passes the secure component's received bytes straight to DataReceive, one event per
        /// callback.
        /// </summary>
        private void _networkPorts_OnDataIn(object sender, IpportsDataInEventArgs e)
        {
            if (this.DataReceive != null)
            {
                this.DataReceive(this, new DataReceiveEventArgs(e.TextB));
            }
        }

        /// <summary>
        /// Forwards the secure component's ready-to-send notification as ReadyToSend.
        /// </summary>
        private void _networkPorts_OnReadyToSend(object sender, IpportsReadyToSendEventArgs e)
        {
            if (this.ReadyToSend != null)
            {
                this.ReadyToSend(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only the description text survives, wrapped in a new Exception for Error subscribers.
        /// </summary>
        private void _networkPorts_OnError(object sender, IpportsErrorEventArgs e)
        {
            int errorCode = e.ErrorCode;

            if (this.Error != null)
            {
                this.Error(this, new ErrorEventArgs(new Exception(e.Description)));
            }
        }

        private void _networkPorts_OnConnectionStatus(object sender, IpportsConnectionStatusEventArgs e)
        {
        }

        #endregion

        #region Debug Methods

        /// <summary>
        /// Appends one line holding a millisecond timestamp, the managed thread id and the text to
        /// a file path relative to the current working directory. The lock serializes writers
        /// within this process only.
        /// </summary>
        public static void DebugLog(string line)
        {
            //Synchnonized write file
            lock (_writeSync)
            {
                DateTime dt = DateTime.Now;
                string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");

                File.AppendAllText("PrintSet5Log2.txt", dtString + " " + Thread.CurrentThread.ManagedThreadId + " " + line + Environment.NewLine);
            }
        }

        #endregion
    }
}
