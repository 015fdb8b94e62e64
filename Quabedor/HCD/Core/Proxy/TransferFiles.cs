/*
 * Queues local resource files by name and uploads them in one batch over a connection, reporting
 * progress as it goes. Callers add files with AddFile or SendFile, and then TransferAllFiles
 * registers one progress task per file through the AddTask event. It builds an IFileTransfer from
 * the connection info and gives it one upward FileTransferTask per queued file. Transfer events
 * update whichever task the ProgressManager reports as current. After the batch, every registered
 * task is removed through KillTask, and the outcome goes to AsyncResultEvent, or a failure is
 * rethrown if nobody subscribed.
 */
using System;
using System.Collections;
using Quabedor.Shared.Progress;
using Quabedor.HCD.Core.Proxy.FileTransfers;
using Quabedor.Shared;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Exceptions;
using System.IO;

namespace Quabedor.HCD.Core.Proxy
{
	public class TransferFiles : IProgressProvider, IDisposable
	{
		private IConnectionInfo _connInfo;
		private string _username;
		private string _password;
		private ITask _currentFileTranfserTask;
		/// <summary>
		/// Keyed by file path; holds the progress tasks of the batch in flight and is emptied in
		/// TransferAllFiles' finally block.
		/// </summary>
		private Hashtable _progressTaskHashtable = new Hashtable();

		private delegate void AbortDelegate();

		/// <summary>
		/// Non-null only while TransferAllResourceFiles runs, so Abort does nothing before or after
		/// a transfer.
		/// </summary>
		private AbortDelegate _abortHandler = null;

		private Task _uploadBoardFWTask;

		public event Quabedor.Shared.Async.AsyncResultEventHandler AsyncResultEvent;

		/// <summary>
		/// Keyed by file name; Hashtable.Add throws ArgumentException when a second file with the
		/// same name is queued.
		/// </summary>
		private Hashtable _sendFilesHT = new Hashtable();
		private ArrayList _getFiles = new ArrayList();

		public TransferFiles(IConnectionInfo connInfo)
		{
			this._connInfo = connInfo;			
		}

		/// <summary>
		/// Checks Path, while the array overload and SendFile check SourceFullName; a file named
		/// exactly "intermec.pem" skips the existence check altogether.
		/// </summary>
		public void AddFile(Quabedor.HCD.Core.Configuration.Resource.File file)
		{
			//check file.path exist
			if(file.Name != "intermec.pem" && !System.IO.File.Exists(file.Path))
			{
				throw new System.IO.FileNotFoundException("File path does not exist. (" + file.Path + ")", file.Path);
			}

			this._sendFilesHT.Add(file.Name, file);
		}

		public void AddFile(Quabedor.HCD.Core.Configuration.Resource.File[] files)
		{
			foreach(Quabedor.HCD.Core.Configuration.Resource.File file in files)
			{
				if(!System.IO.File.Exists(file.SourceFullName))
				{
					throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
				}

				this._sendFilesHT.Add(file.Name, file);
			}			
		}

		public void GetFile(string file)
		{
			this._getFiles.Add(file);
		}

		/// <summary>
		/// Empties only the send queue; names added through GetFile stay in their list.
		/// </summary>
		public void ClearFiles()
		{
			this._sendFilesHT.Clear();
		}

		public int CountFiles
		{
			get
			{
				return this._sendFilesHT.Count;
			}
		}

		public void SendFile(Quabedor.HCD.Core.Configuration.Resource.File file)
		{
			if(!System.IO.File.Exists(file.SourceFullName))
			{
				throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
			}

			this._sendFilesHT.Add(file.Name, file);
		}

		public void SendFile(Quabedor.HCD.Core.Configuration.Resource.File[] files)
		{
			foreach(Quabedor.HCD.Core.Configuration.Resource.File file in files)
			{
				if(!System.IO.File.Exists(file.SourceFullName))
				{
					throw new System.IO.FileNotFoundException("Source file not found.", file.SourceFullName);
				}

				this._sendFilesHT.Add(file.Name, file);
			}
		}

		/// <summary>
		/// A match needs both the name and the Location to equal the arguments, so the same name
		/// under another location returns false.
		/// </summary>
		public bool CheckFileExist(string fileName, string fileType)
		{
			bool retVal = false;

			foreach (Quabedor.HCD.Core.Configuration.Resource.File file in this._sendFilesHT.Values)
			{
				if(file.Name == fileName && file.Location == fileType)
				{
					retVal = true;
					break;
				}
			}

			return retVal;
		}

		public void TransferAllFiles()
		{			
			// With an empty queue nothing happens at all, and AsyncResultEvent is not raised.
			if (this._sendFilesHT.Count > 0)
			{
				bool status = true;
				Exception exception = null;
				
				try 
				{
					foreach(Quabedor.HCD.Core.Configuration.Resource.File file in this._sendFilesHT.Values)
					{
						// Each task runs from 0 to the file's size in bytes and is bound to Abort,
						// so cancelling from the progress display reaches the active transfer.
						_uploadBoardFWTask = new Quabedor.Shared.Progress.Task("Transferring font, image or form", 0, file.Size, new Quabedor.Shared.Progress.Task.AbortDelegate(Abort));
						_uploadBoardFWTask.MaxValue = file.Size;
						this.addTask(this._uploadBoardFWTask);					
						// Two queued files with the same path make this Add throw, which the
						// general catch below reports as a failed batch.
						this._progressTaskHashtable.Add(file.Path, this._uploadBoardFWTask);
					}

					this.TransferAllResourceFiles();
				} 					
				catch(UserAbortException ex)
				{
					// A user abort is passed straight to the caller; the finally block still
					// removes the progress tasks first.
					throw ex;
				}
				catch(System.Exception ex)
				{
					status = false;
					exception = ex;

					// The exception is recognised by its type name only, and is turned into
					// UserAbortException so callers see a normal user abort.
					if(ex.GetType().Name.Equals("TransferLocalCanceledException"))
					{
						exception = new UserAbortException();
					}
				}
				finally 
				{
					foreach (Quabedor.Shared.Progress.Task task in this._progressTaskHashtable.Values)
					{
						this.killTask(task);
					}
					this._progressTaskHashtable.Clear();

					// With a subscriber present the failure is delivered through the event instead
					// of being thrown.
					if(this.AsyncResultEvent != null)
					{
						this.AsyncResultEvent(this, new Quabedor.Shared.Async.AsyncResultEventArgs(status, exception));
					}
					else if(exception != null)
					{
						throw exception;
					}
				}
			}
		}

		private void TransferAllResourceFiles()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(this._connInfo);
			// Stored so that Abort, called from another place during Transfer, can cancel this
			// particular transfer object.
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);

			try
			{				
				fileTransfer.OnFileTransferAbort += new EventHandler(OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted +=new EventHandler(OnFileTransferStarted);
				fileTransfer.OnTransfer +=new TransferEventHandler(OnTransfer);

				#region Add FileTransferTasks

				foreach(Quabedor.HCD.Core.Configuration.Resource.File file in this._sendFilesHT.Values)
				{
					if(file is Quabedor.HCD.Core.Configuration.Resource.FontFile)
					{
						// Font files also pass their Id to the transfer task; all other files are
						// sent by path and location only.
						fileTransfer.Tasks.Add(new FileTransferTask(file.Path, FileTransferDirections.Up, file.Location, ((Core.Configuration.Resource.FontFile)file).Id));
					}
					else
					{
						fileTransfer.Tasks.Add(new FileTransferTask(file.Path, FileTransferDirections.Up, file.Location));
					}
					
				}

				#endregion

				fileTransfer.Transfer();
			}			
			catch(UserAbortException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw ex;
			}	
			finally
			{
				// Clearing the handler and unsubscribing here keeps later Abort calls and events
				// from reaching a finished transfer.
				this._abortHandler = null;
				fileTransfer.OnFileTransferAbort -= new EventHandler(OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(OnTransfer);				
			}				
		}

		private void OnFileTransferStarted(object sender, EventArgs e)
		{
			// Relies on the progress manager's current task being the one for the file that just
			// started, because the tasks were registered in queue order.
			this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}		

		private void OnFileTransferCompleted(object sender, EventArgs e)
		{
			// Fails with a NullReferenceException if a completion arrives before any start event
			// has set the current task.
			this._currentFileTranfserTask.Completed = true;
		}	

		private void OnTransfer(object sender, TransferEventArgs e)
		{
			
			this._currentFileTranfserTask.Value = (int)e.BytesTransferred;
		}

		private void OnFileTransferAbort(object sender, EventArgs e)
		{
		}

		private void OnBoardFWTransfer(object sender, TransferEventArgs e)
		{
			_uploadBoardFWTask.Value = (int)e.BytesTransferred;
		}

		private bool _disposed = false;		
		public void Dispose()
		{
			Dispose(true); 
			GC.SuppressFinalize(this);        
		}

		private void Dispose(bool disposing) 
		{
			if(!this._disposed)
			{
			}
			this._disposed = true;			
		}

		~TransferFiles()  
		{
			Dispose(false);
		}

		#region Progress

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Safe to call at any time; outside a running transfer there is no handler and the call is
		/// ignored.
		/// </summary>
		public void Abort()
		{
			if(this._abortHandler != null)
			{
				this._abortHandler();
			}
		}

		private void addTask(Task task)
		{
			this.OnAddTask(this, new ProgressProviderEventArgs(task));	
		}

		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if(AddTask != null)
			{
				AddTask(sender, e);
			}	
		}

		private void killTask(Task task)
		{
			this.OnKillTask(this, new ProgressProviderEventArgs(task));
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if(this.KillTask != null)
			{
				this.KillTask(sender, e);
			}			
		}

		#endregion

		public class FileTransferException : ApplicationException
		{

			public FileTransferException()
			{
			}

			public FileTransferException(string message) : base(message)
			{
			}

			public FileTransferException(string message, System.Exception exc) : base(message, exc)
			{
			}

		}
	}
}
