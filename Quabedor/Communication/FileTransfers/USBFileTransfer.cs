/*
 * Sends files to a Windows printer through DriverAutomationLibrary and watches the spooler with
 * PrinterJob to follow each job's progress and end. Before any file is sent, all jobs for the
 * printer are deleted. Each task may first send login lines through the printer's port, then its
 * file is sent and the spooler is polled every half second until the job no longer counts as
 * printing. A job left in the queue afterwards is raised as an error. Once the task loop has
 * begun, the printer's jobs are deleted again and the task list is replaced, whatever the outcome.
 */
using System;
using System.IO;
using System.Threading;
using DriverAutomationLibrary;

namespace Quabedor.Communication.FileTransfers
{
	/// <summary>
	/// Summary description for USBFileTransfer.
	/// </summary>
	public class USBFileTransfer : IFileTransfer
	{
		string							_windowsPrinterName;
		FileTransferTaskCol				_tasks = new FileTransferTaskCol();
		/// <summary>
		/// Set by Abort, checked once per poll cycle, and reset at the start of each Transmit.
		/// </summary>
		bool							_abort				= false;

		public USBFileTransfer(string WindowsPrinterName)
		{
			_windowsPrinterName											   = WindowsPrinterName;
		}

		#region methods
		#region events
		public event System.EventHandler OnFileTransferStarted;
		public event System.EventHandler OnFileTransferCompleted;
		public event TransferEventHandler OnTransfer;
		public event System.EventHandler OnFileTransferAbort;
		#endregion events

		#region IFileTransfer

		public void Upload(string sourcePath, string destinationPath, string remoteCommand)
		{
		}

		public void Transfer()
		{
			Transmit();
		}
		private	void Transmit()
		{
			// An empty task list is an error, thrown before the queue is touched.
			if(_tasks.Count == 0)
			{
				throw new Quabedor.Communication.FileTransfers.FileTransferException("No tasks is defined",FileTransferError.InternalError);
			}
			_abort = false;
			PrinterJob job = new PrinterJob(_windowsPrinterName);
			// A queue that cannot be emptied stops the run before the printer is used; this
			// includes a printer the spooler cannot open.
			if(!job.PrintJobsCanceled())
			{
				throw new Quabedor.Communication.FileTransfers.FileTransferException(string.Format("Unable to remove print jobs for \"{0}\".  Please remove all the print jobs for \"{0}\" and try again.",_windowsPrinterName),FileTransferError.InternalError);
			}
			try
			{
				DriverAutomationLibrary.IPrinter printer = new DriverAutomationLibrary.Printer();
				printer.Initialize(_windowsPrinterName);

				// Each task is cast to USBTransferTask, and OnFileTransferStarted is raised once
				// per task.
				foreach(USBTransferTask task in _tasks)
				{
					if(OnFileTransferStarted != null)
					{
						OnFileTransferStarted.Invoke(this, new EventArgs());
					}
					if(task.LoginCmd.Length > 0)
					{
						QueryCommand qry			= new QueryCommand();

						string [] commands = null;
						// Login text is split on CR, and each non-empty line goes out as its own
						// query with a one-second pause. Text without a CR is sent in one query.
						if(System.Text.RegularExpressions.Regex.IsMatch(task.LoginCmd,"\r")) {
							commands = System.Text.RegularExpressions.Regex.Split(task.LoginCmd,"\r");
						}
						if(commands != null) {
							foreach(string c in commands) {
								if(c != "") {
									qry.Text						= c + "\r";					
									qry.ResponsePattern				= "";					
									qry.ReceiveIntervalTimeout		= 1500;
									qry.ReceiveStartTimeout			= 1500;
									qry.SendTimeout					= 2000;
									printer.Port.StartQuery(qry);
									System.Threading.Thread.Sleep(1000);
								}
							}
						}
						else {
							qry.Text						= task.LoginCmd;					
							qry.ResponsePattern				= "";					
							qry.ReceiveIntervalTimeout		= 1500;
							qry.ReceiveStartTimeout			= 1500;
							qry.SendTimeout					= 2000;
							printer.Port.StartQuery(qry);
							System.Threading.Thread.Sleep(1000);
						}
					}

					// Only the file name without its folder is passed to SendFile and later
					// matched against spooler document names.
					string filename = new FileInfo(task.LocalPath).Name;
					printer.SendFile(task.LocalPath,filename);
					// Gives the job two seconds to appear, because a job not yet listed reads as
					// "not found", and Printing then returns false and ends the loop.
					System.Threading.Thread.Sleep(2000);

					// Progress is reported only when the remaining count changes. Example:
					// TotalBytes 1000 with 400 bytes left reports 600, then nothing more until the
					// count moves.
					int oldBytesRemaining = -1;
					do
					{
						System.Threading.Thread.Sleep(500);
						
						if(_abort)
						{
							break;
						}
						if(OnTransfer != null)
						{
							int bytesRemaining = job.BytesRemaining(filename);
							if(bytesRemaining < 0)
							{
								bytesRemaining = 0;
							}
							if(oldBytesRemaining != bytesRemaining)
							{
								oldBytesRemaining = bytesRemaining;
								// When BytesRemaining returns -1, this reports TotalBytes.
								OnTransfer(this, new TransferEventArgs((task.TotalBytes - bytesRemaining), task));
							}
						}
					}
					while(job.Printing(filename));
					if(!_abort)
					{
						// Any job still on the printer fails the task, and the exception carries
						// this file's status text.
						if(job.PrintJobsExist())
						{
							throw new Quabedor.Communication.FileTransfers.FileTransferException(string.Format("Printer job \"{0}\" status:{1}",filename, job.PrintJobStatus(filename)),FileTransferError.InternalError);
						}
						task.SetCompleted();
					}
					else
					{
						break;
					}
				}
				// Also reached after an abort breaks the task loop, so Completed follows the event
				// Abort raised itself.
				if(OnFileTransferCompleted != null)
				{
					OnFileTransferCompleted.Invoke(this,new EventArgs());
				}
			}
			catch(Exception exec)
			{
				// Every exception from the loop, including the leftover-job error above, is
				// rewrapped with the full exception text.
				throw new Quabedor.Communication.FileTransfers.FileTransferException(string.Format("USBFileTransfer exception:{0}",exec.ToString()),FileTransferError.InternalError);
			}
			finally
			{
				try
				{
					// Cleanup deletes the printer's jobs again, and any failure here is ignored so
					// the original exception still propagates.
					job.PrintJobsCanceled();
				}
				catch
				{
				}
				_tasks = new FileTransferTaskCol();
			}
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand)
		{
		}
		public void Abort()
		{
			// _abort is cleared when the next Transfer on this instance starts.
			_abort = true;
			if(OnFileTransferAbort != null)
			{
				OnFileTransferAbort.Invoke(this,new EventArgs());
			}
		}

		public FileTransferStatus Status
		{
			get
			{
				return FileTransferStatus.Transferring;
			}
		}
		public int BytesTransferred
		{
			get
			{
				return 0;
			}
		}
		public FileTransferDirections SupportedDirections
		{
			get
			{
				return FileTransferDirections.Up;
			}
		}
		public FileTransferTaskCol Tasks
		{
			get
			{
				return _tasks;
			}
		}
		#endregion
		#endregion methods
	}
}
