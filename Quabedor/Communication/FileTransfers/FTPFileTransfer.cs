/*
 * Runs queued FTP uploads and downloads in one session, using an FTP component whose events drive
 * progress and completion. Callers fill Tasks, set the connection properties, then call Transfer.
 * Transmit logs on, waits for the connection, and starts each task in turn. It then polls every
 * 100 ms until the end-transfer handler marks that task completed or Abort sets the flag. The
 * handlers read _currentTask, which Transmit sets before each upload or download. After every run
 * the task list is replaced with an empty one, so tasks must be added again before each transfer.
 */
using System;
using System.Threading;

namespace Quabedor.Communication.FileTransfers {
	public class FTPFileTransfer:IFileTransfer {
		nsoftware.IPWorks.Ftp _ftp;

		string _user, _password;
		string _remoteAddress; //The client address
		/// <summary>
		/// This is the default FTP control port, and RemotePort can change it before Transfer.
		/// </summary>
		int _remotePort = 21;

		FileTransferTaskCol _tasks = new FileTransferTaskCol();
		/// <summary>
		/// Holds the task in flight, which the component's event handlers read; it is null between
		/// tasks.
		/// </summary>
		IFileTransferTask _currentTask;

		/// <summary>
		/// Abort sets this flag and Transfer clears it; while set, it ends the per-task wait loops
		/// early.
		/// </summary>
		bool _abort = false;

		/// <summary>
		/// The handlers are wired once here, so the same component instance serves every Transfer
		/// call.
		/// </summary>
		public FTPFileTransfer() {
			_ftp = new nsoftware.IPWorks.Ftp();
			_ftp.OnTransfer += new nsoftware.IPWorks.Ftp.OnTransferHandler(_ftp_OnTransfer);
			_ftp.OnStartTransfer += new nsoftware.IPWorks.Ftp.OnStartTransferHandler(_ftp_OnStartTransfer);
			_ftp.OnEndTransfer += new nsoftware.IPWorks.Ftp.OnEndTransferHandler(_ftp_OnEndTransfer);
		}


		public string User {
			get { return _user; }
			set { _user = value; }
		}

		public string Password {
			get { return _password; }
			set { _password = value; }
		}


		public string RemoteAddress {
			get { return _remoteAddress; }
			set { _remoteAddress = value; }
		}

		public int RemotePort {
			get { return _remotePort; }
			set { _remotePort = value; }
		}

		#region IFileTransfer Members

		public event System.EventHandler OnFileTransferStarted;
		public event System.EventHandler OnFileTransferCompleted;
		public event TransferEventHandler OnTransfer;
		public event System.EventHandler OnFileTransferAbort;

		public void Upload(string sourcePath, string destinationPath, string remoteCommand) {
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand) {
		}

		public void Transfer() {
			_abort = false;
			Transmit();
		}

		void Transmit() {
			// An empty task list raises error code 6 here, while the serial and network transfers
			// simply do nothing.
			if (_tasks.Count == 0)
				throw new FileTransferException("No tasks is defined", 6);

			try {
				
				_ftp.RemoteHost = _remoteAddress;
				_ftp.RemotePort = _remotePort;
				_ftp.TransferMode = nsoftware.IPWorks.FtpTransferModes.tmBinary;
				_ftp.User = _user;
				_ftp.Password = _password;

				// IPv6 mode is switched on only when the address validates as IPv6; otherwise the
				// component keeps its default.
				if(Quabedor.Shared.IPv6.IPV6Address.ValidAddress(_remoteAddress))
					_ftp.Config("UseIPv6=True");
				
				_ftp.Logon();

				// This wait has no timeout and returns only once the component reports it is
				// connected.
				while (!_ftp.Connected)
					Thread.Sleep(100);
			
				// The foreach cast means every queued task must be an FTPTransferTask, or an
				// InvalidCastException is thrown.
				foreach (FTPTransferTask transferTask in _tasks) {
					if (transferTask.Direction == FileTransferDirections.Up) {

						_ftp.LocalFile = transferTask.LocalPath;
						_ftp.RemoteFile = transferTask.RemotePath;
						// Uploads replace any existing remote file of the same name.
						_ftp.Overwrite = true;
						_currentTask = transferTask;
						_ftp.Upload();

						// Completion is set by the OnEndTransfer handler. This upload wait also
						// exits on abort.
						while (!transferTask.Completed && !_abort)
							Thread.Sleep(100);

					}
					else if (transferTask.Direction == FileTransferDirections.Down) {

						_ftp.LocalFile = transferTask.LocalPath;
						_ftp.RemoteFile = transferTask.RemotePath;
						_currentTask = transferTask;
						_ftp.Download();

						while (!transferTask.Completed && !_abort)
							Thread.Sleep(100);

					}

					_currentTask = null;
				}
			}
			catch ( nsoftware.IPWorks.IPWorksException e ) {
				// Component exceptions are wrapped with error code 7, and any other exception
				// propagates unchanged.
				throw new FileTransferException("FTP port exception", 7, e);
			}
			finally {
				// Logoff is skipped when the last remote file name set was "FLASH". The task list
				// is dropped in every case, even after a failure.
				if(_ftp.RemoteFile != "FLASH")
					_ftp.Logoff();
				_tasks = new FileTransferTaskCol();
			}
		}

		/// <summary>
		/// Abort raises the abort event first, then interrupts and aborts the component; the wait
		/// loop in Transmit sees the flag on its next 100 ms poll.
		/// </summary>
		public void Abort() {
			// The abort flag is cleared when the next transfer starts.
			_abort = true;

			if (OnFileTransferAbort != null)
				OnFileTransferAbort(this, new System.EventArgs());

			_ftp.Interrupt();
			_ftp.Abort();
		}

		public FileTransferStatus Status {
			get { return FileTransferStatus.Transferring; }
		}

		public int BytesTransferred {
			get { return 0; }
		}

		/// <summary>
		/// Both directions are reported, matching the two branches in Transmit.
		/// </summary>
		public FileTransferDirections SupportedDirections {
			get { return FileTransferDirections.Up | FileTransferDirections.Down;  }
		}

		public FileTransferTaskCol Tasks {
			get{ return _tasks; }
		}

		#endregion

		void _ftp_OnTransfer( object sender, nsoftware.IPWorks.FtpTransferEventArgs e ) {
			if (OnTransfer != null)
				OnTransfer(this, new TransferEventArgs(e.BytesTransferred, _currentTask));
		}

		void _ftp_OnStartTransfer( object sender, nsoftware.IPWorks.FtpStartTransferEventArgs e ) {
			if (OnFileTransferStarted != null)
				OnFileTransferStarted(this, new System.EventArgs());
		}

		/// <summary>
		/// This handler marks the in-flight task completed, which releases the polling loop in
		/// Transmit; it casts _currentTask, so a task must be in flight.
		/// </summary>
		void _ftp_OnEndTransfer( object sender, nsoftware.IPWorks.FtpEndTransferEventArgs e ) {
			((FTPTransferTask)_currentTask).SetCompleted();
			if (OnFileTransferCompleted != null)
				OnFileTransferCompleted(this, new System.EventArgs());
		}
	}


}
