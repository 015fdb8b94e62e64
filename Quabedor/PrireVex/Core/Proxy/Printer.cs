/*
 * Drives one label printer over a serial, parallel, USB or network link by sending text commands
 * through a Command object that is created on first use, and on network links also reaches the
 * printer's web interface through WebCommunication. Most operations first record whether the port
 * was already open and open it if not, then run their commands and close it again in a finally
 * block, so a caller's open port stays open. Reading fills a Configset in the order options,
 * parameters, resources, each inside a batch update whose changed flags are reset afterwards.
 * Writing compares a user Configset with a device Configset and sends only the settings that
 * differ, then waits fixed times for resets. File uploads run through a separate FileTransfer
 * whose progress events are wired to the shared ProgressManager.
 */
using System;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.PrireVex.Core.Configuration;
using System.IO;
using System.Text;
using Quabedor.PrireVex.Core.Configuration.Option;
using Quabedor.Shared;
using PhysicalDeviceInfo = Quabedor.Fingerprint.Core.PhysicalDeviceInfo;
using Quabedor.Shared.Progress;
using System.Windows.Forms;

namespace Quabedor.PrireVex.Core.Proxy
{
    /// <summary>
    /// 打印机类
    /// </summary>
    public class Printer : IDisposable, IProgressProvider
    {
        /// <summary>
        /// Built from the current connection info the first time the Command property is read.
        /// ChangeConnection disposes it and sets it to null so that the next read builds one for
        /// the new link. Dispose releases it, and Abort tests this field rather than the property
        /// so that an abort never creates a Command.
        /// </summary>
        private Command _cmd;
        /// <summary>
        /// Built the first time the WebCommunication property is read, and only Abort reads this
        /// field directly. AdminLogin, WriteParameters and ReadParameters each create their own
        /// WebCommunication instead of using this one.
        /// </summary>
        private WebCommunication _webComm;
        /// <summary>
        /// Set by CanConnect from the health reply: "Operational" for the codes 00, 91 and 01,
        /// otherwise the raw code with trailing CR and LF removed. It keeps its previous value when
        /// the health query itself fails.
        /// </summary>
        private string _sysHealth = "";
        /// <summary>
        /// The link every Command created here is built from, replaced only by ChangeConnection.
        /// Several methods cast it to SerialInfo when CommType is Serial, and several take the
        /// first dotted four-number group from its text for web access.
        /// </summary>
        private IConnectionInfo _curConnInfo; 
        private bool _disposed;
        /// <summary>
        /// Stored by AdminLogin and reused by WriteResources, which falls back to "pass" when it is
        /// null, and by the web login in WriteParameters.
        /// </summary>
        private string _password;

        #region Private Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="Printer"/> class.
        /// </summary>
        /// <param name="connInfo">The conn info.</param>
        public Printer(IConnectionInfo connInfo) 
		{
            // No port is opened and no Command is built here; both wait until the Command property
            // is first read.
            _curConnInfo = connInfo;
		}

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            // Dispose(true) releases the Command. Suppressing finalization afterwards stops the
            // finalizer from running for an object that has already been cleaned up.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This Dispose method is newly added to impliment destructor
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            // The _disposed guard means that repeated calls release _cmd at most once.
            if (!_disposed)
            {
                // Managed objects are released only on the Dispose() path. On the finalizer path
                // (disposing false) the Command may already have been finalized, so nothing is
                // touched.
                if (disposing)
                {
                    if (_cmd != null)
                    {
                        _cmd.Dispose();
                    }
                }
            }
            // The flag is set on both paths, so any later call skips the release step.
            _disposed = true;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Printer"/> class.
        /// </summary>
        ~Printer()
        {
            // Runs only when Dispose() was never called, and passes false so that no managed
            // object is touched from the finalizer thread.
            Dispose(false);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets an instance of the <see cref="Command"/> class.
        /// </summary>
        internal Command Command
        {
            get
            {
                // The first read builds a Command from the current connection info. Every later
                // read returns that same instance until ChangeConnection clears _cmd, so all
                // methods share one Command per link.
                if (_cmd == null)
                {
                    _cmd = new Command(_curConnInfo);
                }
                return _cmd;
            }
        }

        /// <summary>
        /// Gets an instance of the <see cref="WebCommunication"/> class.
        /// </summary>
        internal WebCommunication WebCommunication
        {
            get
            {
                if (_webComm == null)
                {
                    // Takes the first run of four dot-separated digit groups from the connection
                    // info's text. AdminLogin, WriteParameters and ReadParameters repeat the same
                    // extraction for their own WebCommunication instances.
                    string ip = System.Text.RegularExpressions.Regex.Match(_curConnInfo.ToString(), @"\d+\.\d+\.\d+\.\d+").Value;
                    _webComm = new WebCommunication(ip);
                }
                return _webComm;
            }
        }

        /// <summary>
        /// Changes the active printer connection info
        /// </summary>
        /// <param name="connInfo">The conn info.</param>
        public void ChangeConnection(IConnectionInfo connInfo)
        {
            // Records whether the old port was open so that the new link can start in the same
            // state. It stays false when no Command had been built yet.
            bool wasOpen = false;

            try
            {
                if (_cmd != null)
                {
                    // The open state must be read before Dispose, because the old Command cannot
                    // be used afterwards. Setting _cmd to null makes the Command property build a
                    // new one from connInfo.
                    wasOpen = _cmd.IsPortOpen();
                    _cmd.Dispose();
                    _cmd = null;
                }

                _curConnInfo = connInfo;

                // A parallel link is never reopened here, even when the old port was open, and
                // stays closed until some operation opens it. For example, switching from an open
                // serial port to a network link opens the new port at once, while switching to a
                // parallel link does not.
                if (connInfo.CommType != CommType.Parallel)
                {
                    if (wasOpen)
                    {
                        // Reading Command here creates the new Command from connInfo, because _cmd
                        // was cleared above.
                        Command.PortOpen();
					}
				}

            }
            catch (Exception)
            {
                // Failures propagate unchanged. If the failure comes after Dispose, _cmd is
                // already null and the next read of Command builds a fresh one for the new
                // connection info.
                throw;
            }

		}

        /// <summary>
        /// Gets the connection info.
        /// </summary>
        public IConnectionInfo ConnectionInfo
        {
            get { return _curConnInfo; }
        }

        /// <summary>
        /// Determines whether this instance [can connect].
        /// </summary>
        public bool CanConnect()
        {
            // Probes with a 5000 ms reply timeout for each query.
            return CanConnect(5000);
        }

        /// <summary>
        /// Determines whether this instance can connect.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance can connect; otherwise, <c>false</c>.
        /// </returns>
        public bool CanConnect(int timeout)
        {
            // res2 starts true, so only a second query that lacks the marker, or an exception, can
            // turn the result false.
            Request req;
            Response res;
            bool res2 = true;

            try
            {
                // The health query "^ee" uses CR as its reply pattern. TrimEnd strips any CR or LF
                // left on the text, which leaves only the status code. The same timeout applies to
                // the follow-up query.
                req = new Request("^ee\r", timeout);
                req.Reply = "\r";
                res = Command.Execute(req);

                // _sysHealth is replaced only after Execute returns. A timeout or exception in
                // Execute therefore leaves the previous value for LastSystemHealth.
                _sysHealth = res.Text.TrimEnd('\r', '\n');
                // The three codes are joined with the non-short-circuit | operator, so all three
                // comparisons run; the result is the same as with ||. For example, a reply "91\r"
                // is trimmed to "91" and stored as "Operational", while a reply "05\r" stays
                // stored as "05" and triggers the follow-up query.
                if (_sysHealth.ToString() == "00" | _sysHealth.ToString() == "91" | _sysHealth.ToString() == "01" )
                {
                    _sysHealth = "Operational";
                }
                else
                {
                    // For other health codes the printer still counts as reachable when its "UV"
                    // reply contains "DaldeBex".
                    req = new Request("UV\r", timeout);
                    // The follow-up query uses the same CR reply pattern and timeout as the first
                    // one.
                    req.Reply = "\r";
                    res = Command.Execute(req);
                    // When the marker is missing the method returns false, but _sysHealth still
                    // holds the raw code from the first query, so LastSystemHealth reports that
                    // code.
                    if (res.Text.IndexOf("DaldeBex") < 0)
                        res2 = false;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a timeout or a closed port, reports the printer as
                // unreachable instead of throwing.
                res2 = false;
            }
            return (res2);
        }

        /// <summary>
        /// Determines whether this instance can connect.
        /// </summary>
        /// <param name="connInfos">The conn info.</param>
        /// <returns>The index of the info which can connect with the device.</returns>
        public int CanConnect(IConnectionInfo[] connInfos)
        {
            // Tries each entry in array order: it switches this printer to the entry with
            // ChangeConnection, then probes it with the 5000 ms CanConnect. With three entries
            // where only the second answers, the result is 1 and the printer stays on the second
            // entry. If no entry answers, the result is -1 and the printer stays on the last entry
            // tried. An empty array gives -1 without any switch.
            int index = 0;
            int connectIndex = -1;

            foreach (IConnectionInfo connInfo in connInfos)
            {
                // Each switch disposes the previous Command and, for non-parallel links, reopens
                // the port if it was open. The probe below therefore runs on the new link, and a
                // successful switch is not undone.
                ChangeConnection(connInfo);
                if (CanConnect())
                {
                    connectIndex = index;
                    break;
                }
                index++;
            }

            return connectIndex;
        }

        /// <summary>
        /// Gets the physical device info.
        /// </summary>
        /// <returns>Physical device infomation</returns>
        public PhysicalDeviceInfo GetPhysicalDeviceInfo()
        {
            // Reads model, firmware version, MAC text and CPU serial number using two queries,
            // "UQ" and "USR". The port is opened only if it was closed and is closed again in
            // finally, so a caller's open port stays open. A missing model/version or serial
            // number throws DeviceException, while a missing MAC is tolerated.
            PhysicalDeviceInfo devInfo = null;
            bool wasOpen = false;
            
            try
            {
                // wasOpen stays false if IsPortOpen itself throws, so finally will then call
                // PortClose.
                wasOpen = Command.IsPortOpen();

                if (!wasOpen)
                {
                    Command.PortOpen();
                }

                // Model name, firmware version
                Request req = new Request("UQ\r\n", 3000);
                // One UQ reply, read with a 3000 ms timeout, feeds both the model/version match
                // and the MAC match below, so one round trip covers both.
                Response res = Command.Execute(req);
                string regStr = res.Text;
                string firmwareVer = null;

                string modelName = null;

                //  MODEL NAME
                System.Text.RegularExpressions.Match regRes = System.Text.RegularExpressions.Regex.Match(regStr, @",\s*(?<model>PF8[t|d])-DaldeBex\s+[V|H](?<vers>\d+(\.\d+)+\w*)");
                // The model and version follow a comma. For example ", PF8t-DaldeBex V1.23a" gives
                // model "PF8t" and version "1.23a". A reply without that pattern is a hard
                // failure.
                if (regRes.Success)
                {
					firmwareVer = regRes.Groups["vers"].Value;
                    modelName = regRes.Groups["model"].Value;
				}
				else
				{
					// "Failed to read model name and firmware Version.
					throw new DeviceException("Failed to read firmware version.");
                }

                // MAC ADDRESS
                string macStr = string.Empty;
                // find mac address
                string regMacAdd = @"(.*MAC Address: )(?<mac>\w+)";
                // Takes the word characters that follow "MAC Address: " in the same UQ reply.
                // Unlike the model match, a failed match does not throw; macStr simply stays
                // string.Empty.
                regRes = System.Text.RegularExpressions.Regex.Match(regStr, regMacAdd);
                if (regRes.Success)
                {
                    macStr = regRes.Groups["mac"].Value;
                }

                // CPU SERIAL NUMBER
                req = new Request("USR\n");
                // USR is built with the one-argument Request constructor and a reply pattern of
                // word characters followed by CR. The first word of the reply becomes the serial
                // number, so a reply "ABC123\r" gives "ABC123".
                req.Reply = "\\w+\\r";
				res = Command.Execute(req);
				regRes = System.Text.RegularExpressions.Regex.Match(res.Text, @"\w+");
				string cpuSerialNumber = null;
				if (regRes.Success)
				{
					cpuSerialNumber = regRes.Value;
				}
				else
				{
					// "Failed to read CPU serial number.
					throw new DeviceException("Failed to read CPU serial number.");
                }

                // The result is built only after every required piece has been read, so any throw
                // above leaves the caller without a result.
                devInfo = new PhysicalDeviceInfo(modelName, firmwareVer, cpuSerialNumber, macStr);
            }
            catch (Exception)
            {
                throw;
            }
            finally //restore connection
            {
                // Closes only a port that this method opened. This runs even when PortOpen itself
                // failed, because wasOpen was still false at that point.
                if (!wasOpen)
                {
                    Command.PortClose();               
				}
            }

            return devInfo;
        }

        /// <summary>
        /// Admin Login.
        /// </summary>
        /// <param name="password"></param>
        public void AdminLogin(string password)
        {
            // The password is stored before the link type is checked. Later WriteResources and
            // WriteParameters calls therefore use it on every link type, even though a login
            // happens here only on network links.
            _password = password;
            if (_curConnInfo.CommType == CommType.Network)
            {
                // A new WebCommunication is used for the login rather than the cached one. A
                // failing Login propagates to the caller after _password has already been
                // replaced.
                string ip = System.Text.RegularExpressions.Regex.Match(_curConnInfo.ToString(),@"\d+\.\d+\.\d+\.\d+").Value;
                WebCommunication webComm = new WebCommunication(ip);
                webComm.Login("admin", password);            
			}
		}

        /// <summary>
        /// Gets the last system health.
        /// </summary>
        public string LastSystemHealth
        {
            // Reflects only the most recent CanConnect call; reading this property sends no query.
            get { return _sysHealth; }
        }

        /// <summary>
        /// Installs the specified file names.
        /// </summary>
        /// <param name="fileNames">The file names.</param>
        public void Install(string[] fileNames)
        {
            // Builds one run"install NAME" line per file and sends them all in a single Execute,
            // joined by CR and ended by one more CR. For fileNames {"a", "b"} the text is
            // run"install a"\rrun"install b"\r. An empty array sends a lone CR.
            string[] runInstall = new string[fileNames.Length];

            int count = 0;
            foreach (string code in fileNames)
            {
                runInstall[count] = string.Format("run\"install {0}\"", code);
                count++;
            }
            string single = string.Join("\r", runInstall);
            try
            {
                // Uses the string overload of Execute. A DeviceInterpretatorException from it is
                // absorbed, so the call still counts as done; any other exception propagates.
                Command.Execute(single + "\r");
            }
            catch (DeviceInterpretatorException)
            {

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tests the mail.
        /// </summary>
        /// <param name="smtpSelect">The SMTP select.</param>
        /// <param name="smtpSrvAddress">The SMTP SRV address.</param>
        /// <param name="smtpSrvPort">The SMTP SRV port.</param>
        /// <param name="mailSender">The mail sender.</param>
        /// <param name="mailReceiver">The mail receiver.</param>
        public void TestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort,
                                string mailSender, string mailReceiver)
        {
            // Sends one command text in three phases. First it copies the five current "lan1" SMTP
            // and alert settings into the printer variables qPP1$ to qPP5$. Then it writes the
            // caller's values and sets TESTMAIL to yes. Finally it writes the saved variables
            // back. The saves must come before the overwrites and the restore after the test, or
            // the printer keeps the test values.
            StringBuilder sb = new StringBuilder();
            sb.Append("SETUP GET\"lan1\",\"SMTP_INP\",qPP1$\r");
            sb.Append("SETUP GET\"lan1\",\"SMTP_ADDR\",qPP2$\r");
            sb.Append("SETUP GET\"lan1\",\"SMTP_PORT\",qPP3$\r");
            sb.Append("SETUP GET\"lan1\",\"ALERT_SND\",qPP4$\r");
            sb.Append("SETUP GET\"lan1\",\"ALERT_REC\",qPP5$\r");

            // Each argument is placed between double quotes without escaping, so as a precondition
            // none may itself contain a double quote.
            sb.AppendFormat("SETUP\"lan1\",\"SMTP_INP\",\"{0}\"\r", smtpSelect);
            sb.AppendFormat("SETUP\"lan1\",\"SMTP_ADDR\",\"{0}\"\r", smtpSrvAddress);
            sb.AppendFormat("SETUP\"lan1\",\"SMTP_PORT\",\"{0}\"\r", smtpSrvPort);
            sb.AppendFormat("SETUP\"lan1\",\"ALERT_SND\",\"{0}\"\r", mailSender);
            sb.AppendFormat("SETUP\"lan1\",\"ALERT_REC\",\"{0}\"\r", mailReceiver);
            sb.Append("SETUP\"lan1\",\"TESTMAIL\",\"yes\"\r");

            // The restore commands name the variables without quotes, so the saved values are
            // written back rather than the literal variable names.
            sb.Append("SETUP\"lan1\",\"SMTP_INP\",qPP1$\r");
            sb.Append("SETUP\"lan1\",\"SMTP_ADDR\",qPP2$\r");
            sb.Append("SETUP\"lan1\",\"SMTP_PORT\",qPP3$\r");
            sb.Append("SETUP\"lan1\",\"ALERT_SND\",qPP4$\r");
            sb.Append("SETUP\"lan1\",\"ALERT_REC\",qPP5$\r");

            string msg = sb.ToString();

            try
            {
                // A final CR is appended after the last command's own CR, as in Install.
                Command.Execute(msg + "\r");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the file system.
        /// </summary>
        /// <returns></returns>
        public FileSystemListParser.FileSystemItem[] GetFileSystem()
        {
            // By default assume that port is not open (so it need to close it)
            bool wasOpen = false;
            // Follows the open-if-closed pattern. The reply to a recursive listing from the root
            // goes straight to FileSystemListParser, and the parsed array is returned from inside
            // try while finally still restores the port.
            try
            {
                // Store port status
                wasOpen = Command.IsPortOpen();

                // If port was closed -> open it
                if (!wasOpen)
                {
                    Command.PortOpen();
                }

                // 12000 ms is the longest reply timeout in this class, because the whole tree
                // comes back in one reply.
                Request req = new Request("run\"ll -R -FP /\"", 12000);
				Response res = Command.Execute(req);
                return FileSystemListParser.Parse(res.Text);   // Parse
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally //restore connection
            {
                if (!wasOpen)
                {
                    Command.PortClose();
                }
            }
        }

        /// <summary>
        /// Gets the fonts.
        /// </summary>
        /// <returns></returns>
        public FontListParser.FontItem[] GetFonts()
        {
            // By default assume that port is not open (so it need to close it)
            bool wasOpen = false;
            // Sends "UE" through the string overload of Execute, which returns the reply text, and
            // parses that text into font items. The port is closed afterwards only if this call
            // opened it.
            try
            {
                // Store port status
                wasOpen = Command.IsPortOpen();

                // If port was closed -> open it
                if (!wasOpen)
                {
                    Command.PortOpen();
                }
                string report = "UE\r";
			string response = Command.Execute(report);   // Execute
			return FontListParser.Parse(response);   // Parse
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally //restore connection
            {
                if (!wasOpen)
                {
                    Command.PortClose();
                }
            }
        }

        /// <summary>
        /// Gets the images.
        /// </summary>
        /// <returns></returns>
        public ImageListParser.ImageItem[] GetImages()
        {
            // By default assume that port is not open (so it need to close it)
            bool wasOpen = false;
            // Uses the same shape as GetFonts with the "UG" query and ImageListParser.
            // ReadResources calls all three list readers one after another, each of which opens
            // and closes the port separately when it was closed.
            try
            {
                // Store port status
                wasOpen = Command.IsPortOpen();

                // If port was closed -> open it
                if (!wasOpen)
                {
                    Command.PortOpen();
                }
                string report = "UG\r";
                string response = Command.Execute(report);   // Execute
                return ImageListParser.Parse(response);   // Parse
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally //restore connection
            {
                if (!wasOpen)
                {
                    Command.PortClose();
                }
            }
        }

        /// <summary>
        /// Gets the forms.
        /// </summary>
        /// <returns></returns>
        public FormListParser.FormItem[] GetForms()
        {
            // By default assume that port is not open (so it need to close it)
            bool wasOpen = false;
            // Uses the same shape with the "UF" query and FormListParser.
            try
            {
                // Store port status
                wasOpen = Command.IsPortOpen();

                // If port was closed -> open it
                if (!wasOpen)
                {
                    Command.PortOpen();
                }
                string report = "UF\r";
                string response = Command.Execute(report);   // Execute
                return FormListParser.Parse(response);   // Parse
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally //restore connection
            {
                if (!wasOpen)
                {
                    Command.PortClose();
                }
            }
        }

        /// <summary>
        /// Creates the image load command STR.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        private string CreateImageLoadCommandStr(Quabedor.PrireVex.Core.Configuration.Resource.File file)
        {
            // Builds an upload text in three parts. First an IMAGE LOAD header with the
            // upper-cased display text and the data length in bytes, then the raw data, then a RUN
            // line that copies the uploaded file from /tmp to file.Name and removes the /tmp copy.
            // For 10 bytes with Text "logo", the header is \nIMAGE LOAD"LOGO",10,""\n.
            StringBuilder sb = new StringBuilder();

            byte[] tmp = file.SourceFileData;
            sb.AppendFormat("\nIMAGE LOAD\"{0}\",{1},\"\"\n", file.Text.ToUpper(), tmp.Length.ToString());
            // Encoding.ASCII decodes each byte above 127 as '?', so the header length counts the
            // original bytes rather than characters that differ from them.
            sb.Append(System.Text.Encoding.ASCII.GetString(tmp));
            // The /tmp name is upper-cased just like the header name, so the copy and remove refer
            // to the same file.
            sb.AppendFormat("\nRUN\"cp /tmp/{0} {1}\":RUN\"rm /tmp/{0}\"\n", file.Text.ToUpper(), file.Name);
            return sb.ToString();
        }

        /// <summary>
        /// Aborts the trasfer.
        /// </summary>
        public void Abort()
        {
            // Tests the fields, not the properties, so that aborting an unused printer builds no
            // Command or WebCommunication just to stop it. Only objects that already exist are
            // told to abort.
            if (_cmd != null)
            {
                Command.Abort();
            }

            if (_webComm != null)
            {
                WebCommunication.Abort();
            }
        }

        #endregion

        #region IProgressProvider Members

        /// <summary>
        /// Occurs when [add task].
        /// </summary>
        public event ProgressProviderEventHandler AddTask;

        /// <summary>
        /// Occurs when [kill task].
        /// </summary>
        public event ProgressProviderEventHandler KillTask;

        #region Protected Methods
        /// <summary>
        /// Called when [add task].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Quabedor.Shared.Progress.ProgressProviderEventArgs"/> instance containing the event data.</param>
        protected void OnAddTask(Object sender, ProgressProviderEventArgs e)
        {
            // The null check stops raising from throwing when no handler is attached. Handlers run
            // on the caller's thread, in subscription order.
            if (AddTask != null)
            {
                AddTask(sender, e);
            }
        }
        /// <summary>
        /// Called when [kill task].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Quabedor.Shared.Progress.ProgressProviderEventArgs"/> instance containing the event data.</param>
        protected void OnKillTask(Object sender, ProgressProviderEventArgs e)
        {
            // Same pattern as OnAddTask, for the kill event.
            if (KillTask != null)
            {
                KillTask(sender, e);
            }
        }

        #endregion

        #endregion

        #region Configurations IO

        /// <summary>
        /// Writes the resources.
        /// </summary>
        public void WriteResources(Configset config, string workingDirectory)
        {
            // Runs in three stages. First it sends delete commands for every resource marked
            // RemoveFromPrinter. Then it queues host files plus freshly converted host fonts on a
            // FileTransfer. Finally it transfers them with the admin credentials. Whether or not
            // the upload succeeded, finally deletes the converted .prn files, detaches the
            // progress handlers and disposes the transfer.
            FileTransfer trans = null;
            Configuration.Resource.File[] files = null;
            bool wasOpen = false;

            try
            {
                StringBuilder commandsToClean = new StringBuilder();
                // Each marked font, image or form adds one delete command: EK, GK or FK followed
                // by the quoted name and a CR. A marked font "F1" and a marked image "LOGO" give
                // EK"F1"\rGK"LOGO"\r. Other resource kinds add nothing.
                foreach (Configuration.Resource.ResourceBase res in config.Resources)
                {
                    if (res.RemoveFromPrinter == true)
                    {
                        if (res is Configuration.Resource.Font)
                        {
                            commandsToClean.Append( string.Format("EK\"{0}\"\r", res.Name) );
                        }
                        else if (res is Configuration.Resource.Image)
                        {
                            commandsToClean.Append( string.Format("GK\"{0}\"\r", res.Name));
                        }
                        else if (res is Configuration.Resource.Form)
                        {
                            commandsToClean.Append( string.Format("FK\"{0}\"\r", res.Name) );
                        }
                    }
                }

                if (commandsToClean.Length != 0)
                {
                    // All deletions go out as a single request built with the (text, true)
                    // constructor, and only when at least one resource was marked.
                    Request req = new Request(commandsToClean.ToString(), true);
                    Command.Execute(req);
                }

                // FileTransfer is built from the same connection info as the Command, not from the
                // Command object itself.
                trans = new FileTransfer(_curConnInfo);
                #region Fill Progress Monitor

                // Report to monitor: who, how many tasks, what to do?
                // Need to be in this order
                trans.AddTask += new ProgressProviderEventHandler(ProgressManager.GetInstance().AddTask);
                trans.KillTask += new ProgressProviderEventHandler(ProgressManager.GetInstance().KillTask);

                #endregion
                // GetHostFiles supplies the plain files. The loop below adds one converted file
                // for each host font.
                files = config.Resources.GetHostFiles();
                trans.AddFile(files);

                foreach (Configuration.Resource.ResourceBase res in config.Resources)
                {
                    // Only fonts whose Description is "Host" and that are not marked for removal
                    // are converted. The cleanup in finally applies the same test to find the .prn
                    // files to delete.
                    if ((res is Configuration.Resource.Font) && (!res.RemoveFromPrinter) && (res.Description == "Host"))
                    {
                        string fontFileName = System.IO.Path.Combine(workingDirectory, res.Name + ".prn");
                        // The .prn file is named after the font and placed in workingDirectory, so
                        // a font "F1" gives F1.prn there. A failed conversion returns false and
                        // the font is left out of the transfer without any error.
                        bool state = this.ConvertFont((Configuration.Resource.Font)(res), fontFileName);
                        if (state == true)
                        {
                            // The queued entry takes its size from the file on disk, cast to int,
                            // and its type is "FontFile".
                            trans.AddFile(new Configuration.Resource.File(res.Name, (int)(new FileInfo(fontFileName).Length), "FontFile", fontFileName));
                        }
                    }
                }

                // When nothing was queued, the port is left as it is and no transfer or login
                // happens.
                if (trans.CountFiles > 0)
                {
                    // The Command's port is closed for the transfer only when it is open and the
                    // link is serial, parallel or USB; on network links it is left as it is.
                    // wasOpen then tells finally to reopen it.
                    wasOpen = Command.Connection.IsOpen()
                        && (ConnectionInfo.CommType == CommType.Serial
                            || ConnectionInfo.CommType == CommType.Parallel
                            || ConnectionInfo.CommType == CommType.USB);
                    if (wasOpen)
                    {
                        Command.PortClose();
                    }

                    // Uses the password stored by AdminLogin, or "pass" when none has been set.
                    trans.TransferFiles("admin", _password ?? "pass");
                }


            }
            catch (LoginDeviceException loginException)
            {
                throw loginException;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // delete the converted font files
                if (wasOpen)
                {
                    // Reopens the port only if it was closed for the transfer, and does so even
                    // when the transfer threw.
                    Command.PortOpen();
                }

                try
                {
                    // Converted files are deleted only when trans had queued files. Any failure in
                    // this block, including one from a transfer that was never created, is
                    // absorbed so the handler removal below still runs.
                    if (trans.CountFiles > 0)
                    {
                        foreach (Configuration.Resource.ResourceBase res in config.Resources)
                        {
                            if ((res is Configuration.Resource.Font) && (!res.RemoveFromPrinter) &&
                                (res.Description == "Host"))
                            {
                                // Each delete failure is ignored on its own, so one file that
                                // cannot be deleted does not stop the rest.
                                if (File.Exists(System.IO.Path.Combine(workingDirectory, res.Name + ".prn")))
                                {
                                    try
                                    {
                                        File.Delete(System.IO.Path.Combine(workingDirectory, res.Name + ".prn"));
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
                catch
                { }

                if (trans != null)
                {
                    // Removal uses new delegate instances, which detaches the earlier ones because
                    // delegate removal matches by target and method. GetInstance must return the
                    // same ProgressManager as it did at subscription.
                    trans.AddTask -= new ProgressProviderEventHandler(ProgressManager.GetInstance().AddTask);
                    trans.KillTask -= new ProgressProviderEventHandler(ProgressManager.GetInstance().KillTask);

                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Converts the font.
        /// </summary>
        /// <param name="font">The font.</param>
        /// <param name="fontFileName">Name of the font file.</param>
        /// <returns></returns>
        private bool ConvertFont(Configuration.Resource.Font font, string fontFileName)
        {
            // Copies the font's settings onto a FontConvert and writes the file. The integer
            // strike-out, underline and rotation fields become true for any nonzero value, so
            // Rotation 90 gives true and 0 gives false. Success means only that the file exists
            // afterwards; any exception gives false.
            bool convertFlag = false;
            try
            {
                Quabedor.PrireVex.Core.Configuration.Resource.FontConvert fontconvert = new Configuration.Resource.FontConvert();
                fontconvert.TrueTypeFont = font.SelectedFont;
                fontconvert.PrinterFontName = font.Name;
                fontconvert.Height = font.Size;
                fontconvert.Width = font.Width;
                fontconvert.Style = font.Style;
                if (font.StrikeOut == 0)
                {
                    fontconvert.Strikeout = false;
                }
                else
                {
                    fontconvert.Strikeout = true;
                }

                if (font.UnderLine == 0)
                {
                    fontconvert.Underline = false;
                }
                else
                {
                    fontconvert.Underline = true;
                }

                if (font.Rotation == 0)
                {
                    fontconvert.Rotation = false;
                }
                else
                {
                    fontconvert.Rotation = true;
                }

                fontconvert.UnicodeIndexes = font.UnicodeIndexes;
                fontconvert.MapCodes = font.MapCodes;

                // CreateFontFile writes straight to fontFileName, so an existing file with that
                // name is what the File.Exists test below sees.
                fontconvert.CreateFontFile(fontFileName);
                fontconvert.Dispose();
                if (File.Exists(fontFileName))
                {
                    convertFlag = true;
                }
            }
            catch
            {
            }

            return convertFlag;
        }


        /// <summary>
        /// Calculates the transfer time.
        /// </summary>
        /// <param name="fileSize">Size of the file.</param>
        /// <returns></returns>
        private double CalcTransferTime(long fileSize)
        {
            // Suppose that is good enough, devices are not very high-speed
            double time = 0;
            // Returns seconds as fileSize divided by a fixed rate for each link type: 307200 bytes
            // per second for network, 153600 for parallel, and BaudRate times bits per byte for
            // serial. USB and any other type give 0. For example, 614400 bytes take 2.0 s over
            // network and 4.0 s over parallel.
            if (_curConnInfo.CommType == CommType.Network)
            {
                // 300k/sec
                time = fileSize / 307200.0;
            }
            else if (_curConnInfo.CommType == CommType.Serial)
            {
                // depend on link speed
                SerialInfo serialInfo = (SerialInfo)(_curConnInfo);
                // Bits per byte is the integer value of DataBits plus that of StopBits, plus one
                // when parity is anything but None. With 8 data bits, a StopBits value of 1 and no
                // parity this is 9, so at 9600 baud 86400 bytes give 86400 / (9600 * 9) = 1.0.
                int bitsInBytes = (int)(serialInfo.DataBits)
                    + (int)(serialInfo.StopBits)
                    + (int)((serialInfo.Parity == Parity.None) ? 0 : 1);
                time = (double)fileSize / (serialInfo.BaudRate * bitsInBytes);
            }
            else if (_curConnInfo.CommType == CommType.Parallel)
            {
                // The parallel rate is half the network rate.
                time = fileSize / 153600.0;
            }

            return time;
        }

        /// <summary>
        /// Delete the resource file(font/image image/form) from the printer
        /// </summary>
        /// <param name="filename">The filename.</param>
        private void RemoveFile(string filename, string filetype)
        {
            // Deletes one resource. A filetype of "font" sends EK with the quoted name, and any
            // other filetype sends GK. Errors are swallowed, and the port is closed again only
            // when this method opened it.
            bool wasOpen = false;

            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (filetype == "font")
                {
                    // EK "filename"
                    Command.Execute(string.Format("EK \"{0}\"\r", filename));
                }
                else
                {
                    // GK "filename"
                    Command.Execute(string.Format("GK \"{0}\"\r", filename));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }



        }
        
        /// <summary>
        /// Writes the serail parameters.
        /// </summary>
        /// <param name="config">The config.</param>
        public void WriteSerailParameters(Configset config)
        {
            try
            {
                // Sends Y followed by baud rate, parity, data bits and stop bits, joined by commas
                // and ended by CR, each taken from the parameter's own ToString. Any failure
                // propagates. WriteParameters calls this whenever any of the four differs between
                // the user and device settings.
                Command.Execute(new Request("Y"+config.Parameters.Baudrate.ToString()+","+config.Parameters.Parity.ToString()+","+config.Parameters.Databits.ToString()+","+config.Parameters.Stopbits.ToString()+"\r")); 
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the parameters.
        /// </summary>
        /// <param name="config">The config.</param>
        public void WriteParameters(Configset userConfig, Configset deviceConfig)
        {
            // Sends one command for each differing setting, in a fixed order. The order is: paper
            // sensor, length and gap, density, width, speed, memory, serial settings on non-serial
            // links, alert and SNMP/SMTP on network links, and LAN addressing when the LAN option
            // is active. On serial links the serial settings come last. Several steps reset the
            // printer and sleep, so the call can block for tens of seconds. Here wasOpen does not
            // describe the port; it marks a reboot already seen on a network link.
            bool wasOpen = false;

            try
            {
                // hybrid or die cut sensor select
                if (userConfig.Parameters.PaperType.Active && userConfig.Parameters.PaperType.Value != deviceConfig.Parameters.PaperType.Value)
                {
                    // Runs only when the PaperType parameter is active and differs from the
                    // device. Value 0 sends "ON,D", and any other value sends "ON".
                    if (userConfig.Parameters.PaperType.Value == 0)
                    {
                        Command.Execute(new Request("ON,D\r", true));
                    }
                    else
                    {
                        Command.Execute(new Request("ON\r", true));
                    }
                }

                // label length, label media
                if (userConfig.Parameters.MediaType.Value != deviceConfig.Parameters.MediaType.Value
                    || userConfig.Parameters.Gap.ToString() != deviceConfig.Parameters.Gap.ToString()
                    || userConfig.Parameters.Length.ToString() != deviceConfig.Parameters.Length.ToString())
                {
                    // The Q command carries the length and a gap field chosen by media type; take
                    // Length text "800". Type 0 always sends Q800,000. Type 2 sends Q800,024 when
                    // Gap is "000" or contains B, and Q800,<gap> otherwise. Any other type sends
                    // Q800,B024 for gap "000", keeps a gap that already contains B, and otherwise
                    // prefixes B, so gap "030" gives Q800,B030.
                    if (userConfig.Parameters.MediaType.Value == 0)
                    {
                        Command.Execute(new Request("Q" + (userConfig.Parameters.Length.ToString())+ ",000" + "\r", true));
                    }
                    else if (userConfig.Parameters.MediaType.Value == 2)  //Black Maker
                    {
                        if (userConfig.Parameters.Gap.ToString() == "000")
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + ",024" + "\r", true));
                        }
                        else if (userConfig.Parameters.Gap.ToString().IndexOf("B") != -1 )
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + ",024" + "\r", true));
                        }
                        else
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + "," + userConfig.Parameters.Gap.ToString() + "\r", true));
                        }
                    }
                    else
                    {
                        if (userConfig.Parameters.Gap.ToString() == "000")
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + ",B024" + "\r", true));
                        }
                        else if (userConfig.Parameters.Gap.ToString().IndexOf("B") != -1)
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + "," + userConfig.Parameters.Gap.ToString() + "\r", true));
                        }
                        else
                        {
                            Command.Execute(new Request("Q" + userConfig.Parameters.Length.ToString() + ",B" + userConfig.Parameters.Gap.ToString() + "\r", true));
                        }
                    }
                }

                // density
                if (userConfig.Parameters.Density.Value != deviceConfig.Parameters.Density.Value)
                {
                    // Density and width are compared by Value but sent with ToString, so the
                    // command text follows the parameter's own formatting.
                    Command.Execute(new Request("D" + userConfig.Parameters.Density.ToString() + "\r", true));
                }

                // width
                if (userConfig.Parameters.Width.Value != deviceConfig.Parameters.Width.Value)
                {
                    Command.Execute(new Request("q" + userConfig.Parameters.Width.ToString() + "\r", true));
                }

                // print speed
                if (userConfig.Parameters.PrintSpeed200.Active)
                {
                    // PrintSpeed200 is used when it is active, otherwise PrintSpeed300. Both send
                    // an S command, and only the chosen one is compared with the device.
                    if (userConfig.Parameters.PrintSpeed200.Value != deviceConfig.Parameters.PrintSpeed200.Value)
                    {
                        Command.Execute(new Request("S" + userConfig.Parameters.PrintSpeed200.ToString() + "\r", true));
                    }
                }
                else
                {
                    if (userConfig.Parameters.PrintSpeed300.Value != deviceConfig.Parameters.PrintSpeed300.Value)
                    {
                        Command.Execute(new Request("S" + userConfig.Parameters.PrintSpeed300.ToString() + "\r", true));
                    }
                }

                // CF Card Selected Memory
                if (userConfig.Parameters.CFCard.Active && userConfig.Parameters.CFCard.Value == 0)
                {
                    // Memory selection is written only when the CFCard parameter is active with
                    // value 0 and the selection differs. Value 1 sends M1, and anything else sends
                    // M0.
                    if (userConfig.Parameters.SelectedMemory.Value != deviceConfig.Parameters.SelectedMemory.Value)
                    {
                        if (userConfig.Parameters.SelectedMemory.Value == 1)
                        {
                            Command.Execute(new Request("M1\r", true));
                        }
                        else
                        {
                            Command.Execute(new Request("M0\r", true));
                        }

                    }
                }

                // On links other than serial, the serial settings are written here, early. On a
                // serial link they are written at the end instead, after every other command has
                // gone out using the current serial settings.
                if (ConnectionInfo.CommType != CommType.Serial)
                {
                    // serial port settings
                    if( (userConfig.Parameters.Baudrate.Value != deviceConfig.Parameters.Baudrate.Value)
                         || (userConfig.Parameters.Databits.Value != deviceConfig.Parameters.Databits.Value)
                         || (userConfig.Parameters.Parity.Value != deviceConfig.Parameters.Parity.Value)
                         || (userConfig.Parameters.Stopbits.Value != deviceConfig.Parameters.Stopbits.Value))
                    {
                        WriteSerailParameters(userConfig);
                    }
                }

                // Network only. The alert flags, SNMP text and SMTP text are built once from
                // userConfig and once from deviceConfig in the same field order, so equal settings
                // give equal strings. Each of the three parts is sent only when its two strings
                // differ.
                if (ConnectionInfo.CommType == CommType.Network)
                {

                    // write alert 1-20 mail and snmp information
                    StringBuilder newSB = new StringBuilder();
                    string newTrapInfo = string.Empty;
                    string newMailInfo = string.Empty;

                    // AddAlert adds an entry only for a value of 1, so the string lists just the
                    // enabled modes. With mail 1 and SNMP 3 enabled it is mailMode1=1&snmpMode3=1.
                    AddAlert(newSB, "mailMode1=", userConfig.Parameters.AlertMailMode1.Value);
                    AddAlert(newSB, "snmpMode1=", userConfig.Parameters.AlertSnmpMode1.Value);
                    AddAlert(newSB, "mailMode2=", userConfig.Parameters.AlertMailMode2.Value);
                    AddAlert(newSB, "snmpMode2=", userConfig.Parameters.AlertSnmpMode2.Value);
                    AddAlert(newSB, "mailMode3=", userConfig.Parameters.AlertMailMode3.Value);
                    AddAlert(newSB, "snmpMode3=", userConfig.Parameters.AlertSnmpMode3.Value);
                    AddAlert(newSB, "mailMode4=", userConfig.Parameters.AlertMailMode4.Value);
                    AddAlert(newSB, "snmpMode4=", userConfig.Parameters.AlertSnmpMode4.Value);
                    AddAlert(newSB, "mailMode5=", userConfig.Parameters.AlertMailMode5.Value);
                    AddAlert(newSB, "snmpMode5=", userConfig.Parameters.AlertSnmpMode5.Value);
                    AddAlert(newSB, "mailMode6=", userConfig.Parameters.AlertMailMode6.Value);
                    AddAlert(newSB, "snmpMode6=", userConfig.Parameters.AlertSnmpMode6.Value);
                    AddAlert(newSB, "mailMode7=", userConfig.Parameters.AlertMailMode7.Value);
                    AddAlert(newSB, "snmpMode7=", userConfig.Parameters.AlertSnmpMode7.Value);
                    AddAlert(newSB, "mailMode8=", userConfig.Parameters.AlertMailMode8.Value);
                    AddAlert(newSB, "snmpMode8=", userConfig.Parameters.AlertSnmpMode8.Value);
                    AddAlert(newSB, "mailMode9=", userConfig.Parameters.AlertMailMode9.Value);
                    AddAlert(newSB, "snmpMode9=", userConfig.Parameters.AlertSnmpMode9.Value);
                    AddAlert(newSB, "mailMode10=", userConfig.Parameters.AlertMailMode10.Value);
                    AddAlert(newSB, "snmpMode10=", userConfig.Parameters.AlertSnmpMode10.Value);
                    AddAlert(newSB, "mailMode11=", userConfig.Parameters.AlertMailMode11.Value);
                    AddAlert(newSB, "snmpMode11=", userConfig.Parameters.AlertSnmpMode11.Value);
                    AddAlert(newSB, "mailMode12=", userConfig.Parameters.AlertMailMode12.Value);
                    AddAlert(newSB, "snmpMode12=", userConfig.Parameters.AlertSnmpMode12.Value);
                    AddAlert(newSB, "mailMode13=", userConfig.Parameters.AlertMailMode13.Value);
                    AddAlert(newSB, "snmpMode13=", userConfig.Parameters.AlertSnmpMode13.Value);
                    AddAlert(newSB, "mailMode14=", userConfig.Parameters.AlertMailMode14.Value);
                    AddAlert(newSB, "snmpMode14=", userConfig.Parameters.AlertSnmpMode14.Value);
                    AddAlert(newSB, "mailMode15=", userConfig.Parameters.AlertMailMode15.Value);
                    AddAlert(newSB, "snmpMode15=", userConfig.Parameters.AlertSnmpMode15.Value);
                    AddAlert(newSB, "mailMode16=", userConfig.Parameters.AlertMailMode16.Value);
                    AddAlert(newSB, "snmpMode16=", userConfig.Parameters.AlertSnmpMode16.Value);
                    AddAlert(newSB, "mailMode17=", userConfig.Parameters.AlertMailMode17.Value);
                    AddAlert(newSB, "snmpMode17=", userConfig.Parameters.AlertSnmpMode17.Value);
                    AddAlert(newSB, "mailMode18=", userConfig.Parameters.AlertMailMode18.Value);
                    AddAlert(newSB, "snmpMode18=", userConfig.Parameters.AlertSnmpMode18.Value);
                    AddAlert(newSB, "mailMode19=", userConfig.Parameters.AlertMailMode19.Value);
                    AddAlert(newSB, "snmpMode19=", userConfig.Parameters.AlertSnmpMode19.Value);
                    AddAlert(newSB, "mailMode20=", userConfig.Parameters.AlertMailMode20.Value);
                    AddAlert(newSB, "snmpMode20=", userConfig.Parameters.AlertSnmpMode20.Value);


                    // Field values are joined into a query-style string with & separators and no
                    // encoding. This text is what WebCommunication.Write receives when the trap
                    // settings changed.
                    newTrapInfo = "SNMPPort=" + userConfig.Parameters.SnmpPort.ToString() +
                                            "&TrapPort=" + userConfig.Parameters.TrapPort.ToString() + "&SNMP_Community=" + userConfig.Parameters.SnmpReadCommunity.ToString() +
                                            "&SNMP_TrapCommunity=" + userConfig.Parameters.TrapCommunity.ToString() + "&SNMP_TrapIP=" + userConfig.Parameters.TrapAddress.ToString() +
                                            "&SNMP_SysContact=" + userConfig.Parameters.SystemContact.ToString() + "&SNMP_SysName=" + userConfig.Parameters.SnmpSystemName.ToString() +
                                            "&SNMP_SysLocation=" + userConfig.Parameters.SystemLocation.ToString() + "&SNMP_EnableAuthTrap=" + userConfig.Parameters.TrapEnable.ToString();

                    newMailInfo = "SMTPServer=" + userConfig.Parameters.SmtpAddress.ToString() + "&SMTPPort=" + userConfig.Parameters.SmtpPort.ToString() + "&EmailConfigISub=" + userConfig.Parameters.SmtpSubject.ToString() +
                                            "&EmailConfigFrom=" + userConfig.Parameters.AlertMailFromAddress.ToString() + "&EmailConfigTo=" + userConfig.Parameters.AlertMailToAddress.ToString();

                    StringBuilder sb = new StringBuilder();
                    string oldTrapInfo = string.Empty;
                    string oldMailInfo = string.Empty;

                    // The device side is built in exactly the same order as the user side, so the
                    // string comparisons below detect any differing field.
                    AddAlert(sb, "mailMode1=", deviceConfig.Parameters.AlertMailMode1.Value);
                    AddAlert(sb, "snmpMode1=", deviceConfig.Parameters.AlertSnmpMode1.Value);
                    AddAlert(sb, "mailMode2=", deviceConfig.Parameters.AlertMailMode2.Value);
                    AddAlert(sb, "snmpMode2=", deviceConfig.Parameters.AlertSnmpMode2.Value);
                    AddAlert(sb, "mailMode3=", deviceConfig.Parameters.AlertMailMode3.Value);
                    AddAlert(sb, "snmpMode3=", deviceConfig.Parameters.AlertSnmpMode3.Value);
                    AddAlert(sb, "mailMode4=", deviceConfig.Parameters.AlertMailMode4.Value);
                    AddAlert(sb, "snmpMode4=", deviceConfig.Parameters.AlertSnmpMode4.Value);
                    AddAlert(sb, "mailMode5=", deviceConfig.Parameters.AlertMailMode5.Value);
                    AddAlert(sb, "snmpMode5=", deviceConfig.Parameters.AlertSnmpMode5.Value);
                    AddAlert(sb, "mailMode6=", deviceConfig.Parameters.AlertMailMode6.Value);
                    AddAlert(sb, "snmpMode6=", deviceConfig.Parameters.AlertSnmpMode6.Value);
                    AddAlert(sb, "mailMode7=", deviceConfig.Parameters.AlertMailMode7.Value);
                    AddAlert(sb, "snmpMode7=", deviceConfig.Parameters.AlertSnmpMode7.Value);
                    AddAlert(sb, "mailMode8=", deviceConfig.Parameters.AlertMailMode8.Value);
                    AddAlert(sb, "snmpMode8=", deviceConfig.Parameters.AlertSnmpMode8.Value);
                    AddAlert(sb, "mailMode9=", deviceConfig.Parameters.AlertMailMode9.Value);
                    AddAlert(sb, "snmpMode9=", deviceConfig.Parameters.AlertSnmpMode9.Value);
                    AddAlert(sb, "mailMode10=", deviceConfig.Parameters.AlertMailMode10.Value);
                    AddAlert(sb, "snmpMode10=", deviceConfig.Parameters.AlertSnmpMode10.Value);
                    AddAlert(sb, "mailMode11=", deviceConfig.Parameters.AlertMailMode11.Value);
                    AddAlert(sb, "snmpMode11=", deviceConfig.Parameters.AlertSnmpMode11.Value);
                    AddAlert(sb, "mailMode12=", deviceConfig.Parameters.AlertMailMode12.Value);
                    AddAlert(sb, "snmpMode12=", deviceConfig.Parameters.AlertSnmpMode12.Value);
                    AddAlert(sb, "mailMode13=", deviceConfig.Parameters.AlertMailMode13.Value);
                    AddAlert(sb, "snmpMode13=", deviceConfig.Parameters.AlertSnmpMode13.Value);
                    AddAlert(sb, "mailMode14=", deviceConfig.Parameters.AlertMailMode14.Value);
                    AddAlert(sb, "snmpMode14=", deviceConfig.Parameters.AlertSnmpMode14.Value);
                    AddAlert(sb, "mailMode15=", deviceConfig.Parameters.AlertMailMode15.Value);
                    AddAlert(sb, "snmpMode15=", deviceConfig.Parameters.AlertSnmpMode15.Value);
                    AddAlert(sb, "mailMode16=", deviceConfig.Parameters.AlertMailMode16.Value);
                    AddAlert(sb, "snmpMode16=", deviceConfig.Parameters.AlertSnmpMode16.Value);
                    AddAlert(sb, "mailMode17=", deviceConfig.Parameters.AlertMailMode17.Value);
                    AddAlert(sb, "snmpMode17=", deviceConfig.Parameters.AlertSnmpMode17.Value);
                    AddAlert(sb, "mailMode18=", deviceConfig.Parameters.AlertMailMode18.Value);
                    AddAlert(sb, "snmpMode18=", deviceConfig.Parameters.AlertSnmpMode18.Value);
                    AddAlert(sb, "mailMode19=", deviceConfig.Parameters.AlertMailMode19.Value);
                    AddAlert(sb, "snmpMode19=", deviceConfig.Parameters.AlertSnmpMode19.Value);
                    AddAlert(sb, "mailMode20=", deviceConfig.Parameters.AlertMailMode20.Value);
                    AddAlert(sb, "snmpMode20=", deviceConfig.Parameters.AlertSnmpMode20.Value);


                    oldTrapInfo = "SNMPPort=" + deviceConfig.Parameters.SnmpPort.ToString() +
                                            "&TrapPort=" + deviceConfig.Parameters.TrapPort.ToString() + "&SNMP_Community=" + deviceConfig.Parameters.SnmpReadCommunity.ToString() +
                                            "&SNMP_TrapCommunity=" + deviceConfig.Parameters.TrapCommunity.ToString() + "&SNMP_TrapIP=" + deviceConfig.Parameters.TrapAddress.ToString() +
                                            "&SNMP_SysContact=" + deviceConfig.Parameters.SystemContact.ToString() + "&SNMP_SysName=" + deviceConfig.Parameters.SnmpSystemName.ToString() +
                                            "&SNMP_SysLocation=" + deviceConfig.Parameters.SystemLocation.ToString() + "&SNMP_EnableAuthTrap=" + deviceConfig.Parameters.TrapEnable.ToString();

                    oldMailInfo = "SMTPServer=" + deviceConfig.Parameters.SmtpAddress.ToString() + "&SMTPPort=" + deviceConfig.Parameters.SmtpPort.ToString() + "&EmailConfigISub=" + deviceConfig.Parameters.SmtpSubject.ToString() +
                                            "&EmailConfigFrom=" + deviceConfig.Parameters.AlertMailFromAddress.ToString() + "&EmailConfigTo=" + deviceConfig.Parameters.AlertMailToAddress.ToString();

                    string alertSetting = null;
                    // Each of the three parts becomes null when it is unchanged, so Write receives
                    // only the changed ones as non-null. If all three are unchanged, no reset and
                    // no web login happen.
                    if (sb.ToString() != newSB.ToString())
                    {
                        alertSetting = newSB.ToString();
                    }

                    if (oldTrapInfo == newTrapInfo)
                    {
                        newTrapInfo = null;
                    }

                    if (oldMailInfo == newMailInfo)
                    {
                        newMailInfo = null;
                    }

                    if (alertSetting != null || newTrapInfo != null || newMailInfo != null)
                    {
                        // Before the web login the printer is sent ^NR and given 10 seconds. After
                        // the write it gets 2 more seconds, and a further ^NR with a 15-second
                        // wait follows only when the SNMP/trap part changed.
                        Command.Execute(new Request("^NR\r", true));
                        System.Threading.Thread.Sleep(10000);

                        string ip = System.Text.RegularExpressions.Regex.Match(_curConnInfo.ToString(), @"\d+\.\d+\.\d+\.\d+").Value;
                        WebCommunication webComm = new WebCommunication(ip);
                        // The login uses the password stored by AdminLogin, and a login failure
                        // propagates as LoginDeviceException through the catch below.
                        webComm.Login("admin", _password);
                        webComm.Write(alertSetting, newTrapInfo, newMailInfo);
                        System.Threading.Thread.Sleep(2000);

                        if (newTrapInfo != null)
                        {
                            Command.Execute(new Request("^NR\r", true));
                            System.Threading.Thread.Sleep(15000);
                        }
                    }
                }

                // if lan option is active then write lan parameters
                if (userConfig.Options.IsLanActive)
                {
                    // needNetReset marks a changed IP selection and forces every later address
                    // setting to be rewritten; needWaitReset asks for the closing ^NR and
                    // 15-second wait. Switching the selection to 1 with no reboot reply writes
                    // address, netmask, gateway, nameserver and port. It then resets once, unless
                    // the port reply reports a reboot.
                    bool needWaitReset = false;
                    bool needNetReset = false;
                    if (userConfig.Parameters.IpSelection.Value != deviceConfig.Parameters.IpSelection.Value)
                    {
                        needNetReset = true;
                        //ip selection is file option,if the option is matching when the printer out of the factory,it will return "##" and prints "Invalid everything" On LCD.
                        Response response;
                        // Selection 0 waits up to 5000 ms for a reply, while other values use the
                        // (text, true) constructor. Either way the reply text is searched for
                        // "System reboot".
                        if (userConfig.Parameters.IpSelection.Value == 0)
                        {
                            response = Command.Execute(new Request("! U1 setvar \"ip.protocol\" \"" + userConfig.Parameters.IpSelection.ToString() + "\"\r", 5000));
                        }
                        else
                        {
                            response = Command.Execute(new Request("! U1 setvar \"ip.protocol\" \"" + userConfig.Parameters.IpSelection.ToString() + "\"\r", true));
                        }

                        // A reboot reply cancels the closing reset and waits 15 seconds. On a
                        // network link it also sets wasOpen, so the nameserver and TCP port writes
                        // below are skipped. Without that reply the method waits 2 seconds and
                        // schedules the closing reset.
                        if (System.Text.RegularExpressions.Regex.Match(response.Text, "System reboot").Success)
                        {
                            needWaitReset = false;
                            System.Threading.Thread.Sleep(15000);
                            
                            // Close port when IpSelection become DHCP and save/back the printer.
                            if (_curConnInfo.CommType == CommType.Network)
                            {
                                wasOpen = true;
                            }
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(2000);
                            needWaitReset = true;
                        }
                    }

                    // Static addressing (value 1) writes address, netmask and gateway, each when
                    // it differs or when the selection changed, with 200 ms after each write.
                    // Other selections write none of them.
                    if (userConfig.Parameters.IpSelection.Value == 1)
                    {
                        if (needNetReset || !userConfig.Parameters.IpAddress.ToString().Equals(deviceConfig.Parameters.IpAddress.ToString()))
                        {
                            Command.Execute(new Request("! U1 setvar \"ip.addr\" \"" + userConfig.Parameters.IpAddress.ToString() + "\"\r", true));
                            System.Threading.Thread.Sleep(200);
                            needWaitReset = true;
                        }
                        if (needNetReset || !userConfig.Parameters.Netmask.ToString().Equals(deviceConfig.Parameters.Netmask.ToString()))
                        {
                            Command.Execute(new Request("! U1 setvar \"ip.netmask\" \"" + userConfig.Parameters.Netmask.ToString() + "\"\r", true));
                            System.Threading.Thread.Sleep(200);
                            needWaitReset = true;
                        }
                        if (needNetReset || !userConfig.Parameters.DefaultRouter.ToString().Equals(deviceConfig.Parameters.DefaultRouter.ToString()))
                        {
                            Command.Execute(new Request("! U1 setvar \"ip.gateway\" \"" + userConfig.Parameters.DefaultRouter.ToString() + "\"\r", true));
                            System.Threading.Thread.Sleep(200);
                            needWaitReset = true;
                        }
                    }

                    // Close port when IpSelection become DHCP and save/back the printer.
                    if (!wasOpen)
                    {
                        // The nameserver is written whenever it differs or the IP selection
                        // changed, independent of the TCP port.
                        if (needNetReset || !userConfig.Parameters.NameServer.ToString().Equals(deviceConfig.Parameters.NameServer.ToString()))
                        {
                            Command.Execute(new Request("! U1 setvar \"nameserver\" \"" + userConfig.Parameters.NameServer.ToString() + "\"\r", true));
                            System.Threading.Thread.Sleep(2000);
                            needWaitReset = true;
                        }

                        // Waits up to 5000 ms for the port reply so that a reboot message can be
                        // seen. A reboot is handled as for the IP selection above, except that no
                        // 2-second wait is added when there is no reboot.
                        if (needNetReset || userConfig.Parameters.TcpPort.Value != deviceConfig.Parameters.TcpPort.Value)
                        {
                            
                            Response response = Command.Execute(new Request("! U1 setvar \"ip.port\" \"" + userConfig.Parameters.TcpPort.ToString() + "\"\r", 5000));
                            if (System.Text.RegularExpressions.Regex.Match(response.Text, "System reboot").Success)
                            {
                                needWaitReset = false;
                                System.Threading.Thread.Sleep(15000);
                                
                                // Close port
                                if (_curConnInfo.CommType == CommType.Network)
                                {
                                    wasOpen = true;
                                }
                            }
                            else
                            {
                                needWaitReset = true;
                            }
                        }
                    }

                    // One reset covers all the LAN changes made above, and 2 seconds pass before
                    // it is sent.
                    if (needWaitReset)
                    {
                        System.Threading.Thread.Sleep(2000);
                        Command.Execute(new Request("^NR\r", true));

                        // Wait until printer up and running after reset... 
                        // No way to check status period cause don't have info from device
                        System.Threading.Thread.Sleep(15000);
                    }
                }

                // On a serial link the serial settings are written last, followed by a settle
                // delay that grows as the current link's baud rate falls. The delay is 500 ms at
                // 19200 baud or more, 1000 ms from 9600 up to 19199, and 1500 ms below 9600. It
                // runs whether or not anything was written.
                if (ConnectionInfo.CommType == CommType.Serial)
                {
                    if( (userConfig.Parameters.Baudrate.Value != deviceConfig.Parameters.Baudrate.Value)
                       || (userConfig.Parameters.Databits.Value != deviceConfig.Parameters.Databits.Value)
                       || (userConfig.Parameters.Parity.Value != deviceConfig.Parameters.Parity.Value)
                       || (userConfig.Parameters.Stopbits.Value != deviceConfig.Parameters.Stopbits.Value))
                    {
                        WriteSerailParameters(userConfig);
                    }

                    System.Threading.Thread.Sleep(500);
                    if (ConnectionInfo.CommType == CommType.Serial)
                    {
                        if (((SerialInfo)(ConnectionInfo)).BaudRate < 19200)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        if (((SerialInfo)(ConnectionInfo)).BaudRate < 9600)
                        {
                            System.Threading.Thread.Sleep(500);
                        }

                    }
                }
            }
            catch (LoginDeviceException loginException)
            {
                // Login failures are rethrown under their own type, ahead of the general catch, so
                // callers can tell them apart.
                throw loginException;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Adds the alert.
        /// </summary>
        /// <param name="sb">The sb.</param>
        /// <param name="text">The text.</param>
        /// <param name="value">The value.</param>
        private void AddAlert(StringBuilder sb, string text, int value)
        {
            // Adds the text followed by 1 only when value is 1, with & before every entry except
            // the first in the builder; any other value adds nothing. Starting from an empty
            // builder, mailMode1= with 1, snmpMode1= with 0 and mailMode2= with 1 give
            // mailMode1=1&mailMode2=1.
            if (value == 1)
            {
                if (sb.Length != 0)
                {
                    sb.Append(@"&");
                }

                sb.Append(text);
                sb.Append(@"1");
            }
        }

        /// <summary>
        /// Prints the images.
        /// </summary>
        public void PrintImages()
        {
            // Opens the port if needed, sends GI, and reports problems in a message box instead of
            // throwing. finally closes the port only when this call opened it. The other print and
            // remove-all methods below have the same shape, using EI, FI, GK"*", EK"*" and FK"*".
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                // A parallel connection (it sends no reply) skips the CanConnect probe. Any other link is probed first
                // with "^ee".
                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("GI\r", true));
                }
                else
                {
                    // CanConnect overwrites LastSystemHealth and swallows its own failures, so a
                    // failed probe shows the message box and sends nothing.
                    if (CanConnect() == true)
                        Command.Execute(new Request("GI\r", true));
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                // ConnectionLostException gets a fixed message, and every other exception shows
                // its own Message text. Neither reaches the caller.
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    // Only an exception from PortClose here can leave this method.
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Prints the fonts.
        /// </summary>
        public void PrintFonts()
        {
            // Same flow as PrintImages with EI: parallel links skip the probe, and other links
            // send only after CanConnect succeeds.
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("EI\r", true));
                }
                else
                {
                    if (CanConnect() == true)
                        Command.Execute(new Request("EI\r", true));
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Prints the forms.
        /// </summary>
        public void PrintForms()
        {
            // Same flow as PrintImages with FI.
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("FI\r", true));
                }
                else
                {
                    if (CanConnect() == true)
                        Command.Execute(new Request("FI\r", true));
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Removes all images.
        /// </summary>
        public void RemoveAllImages()
        {
            // Deletes every image by sending GK with the wildcard "*", then waits one second. The
            // wait happens only when the command was actually sent.
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("GK\"*\"\r", true));
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    if (CanConnect() == true)
                    {
                        Command.Execute(new Request("GK\"*\"\r", true));
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Removes all fonts.
        /// </summary>
        public void RemoveAllFonts()
        {
            // Same flow as RemoveAllImages with EK"*" for fonts.
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("EK\"*\"\r", true));
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    if (CanConnect() == true)
                    {
                        Command.Execute(new Request("EK\"*\"\r", true));
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Removes all forms
        /// </summary>
        public void RemoveAllForms()
        {
            // Same flow as RemoveAllImages with FK"*" for forms.
            bool wasOpen = false;
            try
            {
                wasOpen = Command.IsPortOpen();
                if (!wasOpen)
                    Command.PortOpen();

                if (_curConnInfo.CommType == CommType.Parallel)
                {
                    Command.Execute(new Request("FK\"*\"\r", true));
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    if (CanConnect() == true)
                    {
                        Command.Execute(new Request("FK\"*\"\r", true));
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (ConnectionLostException)
            {
                System.Windows.Forms.MessageBox.Show("Connection was lost.\rMake sure your printer is connected to your PC.", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
                if (!wasOpen)
                {
                    Command.PortClose();    // this is main idea for all these modules
                }
            }
        }

        /// <summary>
        /// Read the option, resources and paramters from the printer
        /// </summary>
        /// <param name="config"></param>
        /// <param name="userConfig"></param>
        public void Read(Configset config, Configset userConfig, bool readResources)
        {

            // Fills config in a fixed order: options, then parameters, then resources when
            // readResources is true. ReadParameters consults config.Options.IsLanActive, which
            // ReadOptions has just refreshed. userConfig is used only to match fonts in
            // ReadResources.
            try
            {
                config.BeginBatchUpdate();
                ReadOptions(config);
                ReadParameters(config);
                if (readResources)
                {
                    ReadResources(config, userConfig);
                }
			}
            catch (LoginDeviceException loginException)
            {
                throw loginException;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The batch is ended and the change flags reset even after a failure, so a partial
                // read still leaves config marked unchanged.
                config.EndBatchUpdate();
                config.ResetChangedStatus();
            }
        }

        /// <summary>
        /// Reads the resources.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="userConfig">The userConfig used param markGap</param>
        public void ReadResources(Configset config, Configset userConfig)
        {
            // All three lists are fetched before config is touched, so a failed query propagates
            // and leaves the existing resources in place. Once fetching succeeds, the resource
            // list is cleared and rebuilt, and failures from then on are absorbed.
            FontListParser.FontItem[] fonts;
            ImageListParser.ImageItem[] images;
            FormListParser.FormItem[] forms;

            try
            {
                fonts = GetFonts();
                images = GetImages();
                forms = GetForms();
            }
            catch
            {
                throw;
            }

            try
            {
                config.Resources.BeginBatchUpdate();
                config.Resources.Clear();

                bool fontMatched;
                Configuration.Resource.Font tmpFont;
                // fonts
                foreach (FontListParser.FontItem item in fonts)
                {
                    try
                    {
                        fontMatched = false;

                        // A printer font is matched to a user font by name, height and rotation.
                        // The first match is reused, labelled "Printer" and unmarked for removal,
                        // so it keeps the user's conversion settings.
                        foreach (Configuration.Resource.ResourceBase resource in userConfig.Resources)
                        {
                            if (resource is Configuration.Resource.Font
                                && resource.Name == item.Name
                                && ((Configuration.Resource.Font)(resource)).Height == item.Height
                                && ((Configuration.Resource.Font)(resource)).Rotation == item.Rotation)
                            {
                                fontMatched = true;
                                tmpFont = (Configuration.Resource.Font)(resource);
                                tmpFont.Description = "Printer";
                                tmpFont.RemoveFromPrinter = false;
                                config.Resources.AddFont(tmpFont);
                                break;
                            }
                        }
                        if (!fontMatched)
                        {
                            // An unmatched font is added with only its name, height and rotation
                            // taken from the printer. All other fields are zeros or empty strings,
                            // and the two index arrays each hold a single 0.
                            int[] tmpIdx1 = new int[1]; tmpIdx1[0] = 0;
                            int[] tmpIdx2 = new int[1]; tmpIdx2[0] = 0;
                            tmpFont = new Core.Configuration.Resource.Font(item.Name, 0, "Printer", "", item.Height, 0, 0, 0, 0, item.Rotation, "", tmpIdx1, tmpIdx2, "", 0, 0);
                            config.Resources.AddFont(tmpFont);
                        }
                    }
                    catch
                    {
                    }
                }

                // images
                foreach (ImageListParser.ImageItem item in images)
                {
                    // Each image or form that fails to convert is skipped on its own, and the rest
                    // are still added.
                    try
                    {
                        config.Resources.Add(new Configuration.Resource.Image(item));
                    }
                    catch
                    {
                    }
                }

                // forms
                foreach (FormListParser.FormItem item in forms)
                {
                    try
                    {
                        config.Resources.Add(new Configuration.Resource.Form(item));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            finally //restore connection
            {
                // Runs even when the rebuild failed partway, leaving whatever was added marked
                // unchanged.
                config.Resources.ResetChangedStatus();
                config.Resources.EndBatchUpdate();
            }
        }


        /// <summary>
        /// Reads the options and LAN parameters.
        /// </summary>
        /// <param name="config">The config.</param>
        public void ReadOptions(Configset config)
        {
            try
            {
                // Rebuilds the installed options from scratch. Every occupied holder is
                // uninstalled first. Then each detectable option sends its own query and installs
                // as many instances as EvaluateQueryReply reports, so a reply evaluated as 2
                // installs two and a reply evaluated as 0 installs none.
                config.Options.BeginBatchUpdate();
                // remove all of options
                foreach (Configuration.Option.HolderBase holder in config.Options.OptionHolders)
                {
                    if (!holder.IsFree)
                    {
                        holder.UnInstall();
                    }
                }

                Request request;
                IOption[] supportedOptions = config.Options.GetSupportedOptions(); // returns only detectable options
                string strRes = "";
                string response;

                IDetectOption options;
                Response responseObj;
                int instNum, j;
                for (var i = 0; i < supportedOptions.Length; i++)
                {
                    options = (IDetectOption)supportedOptions[i];
                    // Each query allows 3000 ms. Only the UV query gets CR as its reply pattern,
                    // which matches how CanConnect sends UV.
                    request = new Request(options.QueryExp, 3000);

                    //query for detectable var set and append result
                    if(options.QueryExp.Equals("UV\r"))
                    {
                        request.Reply = "\r";
                    }

                    responseObj = Command.Execute(request);
                    response = responseObj.Text;
                    strRes += response;
                    instNum = options.EvaluateQueryReply(response);
                    for (j = 0; j < instNum; j++)
                    {
                        config.Options.OptionHolders.ForcedInstall(((OptionBase)(options)).CreateInstance());
                    }
                }

                #region USBOption
                // On a USB link, every supported option whose Contribution is "USB" is installed
                // once more without any query, in addition to anything detected above.
                if (_curConnInfo.CommType == CommType.USB)
                {
                    IDetectOption detectedOption;
                    for (var i = 0; i < supportedOptions.Length; i++)
                    {
                        detectedOption = (IDetectOption)supportedOptions[i];
                        if (((OptionBase)(detectedOption)).Contribution.Equals("USB"))
                        {
                            config.Options.OptionHolders.ForcedInstall(((OptionBase)(detectedOption)).CreateInstance());
                        }
                    }
                }
                #endregion

                {
                    //Read Printer model name
                    request = new Request("UQ\r\n", 3000);
                    // A final UQ query checks that the reply names a known model; if not,
                    // ApplicationException is thrown after the options above have already been
                    // installed. The finally block still ends the batch and resets the change
                    // flags.
                    responseObj = Command.Execute(request);
                    response = responseObj.Text;
                    //"Can't read Printer model name.
                    System.Text.RegularExpressions.Match regRes = System.Text.RegularExpressions.Regex.Match(
                        response,
                        @"(?<model>PF8[d|t])");

                    if (!regRes.Success)
                    {
                        throw new System.ApplicationException("Can't read Printer model name.");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally //restore connection
            {
                config.Options.EndBatchUpdate();
                config.Options.ResetChangedStatus();
            }
        }


        /// <summary>
        /// Reads the parameters.
        /// </summary>
        /// <param name="config">The config.</param>
        public void ReadParameters(Configset config)
        {
            try
            {
                // Collects all parameter text into one string for ParameterParser.Capture. The
                // string holds the UQ reply, then the web page text on network links, then the
                // labelled CF card and TCP port replies. The Command connection is reopened in
                // finally on every path, because the network branch closes it before the web read.
                config.Parameters.BeginBatchUpdate();
                
                Request request = new Request("UQ\r\n", 3000);
                Response responseObj = Command.Execute(request);
                string response = responseObj.Text;

                if (_curConnInfo.CommType == CommType.Network)
                {
                    // The Command connection is closed before the web read and only reopened in
                    // finally.
                    Command.Connection.Close();
                    try
                    {
                        string ip = System.Text.RegularExpressions.Regex.Match(_curConnInfo.ToString(), @"\d+\.\d+\.\d+\.\d+").Value;
                        WebCommunication webComm = new WebCommunication(ip);
                        response += webComm.Read();
                    }
                    catch (DeviceException dex)
                    {
                        throw dex;
                    }
                }

                string portResp = string.Empty;
                if (config.Parameters.CFCard.Active)
                {
                    // Each extra reply is appended right after its label with no separator. A CF
                    // reply "00" and a port reply "9100" give the tail CF Card Installed:00Tcp
                    // Port:9100.
                    portResp = "CF Card Installed:";

                    request = new Request("UDC\r");
                    // UDC replies are matched by (NA|00), and the reply text is appended as
                    // received.
                    request.Reply = @"(NA|00)";
                    responseObj = Command.Execute(request);
                    portResp += responseObj.Text;
                }

                if (config.Options.IsLanActive)
                {
                    portResp += "Tcp Port:";

                    request = new Request("! U1 getvar \"ip.port\"\r");
                    // The port query's reply pattern is a run of digits.
                    request.Reply = @"\d+";
                    responseObj = Command.Execute(request);
                    portResp += responseObj.Text;
                }

                // Capture sees the UQ and web text first and the labelled values last.
                ParameterParser.Capture(response + portResp, config.Parameters);
            }
            catch (Exception)
            {
                throw;
            }
            finally //restore connection
            {
                // Opens the connection on every path: after reading failed, and also on
                // non-network links where this method never closed it.
                Command.Connection.Open();
                config.Parameters.EndBatchUpdate();
                config.Parameters.ResetChangedStatus();
            }
        }
        #endregion

    }

}
