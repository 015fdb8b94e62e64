/*
 * Uploads queued tasks to the printer on a parallel port: each file, prefixed with its task's
 * remote command, is spooled as a raw print job, and the spooler is polled until the job is gone.
 * Transfer raises the started event, runs Transmit synchronously and then raises the completed
 * event; Transmit throws FileTransferException when no printer is found, no tasks are queued or
 * old jobs cannot be cancelled. Progress comes from the spooler's bytes-remaining count, Abort
 * stops the wait on the current job, and after a run the task list is replaced with an empty one.
 */
using System;
using System.IO;

using Quabedor.Shared;
using Quabedor.Communication;

namespace Quabedor.Communication.FileTransfers
{
	public class ParallelFileTransfer : IFileTransfer
	{
		private string _port;
		private IFileTransferTask _currentTask;
		private FileTransferTaskCol _tasks = new FileTransferTaskCol();
		/// <summary>
		/// Cleared at the start of every Transfer, so an Abort before Transfer has no effect.
		/// </summary>
		private bool _abort;

		public ParallelFileTransfer(string port)
		{
			_port = port;
		}

		public ParallelFileTransfer(ParallelInfo parallelInfo)
			:this(parallelInfo.Port)
		{
		}


		#region IFileTransfer Interface

		public event EventHandler OnFileTransferStarted;
		public event EventHandler OnFileTransferCompleted;
		public event TransferEventHandler OnTransfer;
		public event EventHandler OnFileTransferAbort;

		public void Upload(string sourcePath, string destinationPath, string remoteCommand)
		{
		}

		public void Transfer()
		{
			_abort = false;

			if (OnFileTransferStarted != null)
				OnFileTransferStarted(this, new EventArgs());

			// If Transmit throws, the completed event is not raised; after an abort it is raised
			// anyway.
			Transmit();

			if (OnFileTransferCompleted != null)
				OnFileTransferCompleted(this, new EventArgs());

		}


		private void Transmit()
		{
			ParallelInfo lptInfo = new ParallelInfo(_port);
			// An empty printer name from ParallelInfo means no printer is installed on that port.
			if (lptInfo.WindowsPrinterName.Length == 0)
			{
				throw new FileTransferException(string.Format("Printer not found on {0}",_port), (int)FileTransferStatus.Aborting);
			}

			if (_tasks.Count == 0)
			{
				throw new FileTransferException("No tasks is defined", (int)FileTransferStatus.Aborting);
			}

			PrinterJob printerJob = new PrinterJob(lptInfo.WindowsPrinterName);
			// Existing jobs are cancelled first, since any job still queued after an upload is
			// treated as a failure below.
			if (printerJob.PrintJobsCanceled() == false)
			{
				throw new FileTransferException(string.Format("Unable to remove existing print jobs for \"{0}\".  Please remove all the print jobs for \"{0}\" and try again.",lptInfo.WindowsPrinterName), (int)FileTransferStatus.Aborting);
			}

			if (_tasks.Count > 0)
			{
				try
				{
					// Every task must be a ParallelTransferTask for this cast to succeed; tasks
					// that are not uploads are skipped apart from the 500 ms pause.
					foreach(ParallelTransferTask task in _tasks)
					{
						if (task.Direction == FileTransferDirections.Up)
						{
							string fileName = new FileInfo(task.LocalPath).Name;
							FileStream fs = new FileStream(task.LocalPath, FileMode.Open);
							BinaryReader br = new BinaryReader(fs);
							// The command comes first and the file follows it: a 10-character
							// command and a 1000-byte file give a 1010-byte buffer with the file
							// at offset 10.
							Byte[] data = new Byte[fs.Length + task.RemoteCommand.Length];
							if (task.RemoteCommand.Length != 0)
								System.Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(task.RemoteCommand), 0, data, 0, task.RemoteCommand.Length);

							System.Buffer.BlockCopy(br.ReadBytes(Convert.ToInt32(fs.Length)), 0, data, task.RemoteCommand.Length, Convert.ToInt32(fs.Length));
							br.Close();
							
							IntPtr doc = new IntPtr(0);
							doc = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(data.Length);
							System.Runtime.InteropServices.Marshal.Copy(data, 0, doc, data.Length);

							// The file name given here is the same name later used to look up the
							// job's progress and status.
							RawPrinterHelper.SendBytesToPrinter(lptInfo.WindowsPrinterName, doc, data.Length, fileName);
							System.Runtime.InteropServices.Marshal.FreeCoTaskMem(doc);
				
							// Starting at -1 forces a progress report on the first poll.
							int bytesRemaining = -1;

							do
							{
								System.Threading.Thread.Sleep(500);
								if (OnTransfer != null)
								{
									int bytesRemaining2 = printerJob.BytesRemaining(fileName);

									if (bytesRemaining != bytesRemaining2)
									{
										bytesRemaining = bytesRemaining2;
										// For example, TotalBytes 1010 with 410 bytes remaining
										// reports 600 transferred.
										OnTransfer(this, new TransferEventArgs(task.TotalBytes - bytesRemaining2, task));
									}
								}
							} while (printerJob.Printing(fileName) && _abort == false);

							if (_abort)
							{
								if (OnFileTransferAbort != null)
									OnFileTransferAbort(this, new System.EventArgs());

								// The remaining tasks are skipped; the finally block cancels the
								// job still printing.
								break;
							}
						
							System.Threading.Thread.Sleep(500);

							// Any job left for this printer, not only this file's job, fails the
							// transfer.
							if (printerJob.PrintJobsExist())
							{
								throw new FileTransferException(string.Format("Printer job \"{0}\" status:{1}", fileName, printerJob.PrintJobStatus(fileName)) , (int)FileTransferStatus.Aborting);
							}

							task.SetCompleted();
						}

						System.Threading.Thread.Sleep(500);
						_currentTask= null;
					}



				}
				catch
				{
					throw;
				}
				finally
				{
					// cancel any remaining print jobs
					printerJob.PrintJobsCanceled();
				}
			}

			// Reached only after a full run or an abort; when an exception is thrown the tasks
			// stay queued.
			_tasks = new FileTransferTaskCol();
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand)
		{
		}

		public void Abort()
		{
			_abort = true;
		}

		public FileTransferStatus Status
		{
			get
			{
				// Fixed values: Status is always Aborting and BytesTransferred always 0.
				return FileTransferStatus.Aborting;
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
			get{return FileTransferDirections.Up;}
		}

		public FileTransferTaskCol Tasks
		{
			get {return _tasks;}
		}

		#endregion

		#region transfer
		long position;
		private void _transfer_BeginFile(object sender, EventArgs e)
		{
		}

		private void _transfer_BeginSession(object sender, EventArgs e)
		{
		}

		private void _transfer_EndFile(object sender, EventArgs e)
		{
			((ParallelTransferTask)_currentTask).SetCompleted();
		}

		private void _transfer_EndSession(object sender, EventArgs e)
		{
		}

		private void _transfer_PositionChanged(object sender, EventArgs e)
		{
			try
			{
				if (OnTransfer != null)
					OnTransfer(this, new TransferEventArgs(position, _currentTask));
			}
			catch
			{
			}
		}


		#endregion

	}
}
