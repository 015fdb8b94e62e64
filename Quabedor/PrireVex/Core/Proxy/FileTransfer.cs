/*
 * Queues local resource files by name, then uploads them in one batch over the connection's
 * communication type while giving listeners one progress task per file. Callers add files with
 * AddFile and then call TransferFiles. TransferFiles first checks that each source still exists
 * and raises AddTask with a byte-sized progress Task per file, then dispatches on CommType to the
 * network, serial, USB or parallel routine. Each routine builds an IFileTransfer and queues one
 * transfer task per file. It ties the transfer's started, progress and completed events to the
 * Task that ProgressManager reports as current, and exposes the transfer's Abort through
 * _abortHandler while it runs. At the end every progress task is killed, and the outcome goes to
 * AsyncResultEvent or, with no subscriber, is thrown.
 */
using System;
using System.Collections;
using System.IO;

using Quabedor.Communication;
using Quabedor.Communication.FileTransfers;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.PrireVex.Core;
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.Fingerprint.Core.Exceptions;


namespace Quabedor.PrireVex.Core.Proxy
{
	/// <summary>
	/// Acts as a progress provider through the AddTask and KillTask events and Abort. The file
	/// queue lives on the instance and survives across TransferFiles calls until ClearFiles empties
	/// it.
	/// </summary>
	public class FileTransfer : IProgressProvider, IDisposable
	{
		#region Fields
		/// <summary>
		/// Holds what Util.ConvertConnInfo returned for the constructor argument. TransferFiles
		/// dispatches on its CommType, and each transfer routine hands it to FileTransferManager.
		/// </summary>
		private Quabedor.Shared.IConnectionInfo _connInfo;
		private string _username;
		private string _password;

		/// <summary>
		/// Progress task of the file now being sent. Each started handler replaces it with
		/// ProgressManager's current task, and the progress and completed handlers write to it, so
		/// they rely on a started event arriving first.
		/// </summary>
		private ITask _currentFileTranfserTask = null;

		#endregion

		#region Constructors / Deconstructors
		public FileTransfer(Quabedor.Shared.IConnectionInfo connInfo)
		{
			this._connInfo = Quabedor.Fingerprint.Core.Proxy.Util.ConvertConnInfo(connInfo);
		}

		
		#endregion

		

		#region Methods
		/// <summary>
		/// Queues one resource under its Name after checking that the source exists on disk. A
		/// missing source throws FileNotFoundException and queues nothing, and a Name already
		/// queued makes Hashtable.Add throw ArgumentException.
		/// </summary>
		public void AddFile(Quabedor.PrireVex.Core.Configuration.Resource.File file)
		{
			if (!System.IO.File.Exists(file.SourceFullName))
			{
				throw new FileNotFoundException("Source file not found.", file.SourceFullName);
			}
			this._filesHashtable.Add(file.Name, file);
		}

		/// <summary>
		/// Applies the same checks as the single-file overload, in array order. If a later file
		/// fails, the files before it stay queued.
		/// </summary>
		public void AddFile(Quabedor.PrireVex.Core.Configuration.Resource.File[] files)
		{
			foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in files)
			{
				if (!System.IO.File.Exists(file.SourceFullName))
				{
					throw new FileNotFoundException("Source file not found.", file.SourceFullName);
				}
				this._filesHashtable.Add(file.Name, file);
			}
		}

		/// <summary>
		/// TransferFiles never empties the queue itself, so files already sent are sent again on
		/// the next call unless cleared here.
		/// </summary>
		public void ClearFiles()
		{
			this._filesHashtable.Clear();
		}

		public int CountFiles
		{
			get
			{
				return this._filesHashtable.Count;
			}
		}

		/// <summary>
		/// Does nothing, not even raising AsyncResultEvent, when no files are queued.
		/// </summary>
		public void TransferFiles(string username, string password)
		{
			if (this._filesHashtable.Count > 0)
			{
				bool success = true;
				Exception exception = null;

				this._username = username;
				this._password = password;

				try
				{
					int totalBytes = 0;
					Task taskFileSize;

					foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
					{
						// The source is checked again because it may have been removed since
						// AddFile. The throw lands in the catch below before any transfer starts.
						if (!System.IO.File.Exists(file.SourceFullName))
						{
							throw new FileNotFoundException("Source file not found.", file.SourceFullName);
						}

						// Each progress Task spans 0 to its own file's byte length, the scale the
						// transfer handlers later write BytesTransferred against. For example, a
						// 2048-byte file gets the range 0..2048.
						totalBytes = (int)(new FileInfo(file.SourceFullName)).Length;
						// Abort is handed to the task so a progress listener can cancel the whole
						// batch through this object.
						taskFileSize = new Task(string.Format("Transferring font, image or form"), 0, totalBytes, new Task.AbortDelegate(Abort));
						// Keyed by Name, as the queued files are.
						this._progressTaskHashtable.Add(file.Name, taskFileSize);
						// AddTask is raised for every file before any transfer starts, so the
						// progress manager already holds these tasks when the started handlers ask
						// it for the current one.
						this.addTask(taskFileSize);
					}

					// The dispatched routine walks the same _filesHashtable, unchanged since the
					// loop above, so transfer tasks are queued in the same order as the progress
					// tasks.
					TransferFiles();
				}
				catch (Exception exc)
				{
					success = false;
					exception = exc;
					// The cancellation exception is recognised by its type name alone and replaced
					// with UserAbortException, so callers see a user abort.
					if (exc.GetType().Name.Equals("TransferLocalCanceledException"))
					{
						exception = new UserAbortException();
					}
				}
				finally
				{
					// Runs on success and on failure. Every progress task added so far is
					// withdrawn through KillTask, and the table is emptied so the next call can
					// add the same names again.
					foreach (Task t in this._progressTaskHashtable.Values)
					{
						this.killTask(t);
					}
					this._progressTaskHashtable.Clear();
					// With a subscriber the outcome is reported and never thrown. Only without one
					// does a failure propagate, and a success then raises nothing.
					if (this.AsyncResultEvent != null)
					{
						this.AsyncResultEvent(this, new AsyncResultEventArgs(success, exception));
					}
					else if (exception != null)
					{
						throw exception;
					}
				}
			}
		}

		private int CalcTransferTime(long fileSize)
		{
			int transfer = 0;
			if (this._connInfo.CommType == CommType.Network)
			{
				transfer = (int)(fileSize / 307200);
			}
			else if (this._connInfo.CommType == CommType.Serial)
			{
				SerialInfo ci = (SerialInfo)this._connInfo;
				int mods = (int)ci.DataBits + (int)ci.StopBits + (ci.Parity == Parity.None ? 0 : 1);
				transfer = (int)(fileSize / ci.BaudRate / mods);
			}
			else if (this._connInfo.CommType == CommType.USB)
			{
				transfer = (int)(fileSize / 153600);
			}
			else if (this._connInfo.CommType == CommType.Parallel)
			{ 
				transfer = (int)(fileSize / 153600);
			}
			return transfer;
		}

		#region TransferResource
		/// <summary>
		/// Picks the routine by CommType. Any other value sends nothing and returns without error,
		/// so TransferFiles reports success.
		/// </summary>
		private void TransferFiles()
		{
			if (this._connInfo.CommType == CommType.Network)
			{
				TransferResource_Network();
			}
			else if (this._connInfo.CommType == CommType.Serial)
			{
				TransferResource_Serial();
			}
			else if (this._connInfo.CommType == CommType.USB)
			{
				TransferResource_USB();
			}
			else if (this._connInfo.CommType == CommType.Parallel)
			{ 
				TransferResource_Parallel();
			}
		}

		private void Transfer_USB()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(usb_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(usb_OnTransfer);

				string fileName;
				string cmd;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					fileName = file.Name.Replace(" ", "\\ ");
					cmd = null;
					if (this._username.Equals("admin"))
					{
						cmd = string.Format("RUN\"su -p {2} {1}\"\rRUN\"rm {0}\"\r", fileName, this._username,this._password);
					}
					else
					{
						cmd = string.Format("RUN\"su user\"\rRUN\"rm {0}\"\r", fileName);
					}
					fileTransfer.Tasks.Add(
						new USBTransferTask(file.SourceFullName, 
												FileTransferDirections.Up,
												cmd));
				}
				
				fileTransfer.Transfer();
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				this._abortHandler = null;
				fileTransfer.OnFileTransferAbort -= new EventHandler(usb_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(usb_OnTransfer);
			}
		}

		private void usb_OnFileTransferStarted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void usb_OnFileTransferCompleted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask.Completed = true;
		}

		private void usb_OnTransfer(object sender, TransferEventArgs e)
		{
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void usb_OnFileTransferAbort(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Images go under /c/DALDEBEX/GRAPHIC/ and other files go by bare name. Unlike ZModem, spaces
		/// are not escaped here.
		/// </summary>
		private void Transfer_FTP()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferCompleted += new EventHandler(ftp_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(ftp_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(ftp_OnTransfer);
				fileTransfer.OnFileTransferAbort += new EventHandler(ftp_OnFileTransferAbort);

				string remotePath_dest = string.Empty;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
						remotePath_dest = "/c/DALDEBEX/GRAPHIC/" + file.Name;
					else
						remotePath_dest = file.Name;
					
					fileTransfer.Tasks.Add(
						new FTPTransferTask(file.SourceFullName,
												remotePath_dest,
												FileTransferDirections.Up));
				}
				((FTPFileTransfer)fileTransfer).User = this._username;
				((FTPFileTransfer)fileTransfer).Password = this._password;

				fileTransfer.Transfer(); 
				
			}
			catch (Exception exc)
			{
				throw exc;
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
			this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
			this._currentFileTranfserTask.Value = 5;
		}

		private void ftp_OnFileTransferCompleted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask.Completed = true;
		}

		private void ftp_OnTransfer(object sender, TransferEventArgs e)
		{
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void ftp_OnFileTransferAbort(object sender, EventArgs e)
		{

		}

		private void Transfer_ZModem()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(zModem_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(zModem_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(zModem_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(zModem_OnTransfer);

				string remotePath_dest;
				string cmd;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
						remotePath_dest = "/c/DALDEBEX/GRAPHIC/" + file.Name;
					else
						remotePath_dest = file.Name.Replace(" ", "\\ ");

					cmd = null;
					if (this._username.Equals("admin"))
					{
						cmd = string.Format("run\"su -p {2} {1}\"\rrun\"rm {0}\"\rrun\"rz -r {0}\"\r", remotePath_dest, this._username,this._password);
					}
					else
					{
						cmd = string.Format("run\"su user\"\rrun\"rm {0}\"\rrun\"rz -r {0}\"\r", remotePath_dest);
					}
					

					fileTransfer.Tasks.Add(
						new ZModemTransferTask(file.SourceFullName,
												FileTransferDirections.Up,
													cmd));
				}

				fileTransfer.Transfer(); 
			}
			catch (Exception exc)
			{
				throw exc;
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

		/// <summary>
		/// Queues one NetworkTransferTask per file and sends them all in one Transfer call. The
		/// third argument carries a header only for image files: an image named LOGO.PCX with size
		/// 1024 gives \nGM"LOGO.PCX"1024\n, and any other file gets an empty string.
		/// </summary>
		private void TransferResource_Network()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateNetworkFileTransfer(this._connInfo);
			// Abort() reaches this transfer only while it is running, because the finally block
			// clears the handler again.
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferCompleted += new EventHandler(network_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(network_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(network_OnTransfer);
				fileTransfer.OnFileTransferAbort += new EventHandler(network_OnFileTransferAbort);

				string remotePath_dest;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
                    // Reset for each file so a non-image file never reuses the previous image's
                    // header.
                    remotePath_dest = string.Empty;
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
					{
						remotePath_dest = string.Format("\nGM\"{0}\"{1}\n", file.Name, file.Size);
					}
					fileTransfer.Tasks.Add(
						new NetworkTransferTask(file.SourceFullName,
												FileTransferDirections.Up,
												remotePath_dest));

				}

				fileTransfer.Transfer(); 
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				this._abortHandler = null;
				// Removing with a new delegate instance works because delegates compare equal by
				// target and method, so these handlers stop firing on this transfer object.
				fileTransfer.OnFileTransferCompleted -= new EventHandler(network_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(network_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(network_OnTransfer);
				fileTransfer.OnFileTransferAbort -= new EventHandler(network_OnFileTransferAbort);
			}
		}

		/// <summary>
		/// Called as each file begins, on the assumption that ProgressManager's current task is the
		/// progress Task added for this file.
		/// </summary>
		private void network_OnFileTransferStarted(object sender, EventArgs e)
		{
            this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void network_OnFileTransferCompleted(object sender, EventArgs e)
		{
			// Marks the file's progress Task finished; the task itself is only withdrawn later in
			// TransferFiles' finally block.
			this._currentFileTranfserTask.Completed = true;
		}

		private void network_OnTransfer(object sender, TransferEventArgs e)
		{
			// BytesTransferred becomes the task's Value, measured against the file-length maximum
			// set in TransferFiles.
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void network_OnFileTransferAbort(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Mirrors the network routine, using a transfer from CreateSerialFileTransfer and
		/// SerialTransferTask items, with the same image-only header argument.
		/// </summary>
		private void TransferResource_Serial()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateSerialFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(serial_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(serial_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(serial_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(serial_OnTransfer);

				string remotePath_dest;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					remotePath_dest = string.Empty;
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
					{
						remotePath_dest = string.Format("\nGM\"{0}\"{1}\n", file.Name, file.Size);
					}
					fileTransfer.Tasks.Add(
						new SerialTransferTask(file.SourceFullName,
												FileTransferDirections.Up,
												remotePath_dest));
				}

				fileTransfer.Transfer(); 
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				this._abortHandler = null;
				fileTransfer.OnFileTransferAbort -= new EventHandler(serial_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(serial_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(serial_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(serial_OnTransfer);
			}
		}

		/// <summary>
		/// Follows the same contract as the network handlers, tracking whichever task
		/// ProgressManager reports as current.
		/// </summary>
		private void serial_OnFileTransferStarted(object sender, EventArgs e)
		{
            this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void serial_OnFileTransferCompleted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask.Completed = true;
		}

		private void serial_OnTransfer(object sender, TransferEventArgs e)
		{
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void serial_OnFileTransferAbort(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Mirrors the network routine but gets its transfer from the general CreateFileTransfer
		/// and queues USBTransferTask items.
		/// </summary>
		private void TransferResource_USB()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferCompleted += new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(usb_OnTransfer);
				fileTransfer.OnFileTransferAbort += new EventHandler(usb_OnFileTransferAbort);
				string remotePath_dest;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					remotePath_dest = string.Empty;
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
					{
						remotePath_dest = string.Format("\nGM\"{0}\"{1}\n", file.Name, file.Size);
					}
					fileTransfer.Tasks.Add(
						new USBTransferTask(file.SourceFullName,
												FileTransferDirections.Up,
												remotePath_dest));
				}

				fileTransfer.Transfer(); 
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				this._abortHandler = null;
				fileTransfer.OnFileTransferCompleted -= new EventHandler(usb_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(usb_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(usb_OnTransfer);
				fileTransfer.OnFileTransferAbort -= new EventHandler(usb_OnFileTransferAbort);
			}
		}

		/// <summary>
		/// Mirrors the network routine, using CreateParallelFileTransfer and ParallelTransferTask
		/// items with the same image-only header.
		/// </summary>
		private void TransferResource_Parallel()
		{
			IFileTransfer fileTransfer = FileTransferManager.CreateParallelFileTransfer(this._connInfo);
			this._abortHandler = new AbortDelegate(fileTransfer.Abort);
			try
			{
				fileTransfer.OnFileTransferAbort += new EventHandler(parallel_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted += new EventHandler(parallel_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted += new EventHandler(parallel_OnFileTransferStarted);
				fileTransfer.OnTransfer += new TransferEventHandler(parallel_OnTransfer);


				string remotePath_dest;
				foreach (Quabedor.PrireVex.Core.Configuration.Resource.File file in this._filesHashtable.Values)
				{
					remotePath_dest = string.Empty;                    
					if (file is Quabedor.PrireVex.Core.Configuration.Resource.ImageFile)
					{
						remotePath_dest = string.Format("\nGM\"{0}\"{1}\n", file.Name, file.Size);
					}
					fileTransfer.Tasks.Add(
						new ParallelTransferTask(file.SourceFullName,
													FileTransferDirections.Up,
													remotePath_dest));
				}

				fileTransfer.Transfer();
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				this._abortHandler = null;
				fileTransfer.OnFileTransferAbort -= new EventHandler(parallel_OnFileTransferAbort);
				fileTransfer.OnFileTransferCompleted -= new EventHandler(parallel_OnFileTransferCompleted);
				fileTransfer.OnFileTransferStarted -= new EventHandler(parallel_OnFileTransferStarted);
				fileTransfer.OnTransfer -= new TransferEventHandler(parallel_OnTransfer);
			}
		}

		private void parallel_OnFileTransferStarted(object sender, EventArgs e)
		{
            this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void parallel_OnFileTransferCompleted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask.Completed = true;
		}

		private void parallel_OnTransfer(object sender, TransferEventArgs e)
		{
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void parallel_OnFileTransferAbort(object sender, EventArgs e)
		{

		}
		#endregion
		#endregion
		#region Events

		#region AsyncResultEvent
		/// <summary>
		/// Raised once at the end of each non-empty TransferFiles call, carrying the success flag
		/// and, on failure, the exception. Having a subscriber switches TransferFiles from throwing
		/// to reporting.
		/// </summary>
		public event AsyncResultEventHandler AsyncResultEvent;
		#endregion

		#endregion

		#region Fields
		/// <summary>
		/// File.Name, Task
		/// </summary>
		private Hashtable _progressTaskHashtable = new Hashtable();

		/// <summary>
		/// Quabedor.PrireVex.Core.Configuration.Resource.File.Name, Quabedor.PrireVex.Core.Configuration.Resource.File
		/// </summary>
		private Hashtable _filesHashtable = new Hashtable();

		#endregion

		#region Disposing
		private bool _disposed = false;
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
			}
			this._disposed = true;
		}
		~FileTransfer()
		{
			Dispose(false);
		}
		#endregion


		private void zModem_OnFileTransferStarted(object sender, EventArgs e)
		{
            this._currentFileTranfserTask = ProgressManager.GetInstance().GetCurrentTask();
		}

		private void zModem_OnFileTransferCompleted(object sender, EventArgs e)
		{
			this._currentFileTranfserTask.Completed = true;
		}

		private void zModem_OnTransfer(object sender, TransferEventArgs e)
		{
			this._currentFileTranfserTask.Value = e.BytesTransferred;
		}

		private void zModem_OnFileTransferAbort(object sender, EventArgs e)
		{

		}

		#region Exceptions
		/// <summary>
		/// Application-level exception nested in FileTransfer, offering the empty, message and
		/// message-plus-inner constructors.
		/// </summary>
		public class FileTransferException : ApplicationException
		{
			public FileTransferException() 
			{
			}

			public FileTransferException(string message) : base(message) 
			{
			}

			public FileTransferException(string message, Exception exc) : base(message, exc) 
			{
			}
		}
		#endregion

		#region IProgressProvider Members
		/// <summary>
		/// AddTask fires once per queued file before sending, and KillTask once per added task in
		/// the finally block, so a listener sees matching add and kill pairs for each batch.
		/// </summary>
		public event ProgressProviderEventHandler AddTask;

		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Aborts the current task or the entire operation. 
		/// </summary>
		public void Abort()
		{
			// The field is read once, so a routine's finally block clearing it between the check
			// and the call cannot cause a null invocation. Outside a running transfer this does
			// nothing.
			AbortDelegate handler = this._abortHandler;
			if (handler != null)
			{
				handler();
			}
		}

		#endregion

		/// <summary>
		/// Delegate to the transfer tasks
		/// </summary>
		private delegate void AbortDelegate();
		/// <summary>
		/// Set from just before a routine's try block until its finally block runs.
		/// </summary>
		private AbortDelegate _abortHandler = null;

		/// <summary>
		/// Raises AddTask with this object as sender; with no subscriber nothing happens.
		/// </summary>
		private void addTask(Task task)
		{
			this.OnAddTask(this, new ProgressProviderEventArgs(task));
		}

		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if (AddTask != null)
				AddTask(sender, e);
		}

		private void killTask(Task task)
		{
			this.OnKillTask(this, new ProgressProviderEventArgs(task));
		}

		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if (KillTask != null)
				KillTask(sender, e);
		}

	}

}
