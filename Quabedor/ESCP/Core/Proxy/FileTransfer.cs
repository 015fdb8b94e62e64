/*
 * Uploads a set of local files to a device over a network, serial or USB connection and reports
 * progress through IProgressProvider events. Callers queue files with AddFile, then call
 * TransferFiles with credentials. TransferFiles creates one progress Task per file, raises AddTask
 * for each, and chooses the FTP, ZModem or USB routine by the connection's CommType. Each routine
 * builds an IFileTransfer and attaches handlers that copy its started, progress and completed
 * events onto the task that ProgressManager reports as current; it then runs the transfer and
 * detaches them. Afterwards KillTask is raised for every task, and the outcome goes to
 * AsyncResultEvent or, when nothing is subscribed, is thrown.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Communication;
using Quabedor.Communication.FileTransfers;
using Quabedor.ESCP.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Exceptions;
using File = Quabedor.ESCP.Core.Configuration.Resource.File;

namespace Quabedor.ESCP.Core.Proxy
{
	public class FileTransfer :
		Quabedor.Shared.Progress.IProgressProvider,
		IDisposable
	{
        private delegate void AbortDelegate();
  
		#region Private
		/// <summary>
		/// Bytes per second that CalcTransferTime assumes for Network connections, so 614400 bytes
		/// gives 2 seconds.
		/// </summary>
		private const int WINCOM_FTP_SPEED = 307200;
		/// <summary>
		/// Bytes per second assumed for USB connections, so 614400 bytes gives 4 seconds.
		/// </summary>
		private const int WINCOM_USB_SPEED = 153600;

		/// <summary>
		/// Connection settings as returned by Util.ConvertConnInfo; their CommType chooses both the
		/// transfer routine and the time estimate.
		/// </summary>
		private Quabedor.Shared.IConnectionInfo _connInfo;
        /// <summary>
        /// Progress tasks keyed by file name, filled at the start of each TransferFiles call and
        /// emptied in its finally block.
        /// </summary>
        private Hashtable _progressTaskHashtable = new Hashtable();
		/// <summary>
		/// Queued files keyed by File.Name; Hashtable.Add throws ArgumentException for a second
		/// file with the same name.
		/// </summary>
		private Hashtable _filesHashtable = new Hashtable();
        /// <summary>
        /// Credentials saved by TransferFiles for the routines: the FTP login, or the su commands
        /// built for serial and USB.
        /// </summary>
        private String _username;
        private String _password;
        /// <summary>
        /// Progress task that the transfer event handlers update; it is replaced each time a file
        /// transfer starts.
        /// </summary>
        private ITask _currentFileTranfserTask;
        /// <summary>
        /// Abort method of the IFileTransfer in use; it is set only while a transfer routine runs
        /// and is reset to null in that routine's finally block.
        /// </summary>
        private AbortDelegate _abortHandler;
		#endregion Private

		#region Public
		public class FileTransferException : ApplicationException
		{
			public FileTransferException()
				:base()
			{}
			public FileTransferException(string message)
				:base(message)
			{}
			public FileTransferException(string message, Exception exc)
				:base(message, exc)
			{}
		}

		/// <summary>
		/// Keeps the result of Util.ConvertConnInfo rather than the object passed in.
		/// </summary>
		public FileTransfer(Quabedor.Shared.IConnectionInfo connInfo) 
		{
			_connInfo = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
		}

		/// <summary>
		/// A file whose source path does not exist is refused before it is queued.
		/// </summary>
		public void AddFile(File file)
		{
			if (!System.IO.File.Exists(file.SourceFullPath))
				throw new FileNotFoundException("Source file not found.", file.SourceFullPath);
			_filesHashtable.Add(file.Name, file);
		}
		/// <summary>
		/// Files are checked and queued one at a time, so when one fails, the ones before it stay
		/// queued.
		/// </summary>
		public void AddFile(File[] files)
		{
			foreach (File file in files)
			{
				if (!System.IO.File.Exists(file.SourceFullPath))
					throw new FileNotFoundException("Source file not found.", file.SourceFullPath);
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
			{ return _filesHashtable.Count; }
		}

		public event AsyncResultEventHandler AsyncResultEvent;

		/// <summary>
		/// With no files queued this returns at once: no tasks, no event and no exception.
		/// </summary>
		public void TransferFiles(String username, String password)
		{		
			if (_filesHashtable.Count>0)
			{
				bool uiRunning = true;
				Exception err = null;
                _username = username;
                _password = password;
				try
				{
					//Launch Tasks
					foreach (File file in _filesHashtable.Values)
					{
						// Source files are checked again at transfer time; a missing one ends the
						// run through the catch block below.
						if (!System.IO.File.Exists(file.SourceFullPath))
							throw new FileNotFoundException("Source file not found.", file.SourceFullPath);
						int size = (int)new FileInfo(file.SourceFullPath).Length;
                        int xferTime = CalcTransferTime(size);
                        // Each task runs from 0 to the file's byte length, the same unit the
                        // handlers write into Value, and aborting it calls this.Abort.
                        Quabedor.Shared.Progress.Task task = new Quabedor.Shared.Progress.Task(string.Format("Transferring {0}", file.Name), 0, size, new Quabedor.Shared.Progress.Task.AbortDelegate(this.Abort) );
						_progressTaskHashtable.Add(file.Name, task);
						// All AddTask events are raised before any byte is sent.
						addTask(task);
					}

					TransferFiles();
				}
				catch (Exception ex)
				{
                    // uiRunning becomes false on any failure and is reported in
                    // AsyncResultEventArgs.
                    uiRunning = false;
					err = ex;
                    // The cancel exception is recognised by its type name and replaced with
                    // UserAbortException, so the caller sees a user abort.
                    if (ex.GetType().Name.Equals("TransferLocalCanceledException"))
                    {
                        err = new UserAbortException();
                    }
                }
                finally
                {
				    // Kill all threads
                    foreach (Quabedor.Shared.Progress.Task task in _progressTaskHashtable.Values)
					    killTask(task);
                    // Clearing lets a later TransferFiles call add tasks under the same file names
                    // without a duplicate-key exception.
                    _progressTaskHashtable.Clear();
                    // With a subscriber, success and failure are both reported through the event
                    // and nothing is thrown; without one, only a failure surfaces, as the rethrown
                    // exception.
                    if (AsyncResultEvent != null)
                        AsyncResultEvent(this, new AsyncResultEventArgs(uiRunning, err));
                    else if (err!=null) 
                       throw err;
				}
			}
		}

        /// <summary>
        /// Estimates seconds as file size divided by bytes per second, truncated by integer
        /// division. For serial lines the speed is BaudRate over the frame size in bits: if the
        /// casts give 8 data bits and 1 stop bit with parity, the frame is 10, so 115200 baud gives
        /// 11520 bytes per second and 1152000 bytes take 100 seconds. Any other CommType gives 0.
        /// </summary>
        private int CalcTransferTime(long fileSize)
        {
            int secs = 0;
            if (_connInfo.CommType == Quabedor.Shared.CommType.Network)
            {
                secs = (int)fileSize / WINCOM_FTP_SPEED;
            }
            else if (_connInfo.CommType == Quabedor.Shared.CommType.Serial)
            {
                SerialInfo sinfo = (SerialInfo)_connInfo;
                // One extra bit is counted whenever parity is anything but None.
                int framesize = (int)sinfo.DataBits + (int)sinfo.StopBits + ((sinfo.Parity == Quabedor.Shared.Parity.None)? 0: 1);
                secs = ((int)fileSize / ((sinfo.BaudRate / framesize)));
            }
            else if (_connInfo.CommType == Quabedor.Shared.CommType.USB)
            {
                secs = (int)fileSize / WINCOM_USB_SPEED;
            }

            return secs;
        }

		/// <summary>
		/// A CommType other than Network, Serial or USB sends nothing and returns normally.
		/// </summary>
		private void TransferFiles()
		{
            if (_connInfo.CommType == Quabedor.Shared.CommType.Network)
                Transfer_FTP();
            else if (_connInfo.CommType == Quabedor.Shared.CommType.Serial)
                Transfer_ZModem();
            else if (_connInfo.CommType == Quabedor.Shared.CommType.USB)
                Transfer_USB();
     
        }

        private void Transfer_ESCP()
        { }

        /// <summary>
        /// Puts a backslash before every character that is not a letter, digit, '.', '_', '-' or
        /// '/', so "my file.txt" becomes "my\ file.txt". Control characters and '}' are refused
        /// with FileTransferException, because each command string below is closed by '}' and '\r'.
        /// </summary>
        private static string EscapeShellArgument(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length * 2);
            foreach (char c in value)
            {
                if (Char.IsControl(c) || c == '}')
                    throw new FileTransferException("Value contains characters that cannot be sent to the printer.");
                if (!Char.IsLetterOrDigit(c) && c != '.' && c != '_' && c != '-' && c != '/')
                    sb.Append('\\');
                sb.Append(c);
            }
            return sb.ToString();
        }

		/// <summary>
		/// Sends each file over USB as a USBTransferTask that carries the source path and a string
		/// of three escape-prefixed commands.
		/// </summary>
		private void Transfer_USB()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
            // Lets an abort reach this transfer object while Transfer runs.
            _abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				//Attach Events
				fileTransfer.OnFileTransferAbort += new EventHandler(usb_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(usb_OnTransfer);

                foreach (File file in _filesHashtable.Values)
                {
                    // The file name is escaped once and reused in both the rm and the dl command.
                    string dstFile = EscapeShellArgument(file.Name);   //escape shell characters
                    string shell = null;

                    // Equals is case-sensitive, so only the exact name "admin" takes this branch,
                    // which puts the escaped password into the su command; a null username throws
                    // NullReferenceException here.
                    if (_username.Equals("admin"))
                    {
                        //Added option -p to handle cases where 
                        //login password does not match admin
                        shell =
                        "\x1B{SYS:RUN:su -p " + EscapeShellArgument(_password) + " " + _username + "}\r" +  //change to root
                        "\x1B{SYS:RUN:rm " + dstFile + "}\r" +                        //remove the dst file
                        "\x1B{SYS:RUN:dl -c " + dstFile + "}\r";                      //send the file
                    }
                    else
                    {
                        shell =                     
                        "\x1B{SYS:RUN:su user}\r" +                                     //change to user
                        "\x1B{SYS:RUN:rm " + dstFile + "}\r" +                         //remove the dst file
                        "\x1B{SYS:RUN:dl -c " + dstFile + "}\r";                       //send the file

                    }

                    // Uploads are queued in the Hashtable's enumeration order, which need not be
                    // the order in which AddFile was called.
                    fileTransfer.Tasks.Add(new USBTransferTask(file.SourceFullPath, FileTransferDirections.Up, shell) );
                }

				//Transfer the Files
				fileTransfer.Transfer();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
                // Delete the delegate
                _abortHandler = null;

				//Detach Events
				fileTransfer.OnFileTransferAbort -= new EventHandler(usb_OnFileTransferAbort);
				// Removal with new delegate instances works because delegates compare equal by
				// target and method.
				fileTransfer.OnFileTransferCompleted -= new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(usb_OnTransfer);

            }
		}

		/// <summary>
		/// The event carries no task, so the handler takes ProgressManager's current task; the
		/// completed and progress handlers throw NullReferenceException if they fire before any
		/// started event.
		/// </summary>
		private void usb_OnFileTransferStarted(object sender, EventArgs e)
		{
            _currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
        }
		private void usb_OnFileTransferCompleted(object sender, EventArgs e)
		{
            _currentFileTranfserTask.Completed = true;
		}
 
        private void usb_OnTransfer(object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e)
		{
            // Value is in bytes, matching the 0-to-file-size range the task was created with.
            _currentFileTranfserTask.Value = (long)e.BytesTransferred;
        }
		private void usb_OnFileTransferAbort(object sender, EventArgs e)
		{
        }

		/// <summary>
		/// Uploads each file by FTP under its File.Name and logs in with the saved credentials; the
		/// created transfer must be an FTPFileTransfer, or the casts below throw
		/// InvalidCastException.
		/// </summary>
		private void Transfer_FTP()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
            _abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				//Attach Events
				fileTransfer.OnFileTransferCompleted += new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort +=new EventHandler(ftp_OnFileTransferAbort);
				
				//Populate Tasks
				foreach (File file in _filesHashtable.Values)
				{
					fileTransfer.Tasks.Add(new FTPTransferTask(file.SourceFullPath, file.Name, FileTransferDirections.Up));
				}

				//Hook up Login info
				((FTPFileTransfer)fileTransfer).User = _username;
				((FTPFileTransfer)fileTransfer).Password = _password;

				//Transfer the Files
				fileTransfer.Transfer();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
                // Delete the delegate
                _abortHandler = null;
                
                //Detach Events
				fileTransfer.OnFileTransferCompleted -= new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort -=new EventHandler(ftp_OnFileTransferAbort);
			}
		}
		private void ftp_OnFileTransferStarted(object sender, EventArgs e)
		{
            _currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
            // Starts the task at 5 until the first progress event overwrites it with
            // BytesTransferred.
            _currentFileTranfserTask.Value = 5;
        }
		private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
		{
            _currentFileTranfserTask.Completed = true;
		}
		private void ftp_OnTransfer(object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e)
		{
            _currentFileTranfserTask.Value = (long)e.BytesTransferred;
		}
		private void ftp_OnFileTransferAbort(object sender, EventArgs e)
		{
        }

		/// <summary>
		/// Sends each file over a serial line as a ZModemTransferTask; its command string is built
		/// like the USB one, except that the last command runs "rz -r" instead of "dl -c".
		/// </summary>
		private void Transfer_ZModem()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(_connInfo);
            _abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				//Attach Events
				fileTransfer.OnFileTransferAbort += new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(zModem_OnTransfer);

				//Populate Tasks
				foreach (File file in _filesHashtable.Values)
				{
                    string dstFile = EscapeShellArgument(file.Name);   //escape shell characters
                    string shell = null;

                    // The same "admin"-only branch as in Transfer_USB, with the escaped password
                    // placed in the su command.
                    if (_username.Equals("admin"))
                    {
                        //Added option -p to handle cases where 
                        //login password does not match admin
                        shell =
                            "\x1B{SYS:RUN:su -p " + EscapeShellArgument(_password) + " " + _username + "}\r" +  //change to root
                            "\x1B{SYS:RUN:rm " + dstFile + "}\r" +                        //remove the dst file
                            "\x1B{SYS:RUN:rz -r " + dstFile + "}\r";                      //send the file

                    }
                    else
                    {
                        shell =
                            "\x1B{SYS:RUN:su user}\r" +                                       //change to user
                            "\x1B{SYS:RUN:rm " + dstFile + "}\r" +                            //remove the dst file
                            "\x1B{SYS:RUN:rz -r " + dstFile + "}\r";                          //send the file
                    }
					fileTransfer.Tasks.Add(new ZModemTransferTask(file.SourceFullPath, FileTransferDirections.Up, shell));
				}

				//Transfer the Files
				fileTransfer.Transfer();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
                // Delete the delegate
                _abortHandler = null;
                
                //Detach Events
				fileTransfer.OnFileTransferAbort -= new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(zModem_OnTransfer);
			}
		}
        // Dispose() calls Dispose(true)
		public void Dispose() 
		{
			Dispose(true);
			// Take yourself off of the Finalization queue
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the 
		// runtime from inside the finalizer and you should not reference 
		// other objects. Only unmanaged resources can be disposed.
		private void Dispose(bool disposing) 
		{
			// Check to see if Dispose has already been called.
			if(!_disposed)
			{
			}
			_disposed = true;
		}
		~FileTransfer()      
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}
		private bool _disposed;

        /// <summary>
        /// Same progress wiring as the USB and FTP handlers: take the current task on start, then
        /// write bytes and completion into it.
        /// </summary>
        private void zModem_OnFileTransferStarted(object sender, EventArgs e)
        {
            _currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
        }
        private void zModem_OnFileTransferCompleted(object sender, EventArgs e)
        {
            _currentFileTranfserTask.Completed = true;
        }
        private void zModem_OnTransfer(object sender, Quabedor.Communication.FileTransfers.TransferEventArgs e)
        {
            _currentFileTranfserTask.Value = (long)e.BytesTransferred;
        }
        private void zModem_OnFileTransferAbort(object sender, EventArgs e)
        {
        }
        #region IProgressProvider

		/// <summary>
		/// AddTask is raised once per queued file before the transfer starts; KillTask is raised
		/// once per task in TransferFiles' finally block, whether the run succeeded or failed.
		/// </summary>
		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

        /// <summary>
        /// TransferFiles gives this method to each progress Task as its abort callback.
        /// </summary>
        public void Abort()
        {
        }

        private void addTask(Quabedor.Shared.Progress.Task task)
		{
			OnAddTask(this, new ProgressProviderEventArgs(task));
		}
		/// <summary>
		/// The event is raised only when something is subscribed, so a FileTransfer without
		/// listeners runs with no progress display.
		/// </summary>
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		private void killTask(Quabedor.Shared.Progress.Task task)
		{
			OnKillTask(this, new ProgressProviderEventArgs(task));
		}
		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}
		#endregion IProgressProvider
		#endregion Public
	}
}
