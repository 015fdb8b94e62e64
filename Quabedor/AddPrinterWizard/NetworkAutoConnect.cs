/*
 * Talks to a networked printer over one IpWorksNetworkPort by sending text queries and polling the
 * text that comes back, to run a handshake, request a connection, read system information or run a
 * caller-supplied authentication query. Every exchange goes through SendQuery. SendQuery clears
 * the shared _response buffer, sends the query and waits in 100 ms steps, while
 * _networkPort_DataReceive appends decoded chunks to that buffer under _responseLock. On a plain
 * port, GetInfo and GetPrinterInfo open and close their own port. On a secure port they work on
 * the port left by Open, SendAuthenQuery always does, and closing is left to Close. Failures reach
 * callers through forwarded events, thrown exceptions, or only as empty out values, depending on
 * the method.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

using Quabedor.HCD.Core;
using Quabedor.Communication;
using Quabedor.Discovery;
using System.Text.RegularExpressions;
using Quabedor.HCD.Core.Configuration;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.AddPrinterWizard
{
    /// <summary>
    /// One instance holds one port at a time; on a plain port GetInfo and GetPrinterInfo assign a
    /// new port to _networkPort, replacing any port that Open created earlier.
    /// </summary>
    public class NetworkAutoConnect
    {
        /// <summary>
        /// Null until Open, GetInfo or GetPrinterInfo assigns it, which is why the secure-port
        /// branches and SendAuthenQuery return early when it is null.
        /// </summary>
        private IpWorksNetworkPort _networkPort;
        /// <summary>
        /// Warning text and title are looked up once, when the instance is built, and are shown
        /// whenever a parsed system-info reply has an empty serial number.
        /// </summary>
        string strError = Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part3");
        string strTitle = Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning");
        /// <summary>
        /// Text received since the last reset in SendQuery; the receive handler appends to it and
        /// the polling loop matches against it, both inside _responseLock.
        /// </summary>
        private string _response = string.Empty;

        private object _responseLock = new object();
        /// <summary>
        /// Stateful UTF-8 decoder shared by all chunks of one reply; SendQuery resets it so bytes
        /// left over from an earlier reply are not joined to the next one.
        /// </summary>
        private Decoder _decoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Set only by Abort and never cleared in this class, so after one abort every later
        /// SendQuery still sends its query but returns without waiting.
        /// </summary>
        private bool _abort;

        private bool _isSystemInforSuccess = false;
        /// <summary>
        /// True only when the last GetPrinterInfo call parsed a SYSTEMINFO reply, even if the
        /// serial number in it was empty; GetInfo never changes it.
        /// </summary>
        public bool SystemInforSuccess
        {
            get
            {
                return _isSystemInforSuccess;
            }
        }

        /// <summary>
        /// The polling loop in SendQuery tests this flag before each 100 ms sleep, so a running
        /// wait ends within about one step and returns whatever text has arrived.
        /// </summary>
        public void Abort()
        {
            _abort = true;
        }   
        
        /// <summary>
        /// Raised from _networkPorts_OnSSLConnected; the port's SSL event is hooked only when Open
        /// runs on a secure port.
        /// </summary>
        public event OnSSLConnectedHandler OnSSLServerAuthentication;
        /// <summary>
        /// Raised by SendAuthenQuery for both outcomes: the EventArgs argument is null when the
        /// authentication reply did not match and a new EventArgs when it did, so handlers must
        /// test it for null.
        /// </summary>
        public event OnUserAuthenticationSuccessHandler OnUserAuthenticationSuccess;
        /// <summary>
        /// Forwarded from the port's SSL error event, which is hooked only by Open on a secure
        /// port.
        /// </summary>
        public event OnErrorSSLConnectionHandler OnErrorSSLConnected;
        /// <summary>
        /// Forwarded from the port when GetInfo or GetPrinterInfo created it, and raised directly
        /// by GetPrinterInfo when the handshake fails three times.
        /// </summary>
        public event EventHandler OnErrorConnected;

        /// <summary>
        /// Returns the serial number and command language, or leaves both empty on any failure,
        /// because every exception is swallowed. Worst-case wait on a plain port: three 3 s
        /// handshake tries (9 s), 8 s for RQ_CONN with its retry, 7 s for SYSTEMINFO and 1 s for
        /// END_CONN, about 25 s in all.
        /// </summary>
        public void GetInfo(string ipAddress, int port, out string serialNumber, out string commandLanguage)
        {
            serialNumber = string.Empty;
            commandLanguage = string.Empty;
            string result, response;
            bool success = false;
            try
            {
                // A plain port is created, opened and closed within this call; a secure port must
                // already be open from Open, and the handshake and connection request are skipped
                // for it.
                if (!SecureCommunicationInfo.Instance.IsSecurePort)
                {
                    _networkPort = new IpWorksNetworkPort(ipAddress, port);
                    _networkPort.DataReceive += new DataReceiveHandler(_networkPort_DataReceive);
                    _networkPort.OnErrorConnected += new EventHandler(_networkPorts_ErrorConnected);
                    _networkPort.Open();

                    // Handshake sent up to three times, each try waiting up to 30 polls of 100 ms;
                    // the returned text is tested with Contains because SendQuery returns it
                    // whether or not its wait matched.
                    string query = "\x1b{_CLC:HCD}\r\n";
                    string pattern = ".*Connected";
                    for (int count = 0; count < 3; count++)
                    {
                        response = SendQuery(query, pattern, 30);
                        if (response.Contains("Connected"))
                        {
                            success = true;
                            break;
                        }
                    }
                    
                    if (success)
                    {
                        // The pattern accepts any Status so that a refusal also ends the wait
                        // early; the exact OK status is tested afterwards.
                        query = "<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
                        pattern = "<DevInfo Action=\"ACK_CONN\" Status=\".+\"></DevInfo>";
                        result = SendQuery(query, pattern, 40);
                        if (!Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                        {
                            // Retries once only when some text came back without a full
                            // acknowledgement; if nothing arrived at all, no second request is
                            // sent.
                            if (_response.Length != 0)
                            {                        
                                result = SendQuery(query, pattern, 40);
                            }                            
                        }

                        // Only an OK acknowledgement leads to the system-info request and
                        // END_CONN; any other status skips both, and the finally block still
                        // closes the port.
                        if (Regex.Match(result, "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>", RegexOptions.Singleline).Success)
                        {
                            query = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
                            pattern = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";
                            result = SendQuery(query, pattern, 70);

                            if (Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                            {
                                Quabedor.HCD.Core.Configuration.SystemInfo sysInfo = new Quabedor.HCD.Core.Configuration.SystemInfo();
                                // The out values are filled only when SystemInfo.Read accepts the
                                // reply; otherwise they stay empty.
                                if (sysInfo.Read(result))
                                {
                                    serialNumber = sysInfo[SystemInfoType.SerialNumber];
                                    commandLanguage = sysInfo[SystemInfoType.CommandLanguage];

                                    // Null serial number
                                    if (serialNumber == "")
                                    {
                                        // The warning box blocks until it is dismissed, and the
                                        // empty serial number is still returned to the caller.
                                        CustomMessageBox1.ShowBox(strError,
                                            strTitle,
                                            "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                                    }
                                }
                            }

                            // Sent whenever the acknowledgement was OK, even if SYSTEMINFO failed;
                            // the pattern only ends the wait early and the reply is not checked.
                            query = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
                            pattern = "<Dev.+\\s+Status=\".+\"></DevInfo>";
                            result = SendQuery(query, pattern, 10);
                        }
                    }
                }
                else
                {
                    // Secure path: without a port from Open nothing is queried and both out values
                    // stay empty.
                    if (_networkPort == null)
                        return;

                    // Starts straight at SYSTEMINFO, with no handshake or RQ_CONN on the secure
                    // port.
                    string query = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
                    string pattern = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";
                    result = SendQuery(query, pattern, 70);

                    if (Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                    {
                        Quabedor.HCD.Core.Configuration.SystemInfo sysInfo = new Quabedor.HCD.Core.Configuration.SystemInfo();
                        if (sysInfo.Read(result))
                        {
                            serialNumber = sysInfo[SystemInfoType.SerialNumber];
                            commandLanguage = sysInfo[SystemInfoType.CommandLanguage];

                            // Null serial number
                            if (serialNumber == "")
                            {
                                CustomMessageBox1.ShowBox(strError,
                                    strTitle,
                                    "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                            }
                        }
                    }

                    query = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
                    pattern = "<Dev.+\\s+Status=\".+\"></DevInfo>";
                    result = SendQuery(query, pattern, 10);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Only the port created by the plain path is closed and its handlers removed; a
                // secure port stays open until Close.
                if (!SecureCommunicationInfo.Instance.IsSecurePort)
                {
                    _networkPort.Close();
                    _networkPort.DataReceive -= new DataReceiveHandler(_networkPort_DataReceive);
                    _networkPort.OnErrorConnected -= new EventHandler(_networkPorts_ErrorConnected);
                }
            }
        }

        /// <summary>
        /// Runs the handshake and connection request on the port left by Open, then sends the
        /// caller's authentication query and waits up to 7 s for an OK UserAuthentication reply.
        /// Does nothing if no port has been set. A failed handshake or a non-OK acknowledgement
        /// throws with the text Cannot connect printer. The authentication outcome itself is
        /// reported only through OnUserAuthenticationSuccess, and no END_CONN is sent.
        /// </summary>
        public void SendAuthenQuery(string authenQuery)
        {
            string result, response;
            bool success = false;
            if (_networkPort == null)
                return;

            try
            {
                string query = "\x1b{_CLC:HCD}\r\n";
                string pattern = ".*Connected";
                for (int count = 0; count < 3; count++)
                {
                    response = SendQuery(query, pattern, 30);
                    if (response.Contains("Connected"))
                    {
                        success = true;
                        break;
                    }
                }

                if (success)
                {
                    query = "<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
                    pattern = "<DevInfo Action=\"ACK_CONN\" Status=\".+\"></DevInfo>";
                    result = SendQuery(query, pattern, 40);
                    if (!Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                    {
                        if (_response.Length != 0)
                        {
                            result = SendQuery(query, pattern, 40);
                        }
                    }

                    if (Regex.Match(result, "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>", RegexOptions.Singleline).Success)
                    {
                        pattern = "<DevInfo Action=\"UserAuthentication\" Status=\"OK\"></DevInfo>";
                        result = SendQuery(authenQuery, pattern, 70);

                        if (!Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                        {
                            if (OnUserAuthenticationSuccess != null)
                            {
                                OnUserAuthenticationSuccess(this, null);                                
                            }
                        }
                        else
                        {
                            if (OnUserAuthenticationSuccess != null)
                            {
                                OnUserAuthenticationSuccess(this, new EventArgs());
                            }                            
                        }
                    }
                    else
                    {
                        throw new Exception("Cannot connect printer");
                    }
                }
                else
                {
                    throw new Exception("Cannot connect printer");
                }
            }
            catch (Exception ex)
            {
                throw ex;                
            }
        }
        
        /// <summary>
        /// Creates and opens the port, hooking the SSL events only on a secure port;
        /// OnErrorConnected is not hooked here. Any exception is swallowed, and because the field
        /// is assigned before Open is called, it stays non-null even when opening fails, so later
        /// calls use that port.
        /// </summary>
        public void Open(string ipAddress, int port)
        {
            try
            {
                _networkPort = new IpWorksNetworkPort(ipAddress, port);

                if (SecureCommunicationInfo.Instance.IsSecurePort)
                {
                    _networkPort.SSLConnected += new OnSSLConnectedHandler(_networkPorts_OnSSLConnected);
                    _networkPort.OnErrorSSLConnected += new OnErrorSSLConnectionHandler(_networkPorts_ErrorSSLConnected);
                }

                _networkPort.DataReceive += new DataReceiveHandler(_networkPort_DataReceive);                
                _networkPort.Open();                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-raised with this object as sender and the port's EventArgs passed through unchanged.
        /// </summary>
        private void _networkPorts_ErrorSSLConnected(object sender, EventArgs e)
        {
            if (this.OnErrorSSLConnected != null)
            {
                this.OnErrorSSLConnected(this, e);
            }
        }

        /// <summary>
        /// Re-raised with this object as sender, for the port created by GetInfo or GetPrinterInfo.
        /// </summary>
        private void _networkPorts_ErrorConnected(object sender, EventArgs e)
        {
            if (null != OnErrorConnected)
            {
                OnErrorConnected(this, e);
            }
        }

        /// <summary>
        /// Removes every handler this class can add and closes the port; an exception is shown in
        /// an error message box instead of being thrown. The field is not cleared, so later calls
        /// still see the closed port.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_networkPort != null)
                {
                    _networkPort.DataReceive -= new DataReceiveHandler(_networkPort_DataReceive);
                    _networkPort.OnErrorConnected -= new EventHandler(_networkPorts_ErrorConnected);

                    if (SecureCommunicationInfo.Instance.IsSecurePort)
                    {
                        _networkPort.SSLConnected -= new OnSSLConnectedHandler(_networkPorts_OnSSLConnected);
                        _networkPort.OnErrorSSLConnected -= new OnErrorSSLConnectionHandler(_networkPorts_ErrorSSLConnected);
                    }

                    _networkPort.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Quabedor.Shared.AppCfg.Globals.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the other forwarders, keeps the port as sender and builds new args carrying the
        /// port's Status.
        /// </summary>
        private void _networkPorts_OnSSLConnected(object sender, SSLConnectedEventArgs e)
        {
            if (OnSSLServerAuthentication != null)
            {
                OnSSLServerAuthentication(sender, new SSLConnectedEventArgs(e.Status));
            }
        }

        #region Null serial before launching GGA

        /// <summary>
        /// Same exchange as GetInfo, but also returns firmware, model and printer name and sets
        /// SystemInforSuccess. Failures are not hidden here: on a plain port a handshake that fails
        /// three times raises OnErrorConnected and then throws, and any exception reaches the
        /// caller after the finally block has closed a plain port.
        /// </summary>
        public void GetPrinterInfo(string ipAddress, int port, out string serialNumber, out string commandLanguage, out string firmware, out string model, out string printername)
        {
            serialNumber = string.Empty;
            commandLanguage = string.Empty;
            firmware = string.Empty;
            model = string.Empty;
            printername = string.Empty;
            string result, response;
            bool success = false;
            try
            {
                if (!SecureCommunicationInfo.Instance.IsSecurePort)
                {
                    _networkPort = new IpWorksNetworkPort(ipAddress, port);
                    _networkPort.DataReceive += new DataReceiveHandler(_networkPort_DataReceive);
                    _networkPort.OnErrorConnected += new EventHandler(_networkPorts_ErrorConnected);
                    _networkPort.Open();

                    string query = "\x1b{_CLC:HCD}\r\n";
                    string pattern = ".*Connected";
                    for (int count = 0; count < 3; count++)
                    {
                        response = SendQuery(query, pattern, 30);
                        if (response.Contains("Connected"))
                        {
                            success = true;
                            break;
                        }
                    }
                    
                    if (success)
                    {
                        query = "<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
                        pattern = "<DevInfo Action=\"ACK_CONN\" Status=\".+\"></DevInfo>";
                        result = SendQuery(query, pattern, 40);
                        if (!Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                        {
                            if (_response.Length != 0)
                            {
                                result = SendQuery(query, pattern, 40);
                            }                            
                        }
                        // Cleared only after the connection request, so when the handshake fails
                        // and the method throws, the flag keeps its value from the previous call.
                        _isSystemInforSuccess = false;
                        if (Regex.Match(result, "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>", RegexOptions.Singleline).Success)
                        {
                            query = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
                            pattern = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";
                            result = SendQuery(query, pattern, 70);

                            if (Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                            {
                                Quabedor.HCD.Core.Configuration.SystemInfo sysInfo = new Quabedor.HCD.Core.Configuration.SystemInfo();
                                if (sysInfo.Read(result))
                                {
                                    serialNumber = sysInfo[SystemInfoType.SerialNumber];
                                    commandLanguage = sysInfo[SystemInfoType.CommandLanguage];
                                    firmware = sysInfo[SystemInfoType.FirmwareVersion];
                                    model = sysInfo[SystemInfoType.ModelName];
                                    printername = sysInfo[SystemInfoType.PrinterName];

                                    // Null serial number
                                    if (serialNumber == "")
                                    {
                                        CustomMessageBox1.ShowBox(strError,
                                            strTitle,
                                            "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                                    }

                                    // Set even when the serial number is empty, so it means the
                                    // reply was parsed, not that every field has a value.
                                    _isSystemInforSuccess = true;
                                }
                            }

                            query = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
                            pattern = "<Dev.+\\s+Status=\".+\"></DevInfo>";
                            result = SendQuery(query, pattern, 10);
                        }
                    }
                    else
                    {
                        // Handlers are told of the failure before the exception reaches the
                        // caller.
                        if(null != OnErrorConnected)
                        {
                            OnErrorConnected(this, new EventArgs());
                        }

                        throw new Exception("Cannot connect printer");
                    }
                }
                else
                {
                    if (_networkPort == null)
                        return;

                    string query = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
                    string pattern = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";
                    result = SendQuery(query, pattern, 70);

                    // On the secure path the flag is cleared after the SYSTEMINFO reply is
                    // collected and before that reply is checked.
                    _isSystemInforSuccess = false;
                    if (Regex.Match(result, pattern, RegexOptions.Singleline).Success)
                    {
                        Quabedor.HCD.Core.Configuration.SystemInfo sysInfo = new Quabedor.HCD.Core.Configuration.SystemInfo();
                        if (sysInfo.Read(result))
                        {
                            serialNumber = sysInfo[SystemInfoType.SerialNumber];
                            commandLanguage = sysInfo[SystemInfoType.CommandLanguage];
                            firmware = sysInfo[SystemInfoType.FirmwareVersion];
                            model = sysInfo[SystemInfoType.ModelName];
                            printername = sysInfo[SystemInfoType.PrinterName];

                            // Null serial number
                            if (serialNumber == "")
                            {
                                CustomMessageBox1.ShowBox(strError,
                                    strTitle,
                                    "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                            }

                            _isSystemInforSuccess = true;
                        }
                    }

                    query = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
                    pattern = "<Dev.+\\s+Status=\".+\"></DevInfo>";
                    result = SendQuery(query, pattern, 10);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (!SecureCommunicationInfo.Instance.IsSecurePort)
                {
                    _networkPort.Close();
                    _networkPort.DataReceive -= new DataReceiveHandler(_networkPort_DataReceive);
                    _networkPort.OnErrorConnected -= new EventHandler(_networkPorts_ErrorConnected);
                }
            }
        }
        #endregion
        /// <summary>
        /// Receives responses and concatenates the chunks into a string
        /// </summary>
        private void _networkPort_DataReceive(object sender, DataReceiveEventArgs e)
        {
            // The lock keeps each append from interleaving with the pattern match in SendQuery's
            // polling loop.
            lock (_responseLock)
            {
                // A stateful decoder keeps the trailing bytes of a multi-byte UTF-8 character split
                // across two chunks until the rest arrives.
                char[] chars = new char[_decoder.GetCharCount(e.Data, 0, e.Data.Length)];
                _decoder.GetChars(e.Data, 0, e.Data.Length, chars, 0);
                // Each chunk adds to the text; only SendQuery clears it, at the start of the next
                // query.
                _response += new string(chars);
            }
        }

        /// <summary>
        /// Waits until the specified response is received or a predetermined time has elapsed
        /// </summary>
        private string SendQuery(string query, string responsePattern, int waitCnt)
        {
            // Cleared before and again inside the lock, along with the decoder reset, so text or
            // partial bytes from the previous reply are not matched against this query's pattern.
            _response = string.Empty;
            try
            {
                lock (_responseLock)
                {
                    _response = string.Empty;
                    _decoder.Reset();
                }
                // A Send failure, like any other exception here, is swallowed, and the buffer as
                // it stands, usually empty, is returned.
                _networkPort.Send(query);

                //Waits for the response for some time, and aborts while loop in the event the user cancels
                //the operation
                for (int i = 0; i < waitCnt && !_abort; i++)
                {
                    // waitCnt counts 100 ms sleeps, so 30 allows about 3 s and 70 about 7 s; the
                    // buffer is checked only after each sleep, so even a fast reply costs at least
                    // 100 ms.
                    System.Threading.Thread.Sleep(100);
                    lock (_responseLock)
                    {
                        // This match uses default options, so a dot does not match a newline here,
                        // while callers check the returned text again with Singleline.
                        if (Regex.Match(_response, responsePattern).Success)
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returned whether the pattern matched, the wait timed out or an abort was requested,
            // so callers must test the text themselves.
            return _response;
        }
    }


    /// <summary>
    /// EventArgs containing user authentication signature(s).
    /// </summary>
    public class DeviceSignaturesEventArgs : System.EventArgs
    {
        /// <summary>
        /// Null until the setter runs; the setter keeps the array reference it is given.
        /// </summary>
        private string[] _signatures;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceSignaturesEventArgs()
        {
        }

        /// <summary>
        /// Retrieves list of signature(s) returned by the authentication device.
        /// </summary>
        public string[] Signatures
        {
            get { return _signatures; }
            set { _signatures = value; }
        }
    }
}
