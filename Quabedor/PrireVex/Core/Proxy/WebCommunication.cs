/*
 * Reads and writes a printer's alert, SNMP, SMTP and Ethernet firmware settings through its HTML
 * pages, and uploads Ethernet firmware. Each public operation starts one asynchronous request on a
 * single shared WebClient, attaches a matching completion handler, and polls every 50 ms. It stops
 * when the handler sets _commCompleted or when Abort sets _userAbort. Handlers pass results back
 * through shared fields (_alerts, _snmp, _smtp, _ethernetFirmwareVersion, _loginSuccess,
 * _exception), which the waiting method then inspects. Because the client is shared, each step
 * detaches its handler and cancels the client in a finally block before the next request starts.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;

using Quabedor.Communication.FileTransfers;
using Quabedor.Fingerprint.Core.Exceptions;

namespace Quabedor.PrireVex.Core.Proxy
{
    /// <summary>
    /// Communicates with the printer web page to access device settings.
    /// </summary>
    public class WebCommunication
    {
        // Transfer event.
        public event TransferEventHandler OnTransfer;
       
        // Client.
        private WebClient client = new WebClient();
        // User abort.
        private bool _userAbort = false;
        // Ip address of printer.
        private string _ipAddress;
        // Administrator name.
        private string _admin;
        // Administrator password.
        private string _password;
        // Alerts parameters.
        private string _alerts;
        // SNMP parameters.
        private string _snmp;
        // SMTP parameters.
        private string _smtp;
        // Ethernet firmware version.
        private string _ethernetFirmwareVersion;
        // Login status.
        private bool _loginSuccess;
        // Communication completed.
        private bool _commCompleted = false;
        // Web page exception.
        private string _exception;

        /// <summary>
        /// Initializes a new instance of the WebCommunication class.
        /// </summary>
        /// <param name="ipAddress">The IP Address of the printer.</param>
        public WebCommunication(string ipAddress)
        {
            _ipAddress = ipAddress;
            // The reflection tweak works on a static, process-wide settings object, so it affects
            // every HTTP request in the process, not only this instance.
            SetAllowUnsafeHeaderParsing();
        }
        /// <summary>
        /// Aborts all messaging.
        /// </summary>
        public void Abort()
        {
            // Only raises the flag. The polling loops see it within about 50 ms and stop, and the
            // download completion handlers skip their parsing while it is set.
            _userAbort = true;
        }

        /// <summary>
        /// Reads all web parameters.
        /// </summary>
        /// <returns>String containing Ethernet web parameters.</returns>
        public string Read()
        {
            // Each call starts from empty strings, so the result is the concatenation of the four
            // parts, for example "Alert3=...\r\nSNMPPort=...\r\nEnableSMTP=1&...\r\nEthernet
            // firmware version=1.23\r\n". The version line is absent when it was not found.
            _userAbort = false;
            _alerts = string.Empty;
            _snmp = string.Empty;
            _smtp = string.Empty;
            _ethernetFirmwareVersion = string.Empty;

            // Get alerts.
            ReadAlerts();
            // On failure the alerts handler stores a message starting "Error parsing alerts: "
            // instead of data. Matching that prefix turns the message into a DeviceException and
            // stops before the SNMP page is requested.
            if (Regex.Match(_alerts, "Error parsing").Success)
            {
                throw new DeviceException(_alerts);
            }

            // Get SNMP.
            ReadSNMP();
            if (Regex.Match(_snmp, "Error parsing").Success)
            {
                throw new DeviceException(_snmp);
            }

            // Get SMTP.
            ReadSMTP();
            if (Regex.Match(_smtp, "Error parsing").Success)
            {
                throw new DeviceException(_smtp);
            }

            // Get Ethernet firmware version.
            ReadEthernetFirmwareVersion();

            // Combine.
            return _alerts + _snmp + _smtp + _ethernetFirmwareVersion;
        }

        /// <summary>
        /// Sends administrator login credentials.
        /// </summary>
        /// <param name="admin">Administrator name.</param>
        /// <param name="password">Administrator password.</param>
        public void Login(string admin, string password)
        {
            _admin = admin;
            _password = password;
            // These flags are cleared before the request starts, so the wait loop and the checks
            // below never see results left over from an earlier operation.
            _commCompleted = false;
            _loginSuccess = false;
            _userAbort = false;
            _exception = string.Empty;

            // WebUtility.UrlEncode escapes the form values. For example, admin "a b" and password
            // "p&q" give "username_value=a+b&password_value=p%26q". The encoded text is plain
            // ASCII, which the ASCII encoder below converts to bytes.
            string reason = string.Format("username_value={0}&password_value={1}", WebUtility.UrlEncode(admin), WebUtility.UrlEncode(password));
            ASCIIEncoding encoding = new ASCIIEncoding();
            string uri = string.Format("http://{0}/login.htm", _ipAddress);

            try
            {
                // The handler is attached only for this request and removed in finally, so later
                // downloads and uploads on the shared client do not trigger the login check.
                client.UploadDataCompleted += new UploadDataCompletedEventHandler(client_LoginCompleted);
                client.UploadDataAsync(new Uri(uri), encoding.GetBytes(reason));

                // There is no timeout here. The loop ends only when the completion handler sets
                // _commCompleted or Abort sets _userAbort.
                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException(string.Format("User abort."));
                    }
                    Thread.Sleep(50);
                }

                // A non-empty _exception means the handler could not read the response, for
                // example after a network error. That failure is raised here instead of being
                // reported as a bad login.
                if (_exception.Length != 0)
                {
                    throw new Exception(_exception);
                }

                if (!_loginSuccess)
                {
                    throw new LoginDeviceException("Invalid login");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cancelling in finally stops any request still pending after an abort or
                // exception. WebClient does not allow a second asynchronous operation while one is
                // in progress.
                client.CancelAsync();
                client.UploadDataCompleted -= new UploadDataCompletedEventHandler(client_LoginCompleted);
            }
        }

        /// <summary>
        /// Called when login attempt completed.
        /// </summary>
        private void client_LoginCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            // Reading e.Result throws when the request failed or was cancelled. The catch records
            // that failure, and finally always sets _commCompleted so the waiting loop in Login
            // can exit.
            try
            {
                // Always 'try' in async callback.
                string szResult = Encoding.ASCII.GetString(e.Result);
                
                // Validate.
                if (!Regex.Match(szResult, "username_value").Success && !Regex.Match(szResult, "password_value").Success)
                {
                    // Login counts as successful only when the returned page contains neither
                    // "username_value" nor "password_value", meaning the login form was not served
                    // again.
                    _loginSuccess = true;
                }
            }
            catch (Exception ex)
            {
                _exception = "WebCommunication, client_LoginCompleted exception:" + ex.ToString();
            }
            finally
            {
                _commCompleted = true;
            }
        }

        /// <summary>
        /// Downloads alerts web page.
        /// </summary>
        private void ReadAlerts()
        {
            try
            {  
                // The flag is cleared before the request starts, so the wait loop below waits for
                // this download's handler and not for an earlier completion.
                _commCompleted = false;
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_AlertsCompleted);
                string uri = string.Format("http://{0}/filter.htm", _ipAddress);
                // The result is delivered to client_AlertsCompleted, which fills _alerts and sets
                // _commCompleted.
                client.DownloadStringAsync(new Uri(uri));

                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException("User abort.");
                    }
                    Thread.Sleep(50);
                }

                if (_userAbort)
                {
                    throw new UserAbortException("User abort.");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cancelling and detaching here leaves the shared client idle and without this
                // handler before ReadSNMP starts its own request.
                client.CancelAsync();
                client.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(client_AlertsCompleted);
            }
        }

        /// <summary>
        /// Called when download alerts web page completed.
        /// </summary>
        private void client_AlertsCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // After an abort the handler does nothing, not even set _commCompleted. The waiting
            // loop in ReadAlerts already exits through the abort flag.
            if (!_userAbort)
            {
                try
                {
                    string data = e.Result;

                    // Get the rows.
                    StringBuilder sb = new StringBuilder();
                    // Each match starts at "<tr>" and, because of Singleline, runs across line
                    // breaks up to the character before the next "</tr>". Each table row therefore
                    // becomes one match.
                    MatchCollection rowCollection = Regex.Matches(data, @"<tr>(.(?!</tr>))*",
                                                                  RegexOptions.Singleline);

                    foreach (Match row in rowCollection)
                    {
                        string[] check = new string[2] { "", "" };
                        string description = string.Empty;

                        // Examine the rows for alerts entries.
                        if (row.Value.Contains("mailMode") && row.Value.Contains("snmpMode"))
                        {
                            // Get the description.
                            Match match = Regex.Match(row.Value, @"<td(.(?!checkbox))*/td");
                            // The description comes from the first "<td ... /td" section that
                            // contains no checkbox. From text such as "Error12 Paper out&nbsp;",
                            // the second pattern keeps "Paper out", stopping at the first '&' and
                            // trimming spaces.
                            if (match.Success)
                            {
                                match = Regex.Match(match.Value, @"Error\d+\s+(?<Error>[^&]*)");
                                if (match.Success)
                                {
                                    description = match.Groups["Error"].Value.Trim();
                                }
                            }
                            
                            // Now get the checkbox settings.
                            MatchCollection tableCollection = Regex.Matches(row.Value, @"<input(.(?!>))*",
                                                              RegexOptions.Singleline);

                            // ndx counts the named inputs found in the row. Only the first two are
                            // recorded, in check[0] and check[1].
                            int ndx = 0;
                            string id = string.Empty;
                            foreach (Match table in tableCollection)
                            {
                                // The name is split at the first digit. For example,
                                // name="mailMode3" gives the name "mailMode" and the number "3".
                                match = Regex.Match(table.Value, @"name=""(?<name>[^\d]+)(?<number>\d+)");
                                if (match.Success)
                                {
                                    // No more.
                                    if (ndx == 2) 
                                    {
                                        break;
                                    }
                                    if (table.Value.Contains("checked"))
                                    {
                                        // The state is recorded as name plus number plus "=1" when
                                        // the tag contains "checked", otherwise "=0". For example,
                                        // "mailMode3=1" or "snmpMode3=0".
                                        check[ndx] = match.Groups["name"].Value + match.Groups["number"].Value + "=1";
                                    }
                                    else
                                    {
                                        check[ndx] = match.Groups["name"].Value + match.Groups["number"].Value + "=0";
                                    }
                                    // id is overwritten by each counted input, so the alert is
                                    // labelled with the number of the second input.
                                    id = match.Groups["number"].Value;
                                    ndx++;
                                }
                            }

                            // Got all values?
                            if ((check[0].Length != 0) && (check[1].Length != 0) && (description.Length != 0))
                            {
                                // A row is emitted only when both checkbox states and a
                                // description were found. For example: "Alert3=Paper
                                // out,mailMode3=1,snmpMode3=0\r\n".
                                sb.Append("Alert" + id + "=" + description + "," + check[0] + "," + check[1] + "\r\n");
                            }
                        }
                    }

                    // Save content.
                    _alerts = sb.ToString();
                }
                catch (Exception ex)
                {
                    // This prefix is what Read looks for to raise a DeviceException.
                    _alerts = "Error parsing alerts: " + ex.Message;
                }
                finally
                {
                    _commCompleted = true;
                }
            }
        }

        /// <summary>
        /// Downloads SNMP web page.
        /// </summary>
        private void ReadSNMP()
        {
            try
            {  
                // This uses the same request, wait, cancel and detach sequence as ReadAlerts, but
                // for the SNMP page and its handler.
                _commCompleted = false;
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_SNMPCompleted);
                string uri = string.Format("http://{0}/snmpconfig.htm", _ipAddress);
                client.DownloadStringAsync(new Uri(uri));

                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException("User abort.");
                    }
                    Thread.Sleep(50);
                }

                if (_userAbort)
                {
                    throw new UserAbortException("User abort.");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                client.CancelAsync();
                client.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(client_SNMPCompleted);
            }
        }

        /// <summary>
        /// Called when download of SNMP web page completed.
        /// </summary>
        private void client_SNMPCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (!_userAbort)
            {
                try
                {
                    string data = e.Result;
                    string v;
                    bool c;
                    StringBuilder sb = new StringBuilder();

                    // ParseResponse throws if any field's input tag is missing. One missing field
                    // therefore replaces the whole SNMP result with the error message below.
                    ParseResponse(data, "SNMPPort", out v, out c);
                    // The output is a single "&"-joined form string:
                    // "SNMPPort=v&TrapPort=v&...&SNMP_SysLocation=v&SNMP_EnableAuthTrap=v\r\n".
                    sb.Append("SNMPPort=" + v);
                    ParseResponse(data, "TrapPort", out v, out c);
                    sb.Append("&TrapPort=" + v);
                    ParseResponse(data, "SNMP_Community", out v, out c);
                    sb.Append("&SNMP_Community=" + v);
                    ParseResponse(data, "SNMP_TrapCommunity", out v, out c);
                    sb.Append("&SNMP_TrapCommunity=" + v);
                    ParseResponse(data, "SNMP_TrapIP", out v, out c);
                    sb.Append("&SNMP_TrapIP=" + v);
                    ParseResponse(data, "SNMP_SysContact", out v, out c);
                    sb.Append("&SNMP_SysContact=" + v);
                    ParseResponse(data, "SNMP_SysName", out v, out c); 
                    sb.Append("&SNMP_SysName=" + v);
                    ParseResponse(data, "SNMP_SysLocation", out v, out c); 
                    sb.Append("&SNMP_SysLocation=" + v);
                    // For this field the value attribute is appended, not the checked state.
                    ParseResponse(data, "SNMP_EnableAuthTrap", out v, out c); 
                    sb.Append("&SNMP_EnableAuthTrap=" + v + "\r\n");
                    _snmp = sb.ToString();
                }
                catch (Exception ex)
                {
                    // This prefix is matched by Read, which then raises a DeviceException.
                    _snmp = "Error parsing SNMP: " + ex.Message;
                }
                finally
                {
                    _commCompleted = true;
                }
            }
        }

        /// <summary>
        /// Downloads SMTP web page.
        /// </summary>
        private void ReadSMTP()
        {
            try
            {  
                // This uses the same request, wait, cancel and detach sequence as ReadAlerts, for
                // the email configuration page.
                _commCompleted = false;
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_SMTPCompleted);
                string uri = string.Format("http://{0}/emailconfig.htm", _ipAddress);
                client.DownloadStringAsync(new Uri(uri));

                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException("User abort.");
                    }
                    Thread.Sleep(50);
                }

                if (_userAbort)
                {
                    throw new UserAbortException("User abort.");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                client.CancelAsync();
                client.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(client_SMTPCompleted);
            }
        }

        /// <summary>
        /// Called when download of SMTP web page is complete.
        /// </summary>
        private void client_SMTPCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (!_userAbort)
            {
                try
                {
                    string data = e.Result;
                    string v;
                    bool c;
                    StringBuilder sb = new StringBuilder();

                    // For EnableSMTP only the checkbox state is used: a checked input gives
                    // "EnableSMTP=1", otherwise "EnableSMTP=0". The value attribute is ignored.
                    ParseResponse(data, "EnableSMTP", out v, out c);
                    if (c)
                    {
                        sb.Append("EnableSMTP=1");
                    }
                    else
                    {
                        sb.Append("EnableSMTP=0");
                    }
                    ParseResponse(data, "SMTPServer", out v, out c);
                    sb.Append("&SMTPServer=" + v);
                    ParseResponse(data, "SMTPPort", out v, out c);
                    sb.Append("&SMTPPort=" + v);
                    ParseResponse(data, "EmailConfigISub", out v, out c);
                    sb.Append("&EmailConfigISub=" + v);
                    ParseResponse(data, "EmailConfigFrom", out v, out c);
                    sb.Append("&EmailConfigFrom=" + v);
                    ParseResponse(data, "EmailConfigTo", out v, out c);
                    sb.Append("&EmailConfigTo=" + v + "\r\n");
                    _smtp = sb.ToString();
                }
                catch (Exception ex)
                {
                    // Even without a space after the colon, this message still starts with "Error
                    // parsing", so Read raises it as a DeviceException.
                    _smtp = "Error parsing SMTP:" + ex.Message;
                }
                finally
                {
                    _commCompleted = true;
                }
            }
        }

        /// <summary>
        /// Downloads web page for Ethernet firmware version.
        /// </summary>
        private void ReadEthernetFirmwareVersion()
        {
            try
            {  
                // This uses the same request, wait, cancel and detach sequence as ReadAlerts, for
                // the upgrade page that shows the firmware version.
                _commCompleted = false;
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_EthernetFirmwareVersionCompleted);
                string uri = string.Format("http://{0}/upgrade5.htm", _ipAddress);
                client.DownloadStringAsync(new Uri(uri));

                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException("User abort.");
                    }
                    Thread.Sleep(50);
                }

                if (_userAbort)
                {
                    throw new UserAbortException("User abort.");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                client.CancelAsync();
                client.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(client_EthernetFirmwareVersionCompleted);
            }
        }

        /// <summary>
        /// Called when downloading Ethernet firmware version completes.
        /// </summary>
        private void client_EthernetFirmwareVersionCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // 'try' required in async callback.
            if (!_userAbort)
            {
                try
                {
                    string data = e.Result;

                    // The pattern finds "function checkfile", then, with greedy matching across
                    // lines, the last "version" followed by letters, spaces, '>' or '-' and a
                    // number like digit.digits. For example, "version -> 1.23" gives "1.23".
                    Match match = Regex.Match(data, @"function checkfile.*version[\sa-zA-Z\>\-]+(?<version>\d\.\d+)", RegexOptions.Singleline);
                    // With no match, _ethernetFirmwareVersion stays empty. The empty catch below
                    // also swallows download errors, so Read still returns without a version line
                    // instead of failing.
                    if (match.Groups["version"].Success) 
                    {
                        _ethernetFirmwareVersion = "Ethernet firmware version=" + match.Groups["version"].Value + "\r\n";
                    }
                }
                catch
                {
                }
                finally
                {
                    _commCompleted = true;
                }
            }
        }

        /// <summary>
        /// Upgrade Ethernet firmware.
        /// </summary>
        /// <param name="filename">File name containing Ethernet firmware.</param>
        public void EthernetUpgrade(string filename)
        {
           
            // Only the completion flag and the error text are reset here. _userAbort keeps its
            // current value.
            _commCompleted = false;
            _exception = string.Empty;
            try
            {  
                client.UploadFileCompleted += new UploadFileCompletedEventHandler(client_UploadFileCompleted);
                client.UploadProgressChanged += new UploadProgressChangedEventHandler(client_UploadProgressChanged);
                // WebClient posts the file to the upgrade page. Upload progress is forwarded
                // through OnTransfer while this method waits.
                client.UploadFileAsync(new Uri(string.Format("http://{0}/upgrade.htm", _ipAddress)), filename);

                while (!_commCompleted && !_userAbort)
                {
                    if (_userAbort)
                    {
                        throw new UserAbortException(string.Format("User abort."));
                    }
                    Thread.Sleep(50);
                }

                if (_userAbort)
                {
                    throw new UserAbortException(string.Format("User abort."));
                }

                // _exception is set by client_UploadFileCompleted when the response could not be
                // read or when it contains the login form fields.
                if (_exception.Length != 0)
                {
                    throw new Exception(_exception);
                }

                if (!_commCompleted)
                {
                    throw new LoginDeviceException("Invalid login");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                client.CancelAsync();
                client.UploadFileCompleted -= new UploadFileCompletedEventHandler(client_UploadFileCompleted);
                client.UploadProgressChanged -= new UploadProgressChangedEventHandler(client_UploadProgressChanged);
            }
        }

        /// <summary>
        /// Called when upload of Ethernet firmware complete.
        /// </summary>
        private void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            if (!_userAbort)
            {
                string szResult;
                try
                {
                    // Reading e.Result throws if the upload failed or was cancelled. The failure
                    // is recorded in _exception by the catch.
                    szResult = Encoding.ASCII.GetString(e.Result);

                    // Validate.
                    if (Regex.Match(szResult, @"(username_value|password_value).*(username_value|password_value)", RegexOptions.Singleline).Success)
                    {
                        // The pattern needs two occurrences of either login field name anywhere in
                        // the page. That indicates the login form was returned instead of an
                        // upgrade result.
                        throw new Exception("Login required.");
                    }
                }
                catch (Exception ex)
                {
                    _exception = string.Format("WebCommunication, client_UploadStringCompleted() error:{0}.", ex.ToString());
                    // Returning from catch still runs finally, so _commCompleted is set and
                    // EthernetUpgrade stops waiting and then throws _exception.
                    return;
                }
                finally
                {
                    _commCompleted = true;
                }

                // Device delay time required before restarting.
                Match match = Regex.Match(szResult, @"delay\s*=\s*(?<delaySeconds>\d+\s*)");
                if (match.Success)
                {
                    int delaySeconds = int.Parse(match.Groups["delaySeconds"].Value);
                }

            }
        }

        /// <summary>
        /// Called when network file change progress.
        /// </summary>
        private void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // This is raised on each progress report and passes the cumulative bytes sent so far.
            // No total size is given.
            if (OnTransfer != null)
            {
                // Update UI.
                OnTransfer(this, new TransferEventArgs(e.BytesSent, null));
            }
        }

        /// <summary>
        /// Parses the web page value response.
        /// </summary>
        /// <param name="data">The input string.</param>
        /// <param name="name">The name of the parameter to find.</param>
        /// <param name="value">The value of of the parameter to find..</param>
        /// <param name="check">Whether the parameter is checked mark or not.</param>
        private void ParseResponse(string data, string name, out string value, out bool check)
        {
            // These defaults are returned when the input tag exists but has no non-empty value
            // attribute or no checked="checked" attribute.
            value = string.Empty;
            check = false;
            Match match;

            // Look for first section.
            string regEx = string.Format(@"<input(\s+\w+=""[^""]+"")*\s+name=""{0}""(\s+\w+=""[^""]+"")*", name);
            // The pattern matches one <input tag whose attributes all have the form
            // word="non-empty". For example, `<input type="text" name="SMTPPort" value="25">`
            // matches up to value="25". name is inserted into the pattern unescaped.
            match = Regex.Match(data, regEx);
            if (match.Success)
            {
                // Look for the value.
                regEx = string.Format("value=\"(?<value>[^\"]+)", name);
                // The value is searched only within the matched tag, so another input's value
                // cannot be picked up. For the example above it yields "25".
                Match m = Regex.Match(match.Value, regEx);
                if (m.Groups["value"].Success)
                {
                    value = m.Groups["value"].Value;
                }

                // See if it is checked.
                regEx = string.Format("checked=\"checked\"");
                // The checked state is likewise taken only from this tag's attributes.
                m = Regex.Match(match.Value, regEx);
                if (m.Success)
                {
                    check = true;
                }
            }
            else
            {
                // The exception propagates to the calling completion handler. That handler turns
                // it into that page's "Error parsing ..." text.
                throw new Exception(string.Format("Failed to find \"{0}\" in response.", name));
            }
        }

        /// <summary>
        /// Upload alerts, snmp, and smtp.
        /// </summary>
        /// <param name="alerts">String containing email alerts parameters.</param> 
        /// <param name="snmp">String containing SNMP parameters.</param> 
        /// <param name="smtp">String containing SMTP parameters.</param> 
        public void Write(string alerts, string snmp, string smtp)
        {

            try
            {
                // A null argument skips its page. The pages are posted in the order SMTP, alerts,
                // SNMP, and the first failing Post throws, so later pages are not sent.
                if (smtp != null)
                {
                    Post(new Uri(string.Format("http://{0}/emailconfig.htm", _ipAddress)), smtp);
                }
                if (alerts != null)
                {
                    // The extra form field "BtnMode_Hidden=1" is always appended to the alerts
                    // text before posting.
                    Post(new Uri(string.Format("http://{0}/filter.htm", _ipAddress)), alerts + "&BtnMode_Hidden=1");
                }
                if (snmp != null)
                {
                    Post(new Uri(string.Format("http://{0}/snmpconfig.htm", _ipAddress)), snmp);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Upload on HTML page and wait for completion.
        /// </summary>
        /// <param name="uri">The Uri of the web address.</param> 
        /// <param name="text">The text describing the page and parameters.</param> 
        private void Post(Uri uri, string text)
        {
            try
            {
                // Wait for paste to complete to return.
                _exception = string.Empty;
                // Both fields are reset before the upload, so the loop below reacts only to this
                // request's completion or error.
                _commCompleted = false;
                client.UploadStringCompleted += new UploadStringCompletedEventHandler(client_UploadStringCompleted);
                // The text is sent as the request body. Its response is checked by
                // client_UploadStringCompleted.
                client.UploadStringAsync(uri, text);
               
                // Unlike the download loops, this loop also exits as soon as the handler records
                // an error.
                while (!_commCompleted && !_userAbort && _exception.Length == 0)
                {
                    Thread.Sleep(50);
                }
                
                // Abort?
                if (_userAbort)
                {
                   // The abort is checked before the error text. After an abort the handler leaves
                   // _exception empty, so the caller sees a UserAbortException.
                   throw new UserAbortException(string.Format("User abort."));
                }
                
                // Something wrong in client_UploadStringCompleted().
                if (_exception.Length != 0)
                {
                    // This carries either "Login required." or the handler's wrapped exception
                    // text.
                    throw new Exception(_exception);
                }
            }
            finally
            {
                // Cancelling and detaching here leaves the shared client free and without this
                // handler before Write posts the next page.
                client.CancelAsync();
                client.UploadStringCompleted -= new UploadStringCompletedEventHandler(client_UploadStringCompleted);
            }
        }

        /// <summary>
        /// Called when upload complete.
        /// </summary>
        private void client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            // Reading e.Result throws for a failed request, including one cancelled by Abort's
            // effect on CancelAsync. The catch below handles both cases.
            try
            {
                // Always 'try' in async callback.
                string szResult = e.Result;

                // Validate.
                if (Regex.Match(szResult, @"(username_value|password_value).*(username_value|password_value)", RegexOptions.Singleline).Success && !_userAbort)
                {
                    // The login form fields appearing twice in the reply means the post was not
                    // accepted without logging in. This is not recorded after an abort.
                    _exception =  "Login required.";
                }
            }
            catch (Exception ex)
            {
                // Cancel exception.
                if (!_userAbort)
                {
                    // Failures are recorded only when the user has not aborted. A cancellation
                    // then shows up as an abort, not as an error.
                    _exception = "WebCommunication, client_UploadStringCompleted exception:" + ex.ToString();
                }
            }
            finally
            {
                // The flag is set in every case, so Post's wait loop always ends once the request
                // finishes.
                _commCompleted = true;
            }
        }

        /// <summary>
        ///  When parsing web pages must allow unsafe header parsing.
        /// </summary>
        private static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class
            Assembly assembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            // Each reflection step can return null on a runtime without these internal members.
            // The method then stops and returns false without changing anything.
            if (assembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type settingsSectionType = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (settingsSectionType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created allready the property will create it for us.
                    object settingsSectionInstance = settingsSectionType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    // The static non-public "Section" property returns the shared internal
                    // settings instance, creating it if needed, so the change applies to every
                    // request that reads these settings.
                    if (settingsSectionInstance != null)
                    {
                        //Use the internal instance property to set the unsafe header parsing value.
                        FieldInfo useUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (useUnsafeHeaderParsing != null)
                        {
                            // Setting the private useUnsafeHeaderParsing field to true lets the
                            // HTTP stack accept response headers that do not strictly follow the
                            // protocol. The method returns true only on this path.
                            useUnsafeHeaderParsing.SetValue(settingsSectionInstance, true);
                            return true;
                        }
                    }
                }
            }
            // False means no setting was changed. The constructor ignores the returned value.
            return false;
        }

    }
}
