/*
 * Uploads a set of local files to a printer and reports per-file progress through
 * IProgressProvider events. Callers queue files with AddFile, then call TransferFiles, which
 * registers one progress Task per file, uses FTP for TCP/IP connections or ZModem for serial ones,
 * and reports the outcome through AsyncResultEvent or, with no subscriber, by throwing. While a
 * transfer runs, its Abort method is held in _abortHandler so that Abort can stop it; each
 * progress Task also calls Abort. Transfer events update whichever progress Task ProgressManager
 * reports as current.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Communication;
using Quabedor.Communication.FileTransfers;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Exceptions;

using Shared.Exceptions;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Summary description for FileTransfer.
	/// </summary>
	public class FileTransfer : IProgressProvider, IDisposable
	{
		/// <summary>
		/// The progress task that the transfer events write to. It is set when a file starts, so
		/// the started event must come before any transfer or completed event.
		/// </summary>
		private ITask _currentFileTranfserTask;

		/// <summary>
		/// Progress tasks keyed by File.Name. TransferFiles fills it and kills every entry
		/// in its finally block.
		/// </summary>
		private Hashtable _progressTaskHashtable = new Hashtable();
		/// <summary>
		/// Queued files keyed by File.Name. Hashtable.Add throws ArgumentException for a name that
		/// is already queued.
		/// </summary>
		private Hashtable _filesHashtable = new Hashtable();

		private IConnectionInfo		_connInfo	= null;

		private string _username = null;
		private string _password = null;

		private bool _userAbort				= false;
		private bool _fileTransferAborted	= false;

		/// <summary>
		/// Abort method of the transfer in progress. It is set only inside Transfer_FTP or
		/// Transfer_ZModem and reset to null when they end, so at any other time Abort only sets
		/// the flag.
		/// </summary>
		private AbortDelegate _abortHandler = null;

		public event AsyncResultEventHandler AsyncResultEvent;

		public FileTransfer(IConnectionInfo connInfo)
		{
			_connInfo = connInfo;
		}

		/// <summary>
		/// Accepts the shared connection-info type and converts it with Util.ConvertConnInfo.
		/// </summary>
		public FileTransfer(Quabedor.Shared.IConnectionInfo connInfo)
		{
			_connInfo	= Util.ConvertConnInfo(connInfo);
		}

		public void AddFile(File file)
		{
			// Checked when the file is queued and again in TransferFiles, since the file may be
			// removed in between.
			if (!System.IO.File.Exists(file.SourceFullName))
			{
				throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
			} 

			_filesHashtable.Add(file.Name, file);
		}

		/// <summary>
		/// If a later file is missing or has a duplicate name, the files before it stay queued when
		/// the exception is thrown.
		/// </summary>
		public void AddFile(File[] files)
		{
			foreach(File file in files)
			{
				if (!System.IO.File.Exists(file.SourceFullName))
				{
					throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
				} 

				_filesHashtable.Add(file.Name, file);
			}
		}

		public void ClearFiles()
		{
			_filesHashtable.Clear();
		}

		public int CountFiles
		{
			get
			{
				return _filesHashtable.Count;
			}
		}

		public void TransferFiles(string username, string password)
		{
			// With no queued files nothing happens: no task is created and AsyncResultEvent is not
			// raised.
			if (_filesHashtable.Count > 0)
			{
				// starting transfer
				// transfer succeeded flag
				bool success = true;

				// transfer fail exception
				Exception e			= null;
				// Stored for Transfer_FTP, which passes them as FTP credentials, and for
				// Transfer_ZModem, which builds the remote login command from them.
				_username	= username;
				_password	= password;

				try 
				{
					foreach (File file in _filesHashtable.Values)
					{
						if (!System.IO.File.Exists(file.SourceFullName))
						{
							throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
						} 

						// get file size
						int fileSize =(int) new System.IO.FileInfo(file.SourceFullName).Length;

						// calculate estimated transfer time
						CalcTransferTime(fileSize);

						// create progress task
						Task task = new Quabedor.Shared.Progress.Task(string.Format("Transferring {0}", file.Text),
							0, fileSize, new Task.AbortDelegate(this.Abort));

						// Registered before any transfer begins, so every file shows a progress
						// entry up front. Each task's abort callback is this.Abort.
						_progressTaskHashtable.Add(file.Name, task);
						addTask(task);

					}

					// do the transfer
					TransferFiles(); // file upload

				}
				catch (Exception ex)
				{
					success = false;
					e		= ex;

					// Matched by type name. A local cancel is reported as UserAbortException, so
					// callers see a user abort instead of a transfer error.
					if(ex.GetType().Name.Equals("TransferLocalCanceledException"))
						e = new UserAbortException();
				}
				finally
				{
					// kill task progress bars
					foreach(Task task in _progressTaskHashtable.Values)
					{
						// Runs on success and on failure, so no progress bar is left open.
						killTask(task);
					}
					_progressTaskHashtable.Clear();

					// raise transfer finished event
					if (AsyncResultEvent != null)
					{
						AsyncResultEvent(this, new AsyncResultEventArgs(success, e));
					}
					else if(e != null)
					{ // throw exception if didn't bubbled up
						// Without a subscriber the failure would otherwise be lost, so it is
						// thrown from here.
						throw e;
					}
				}
			}
		}

		/// <summary>
		/// Estimates seconds from the size. For TCP/IP it divides the bytes by 307200. For serial
		/// it divides the bytes by the baud rate and then by the bits per character, truncating at
		/// each step: 86400 bytes at 9600 baud with a character length of 9 gives 86400 / 9600 = 9,
		/// then 9 / 9 = 1.
		/// </summary>
		private int CalcTransferTime(long fileSize)
		{
			int retVal = 0;

			if (_connInfo.CommType == CommType.TCPIP)
			{
				retVal = (int)fileSize / 307200;
			}
			else if (_connInfo.CommType == CommType.Serial)
			{
				SerialInfo serialInfo = (SerialInfo)_connInfo;

				// Bits per character: the integer values of DataBits and StopBits, plus one when
				// Parity is nonzero.
				int charLength = (int)serialInfo.DataBits + (int)serialInfo.StopBits + ((int)serialInfo.Parity == 0 ? 0 : 1);

				retVal = (int)fileSize / serialInfo.BaudRate / charLength;
			}
			return retVal;
		}

		/// <summary>
		/// Any other connection type falls through with no transfer and no error.
		/// </summary>
		private void TransferFiles()
		{
			// file transfer based on connection type
			if(_connInfo.CommType == CommType.TCPIP)
			{ // ftp
				Transfer_FTP();
			}
			else if(_connInfo.CommType == CommType.Serial)
			{ // zModem
				Transfer_ZModem();
			}
		}

		#region "FTP"

		private void Transfer_FTP()
		{
			// create transfer through ftp
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
			// Set before the handlers are subscribed, so Abort can reach this transfer while
			// Transfer() blocks.
			_abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{	
				fileTransfer.OnFileTransferCompleted	+= new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted		+= new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer					+= new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort		+= new EventHandler(ftp_OnFileTransferAbort);

				foreach(File srcFile in _filesHashtable.Values)
				{
					// Each file is uploaded under its File.Name on the printer.
					fileTransfer.Tasks.Add(
						new FTPTransferTask(srcFile.SourceFullName, srcFile.Name, FileTransferDirections.upload));
				}

				((FTPFileTransfer)fileTransfer).User		= this._username;
				((FTPFileTransfer)fileTransfer).Password	= this._password;
				fileTransfer.Transfer();
				
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				_abortHandler = null;

				// Removing a newly created delegate works because delegates compare equal by
				// target and method. This unhooks the handlers from the transfer object when the
				// transfer ends.
				fileTransfer.OnFileTransferCompleted	-= new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted		-= new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer					-= new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort		-= new EventHandler(ftp_OnFileTransferAbort);	
			}
		}

		private void ftp_OnFileTransferStarted(object sender, EventArgs e)
		{
			// get current task
			_currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
			// Starts the bar slightly above zero before the first transfer event arrives.
			_currentFileTranfserTask.Value = 5; // initial buffer size
		}

		private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
		{
			_currentFileTranfserTask.Completed = true;
		}

		private void ftp_OnTransfer(object sender, TransferEventArgs e)
		{
			// BytesTransferred is taken as the absolute count, not an increment.
			_currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void ftp_OnFileTransferAbort(object sender, EventArgs e)
		{			
			_fileTransferAborted = true;
		}

		#endregion

		#region "ZModem"

		private void Transfer_ZModem()
		{
			// create transfer through zmodem
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
			_abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{	
				fileTransfer.OnFileTransferAbort		+= new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted	+= new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted		+= new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer					+= new TransferEventHandler(zModem_OnTransfer);

				string sourcefileName;
				string remoteCommand;
				foreach(File srcFile in _filesHashtable.Values)
				{
					// Escaped because the name is placed inside the quoted remote command.
					sourcefileName	= EscapeShellArgument(srcFile.Name);
					remoteCommand	= null;

					// For "admin" the command runs su -p with the escaped password and the user
					// name; for any other user name it runs su user. Both then delete any existing
					// remote file and start rz -r for it, and each RUN command ends with a
					// carriage return.
					if (_username.Equals("admin"))
					{
						remoteCommand =	string.Format("RUN\"su -p {2} {1}\"\r" +
							"RUN\"rm {0}\"\rRUN\"rz -r {0}\"\r", 
							sourcefileName, _username, EscapeShellArgument(_password));
					}
					else
					{
						remoteCommand =	string.Format("RUN\"su user\"\r" +
							"RUN\"rm {0}\"\rRUN\"rz -r {0}\"\r", sourcefileName);
					}

					fileTransfer.Tasks.Add(
						new ZModemTransferTask(srcFile.SourceFullName, FileTransferDirections.upload, remoteCommand));

				}
				
				fileTransfer.Transfer();
				
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				_abortHandler = null;

				fileTransfer.OnFileTransferAbort		-= new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted	-= new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted		-= new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer					-= new TransferEventHandler(zModem_OnTransfer);
			}
		}

		/// <summary>
		/// Puts a backslash before every character that is not a letter, digit, dot, hyphen,
		/// underscore or slash, so "my font.ttf" becomes "my\ font.ttf". Null passes through
		/// unchanged.
		/// </summary>
		private static string EscapeShellArgument(string value)
		{
			if (value == null)
				return value;

			// The capacity covers the worst case, where every character gains a backslash.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length * 2);
			foreach (char c in value)
			{
				if (!char.IsLetterOrDigit(c) && c != '.' && c != '-' && c != '_' && c != '/')
					sb.Append('\\');
				sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Unlike the FTP handler, this leaves the task's starting value unchanged.
		/// </summary>
		private void zModem_OnFileTransferStarted(object sender, EventArgs e)
		{
			// get current task
			_currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void zModem_OnFileTransferCompleted(object sender, EventArgs e)
		{
			_currentFileTranfserTask.Completed = true;
		}

		private void zModem_OnTransfer(object sender, TransferEventArgs e)
		{
			_currentFileTranfserTask.Value = e.BytesTransferred;
		}
		private void zModem_OnFileTransferAbort(object sender, EventArgs e)
		{			
			_fileTransferAborted = true;
		}

		#endregion

		#region "IProgressProvider Members"

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Called by the user or by a progress Task. It forwards to the active transfer only when
		/// one is running.
		/// </summary>
		public void Abort()
		{
			_userAbort = true;

			AbortDelegate handler = _abortHandler;
			if (handler != null)
				handler();
		}

		/// <summary>
		/// Raises AddTask so that a progress display can show the task.
		/// </summary>
		private void addTask(Task task)
		{
			OnAddTask(this, new ProgressProviderEventArgs(task));
		}
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (this.AddTask != null)
			{
				AddTask(sender, e);
			}
		}

		private void killTask(Task task)
		{
			OnKillTask(this, new ProgressProviderEventArgs(task));
		}
		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (this.KillTask != null)
			{
				KillTask(sender, e);
			}
		}


		#endregion

		public class FileTransferException : ApplicationException
		{
			public FileTransferException()
			{ }
			public FileTransferException(string message) : base(message)
			{	}
			public FileTransferException(string message, Exception exc) : base(message, exc)
			{ }
		}

		#region IDisposable Members

		private bool _disposed = false;

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
			}

			// keep track of disposed state
			_disposed = true;
		}

		~FileTransfer()
		{
			Dispose(false);
		}

		#endregion

		/// <summary>
		/// Matches IFileTransfer.Abort, so it can be stored in _abortHandler.
		/// </summary>
		private delegate void AbortDelegate();
	}
}
