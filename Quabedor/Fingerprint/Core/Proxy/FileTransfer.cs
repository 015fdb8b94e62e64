/*
 * Uploads registered local resource files to a device over the link the connection info names: FTP
 * for network, ZModem for serial, or USB. Callers add files with AddFile and then call
 * TransferFiles with credentials. TransferFiles checks each source, raises AddTask with one
 * progress Task per file and runs the matching Transfer_ method. Its finally raises KillTask for
 * each task, then reports the outcome through AsyncResultEvent, or throws when no handler is
 * attached. While a transfer runs, _abortHandler points at that transfer's Abort, and its started,
 * progress and completed events drive the progress manager's current task.
 */
using System;
using System.IO;
using System.Collections;

using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;

using Quabedor.Shared;

using Quabedor.Communication.FileTransfers;

using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Fingerprint.Core.Configuration.Resource;

using ResourceFile = Quabedor.Fingerprint.Core.Configuration.Resource.File;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public class FileTransfer:IProgressProvider, IDisposable
	{
		private delegate void AbortDelegate();

		public event AsyncResultEventHandler AsyncResultEvent;
		
		/// <summary>
		/// Converted by Util.ConvertConnInfo in the constructor. Its CommType picks both the
		/// transport and the timing formula.
		/// </summary>
		private Quabedor.Shared.IConnectionInfo _connInfo;
		/// <summary>
		/// Holds the progress tasks of the current run, keyed by file name. It is emptied in the
		/// finally of TransferFiles so a later run can add the same keys.
		/// </summary>
		private Hashtable _progressTaskHashtable = new Hashtable();
		/// <summary>
		/// Holds files keyed by Name, so adding a second file with the same Name throws
		/// ArgumentException. Hashtable keeps no order, so uploads run in hash order, not in the
		/// order files were added.
		/// </summary>
		private Hashtable _filesHashtable = new Hashtable();

		private string _username;
		private string _password;

		/// <summary>
		/// Set by each transport's started event and updated by its progress and completed events,
		/// so those events need a started event first or they dereference null.
		/// </summary>
		private ITask _currentFileTranfserTask;
		/// <summary>
		/// Non-null only while a Transfer_ method runs; Abort calls through it.
		/// </summary>
		private AbortDelegate _abortHandler;
		
		public FileTransfer(Quabedor.Shared.IConnectionInfo connInfo)
		{
			_connInfo = Util.ConvertConnInfo(connInfo);
		}

		/// <summary>
		/// The source file must exist when it is added and again when TransferFiles runs.
		/// </summary>
		public void AddFile(ResourceFile file)
		{
			if(!System.IO.File.Exists(file.SourceFullName))
				throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
			_filesHashtable.Add(file.Name, file);
		}
		
		/// <summary>
		/// Files before one that fails the check stay registered; nothing is rolled back.
		/// </summary>
		public void AddFile(ResourceFile[] files)
		{
			foreach(ResourceFile file in files)
			{
				if(!System.IO.File.Exists(file.SourceFullName))
					throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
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
		
		/// <summary>
		/// With no files registered it returns at once and raises no AsyncResultEvent. A null
		/// username makes the serial and USB command building throw NullReferenceException, which
		/// is then reported like any other failure.
		/// </summary>
		public void TransferFiles(string username, string password)
		{
            if(_filesHashtable.Count > 0)
            {
                bool isSuccess = true;
                Exception err = null;

                _username = username;
                _password = password;

                try
                {
                    // Checked again here because a file can vanish between AddFile and the
                    // transfer.
                    foreach(ResourceFile file in _filesHashtable.Values)
                    {
                        if(!System.IO.File.Exists(file.SourceFullName))
                            throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);

                        // The file length becomes the task's maximum, so byte counts from
                        // OnTransfer map straight onto progress.
                        int fileSize = (int)new FileInfo(file.SourceFullName).Length;

                        CalcTransferTime(fileSize);

                        // Aborting this task from the progress side calls this.Abort, which
                        // reaches the running transfer through _abortHandler.
                        Task task = new Task(
                            string.Format("Transferring {0}", file.Text),
                            0,
                            fileSize,
                            new Task.AbortDelegate(Abort));

                        _progressTaskHashtable.Add(file.Name, task);
                        addTask(task);
                    }

                    //execute
                    TransferFiles();
                }
                catch(Exception exc)
                {
                    isSuccess = false;
                    err = exc;
                    // Any exception whose type name is TransferLocalCanceledException, whatever
                    // its namespace, is reported as UserAbortException.
                    if(exc.GetType().Name.Equals("TransferLocalCanceledException"))
                        err = new UserAbortException();
                }
                finally
                {
                    //clear all tasks
                    foreach(Task task in _progressTaskHashtable.Values)
                        killTask(task);
                    _progressTaskHashtable.Clear();

                    //wrap-up async result
                    if(AsyncResultEvent != null) //async support available
                        AsyncResultEvent(this, new AsyncResultEventArgs(isSuccess, err));
                    else if(err != null) //no async support, throw error directly
                        throw err;
                }
            }
        }

		/// <summary>
		/// Estimates by integer division. For network, 614400 bytes / 307200 gives 2; for USB,
		/// 614400 / 153600 gives 4. Serial divides by the baud rate and then by the bits per
		/// character, and any other CommType gives 0.
		/// </summary>
		private int CalcTransferTime(long fileSize)
		{
			int t = 0;

			if(_connInfo.CommType == CommType.Network)
			{
				t = (int)fileSize/307200;
			}
			else if(_connInfo.CommType == CommType.Serial)
			{
				//transfer time for serial connection
				SerialInfo serialInfo = (SerialInfo)_connInfo;
				// For example, DataBits 8 plus a StopBits value of 1 with no parity gives 9, so
				// 96000 bytes at 9600 baud gives 96000 / 9600 / 9, which truncates to 1.
				int bitLengthPerData = 
					(int)serialInfo.DataBits +
					(int)serialInfo.StopBits +
					((serialInfo.Parity == Parity.None) ? 0 : 1);
				t = (int)fileSize/serialInfo.BaudRate/bitLengthPerData;
			}
			else if(_connInfo.CommType == CommType.USB)
			{
				//transfer time for usb connection
				t = (int)fileSize/153600;
			}

			return t;
		}
		
		/// <summary>
		/// An unknown CommType runs nothing, and TransferFiles then reports success.
		/// </summary>
		private void TransferFiles()
		{
			if(_connInfo.CommType == CommType.Network)
				Transfer_FTP();
			else if(_connInfo.CommType == CommType.Serial)
				Transfer_ZModem();
			else if(_connInfo.CommType == CommType.USB)
				Transfer_USB();
		}

		/// <summary>
		/// One USB transfer object carries every file. Handlers are attached before Transfer and
		/// removed in finally; removing them with new delegate instances works because delegates
		/// compare by target and method.
		/// </summary>
		private void Transfer_USB()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

			this._abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(usb_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(usb_OnTransfer);

				string remoteFile, cmdLine;
				foreach(ResourceFile file in _filesHashtable.Values)
				{
					// Spaces are escaped with a backslash for the device command line, so "my
					// file" becomes "my\ file".
					remoteFile = file.Name.Replace(" ", @"\ ");
					cmdLine = null;
					// The admin user switches with su -p, passing the password and then the
					// username; any other user runs su user. Both command lines then remove the
					// old remote file and run dl -c on it, with each RUN command ending in \r.
					if(_username.Equals("admin"))
						cmdLine = string.Format("RUN\"su -p {2} {1}\"\rRUN\"rm {0}\"\rRUN\"dl -c {0}\"\r", remoteFile, _username, _password);
					else
						cmdLine = string.Format("RUN\"su user\"\rRUN\"rm {0}\"\rRUN\"dl -c {0}\"\r", remoteFile);

					fileTransfer.Tasks.Add(
						new USBTransferTask(
						file.SourceFullName,
						FileTransferDirections.Up,
						cmdLine));
				}

				fileTransfer.Transfer();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				// Cleared first, so an Abort that arrives after the transfer has ended does
				// nothing.
				this._abortHandler = null;

				fileTransfer.OnFileTransferAbort -= new EventHandler(usb_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(usb_OnTransfer);
			}
		}

		private void usb_OnFileTransferStarted(object sender, EventArgs e)
		{
			// Takes the progress manager's current task as the task for the file now starting.
			_currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void usb_OnFileTransferCompleted(object sender, EventArgs e)
		{
			_currentFileTranfserTask.Completed = true;
		}

		private void usb_OnTransfer(object sender, TransferEventArgs e)
		{
			_currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void usb_OnFileTransferAbort(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Follows the same pattern as USB, but the remote name is passed unescaped. The
		/// credentials go on the transfer object, which must be an FTPFileTransfer or the cast
		/// throws InvalidCastException.
		/// </summary>
		private void Transfer_FTP()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

			this._abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{
				fileTransfer.OnFileTransferCompleted += new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort += new EventHandler(ftp_OnFileTransferAbort);

				foreach(ResourceFile file in _filesHashtable.Values)
				{
					fileTransfer.Tasks.Add(
						new FTPTransferTask(
							file.SourceFullName,
							file.Name,
							FileTransferDirections.Up));
				}

				((FTPFileTransfer)fileTransfer).User = _username;
				((FTPFileTransfer)fileTransfer).Password = _password;

				fileTransfer.Transfer();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				this._abortHandler = null;

				fileTransfer.OnFileTransferCompleted -= new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort -= new EventHandler(ftp_OnFileTransferAbort);
			}
		}

		private void ftp_OnFileTransferStarted(object sender, EventArgs e)
		{
			_currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
			_currentFileTranfserTask.Value = 5L;
		}

		private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
		{
			_currentFileTranfserTask.Completed = true;
		}

		private void ftp_OnTransfer(object sender, TransferEventArgs e)
		{
			_currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void ftp_OnFileTransferAbort(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Serial counterpart of Transfer_USB; here the command line ends with rz -r instead of dl
		/// -c.
		/// </summary>
		private void Transfer_ZModem()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);

			this._abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(zModem_OnTransfer);

				string remoteFile, cmdLine;
				foreach(ResourceFile file in _filesHashtable.Values)
				{
					remoteFile = file.Name.Replace(" ", @"\ ");

					cmdLine = null;
					if(_username.Equals("admin"))
						cmdLine = string.Format("RUN\"su -p {2} {1}\"\rRUN\"rm {0}\"\rRUN\"rz -r {0}\"\r", remoteFile, _username, _password);
					else
						cmdLine = string.Format("RUN\"su user\"\rRUN\"rm {0}\"\rRUN\"rz -r {0}\"\r", remoteFile);
					
					fileTransfer.Tasks.Add(
						new ZModemTransferTask(
						file.SourceFullName,
						FileTransferDirections.Up,
						cmdLine));
				}

				fileTransfer.Transfer();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				this._abortHandler = null;

				fileTransfer.OnFileTransferAbort -= new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(zModem_OnTransfer);
			}
		}
		
		public class FileTransferException:ApplicationException
		{
			public FileTransferException() 
				: base()
			{				
			}
			
			public FileTransferException(string message)
				: base(message)
			{				
			}

			public FileTransferException(string message, Exception exc)
				:base(message, exc)
			{
				
			}
		}

		#region
		// Flag: Has Dispose already been called?
		private bool _disposed = false;
    
		public void Dispose()
		{
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!_disposed)
			{
			}
			_disposed = true;         
		}

		// Use C# destructor syntax for finalization code.
		~FileTransfer()      
		{
			// Simply call Dispose(false).
			Dispose (false);
		}
		#endregion
		
		#region zModem
		
		// Transmit Data locale to remote
		private void zModem_OnFileTransferStarted(object sender, EventArgs e)
		{
			_currentFileTranfserTask = Quabedor.Shared.Progress.ProgressManager.GetInstance().GetCurrentTask();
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

		}
		
		#endregion

		#region IProgressProvider Members
		public event ProgressProviderEventHandler AddTask;

		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Copies the delegate first, so a transport's finally clearing _abortHandler between the
		/// check and the call cannot lead to a call on null.
		/// </summary>
		public void Abort()
		{
			AbortDelegate handler = this._abortHandler;
			if(handler != null)
				handler();
		}
		#endregion

		#region Progress Events
		private void addTask(Task task) 
		{
			this.OnAddTask(this, new ProgressProviderEventArgs(task));
		}

		/// <summary>
		/// With no subscribers this does nothing; the same holds for OnKillTask.
		/// </summary>
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if(AddTask != null)
				AddTask(sender,e);
		}

		private void killTask(Task task)
		{
			this.OnKillTask(this, new ProgressProviderEventArgs(task));
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if(KillTask != null)
				KillTask(sender, e);
		}
		#endregion
	}
}
