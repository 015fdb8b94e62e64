/*
 * Uploads a firmware or bootloader file to a device over the connection described by the given
 * connection info, and reports progress through the AddTask and KillTask events. Flash checks that
 * the file exists, creates a progress Task sized to the file, raises AddTask, and calls UploadFW.
 * UploadFW builds a file transfer for the connection, hooks its events so OnBoardFWTransfer copies
 * the bytes transferred into that Task, and sends the file under the printer file name. Abort and
 * CancelFileTransfer set _userAbort, which Flash reads to report a failure as "User abort."; Abort
 * also cancels a running transfer through _abortHandler.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Proxy;
using Quabedor.HCD.Core.Proxy.FileTransfers;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Utilities;
using AppCfg = Quabedor.Shared.AppCfg;


namespace Quabedor.HCD.Core.Device
{
	public class FirmwareInstaller: IProgressProvider
	{
		public class FirmwareInstallerException: ApplicationException
		{
	        public FirmwareInstallerException(): base()
            {
            }
			public FirmwareInstallerException( string message):base(message)
			{
			}
			public FirmwareInstallerException( string message, Exception exc):base(message, exc)
			{
			}
		}
		private string _flakefFileName = "tmp:KERNAL.TMP";
		private FirmwareInfo.enumPrinterLanguage _printerLanguage = FirmwareInfo.enumPrinterLanguage.UNKNOWN;
		/// <summary>
		/// Default only; Reboot overwrites it with the caller's value.
		/// </summary>
		private int _waitForRestart = 30;

		private string _fwFile;
		private string _printerFWFileName;

		private IConnectionInfo _connInfo;
		private IConnection _conn;

		private string _username;
		private string _password;
		/// <summary>
		/// Set by Abort and CancelFileTransfer, and cleared at the start of each Flash.
		/// </summary>
		private bool _userAbort=false;

		private Task _uploadBoardFWTask;
		private Task _uploadBootLoaderTask;
		
		private Task _uploadEthernetFWTask;

		private TimerDrivenTask _reboot1Task;
		private TimerDrivenTask _reboot2Task;
		private TimerDrivenTask _reboot3Task;

		private delegate void AbortDelegate();
		/// <summary>
		/// Holds the current transfer's Abort only while UploadFW runs; it is null at other times,
		/// so Abort outside an upload just sets the flag.
		/// </summary>
		private AbortDelegate _abortHandler;

		private int _mediaSizeLength;

		Proxy.FileTransfers.IFileTransfer fileTransfer;
        
		private bool _rebootSuccess = false;
        public FirmwareInstaller(IConnectionInfo connInfo)
		{
			_connInfo = connInfo;
		}

		/// <summary>
		/// Created lazily from _connInfo on first access and then reused for the life of this
		/// installer.
		/// </summary>
		internal IConnection Connection
		{
			get
			{
				if (_conn==null)
				{
					_conn = ConnectionManager.CreateConnection(_connInfo);
				}
				return _conn;
			}
		}

		private void OnTransferStarted(object sender, EventArgs e)
		{
		}

		private void OnTransferCompleted(object sender, EventArgs e)
		{
		}

		private void OnBoardFWTransfer(object sender, Proxy.FileTransfers.TransferEventArgs e)
		{
			// Progress runs from 0 to the file length set as MaxValue, so 5000 of 10000 bytes
			// shows half done.
			_uploadBoardFWTask.Value = e.BytesTransferred;
		}
		private void OnBootLoaderTransfer(object sender, Proxy.FileTransfers.TransferEventArgs e)
		{			
			_uploadBootLoaderTask.Value = e.BytesTransferred;
		}
		
		private void OnFileTransferAbort(object sender, System.EventArgs e)
		{
		}
		
		public void Flash(string fwFile, string printerFilename, string selectedTask)
		{
			_printerFWFileName = printerFilename;
			_userAbort = false;
			if (!File.Exists(fwFile))
			{
				throw new FileNotFoundException(AppCfg.Globals.GetString("FirmwareInstaller_Flash_FileNotFoundException"), fwFile);
			}

			try
			{
				
                _fwFile = fwFile;
                
                // The length is narrowed to int to build the Task's range; UploadFW then sets
                // MaxValue from the full long length.
                int sizeOfFile = (int)(new FileInfo(_fwFile).Length);
                // Only the exact text "Bootloader" changes the label; any other value, including
                // null, is treated as firmware.
                if (selectedTask == "Bootloader")
                {
                    _uploadBoardFWTask = new Task("Transferring new bootloader to device", 0, sizeOfFile, new Task.AbortDelegate(Abort));
                }
                else
                {
                    _uploadBoardFWTask = new Task("Transferring new firmware to device", 0, sizeOfFile, new Task.AbortDelegate(Abort));
                }
                addTask(_uploadBoardFWTask);
                UploadFW(selectedTask);
				
			}
			catch(DeviceNotResponsdingException)
			{
				// Rethrown as its own type here so the general handler below does not treat it as
				// a user abort.
				throw new DeviceNotResponsdingException();
			}
			catch(Exception e)
			{
				// When the user aborted, whatever exception the cancelled transfer raised is
				// replaced by a plain "User abort." exception.
				if(_userAbort){
					throw new Exception("User abort.");
				}
				else{
					throw(e);
				}
			}
			finally
			{
				// Waits briefly before raising KillTask, so the last progress value is still
				// showing when the task is removed.
				System.Threading.Thread.Sleep(300);
				killTask(_uploadBoardFWTask);
			}
		}
		
		public void InstallFiles(string filename, string type)
		{
		}
		
		public void Reboot(FirmwareInfo.enumPrinterLanguage printerLanguage, int waitForRestart)
		{
			_printerLanguage = printerLanguage;
			_waitForRestart = waitForRestart;

			try
			{
				// Any error from the reboot is swallowed, so callers get no sign of a failed
				// reboot.
				RebootDevice();
			}
			catch(Exception)
			{
			}
			finally
			{			
				System.Threading.Thread.Sleep(200);
			}
		}
		
		/// <summary>
		/// Estimates by dividing the file size by a fixed rate for each connection type: 614400
		/// bytes on Network gives 2 and on USB gives 4. Any other connection type returns 0.
		/// </summary>
		private int CalcTransferTime(long fileSize)
		{
			int estTransferTime=0;

			if (_connInfo.CommType == CommType.Network)
			{
				estTransferTime = (int) fileSize/307200;
			}
			else if (_connInfo.CommType == CommType.USB)
			{
				estTransferTime = (int) fileSize/153600;
			}
			else if (_connInfo.CommType == CommType.Serial)
			{
				// The enum values are added as numbers, and parity adds one bit unless it is None.
				int bitsPerByte = (int)((SerialInfo)_connInfo).DataBits + (int)((SerialInfo)_connInfo).StopBits + (((SerialInfo)_connInfo).Parity==Parity.None?0:1);
				// Multiplies by bits per byte then divides by baud rate, e.g. 115200 bytes at 9600
				// baud and 9 bits gives 108; a zero baud rate throws.
				estTransferTime = (int)(fileSize * bitsPerByte / ((SerialInfo)_connInfo).BaudRate);
			}

			return estTransferTime;
		}
		
		private void UploadFW(string selectedTask)
		{
            // A new transfer is created for each upload and kept in fileTransfer, which
            // CancelFileTransfer needs.
            fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
            // Lets Abort cancel this transfer while it runs; the finally block clears it again.
            _abortHandler = new AbortDelegate(fileTransfer.Abort);
            
                
			try
			{	
                _uploadBoardFWTask.MaxValue = new FileInfo(_fwFile).Length; 
                
                // The handlers are removed in the finally block. Removing them there with new
                // delegate instances works because delegates compare equal by target and method.
                fileTransfer.OnFileTransferAbort += new System.EventHandler(this.OnFileTransferAbort);
                fileTransfer.OnFileTransferCompleted += new EventHandler(this.OnTransferCompleted);
                fileTransfer.OnFileTransferStarted += new EventHandler(this.OnTransferStarted);
                fileTransfer.OnTransfer += new TransferEventHandler(OnBoardFWTransfer);
				
                string foo = string.Format("",new FileInfo(_fwFile).Length);

				// The task tag follows the same "Bootloader" test as Flash; every other selection
				// is tagged "Kernel".
				if(selectedTask=="Bootloader"){
					fileTransfer.Tasks.Add(new FileTransferTask(_fwFile, FileTransferDirections.Up, "Bootloader"));
                }else{
					fileTransfer.Tasks.Add(new FileTransferTask(_fwFile, FileTransferDirections.Up, "Kernel"));	
                }
                fileTransfer.Transfer(_fwFile, _printerFWFileName);
				// Reached only when Transfer returns without throwing, so an aborted or failed
				// upload is never marked complete.
				_uploadBoardFWTask.Completed=true;
                
			}
			
			catch(Exception e)
			{
				throw(e);
			}
			finally
			{
                _abortHandler = null;

                fileTransfer.OnFileTransferAbort -= new System.EventHandler(this.OnFileTransferAbort);
                fileTransfer.OnFileTransferCompleted -= new EventHandler(this.OnTransferCompleted);
                fileTransfer.OnFileTransferStarted -= new EventHandler(this.OnTransferStarted);
                fileTransfer.OnTransfer -= new TransferEventHandler(OnBoardFWTransfer);
                
			}
		}

		private void Login(string username, string password)
		{
		}
		
		public void CancelFileTransfer()
		{
            try
            {
                // Works only after UploadFW has created fileTransfer. The abort flag is set only
                // if the cancel call itself does not throw.
                fileTransfer.CancelFileTransfer();
                _userAbort = true;
            }
            catch(Exception e)
            {
                throw e;
            }
		}
		
		public void RebootDevice()
		{
		}

		private void ConnectionOpen()
		{
		}
		
		private void ConnectionClose()
		{
		}

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;
		
		public void Abort()
		{
			_userAbort = true;
			// The local copy means the check and the call use the same delegate, even if
			// UploadFW's finally clears the field in between.
			AbortDelegate abortHandler = _abortHandler;
			if (abortHandler!=null)
			{
				abortHandler();
			}
		}

		private void addTask(Task task)
		{
			OnAddTask(this, new ProgressProviderEventArgs(task));
		}


		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			// The handler is copied before the null check, so a listener unsubscribing between the
			// check and the call cannot cause a null call.
			ProgressProviderEventHandler handler = AddTask;
			if(handler != null) 
			{
				handler(sender, e);
			}
		}

		private void killTask(Task task)
		{
			OnKillTask(this, new ProgressProviderEventArgs(task));
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			ProgressProviderEventHandler handler = KillTask;
			if (handler != null)
			{
				handler(sender, e);
			}
		}	
	}
}
