/*
 * Uploads local files to a printer over a Command channel and then asks the printer to install or
 * upgrade them, using small XML DevInfo messages. Transfer() walks the queued tasks, picks a
 * destination under /tmp/ for each, calls UploadFile and then sends an InstallFiles request chosen
 * by the task's ResourceType. Transfer(string, string) instead asks the printer for an upgrade
 * folder and has the printer object upgrade the resource. UploadFile announces the file size,
 * splits the file into CRC-tagged packets and resends each one until the printer acknowledges its
 * number, raising OnTransfer for progress and stopping early once AbortFWUpgrade has set the
 * shared _abort flag. The printer object is created lazily; both Transfer overloads and
 * CancelFileTransfer open the port when it is closed and close it afterwards, Transfer() only when
 * no exception occurred.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quabedor.Shared;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Quabedor.Shared.Progress;
using Quabedor.HCD.Core.Exceptions;
using System.Threading;
using AppCfg = Quabedor.Shared.AppCfg;
namespace Quabedor.HCD.Core.Proxy.FileTransfers
{
    /// <summary>
    /// Summary description for FileTransfer.
    /// </summary>
    public class FileTransfer : IFileTransfer
    {
        /// <summary>
        /// Fires when a new file transfer attempt is added. Implemented for tasks manager view.
        /// </summary>
        public event ProgressProviderEventHandler AddTask;

        /// <summary>
        ///  Fires when a file transfer is completed.
        /// </summary>
        public event ProgressProviderEventHandler KillTask;

        ///<summary>
        /// Cancel background file transfer if in progress. *** DO NOT USE ***
        ///</summary>
        public void Abort()
        {
            // Only sets the abort flag through AbortFWUpgrade, and only when _abortHandler is
            // non-null; the flag is read by the packet loop in UploadFile.
            if (_abortHandler != null)
            {               
                AbortFWUpgrade();
            }
        }

        /// <summary>
        /// Object used to maintain a SNMP conversation with the target printer.
        /// </summary>
        internal Command Command
        {
            // Built once from _connInfo on first read and then reused. It is a separate object
            // from GetPrinterObj().Command; in this class only UpgradeResourceOnPrinter sends
            // through it.
            get
            {
                if (_cmd == null)
                {
                    _cmd = new Command(_connInfo);
                }
                return _cmd;
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own Printer; GetPrinterObj calls it at most once
        /// while _printer remains set.
        /// </summary>
        protected virtual Printer PrinterObjFactory(IConnectionInfo connectionInfo)
        {
            return new Printer(connectionInfo);
        }

        internal Printer GetPrinterObj()
        {
            // Network, Serial and USB all build the printer through the same factory call; any
            // other CommType leaves _printer null, so null is returned and the check runs again on
            // the next call.
            if (_printer == null)
            {
                if (_connInfo.CommType == CommType.Network)
                {
                    _printer = PrinterObjFactory(_connInfo);
                }
                else if (_connInfo.CommType == CommType.Serial)
                {
                    _printer = PrinterObjFactory(_connInfo);
                }
                else if (_connInfo.CommType == CommType.USB)
                {
                    _printer = PrinterObjFactory(_connInfo);
                }
                else
                {
                    CommType c = _connInfo.CommType;
                }
            }
            return _printer;
        }

        /// <summary>
        /// Construct a FileTransfer object with the specified connection.
        /// </summary>
        /// <param name="connInfo">Printer connection information object.</param>
        public FileTransfer(IConnectionInfo connInfo)
        {
            // Only stores the connection; no printer, command or port is created until first use.
            _connInfo = connInfo;
        }

        /// <summary>
        /// Started fires at the beginning of both Transfer overloads, before any port work;
        /// Completed fires only when the whole task loop ends without an exception.
        /// </summary>
        public event EventHandler OnFileTransferStarted;
        public event EventHandler OnFileTransferCompleted;

        /// <summary>
        /// Raised by UploadFile every few packets with a rough byte count and _currentTask, and by
        /// _transfer_PositionChanged.
        /// </summary>
        public event TransferEventHandler OnTransfer;

        /// <summary>
        /// Raised by UploadFile when it stops because the abort flag was set.
        /// </summary>
        public event EventHandler OnFileTransferAbort;

        public void Upload(string sourcePath, string destinationPath, string remoteCommand)
        {
        }

        private string GetFileName(String szPath)
        {
            // If there is no backslash or slash, LastIndexOfAny returns -1 and Substring(0) yields
            // the whole string. Example: "C:\\fonts\\A.TTF" and "/home/u/fonts/A.TTF" both give
            // "A.TTF".
            int index = szPath.LastIndexOfAny(new char[] { '\\', '/' });
            return szPath.Substring(index + 1);
        }

        /// <summary>
        /// Sends every queued task: opens the port if it is closed, checks CanConnect, then uploads
        /// and installs each task in turn. If CanConnect is false, no task is sent but
        /// OnFileTransferCompleted is still raised.
        /// </summary>
        public void Transfer()
        {
            string pFilename = "";
            string lFilename = "";
            // Set by either catch so that the finally block skips EndConnection and PortClose;
            // after a failure the connection and port are left as they are.
            bool TransferException = false;

            if (OnFileTransferStarted != null)
            {
                OnFileTransferStarted(this, new EventArgs());
            }
            try
            {
                // portOpen is only used here to decide whether the port has to be opened.
                portOpen = GetPrinterObj().Command.IsPortOpen();
                if (!portOpen)
                {
                    GetPrinterObj().Command.PortOpen();
                }

                if (GetPrinterObj().CanConnect())
                {
                    // Each task's finally replaces _tasks with a new empty collection, but foreach
                    // evaluates its collection once, so the remaining tasks of the original
                    // collection still run and Tasks is empty afterwards.
                    foreach (FileTransferTask t in _tasks)
                    {
                        try
                        {
                            lFilename = t.LocalPath;

                            // Every destination here is under /tmp/ on the printer; only CertPriv
                            // resources may get a different file name.
                            string folder = "/tmp/";
                            if (t.ResourceType != "CertPriv")
                            {
                                pFilename = folder + GetFileName(lFilename);
                            }
                            else
                            {
                                // Private keys not in .pfx or .p12 form get "key" appended to the
                                // base name unless it already ends in "key". The first dot splits
                                // name and extension: "server.pem" gives "/tmp/serverkey.pem",
                                // "mykey.pem" stays "/tmp/mykey.pem", and "a.b.pem" has extension
                                // "b.pem". A name with no dot gives dot -1, and taking the base
                                // name then throws ArgumentOutOfRangeException.
                                string name = GetFileName(lFilename);
                                int dot = name.IndexOf(".");
                                string extension = name.Substring(dot + 1);
                                if (extension == "pfx" || extension == "p12")
                                {
                                    pFilename = folder + GetFileName(lFilename);
                                }
                                else
                                {
                                    string baseName = name.Substring(0, dot);
                                    // Base names shorter than three characters cannot end in
                                    // "key", so they always get the suffix, e.g. "ab.pem" gives
                                    // "/tmp/abkey.pem"; this check also keeps the three-character
                                    // Substring in range.
                                    if (baseName.Length >= 3)
                                    {
                                        if (baseName.Substring(baseName.Length - 3, 3) != "key")
                                        {
                                            pFilename = folder + baseName + "key" + name.Substring(dot);
                                        }
                                        else
                                        {
                                            pFilename = folder + GetFileName(lFilename);
                                        }
                                    }
                                    else
                                    {
                                        pFilename = folder + baseName + "key" + name.Substring(dot);
                                    }
                                }
                            }

                            // CFD tasks are not uploaded: the local path itself is sent in a
                            // CertPub InstallFiles request, with no password.
                            if (t.ResourceType == "CFD")
                            {
                                InstallFileOnPrinter(lFilename, "CertPub");
                            }
                            else if (UploadFile(lFilename, pFilename))
                            {
                                // These seven alias file names are installed as Alias whatever the
                                // task's ResourceType says. When UploadFile returns false nothing
                                // is installed, and resource types not matched below are uploaded
                                // without any install request.
                                if ((GetFileName(lFilename) == "IPLFNT.ALS") || (GetFileName(lFilename) == "ESIMFNT.ALS") || (GetFileName(lFilename) == "ESCPFNT.ALS") || (GetFileName(lFilename) == "CSIMFNT.ALS") || (GetFileName(lFilename) == "XSIMFNT.ALS") || (GetFileName(lFilename) == "ESCPIMG.ALS") || (GetFileName(lFilename) == "XSIMIMG.ALS"))
                                {
                                    InstallFileOnPrinter(pFilename, "Alias");
                                }
                                else if (t.ResourceType == "Font")
                                {
                                    // A font with a ResourceId is installed with a FontID
                                    // attribute; without one it goes through the generic Font
                                    // request.
                                    if (t.ResourceId != null)
                                    {
                                        InstallFontFileOnPrinter(pFilename, t.ResourceId);
                                    }
                                    else
                                    {
                                        InstallFileOnPrinter(pFilename, "Font");
                                    }

                                }
                                else if (t.ResourceType == "Image")
                                {
                                    InstallFileOnPrinter(pFilename, "Image");
                                }
                                else if (t.ResourceType.StartsWith("CertPub") || t.ResourceType.StartsWith("CertPriv") || t.ResourceType.StartsWith("PAC"))
                                {
                                    // The full ResourceType is passed on, so text after a comma
                                    // following the prefix becomes the Password attribute in
                                    // InstallFileOnPrinter.
                                    InstallFileOnPrinter(pFilename, t.ResourceType);
                                }
                            }
                        }
                        catch (UserAbortException ex)
                        {
                            throw ex;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            _tasks = new FileTransferTaskCol();
                        }
                    }
                }
                if (OnFileTransferCompleted != null)
                {
                    OnFileTransferCompleted(this, new EventArgs());
                }
            }
            catch (UserAbortException ex)
            {
                TransferException = true;
                throw ex;
            }
            catch (Exception ex)
            {
                TransferException = true;
                throw ex;
            }
            finally
            {
                if (!TransferException)
                {
                    // Reached only after success; the port is closed only if it is still open
                    // after EndConnection.
                    GetPrinterObj().EndConnection();
                    portOpen = GetPrinterObj().Command.IsPortOpen();
                    if (portOpen)
                    {
                        GetPrinterObj().Command.PortClose();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the printer to install a file already on it under the given type and reads the
        /// Status from the reply. A status other than OK is reported only by a message box and the
        /// method returns normally, so Transfer() goes on to the next task.
        /// </summary>
        public void InstallFileOnPrinter(string fileName, string type)
        {
            try
            {
                string Content = "";
                if (type.StartsWith("CertPub") || type.StartsWith("CertPriv") || type.StartsWith("PAC"))
                {
                    // Certificate and PAC types may carry a password after a comma, e.g.
                    // "CertPriv,pw" gives FileType "CertPriv" and PW "pw". The offsets 8, 9 and 4
                    // are each prefix length plus one for the comma, so they assume the comma
                    // follows the prefix directly. Without a comma the request has no Password
                    // attribute.
                    string PW = "";
                    string FileType = "";
                    if (type.StartsWith("CertPub"))
                    {
                        FileType = "CertPub";
                        if (type.Contains(","))
                        {
                            PW = type.Substring(8);
                        }
                    }
                    else if (type.StartsWith("CertPriv"))
                    {
                        FileType = "CertPriv";
                        if (type.Contains(","))
                        {
                            PW = type.Substring(9);
                        }
                    }
                    else if (type.StartsWith("PAC"))
                    {
                        FileType = "PAC";
                        if (type.Contains(","))
                        {
                            PW = type.Substring(4);
                        }
                    }
                    if (PW == "")
                    {
                        Content = string.Format("<DevInfo Action=\"InstallFiles\">" + "<File Type=\"{0}\" Path=\"{1}\"></File></DevInfo>\n", FileType, fileName);
                    }
                    else
                    {
                        Content = string.Format("<DevInfo Action=\"InstallFiles\">" + "<File Type=\"{0}\" Path=\"{1}\" Password=\"{2}\"></File></DevInfo>\n", FileType, fileName, PW);
                    }
                }
                else
                {
                    // Other types, such as Font, Image and Alias from Transfer(), are sent
                    // unchanged as the File Type.
                    Content = string.Format("<DevInfo Action=\"InstallFiles\">" + "<File Type=\"{0}\" Path=\"{1}\"></File></DevInfo>\n", type, fileName);
                }
                // The pattern without a group is handed to the Request; the same shape with a
                // named group is then matched below to pull out the Status text.
                string expectedResponse = "<DevInfo Action=\"InstallFiles\" Status=\".+\"></DevInfo>";
                int timeout = 360000;
                Request req = new Request(Content, expectedResponse, timeout);
                Response res = GetPrinterObj().Command.Execute(req);
                string output = string.Empty;
                expectedResponse = "<DevInfo Action=\"InstallFiles\" Status=\"(?<result>.+)\"></DevInfo>";
                Match m = Regex.Match(res.Text, expectedResponse, RegexOptions.Singleline);
                // If the reply does not match, the group value is empty, which is treated like any
                // non-OK status.
                output = m.Groups["result"].Value;
                if (!output.Equals("OK"))
                {
                    output = "ERROR";
                    MessageBox.Show("Error installing the file: " + fileName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same exchange as InstallFileOnPrinter but always of type Font, with the font id sent as
        /// FontID; a non-OK status again only shows a message box.
        /// </summary>
        private void InstallFontFileOnPrinter(string fileName, string fontId)
        {
            try
            {
                string Content = string.Format("<DevInfo Action=\"InstallFiles\">" + "<File Type=\"Font\" Path=\"{0}\" FontID=\"{1}\"></File></DevInfo>\n", fileName, fontId);
                string expectedResponse = "<DevInfo Action=\"InstallFiles\" Status=\".+\"></DevInfo>";
                int timeout = 360000;
                Request req = new Request(Content, expectedResponse, timeout);
                Response res = GetPrinterObj().Command.Execute(req);
                string output = string.Empty;
                expectedResponse = "<DevInfo Action=\"InstallFiles\" Status=\"(?<result>.+)\"></DevInfo>";
                Match m = Regex.Match(res.Text, expectedResponse, RegexOptions.Singleline);
                output = m.Groups["result"].Value;
                if (!output.Equals("OK"))
                {
                    output = "ERROR";
                    MessageBox.Show("Error installing the file: " + fileName);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uploads each upward task to /tmp/ under its file name, ignoring UploadFile's result; any
        /// exception ends the loop and is swallowed.
        /// </summary>
        private void Transmit()
        {
            if (_tasks.Count > 0)
            {
                try
                {
                    foreach (FileTransferTask t in _tasks)
                    {
                        if (t.Direction == FileTransferDirections.Up)
                        {
                            this.UploadFile(t.LocalPath, "/tmp/" + GetFileName(t.LocalPath));
                            // Set only after that task's upload returns, so OnTransfer events
                            // raised during the upload carry whichever task was current before.
                            _currentTask = t;
                        }
                    }
                }
                catch { }
            }
        }

        ///<summary>
        /// Transfers a file to a Printer.
        ///</summary>
        public void Transfer(string pcfilename, string printerFilename)
        {
            // Sends the same local file once per queued task, each time into the folder the
            // printer reports for upgrades, then asks the printer object to upgrade the task's
            // ResourceType from it. The incoming printerFilename value is overwritten before use.
            // Unlike Transfer(), this overload does not clear _tasks.
            if (OnFileTransferStarted != null)
            {
                OnFileTransferStarted(this, new EventArgs());
            }
            portOpen = false;
            try
            {
                portOpen = GetPrinterObj().Command.IsPortOpen();
                if (!portOpen)
                {
                    GetPrinterObj().Command.PortOpen();
                }

                if (GetPrinterObj().CanConnect())
                {
                    foreach (FileTransferTask t in _tasks)
                    {
                        try
                        {
                            string folder = UpgradeFWResource();
                            if (folder == "")
                            {
                                folder = "/tmp/";
                            }
                            else if (folder.Substring((folder.Length - 1), 1) != "/")
                            {
                                folder = folder + "/";
                            }
                            printerFilename = folder + GetFileName(pcfilename);
                            if (UploadFile(pcfilename, printerFilename))
                            {
                                // This is the Printer object's UpgradeResourceOnPrinter, not this
                                // class's method of the same name.
                                GetPrinterObj().UpgradeResourceOnPrinter(t.ResourceType, printerFilename);
                            }
                        }
                        catch (DeviceNotResponsdingException)
                        {
                            // Either failure waits 2000 ms and ends the printer connection before
                            // rethrowing; a no-response error is replaced by a new instance built
                            // with no arguments, so the original object is not passed on.
                            Thread.Sleep(2000);
                            GetPrinterObj().EndConnection();
                            throw new DeviceNotResponsdingException();
                        }
                        catch (Exception ex)
                        {
                            Thread.Sleep(2000);
                            GetPrinterObj().EndConnection();
                            throw ex;
                        }
                    }
                }
                if (OnFileTransferCompleted != null)
                {
                    OnFileTransferCompleted(this, new EventArgs());
                }
            }
            catch (DeviceNotResponsdingException)
            {
                throw new DeviceNotResponsdingException();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                 // Runs on success and failure alike and closes the port only if it is open;
                 // EndConnection is called in this method only on the failure paths.
                 portOpen = GetPrinterObj().Command.IsPortOpen();
                 if (portOpen)
                 {
                     GetPrinterObj().Command.PortClose();
                 }
        }
        }
        /// <summary>
        /// Cancel file transfer
        /// </summary>
        public void CancelFileTransfer()
        {
            // Sends CANCEL_DATA and accepts any reply within the 2000 timeout; a printer that does
            // not answer is treated as done, because that exception is dropped. Any other failure
            // calls Abort before rethrowing, and the finally block closes the port in every case.
            try
            {
                portOpen = GetPrinterObj().Command.IsPortOpen();
                if (!portOpen)
                {
                    GetPrinterObj().Command.PortOpen();
                }

                string requestMessage = "<DevInfo Action=\"CANCEL_DATA\"></DevInfo>\n";
                string expectedResponse = ".+";
                int timeout = 2000;
                Request req = new Request(requestMessage, expectedResponse, timeout);
                try
                {
                    Response res = GetPrinterObj().Command.Execute(req);
                }
                catch (DeviceNotResponsdingException)
                {
                }
            }
            catch (Exception ex)
            {
                Abort();
                
                throw ex;
            }
            finally
            {
                portOpen = GetPrinterObj().Command.IsPortOpen();
                if (portOpen)
                {
                    GetPrinterObj().Command.PortClose();
                }
            }
        }

       /// <summary>
       /// Sends the Prepare request and returns the Path from an OK reply. A reply of any other
       /// shape yields an empty string, which Transfer(string, string) turns into /tmp/.
       /// </summary>
       public string UpgradeFWResource()
        {
            string path = string.Empty;
            try
            {
                string requestMessage = "<DevInfo Action=\"UpgradeResource\"><ResourceName>Prepare</ResourceName></DevInfo>\n";
                string expectedResponse = ".+";
                string structFile = "<DevInfo Action=\"UpgradeResource\" Status=\"OK\"><Path>(?<result>.+)</Path></DevInfo>";
                int timeout = 10000;
                Request req = new Request(requestMessage, expectedResponse, timeout);
                Response res = GetPrinterObj().Command.Execute(req);
                Match m = Regex.Match(res.Text, structFile, RegexOptions.Singleline);
                path = m.Groups["result"].Value;
            }
            catch (DeviceNotResponsdingException dx)
            {
                throw dx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return path;
        }

        /// <summary>
        /// Calculate CRC using the CCITT 16-bit algorithm.
        /// </summary>
        /// <remarks> 
        /// This function is typically used as the checksum algorithm when uploading
        /// files to a printer.
        /// </remarks>
        /// <param name="data">Array of bytes to calculate CRC over.</param>
        /// <returns>CRC.</returns>
        private uint CrcCCITT(byte[] data)
        {
            // Each byte is folded in as two 4-bit steps, low nibble first, starting from 0. The
            // value never exceeds 16 bits, since a shifted value below 0x1000 is XORed with at
            // most 15 * 0x1081. Example: {0x01} gives 0x1081 after the first step and 0x1189 after
            // the second, which UploadFile sends as "1189"; an empty array returns 0.
            int checksum = 0;
            uint i;

            for (i = 0; i < data.Length; ++i)
            {
                checksum = (checksum >> 4) ^ (((data[i] ^ checksum) & 0x0f) * 0x1081);
                checksum = (checksum >> 4) ^ ((((data[i] >> 4) ^ checksum) & 0x0f) * 0x1081);
            }
            return (uint)(checksum);
        }

        ///<summary>
        /// Writes a byte array to a local file.
        ///</summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            // FileMode.Create creates the file or truncates an existing one. Any exception, such
            // as a missing folder or no write access, makes the method return false without
            // rethrowing.
            try
            {
                // Open file for writing
                System.IO.FileStream _FileStream =
                    new System.IO.FileStream(_FileName, System.IO.FileMode.Create,
                                             System.IO.FileAccess.Write);

                // Writes a block of bytes to this stream using data from
                // a byte array.
                _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                // close file stream
                _FileStream.Close();

                return true;
            }
            catch (Exception)
            {
            }

            // error occured, return false
            return false;
        }

        ///<summary>
        /// Asks the printer to upgrade a resource from a file already on the printer.
        ///</summary>
        public void UpgradeResourceOnPrinter(string resourceName, string filePath)
        {
            // Sent through this class's lazily built Command, not the printer object's. The parsed
            // Status only changes the local output variable, so the message box appears whenever
            // Execute and the match do not throw, whatever status came back.
            try
            {
                string Content = string.Format("<DevInfo Action=\"UpgradeResource\"><ResourceName>{0}</ResourceName><Path>{1}</Path></DevInfo>\n", resourceName, filePath);
                string expectedResponse = "<DevInfo Action=\"UpgradeResource\"(?<result>.+)</DevInfo>";
                int timeout = 10000;
                Request req = new Request(Content, expectedResponse, timeout);
                Response res = this.Command.Execute(req);
                string output = string.Empty;
                expectedResponse = "<DevInfo Action=\"UpgradeResource\" Status=\"(?<result>.+)\"></DevInfo>";
                Match m = Regex.Match(res.Text, expectedResponse, RegexOptions.Singleline);
                output = m.Groups["result"].Value;
                if (!output.Equals("OK"))
                {
                    output = "ERROR";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            MessageBox.Show("UpgradeResource command sent successfully");
        }

        /// <summary>
        /// Transfers a local file to printer.
        /// </summary>
        /// <remarks> 
        /// This function is typically used to upload file to a printer.
        ///</remarks>
        public bool UploadFile(string pcFileName, string printerFileName)
        {
            // Announces the file, then sends it packet by packet and waits for each
            // acknowledgement. Returns true only when the last packet is confirmed, either by an
            // UploadFile OK reply or by a matching ACK in the resend loop; a last packet confirmed
            // by a matching ACK on the first send ends the loop with false, as do an empty file, a
            // non-OK ACK_DATA and an abort.
            int cnt = 0;
            BinaryReader br = null;
            bool returnflag = false;
            long fileSize = 0;
            // Constructing FileInfo does not require the file to exist; a missing file surfaces
            // when Length is read inside the try.
            FileInfo pcFileInfo = new FileInfo(pcFileName);
            try
            {
                try
                {
                    fileSize = pcFileInfo.Length;
                    br = new BinaryReader(File.OpenRead(pcFileName));

                }
                catch
                {
                    // If opening fails, br is still null; the open's own error is passed on.
                    if (br != null)
                        br.Close();
                    throw;
                }

                // The announcement carries the printer path and the size read above; the printer
                // must accept it with ACK_DATA OK before any packet is sent.
                string requestMessage = string.Format("<DevInfo Action=\"UploadFile\"><FilePath>{0}</FilePath><Size>{1}</Size></DevInfo>\n", printerFileName, fileSize);
                string expectedResponse = "<DevInfo Action=.+></DevInfo>";
                string nextPacket = "<DevInfo Action=\"ACK_PACKET\" Status=\".+\" Sequence=\"(?<sequence>.+)\"></DevInfo>";
                int timeout = 10000;
                Request req = new Request(requestMessage, expectedResponse, timeout);
                Response res = GetPrinterObj().Command.Execute(req);

                // ERR003 anywhere in the reply is turned into an out-of-memory exception before
                // the reply is parsed.
                if (res.Text.Contains("ERR003"))
                {
                    throw new Exception("Printer is out of memory");
                }
                string output = string.Empty;
                expectedResponse = "<DevInfo Action=\"ACK_DATA\" Status=\"(?<result>.+)\"></DevInfo>";
                Match m = Regex.Match(res.Text, expectedResponse, RegexOptions.Singleline);
                output = m.Groups["result"].Value;
                // output is the loop guard: a non-OK ACK_DATA, or a reply without that element,
                // skips every packet and the method returns false. Once the loop starts, output
                // does not change.
                if (!output.Equals("OK"))
                {
                    output = "ERROR";
                }


                Match ackpacket;

                string hardwarePlatform = GetPrinterObj().HardwarePlatform;

                string dataPacketSize = GetPrinterObj().DataPacketSize;
                int datapacketSize = 0;
                if (dataPacketSize != "")
                {


                    // A size reported by the printer is capped at 102400 bytes; without one,
                    // hardware platform "3" gets 102400 and everything else 4096. A non-numeric
                    // reported size makes Convert.ToInt32 throw FormatException, and a reported 0
                    // makes the packet count conversion below throw OverflowException.
                    if (Convert.ToInt32(dataPacketSize) > 102400)
                        datapacketSize = 102400;
                    else
                        datapacketSize = Convert.ToInt32(dataPacketSize);
                }
                else if (hardwarePlatform == "3")
                {

                    datapacketSize = 102400;

                }
                else
                {
                    datapacketSize = 4096;

                }
                ASCIIEncoding ascii = new ASCIIEncoding();
                expectedResponse = "<DevInfo Action=\"ACK_PACKET\" Status=\".+\" Sequence=\"/d+\"></DevInfo>";
                int index = 1;
                int startOpacket = 0;
                int TotalPackets = 0;
                // Rounded up: a 10000-byte file with 4096-byte packets gives 3 packets of 4096,
                // 4096 and 1808 bytes; a file that is an exact multiple has no short packet.
                TotalPackets = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(pcFileInfo.Length) / datapacketSize));
                long position = 0;
                int PacketSize = datapacketSize;

                string sequence = string.Empty;
                int sequencenumber = 0;
                byte[] packetArray=null;
                
                //return only if retries are done or entire file is uploaded
                while (output.Equals("OK") && index < TotalPackets+1)
                {
                    // cnt counts every pass, resends included, and the reported byte count is cnt
                    // times the full packet size, so it can exceed the file size. Progress fires
                    // every 10 passes on serial, every 50 on USB with 4096-byte packets or 10 with
                    // larger ones, and every 20 otherwise; serial with 4096-byte packets reports
                    // 40960 on the 10th pass.
                    cnt++;
                    if (_connInfo.CommType == CommType.Serial)
                    {
                        if (cnt % 10 == 0)
                        {
                            if (OnTransfer != null)
                            {
                                OnTransfer(this, new TransferEventArgs((cnt * datapacketSize), _currentTask));
                            }
                        }
                    }
                    else if (_connInfo.CommType == CommType.USB)
                    {
                        if (datapacketSize == 4096)
                        {
                            if (cnt % 50 == 0)
                            {
                                if (OnTransfer != null)
                                {
                                    OnTransfer(this, new TransferEventArgs((cnt * datapacketSize), _currentTask));
                                }
                            }
                        }
                        else
                        {
                            if (cnt % 10 == 0)
                            {
                                if (OnTransfer != null)
                                {
                                    OnTransfer(this, new TransferEventArgs((cnt * datapacketSize), _currentTask));
                                }
                            }
                        }


                    }
                    else
                    {
                        // Save cpu cycles, only update UI every 20 packets
                        if (cnt % 20 == 0)
                        {
                            if (OnTransfer != null)
                            {
                                OnTransfer(this, new TransferEventArgs((cnt * datapacketSize), _currentTask));
                            }
                        }
                    }

                    // startOpacket is the index of the chunk last read, so a fresh chunk is read
                    // only once index has moved on. After a mismatched ACK, where index does not
                    // advance, the next pass sends the same chunk again.
                    if (startOpacket < index)
                    {
                        startOpacket = index;
                        // Only the final chunk can be shorter; PacketSize then keeps that value,
                        // which is harmless because no chunk follows it.
                        if (position + datapacketSize > fileSize)
                        {
                            PacketSize = (int)(fileSize - position);
                        }

                        packetArray = new byte[PacketSize];
                        position += PacketSize;
                        br.ReadBytes(PacketSize).CopyTo(packetArray, 0);
                        uint CRC = CrcCCITT(packetArray);
                        // sequence holds the chunk's CRC in uppercase hex and is sent as the CRC
                        // attribute; the packet number itself is index.
                        sequence = CRC.ToString("X");
                    }
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter writer2 = new BinaryWriter(ms);
                    // Each packet is an ASCII DevInfo header with number, total, size and CRC,
                    // then the raw chunk bytes, then an ASCII closing tag and newline, built in a
                    // fresh MemoryStream on every pass so that a resend rebuilds the same bytes.
                    writer2.Write(ascii.GetBytes(string.Format("<DevInfo Action=\"PACKET\" Sequence=\"{0}\" Total=\"{1}\" Size=\"{2}\" CRC=\"{3}\">", index.ToString(), TotalPackets.ToString(), PacketSize.ToString(), sequence)));
                    writer2.Write(packetArray);
                    writer2.Write(ascii.GetBytes("</DevInfo>\n"));
                    writer2.Flush();

                    //Packet this only for last packet or file less than the packet size
                    expectedResponse = "<DevInfo Action=\"ACK_PACKET\" Status=\".+\" Sequence=\".+\"></DevInfo>";
                    if (index == TotalPackets)//For single packet or last packet
                        expectedResponse = "<DevInfo Action=\"UploadFile\" Status=\".+\"></DevInfo>";

                    // Create a new Request Object

                    req = new Request(ms.ToArray(), expectedResponse, 15000);
                    try
                    {
                        // If the first Execute gets no reply, the same request is sent up to three
                        // more times; the third failed retry throws with the localized message,
                        // which the outer catch then replaces by a new instance with no arguments.
                        res = GetPrinterObj().Command.Execute(req);
                    }
                    catch (DeviceNotResponsdingException)
                    {
                        //If no response for execute it is likely the printer is busy. Retry.
                        for (int i = 0; i < 3; i++)
                        {

                            try
                            {
                                res = GetPrinterObj().Command.Execute(req);
                                break;
                            }
                            catch (DeviceNotResponsdingException)
                            {
                                if (i == 2)
                                {
                                    throw new DeviceNotResponsdingException(AppCfg.Globals.GetString("FileTransfer_UpoadFile_CannotUpgradeFW"));
                                }

                            }
                        }
                    }


                    // An OK ACK whose sequence number differs from index leaves index unchanged,
                    // so the next pass sends the same packet again.
                    if (res.Text.Contains("<DevInfo Action=\"ACK_PACKET\" Status=\"OK\""))
                    {

                        // A reply with the OK prefix but not the full ACK_PACKET shape leaves the
                        // group empty, and Int32.Parse then throws FormatException, which leaves
                        // the method as an ordinary exception.
                        ackpacket = Regex.Match(res.Text, nextPacket, RegexOptions.Singleline);

                        // Get the result.
                        sequencenumber = Int32.Parse(ackpacket.Groups["sequence"].Value);

                        //If the printer replies we do not assume everything went OK and match the sequence number
                        if (sequencenumber == index)
                        {
                            index = index + 1;
                        }
                       
                        

                    }
                    else
                    {
                        // An exact UploadFile Status OK reply counts only on the last packet; any
                        // other reply, such as a non-OK ACK or an early UploadFile status, goes to
                        // the resend loop below.
                        if (res.Text.Contains("<DevInfo Action=\"UploadFile\" Status=\"OK\"></DevInfo>") && index == TotalPackets)                        
                        {
                            returnflag=true;
                            break;
                        }


                        // The unchanged request is sent up to three more times. A matching OK ACK
                        // advances index and breaks; the third attempt throws if it brings a
                        // non-OK reply or an OK ACK with another number, so this loop always ends
                        // in a break or a throw. No-response errors here are not caught locally
                        // and propagate at once.
                        for (int i = 0; i < 3; i++)
                        {
                            res = GetPrinterObj().Command.Execute(req);
                            if (res.Text.Contains("<DevInfo Action=\"ACK_PACKET\" Status=\"OK\""))
                            {
                                ackpacket = Regex.Match(res.Text, nextPacket, RegexOptions.Singleline);

                                // Get the result.
                                sequencenumber = Int32.Parse(ackpacket.Groups["sequence"].Value);
                                if (sequencenumber == index)
                                {
                                    if (index == TotalPackets)
                                    {
                                        returnflag = true;
                                    }
                                    index = index + 1;
                                    break;
                                }
                                if (i == 2)
                                {
                                    throw new DeviceNotResponsdingException(AppCfg.Globals.GetString("FileTransfer_UpoadFile_CannotUpgradeFW"));
                                }
                            }
                            else
                            
                                if (!res.Text.Contains("<DevInfo Action=\"ACK_PACKET\" Status=\"OK\"") && (i == 2))
                                {
                                    throw new DeviceNotResponsdingException(AppCfg.Globals.GetString("FileTransfer_UpoadFile_CannotUpgradeFW"));
                                }
                        }
                    }

                    // The flag is checked once per pass, after the current packet's exchange, and
                    // cleared so that the next upload starts without it; returnflag keeps its
                    // value, which is false unless the last packet was already confirmed.
                    if (_abort)
                    {
                        _abort = false;
                        if (OnFileTransferAbort != null)
                        {
                            OnFileTransferAbort(this, new EventArgs());
                        }
                        br.Close();          
                        writer2.Close();          
                        break;
                    }
                }
            }
            catch (DeviceNotResponsdingException)
            {
                // Every no-response error from the body, including those built with the localized
                // retry message, leaves as a new instance with no arguments.
                throw new DeviceNotResponsdingException();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Also runs after the abort path has already closed br; br is null if the open
                // failed.
                if (br != null)
                    br.Close();
            }
            return returnflag;
        }

        /// <summary>
        /// Mass storage download.
        /// </summary>
        /// <param name="sourcePath">File (w/ path) on the printer.</param>
        /// <param name="destinationPath">File (w/ path) on the local machine</param>
        /// <param name="remoteCommand">The resource label such as SYS.</param>
        public void Download(string sourcePath, string destinationPath, string remoteCommand)
        {
        }

        ///<summary>
        /// Cancel background file transfer if in progress.
        ///</summary>
        public void AbortFWUpgrade()
        {
            // Only raises the flag; UploadFile sees it after the current packet's exchange, so
            // this call returns before the upload actually stops.
            _abort = true;
        }

        /// <summary>
        /// Get the status of the transfer operation.
        /// </summary>
        public FileTransferStatus Status
        {
            get
            {
                return FileTransferStatus.Aborting;
            }
        }

        /// <summary>
        /// Get the progress of the current operation.
        /// </summary>
        public int BytesTransferred
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Get the direction of file transfer for the instatiatied object type.
        /// </summary>
        public FileTransferDirections SupportedDirections
        {
            get
            {
                return FileTransferDirections.Up;
            }
        }

        private delegate void AbortDelegate();

        private void _transfer_BeginFile(object sender, EventArgs e)
        {
        }

        private void _transfer_BeginSession(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Casts _currentTask to FileTransferTask, so a null task or another IFileTransferTask
        /// implementation throws here.
        /// </summary>
        private void _transfer_EndFile(object sender, EventArgs e)
        {
            ((FileTransferTask)_currentTask).SetCompleted();
        }

        private void _transfer_EndSession(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports the position field, which UploadFile does not update because its local position
        /// variable hides it; exceptions from OnTransfer handlers are swallowed.
        /// </summary>
        private void _transfer_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                if (OnTransfer != null)
                {
                    OnTransfer(this, new TransferEventArgs(position, _currentTask));
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the collection object itself. Transfer() replaces the field with a new empty
        /// collection once a task has run, so a reference read earlier keeps pointing at the old
        /// collection.
        /// </summary>
        public FileTransferTaskCol Tasks
        {
            get
            {
                return _tasks;
            }
        }

        #region Fields (11)

        private Command _cmd;
        
        private IConnectionInfo _connInfo;
        
        /// <summary>
        /// Passed with every progress event; assigned only in Transmit.
        /// </summary>
        private IFileTransferTask _currentTask;
        
        private FileTransferManager transferManager;
        
        /// <summary>
        /// Shared between AbortFWUpgrade, which sets it, and the UploadFile loop, which reads and
        /// clears it.
        /// </summary>
        private bool _abort = false;
        
        private long position = 0;
        private ITask _currentFileTranfserTask;
        
        /// <summary>
        /// The queue both Transfer overloads walk; only Transfer() swaps it for an empty
        /// collection.
        /// </summary>
        private FileTransferTaskCol _tasks = new FileTransferTaskCol();
        
        private AbortDelegate _abortHandler;
        
        /// <summary>
        /// Built lazily by GetPrinterObj and kept for the object's lifetime; nothing in this class
        /// resets it.
        /// </summary>
        protected Printer _printer;
        /// <summary>
        /// Rewritten before each use by the methods that open or close the port, so it carries no
        /// state between calls.
        /// </summary>
        private bool portOpen;

        #endregion Fields
    }
}
