/*
 * Drives a printer firmware or bootloader update over a network, USB or serial link, and shows its
 * progress through Task objects that it hands out with the AddTask and KillTask events. Flash
 * checks free 'tmp:' space, sends the SUP:U command, uploads the file with a transfer object
 * chosen by connection type, and then waits for the printer to restart. UploadBootloader uploads
 * the file and runs a flash command instead of waiting for a restart. Each step puts the abort of
 * its transfer or command in _abortHandler, so Abort can stop it, whether it is called directly or
 * through the Task objects it is passed to. The lazily created Connection is shared by every step,
 * and the public entry points report their outcome through AsyncResultEvent.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;

using Quabedor.Communication;
using Quabedor.Communication.Connection2;
using Quabedor.Communication.FileTransfers;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Utilities;
using Quabedor.ESCP.Core.Proxy;
using Quabedor.Fingerprint.Core.Exceptions;

using Quabedor.Shared;
using ConnectionManager = Quabedor.Communication.Connection2.ConnectionManager;
namespace Quabedor.ESCP.Core.Device
{
	public partial class FirmwareInstaller : IProgressProvider
	{
		#region Declarations

        #region Constructors
        public FirmwareInstaller(Quabedor.Shared.IConnectionInfo connInfo)
        {
            // Converts the caller's connection info into the form passed to ConnectionManager and
            // FileTransferManager; no connection is opened here.
            _connInfo = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Created on first use from _connInfo and reused afterwards, so SendSUP, ManageMemory,
        /// FlashBootloader and WaitForRebootDevice all share one connection object and its open
        /// state.
        /// </summary>
        internal Quabedor.Communication.Connection2.IConnection Connection
        {
            get
            {
                if (_conn == null)
                {
                    _conn = ConnectionManager.CreateConnection(_connInfo);
                }
                return _conn;
            }
        }
        #endregion

        #region Exceptions
        public class FirmwareInstallerException : System.ApplicationException
        {
            public FirmwareInstallerException()
            {
            }

            public FirmwareInstallerException(string message)
                : base(message)
            {
            }

            public FirmwareInstallerException(string message, Exception exc)
                : base(message, exc)
            {
            }
        }
        #endregion

        /// <summary>
        /// Matches the parameterless Abort methods of file transfers and commands, so either can be
        /// stored in _abortHandler.
        /// </summary>
        delegate void AbortDelegate();

		/// <summary>
		/// Path of the file being installed, set by Flash or UploadBootloader and read later by the
		/// upload, memory and flash steps.
		/// </summary>
		string _fwFile;
        Quabedor.Shared.IConnectionInfo _connInfo;
        Quabedor.Communication.Connection2.IConnection _conn;
        string _username;
        string _password;       
        /// <summary>
        /// Set by Abort. SendSUP ends its wait early on it, and WaitForRebootDevice clears it and
        /// throws UserAbortException.
        /// </summary>
        bool _userAbort;
        /// <summary>
        /// One progress task per stage, created by the entry points and passed to listeners through
        /// AddTask; each stage marks its own task Completed in a finally block.
        /// </summary>
        Task _freeMemTask;
        Task _uploadTask;
        Task _flashTask;
        Task _rebootTask;
        /// <summary>
        /// Abort of whichever transfer or command is running, or null between steps; every step
        /// clears it in its finally block.
        /// </summary>
        AbortDelegate _abortHandler;
        /// <summary>
        /// Target name on the device for the FTP upload path.
        /// </summary>
        string _flakefFileName = "tmp:" + "KERNAL.TMP";
        /// <summary>
        /// Decides which restart reply Reboot_DataReceive waits for: ZPL looks for VR!F: and a
        /// SUP:U result, and any other language looks for HELLO.
        /// </summary>
        FirmwareInfo.enumPrinterLanguage _printerLanguage;
        int _waitForRestart = 30;   // default 30 seconds to wait for restart of device after fw upload
        /// <summary>
        /// Set by Reboot_DataReceive when the SUP:U reply carries a nonzero result;
        /// WaitForRebootDevice then throws DeviceException.
        /// </summary>
        bool _updateError;

        #region Events
        /// <summary>
		/// AsyncResultEvent occurs when flashing/uploading is complete.
		/// </summary>
		public event AsyncResultEventHandler AsyncResultEvent;

        /// <summary>
        /// ADD TASK
        /// </summary>
        public event ProgressProviderEventHandler AddTask;

        /// <summary>
        /// KILL TASK
        /// </summary>
        public event ProgressProviderEventHandler KillTask;
        #endregion

        #endregion

        /// <summary>
        /// Runs the full update in order: memory check, upload, a fixed 40-second wait on USB, then
        /// the reboot wait, blocking until all of it ends. A missing file throws
        /// FileNotFoundException to the caller. Any later failure is caught and passed to
        /// AsyncResultEvent with success false, and the progress tasks are removed through KillTask
        /// either way.
        /// </summary>
        public void Flash(string fwFile, string username, string password)
		{
			bool success = true;
			Exception exception = null;

			if (!File.Exists(fwFile))
			{
				throw new FileNotFoundException("Firmware file not found.", fwFile);
			}

			try
			{
                _fwFile = fwFile;
                _username = username;
                _password = password;

                // The upload task's range is the file size, so its progress values are byte
                // counts.
                int fileSize = (int)new FileInfo(_fwFile).Length;
                CalcTransferTime(fileSize);

                _freeMemTask = new Task("Preparing device for firmware update. ", 0, 5, Abort);
                addTask(_freeMemTask);

                _uploadTask = new Task("Transferring new firmware to device.", 0, fileSize, Abort);
                addTask(_uploadTask);

                // A flash stage exists only for USB, so the finally block must kill _flashTask
                // under the same condition.
                if (_connInfo.CommType == CommType.USB)
                {
                    _flashTask = new TimerDrivenTask("Updating device flash memory.", 300, Abort);  
                    addTask(_flashTask);
                }

                _rebootTask = new TimerDrivenTask("Restarting device.", 140, Abort);
                addTask(_rebootTask);

                FirmwareInfo fwInfo = new FirmwareInfo(_fwFile);
                // Picks the printer language, which sets the restart reply to wait for. WF1 always
                // gives ZPL. DB1 gives ZPL only from version 11.5.0 on: "11.5.0" qualifies, while
                // "11.4.2" compares lower and leaves _printerLanguage unchanged. Other platforms
                // take the language recorded in the file. A version string that does not parse
                // throws and ends the update through the catch block.
                if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.WF1)
                {
                    _printerLanguage = FirmwareInfo.enumPrinterLanguage.ZPL;
                }
                else if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.DB1)
                {
                    Version compatableVersion = new Version("11.5.0");
                    Version selectedVersion = new Version(fwInfo.Version);
                    if (selectedVersion >= compatableVersion)
                        _printerLanguage = FirmwareInfo.enumPrinterLanguage.ZPL;
                }
                else
                {
                    _printerLanguage = fwInfo.PrinterLanguage;
                }                

                // Must run before UploadFW, because it throws when the device lacks space, and
                // then nothing is sent.
                ManageMemory();

                UploadFW();

                if (_connInfo.CommType == CommType.USB)
                {
                    ((TimerDrivenTask)_flashTask).Started = true;
                    Thread.Sleep(40 *1000); // wait 40 seconds for printer to flash the memory.
                    _flashTask.Value = _flashTask.MaxValue;
                    _flashTask.Completed = true;
                }

                // doRefresh true means success depends on the device's own restart reply and not
                // only on elapsed time.
                WaitForRebootDevice(true);                 
            }
			catch(Exception exc)
			{
				success = false;
				exception = exc;
			}
			finally
			{
                Thread.Sleep(300);
                killTask(_freeMemTask);
                killTask(_uploadTask);
                if (_connInfo.CommType == CommType.USB)
                {
                    killTask(_flashTask);
                }
                killTask(_rebootTask);

				// Raised after the tasks are killed, so listeners get the result once the progress
				// display has been cleared.
				if (AsyncResultEvent != null)
					AsyncResultEvent(this, new AsyncResultEventArgs(success, exception));
			}
		}

        /// <summary>
        /// Uploads a bootloader and then runs the on-device flash command for it. Unlike Flash, it
        /// neither checks free memory nor waits for a restart. Errors after the file check go to
        /// AsyncResultEvent.
        /// </summary>
        public void UploadBootloader(string fwFile, string username, string password)
        {
            bool success = true;
            Exception exception = null;

            if (!File.Exists(fwFile))
            {
                throw new FileNotFoundException("Bootloader file not found.", fwFile);
            }

            try
            {
                _fwFile = fwFile;
                _username = username;
                _password = password;

                // calulate time
                int fileSize = (int)new FileInfo(_fwFile).Length;
                CalcTransferTime(fileSize);

                _uploadTask = new Task("Transferring new bootloader to device.", 0, fileSize, Abort);
                addTask(_uploadTask);

                // This task starts moving only when FlashBootloader sets Started, so it stays idle
                // while the upload runs.
                _flashTask = new TimerDrivenTask("Updating device flash memory.", 10, Abort);
                addTask(_flashTask);

                UploadFW();

                // Runs after UploadFW, so the file is already on the device under its base name.
                FlashBootloader(_fwFile);
            }
            catch (Exception exc)
            {
                success = false;
                exception = exc;
            }
            finally
            {                
                killTask(_uploadTask);
                killTask(_flashTask);
                
                if (AsyncResultEvent != null)
                    AsyncResultEvent(this, new AsyncResultEventArgs(success, exception));
            }
        }

        //
        //This Function is added to wait for the device reboot. It is most useful for the users who uses the GUI version of the FirmwareInstaller utility.
        //User will be in a position to know the current status of the his/her firmware upgrade.
        //
        public void WaitForReboot(FirmwareInfo.enumPrinterLanguage printerLanguage, int waitForRestart, bool doRefresh)
        {
            // Stores the language and timeout in the fields read by WaitForRebootDevice and
            // Reboot_DataReceive, so the restart check can run on its own after an earlier upload.
            _printerLanguage = printerLanguage;
            _waitForRestart = waitForRestart;

            bool success = true;
            Exception exception = null;

            try
            {
                _rebootTask = new TimerDrivenTask("Restarting device.", 50, Abort);
                addTask(_rebootTask);

                WaitForRebootDevice(doRefresh);
            }
            catch (Exception exc)
            {
                success = false;
                exception = exc;
            }
            finally
            {
                Thread.Sleep(200);
                killTask(_rebootTask);

                if (AsyncResultEvent != null)
                    AsyncResultEvent(this, new AsyncResultEventArgs(success, exception));
            }
        }
        /// <summary>
        /// Estimates upload time to predict progress values.
        /// Accounts to 300Kbytes/sec for TCPIP and 150Kbytes/sec for USB connection.
        /// Accounts to Serial transfer Rate for Serial connection
        /// </summary>
        private int CalcTransferTime(long fileSize)
        {
            // Connection types other than network, USB and serial leave the estimate at 0.
            int calcTime = 0;

            if (_connInfo.CommType == CommType.Network)
            {
                // (int) applies to fileSize before the division, which is then an integer
                // division: a 3,145,728-byte file gives 3,145,728 / 307,200 = 10 here and
                // 3,145,728 / 153,600 = 20 over USB.
                calcTime = (int)fileSize / (300 * 1024);
            }
            else if (_connInfo.CommType == CommType.USB)
            {
                calcTime = (int)fileSize / (150 * 1024);
            }
            else if (_connInfo.CommType == CommType.Serial)
            {
                SerialInfo info = (SerialInfo)_connInfo;
                int bitsPerChar = ((int)info.DataBits) + ((int)info.StopBits) + (info.Parity == Parity.None ? 0 : 1);
                // If DataBits and StopBits convert to 8 and 1 with no parity, bitsPerChar is 9; at
                // 115,200 baud a 1,152,000-byte file gives 1,152,000 / 115,200 = 10, then 10 / 9 =
                // 1.
                calcTime = (int)fileSize / info.BaudRate / bitsPerChar;
            }

            return calcTime;
        }

        /// <summary>
        /// Uploads firmware to device.
        /// </summary>
		private void UploadFW()
		{
            // Any other connection type uploads nothing and returns normally, so Flash goes on to
            // the reboot wait.
            if (_connInfo.CommType == CommType.Network)
            {
                UploadFW_Network();
            }
            else if (_connInfo.CommType == CommType.USB)
            {
                UploadFW_USB();
            }
            else if (_connInfo.CommType == CommType.Serial)
            {
                UploadFW_Serial();
            }
        }

        private void UploadFW_Network()
        {
            string cmd = "";
            bool isConnected = false;
            // The shared connection is closed while the network transfer, created separately from
            // _connInfo, runs; finally reopens it only if it was open here.
            if (_conn != null)
            {
                if (_conn.IsOpen())
                {
                    isConnected = true;
                    _conn.Close();
                }
            }            
            IFileTransfer fileTransfer = FileTransferManager.CreateNetworkFileTransfer(_connInfo);

            // Lets Abort cancel this transfer while Transfer blocks.
            _abortHandler = new AbortDelegate(fileTransfer.Abort);

            try
            {
                _uploadTask.MaxValue = new FileInfo(_fwFile).Length;  //Points to the File Size

                fileTransfer.OnFileTransferAbort += new EventHandler(network_OnFileTransferAbort);
                fileTransfer.OnFileTransferCompleted += new EventHandler(network_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted += new EventHandler(network_OnFileTransferStarted);
                fileTransfer.OnTransfer += new TransferEventHandler(network_OnTransfer);

                if ("Bootloader" == Quabedor.FWWizard.Globals.selectedTask)
                {
                    // With the shared connection closed, SendSUP opens it itself, sends SUP:U,
                    // waits up to five seconds and closes it again before the transfer starts.
                    SendSUP();
                    // Doubled braces give literal braces, and {0:X} writes the byte count in hex
                    // twice: a 1,048,576-byte file gives SUP:U:100000,100000,0,0,0,0,0,0 inside
                    // the escape sequence.
                    cmd = String.Format("\x1b{{SUP:U:{0:X},{0:X},0,0,0,0,0,0}}", _uploadTask.MaxValue);
                }
                else
                {
                    SendSUP();
                    cmd = String.Format("\x1b{{SUP:U:{0:X},{0:X},0,0,0,0,0,0}}", _uploadTask.MaxValue);
                }

                // The command goes to the transfer task together with the file.
                fileTransfer.Tasks.Add(new NetworkTransferTask(_fwFile, FileTransferDirections.Up, cmd));
                fileTransfer.Transfer();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                // Removing newly built delegates works because removal matches by target and
                // method, so the handlers do not stay attached to the transfer object.
                fileTransfer.OnFileTransferAbort -= new EventHandler(network_OnFileTransferAbort);
                fileTransfer.OnFileTransferCompleted -= new EventHandler(network_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted -= new EventHandler(network_OnFileTransferStarted);
                fileTransfer.OnTransfer -= new TransferEventHandler(network_OnTransfer);
                // Set here as well as in the completed handler, so the task ends Completed even
                // when the transfer throws or never raises that event.
                _uploadTask.Completed = true;
                if (_conn != null)
                {
                    if (isConnected)
                    {
                        _conn.Open();
                    }
                }
            }

        }

        private void network_OnFileTransferStarted(object sender, EventArgs e)
        {
        }

        private void network_OnFileTransferCompleted(object sender, EventArgs e)
        {
            _uploadTask.Completed = true;
        }

        private void network_OnTransfer(object sender, TransferEventArgs e)
        {
            // BytesTransferred is cast to int and used directly as the progress value against
            // MaxValue.
            _uploadTask.Value = (int)e.BytesTransferred;
        }

        private void network_OnFileTransferAbort(object sender, EventArgs e)
        {
        }

        private void UploadFW_FTP()
        {
            // Logs in with the username and password given to Flash or UploadBootloader and writes
            // the file to _flakefFileName. It sends no SUP:U command.
            IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

            _abortHandler = new AbortDelegate(fileTransfer.Abort);

            try
            {
                _uploadTask.MaxValue = new FileInfo(_fwFile).Length;  //Points to the File Size

                fileTransfer.OnFileTransferCompleted += new EventHandler(ftp_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted += new EventHandler(ftp_OnFileTransferStarted);
                fileTransfer.OnTransfer += new TransferEventHandler(ftp_OnTransfer);
                fileTransfer.OnFileTransferAbort += new EventHandler(ftp_OnFileTransferAbort);
                // FTP transfer task
                fileTransfer.Tasks.Add(new FTPTransferTask(_fwFile, _flakefFileName, FileTransferDirections.Up));
                ((FTPFileTransfer)fileTransfer).User = _username;
                ((FTPFileTransfer)fileTransfer).Password = _password;

                fileTransfer.Transfer();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                fileTransfer.OnFileTransferCompleted -= new System.EventHandler(ftp_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted -= new System.EventHandler(ftp_OnFileTransferStarted);
                fileTransfer.OnTransfer -= new TransferEventHandler(ftp_OnTransfer);
                fileTransfer.OnFileTransferAbort -= new System.EventHandler(ftp_OnFileTransferAbort);
                _uploadTask.Completed = true;
            }
        }

        private void ftp_OnFileTransferStarted(object sender, EventArgs e)
        {
        }

        private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
        {
            _uploadTask.Completed = true;
        }

        private void ftp_OnTransfer(object sender, TransferEventArgs e)
        {
            _uploadTask.Value = (int)e.BytesTransferred;
        }

        private void ftp_OnFileTransferAbort(object sender, EventArgs e)
        {
        }
        private void UploadFW_USB()
        {
            // The USB path leaves the shared connection as it is; SendSUP then talks to the device
            // through a Command on it.
            IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

            // set abort handler
            _abortHandler = new AbortDelegate(fileTransfer.Abort);

            try
            {
                // set the maxvalue of the progress bar
                _uploadTask.MaxValue = new FileInfo(_fwFile).Length;  //Points to the File Size

                // set ieventhandlers
                fileTransfer.OnFileTransferCompleted += new EventHandler(usb_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted += new EventHandler(usb_OnFileTransferStarted);
                fileTransfer.OnTransfer += new TransferEventHandler(usb_OnTransfer);
                fileTransfer.OnFileTransferAbort += new EventHandler(usb_OnFileTransferAbort);

                SendSUP();
                string cmd = String.Format("\x1b{{SUP:U:{0:X},{0:X},0,0,0,0,0,0}}", _uploadTask.MaxValue);

                // add transfer task
                fileTransfer.Tasks.Add(new USBTransferTask(_fwFile, FileTransferDirections.Up, cmd));

                // do the transfer
                fileTransfer.Transfer();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                fileTransfer.OnFileTransferCompleted -= new System.EventHandler(usb_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted -= new System.EventHandler(usb_OnFileTransferStarted);
                fileTransfer.OnTransfer -= new TransferEventHandler(usb_OnTransfer);
                fileTransfer.OnFileTransferAbort -= new System.EventHandler(usb_OnFileTransferAbort);
                _uploadTask.Completed = true;
            }
        }

        private void usb_OnFileTransferStarted(object sender, EventArgs e)
        {
        }

        private void usb_OnFileTransferCompleted(object sender, EventArgs e)
        {
            _uploadTask.Completed = true;
        }

        private void usb_OnTransfer(object sender, TransferEventArgs e)
        {
            // Same progress rule as the other paths: the byte count becomes the task value.
            _uploadTask.Value = (int)e.BytesTransferred;
        }

        private void usb_OnFileTransferAbort(object sender, EventArgs e)
        {
        }

        private void UploadFW_Serial()
        {
            string cmd = "";
            IFileTransfer fileTransfer = null;
            // As on the network path, the shared connection is closed for the transfer and
            // reopened in finally only if it was open here.
            bool isConnected = false;
            if (_conn != null)
            {
                if (_conn.IsOpen())
                {
                    isConnected = true;
                    _conn.Close();
                }
            }

            try
            {
                _uploadTask.MaxValue = new FileInfo(_fwFile).Length;  //Points to the File Size

                // Bootloader uploads use ZModem, with "rz" plus the base name after the last
                // backslash as the command, so "C:\fw\boot.bin" gives "rz boot.bin\r". Other
                // uploads send SUP:U and use the serial transfer.
                if ("Bootloader" == Quabedor.FWWizard.Globals.selectedTask)
                {
                    fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

                    _abortHandler = new AbortDelegate(fileTransfer.Abort);

                    cmd = "rz " + _fwFile.Substring(_fwFile.LastIndexOf('\\') + 1) + "\r";

                    fileTransfer.OnFileTransferAbort += new EventHandler(serial_OnFileTransferAbort);
                    fileTransfer.OnFileTransferCompleted += new EventHandler(serial_OnFileTransferCompleted);
                    fileTransfer.OnFileTransferStarted += new EventHandler(serial_OnFileTransferStarted);
                    fileTransfer.OnTransfer += new TransferEventHandler(serial_OnTransfer);

                    fileTransfer.Tasks.Add(new ZModemTransferTask(_fwFile, FileTransferDirections.Up, cmd));

                    fileTransfer.Transfer();
                }
                else
                {
                    fileTransfer = FileTransferManager.CreateSerialFileTransfer(_connInfo);

                    _abortHandler = new AbortDelegate(fileTransfer.Abort);

                    fileTransfer.OnFileTransferAbort += new EventHandler(serial_OnFileTransferAbort);
                    fileTransfer.OnFileTransferCompleted += new EventHandler(serial_OnFileTransferCompleted);
                    fileTransfer.OnFileTransferStarted += new EventHandler(serial_OnFileTransferStarted);
                    fileTransfer.OnTransfer += new TransferEventHandler(serial_OnTransfer);

                    SendSUP();
                    cmd = String.Format("\x1b{{SUP:U:{0:X},{0:X},0,0,0,0,0,0}}", _uploadTask.MaxValue);

                    fileTransfer.Tasks.Add(new SerialTransferTask(_fwFile, FileTransferDirections.Up, cmd));

                    fileTransfer.Transfer();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                fileTransfer.OnFileTransferAbort -= new EventHandler(serial_OnFileTransferAbort);
                fileTransfer.OnFileTransferCompleted -= new EventHandler(serial_OnFileTransferCompleted);
                fileTransfer.OnFileTransferStarted -= new EventHandler(serial_OnFileTransferStarted);
                fileTransfer.OnTransfer -= new TransferEventHandler(serial_OnTransfer);
                _uploadTask.Completed = true;
                if (_conn != null)
                {
                    if (isConnected)
                    {
                        _conn.Open();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the following to the device before sending firmware
        /// connects to device
        /// sends SUP
        /// disconnects from device
        /// </summary>
        private void SendSUP()
        {
            // Remembers the starting state so that finally closes the connection only if this
            // method opened it.
            bool isConnected = Connection.IsOpen();

            try
            {
                if (!isConnected)
                {
                    Connection.Open();
                }
                if(Connection.IsOpen())
                {
                    // Over USB the command goes through Command.Execute; other links write it
                    // directly with Send.
                    if (_connInfo.CommType == CommType.USB)
                    {
                        Command command = new Command(Connection);
                        command.Execute(new Request("\x1b{SUP:U}", "", 2000));
                    }
                    else
                    {
                        Connection.Send("\x1b{SUP:U}");
                    }
                    // Waits ten steps of 500 ms, five seconds in all, before the upload; a user
                    // abort ends the wait early but does not throw.
                    for (int i = 0; (i < 10) && !_userAbort; i++)
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            catch
            { }
            finally
            {
                if (!isConnected)
                {
                    Connection.Close();
                }
            }
        }

        private void serial_OnFileTransferStarted(object sender, EventArgs e)
        {
        }

        private void serial_OnFileTransferCompleted(object sender, EventArgs e)
        {
            _uploadTask.Completed = true;
        }

        private void serial_OnTransfer(object sender, TransferEventArgs e)
        {
            _uploadTask.Value = (int)e.BytesTransferred;
        }

        private void serial_OnFileTransferAbort(object sender, EventArgs e)
        {
        }

        private void FlashBootloader(string filename)
        {
            Proxy.Request request = null;
            string cmd = "";

            // Base name after the last backslash; with no backslash LastIndexOf returns -1, and
            // the whole string is kept.
            string fileName = filename.Substring(filename.LastIndexOf('\\') + 1);

            try
            {
                // update the progress bar - starts its automatic progression
                ((TimerDrivenTask)(_flashTask)).Started = true;

                Command command = new Command(Connection);
                // Abort during this step cancels the running command.
                _abortHandler = new AbortDelegate(command.Abort);

                // Runs flabof -d on the base name, the name UploadFW_Serial gives to the ZModem
                // upload.
                cmd = "flabof -d " + fileName + "\r";
                request = new Request(cmd, "");
                Proxy.Response response = command.Execute(request);
                String output = response.Text;

                Thread.Sleep(1000);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _abortHandler = null;
                // Marks the flash stage done whether the command succeeded or threw.
                _flashTask.Completed = true;
            }
        }

		private void ManageMemory()
		{
			bool isConnected = false;

            // The command runs on the shared connection, and its Abort becomes the current abort
            // handler.
            Command command = new Command(Connection);
            _abortHandler = new AbortDelegate(command.Abort);

			try
			{
                isConnected = command.IsPortOpen();
				if(!isConnected)
				{
                    command.PortOpen();
				}

                // Asks with MY? and waits for a reply matching {MY!...}, from which the DR: value
                // is read.
                Response response = command.Execute(new Request("\x1b{MY?}", "{MY!.+}"));

                int devSpace = 0;
                int fileSize = 0;
                // A 2,000,000-byte file with DR:2050000 fails, because 2,000,000 + 100,000 =
                // 2,100,000 is more than 2,050,000; DR:2200000 passes. A DR value too large for
                // int makes int.Parse throw.
                Match m = Regex.Match(response.Text, @"DR:(\d+)");
                if (m.Success)
                {
                    devSpace = int.Parse(m.Groups[1].Value);

                    // get the size of the fw file
                    fileSize = (int)new FileInfo(_fwFile).Length;

                    // does the fw file fit on the device
                    if ((fileSize + 100000) > devSpace) // we add 100K to the fwfile size before comparing to the device space
                        throw new DeviceException("Failed to manage 'tmp:' memory.");
                }

                // With no DR: field the size check is skipped and the stage still counts as done.
                _freeMemTask.Value = _freeMemTask.MaxValue;
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
                // Closes the port only if this method opened it.
                if (!isConnected)
                {
                    command.PortClose();
                }
				_abortHandler = null;
                _freeMemTask.Completed = true;
			}
		}
        private void Login(string username, string password)
        {
        }

		private void ConnectionOpen()
		{
		}

		private void ConnectionClose()
		{
		}

        /// <summary>
        /// Waits for the device to come back after a firmware upload. With doRefresh the wait ends
        /// when Reboot_DataReceive sees the restart reply (HELLO, or {SUP:U:0} and VR!F: for ZPL);
        /// the connection is reopened once _waitForRestart seconds have passed, because the link
        /// drops while the printer restarts. A SUP:U failure code, or no reply after four times
        /// _waitForRestart, throws DeviceException. Without doRefresh the wait is the fixed
        /// _waitForRestart seconds.
        /// </summary>
        private void WaitForRebootDevice(bool doRefresh)
        {
            // Resets state left from an earlier run, because Reboot_DataReceive only appends to
            // data and only sets the flags to true.
            _rebootSuccess = false;
            _updateError = false;
            data = "";
            ((TimerDrivenTask)_rebootTask).Started = true;
            DateTime start = DateTime.Now;
            bool handlerAdded = false;
            try
            {
                if (doRefresh)
                {
                    Connection.DataReceive += new Quabedor.Communication.Connection2.DataReceiveHandler(Reboot_DataReceive);
                    handlerAdded = true;
                }

                while (true)
                {
                    // Polls four times a second; every exit condition is checked here, while the
                    // handler only sets flags.
                    Thread.Sleep(250);

                    if (_userAbort)
                    {
                        // Cleared before throwing, so the next operation does not abort at once.
                        _userAbort = false;
                        throw new UserAbortException("User abort.");
                    }

                    double seconds = (DateTime.Now - start).TotalSeconds;
                    if (!doRefresh)
                    {
                        if (seconds >= _waitForRestart)
                            break;
                        continue;
                    }

                    if (_updateError)
                        throw new DeviceException("The device reported a failed firmware update.");

                    if (_rebootSuccess)
                        break;

                    // With the default of 30, reopening starts after 30 seconds and the wait gives
                    // up after 120.
                    if (seconds > _waitForRestart * 4)
                        throw new DeviceException("The printer did not restart.");

                    if (seconds > _waitForRestart && !Connection.IsOpen())
                    {
                        // Opening fails while the printer is still starting; the next pass tries again.
                        try
                        {
                            Connection.Open();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            finally
            {
                // Detaching the handler keeps it from firing into a later run on the same shared
                // connection.
                if (handlerAdded)
                    Connection.DataReceive -= new Quabedor.Communication.Connection2.DataReceiveHandler(Reboot_DataReceive);
                // Closes the connection even if it was opened elsewhere, so it is always left
                // closed.
                if (Connection.IsOpen())
                    Connection.Close();
                _rebootTask.Completed = true;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        // string data is a member variable used to store data from 
        // Reboot_DataReceive.
        string data;

        /// <summary>
        /// On data received, search for reboot to continue,
        /// Language 3:VR!F: and for a reboot:HELLO.
        /// </summary>
        private void Reboot_DataReceive(object sender, Quabedor.Communication.Connection2.DataReceiveEventArgs e)
		{
            // Appends instead of replacing, because a reply can arrive split over several chunks.
            data += Encoding.ASCII.GetString(e.Data);
            if (_printerLanguage != FirmwareInfo.enumPrinterLanguage.ZPL)
            {
                if (data.IndexOf("HELLO") > -1)
                {
                    _rebootSuccess = true;
                }
            }
            else
            {
                //Final Responce of the Flashing {SUP:U:res.} res= 0 Success ,  1 Failure 
                Match m = Regex.Match(data, @"{SUP:U:(?<response>\d)}");
                // Only a single digit is matched: "{SUP:U:1}" sets _updateError, while "{SUP:U:0}"
                // falls through to the VR!F: check. If both an error code and VR!F: are in data,
                // the error wins.
                if (m.Success && m.Groups["response"].Value != "0")
                {
                    _updateError = true;
                }
                else if (data.IndexOf("VR!F:") > -1)
                {
                    _rebootSuccess = true;
                }
            }
        }

        /// <summary>
        /// Set by Reboot_DataReceive and polled by WaitForRebootDevice, which resets it at the
        /// start of each wait.
        /// </summary>
        private bool _rebootSuccess;
        private int _firmwareUpdateFailed;
        #region Progress Event Handling
        /// <summary>
        /// Wraps the task in event args and raises AddTask; listeners decide how to show it.
        /// </summary>
        private void addTask(Task task)
        {
            OnAddTask(this, new ProgressProviderEventArgs(task));
        }

        protected void OnAddTask(object sender, ProgressProviderEventArgs e)
        {
            if (AddTask != null)
            {
                AddTask(sender, e);
            }
        }

        /// <summary>
        /// Raises KillTask so listeners drop the task; the finally blocks of the entry points call
        /// this for every task they created.
        /// </summary>
        private void killTask(Task task)
        {
            OnKillTask(this, new ProgressProviderEventArgs(task));
        }

        protected void OnKillTask(object sender, ProgressProviderEventArgs e)
        {
            if (KillTask != null)
            {
                KillTask(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Interrupts or sets a flag to interrupt a download or flashing.
        /// </summary>
        public void Abort()
        {
            // The flag also reaches the loops in SendSUP and WaitForRebootDevice, which do not use
            // the handler.
            _userAbort = true;

            // The handler is copied first, because a step can set it to null in its finally block
            // between the check and the call.
            AbortDelegate handler = _abortHandler;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
