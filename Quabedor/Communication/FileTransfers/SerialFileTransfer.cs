/*
 * Uploads queued tasks over a serial port, sending each task's remote command and then the file in
 * 1024-byte chunks. Transfer wraps Transmit with the started and completed events. Transmit opens
 * the port once, handles tasks in order and always closes the port in finally. Abort sets a flag
 * checked before each chunk read, which ends the current file, raises the abort event and skips
 * the remaining tasks. Transmit itself never calls SetCompleted on a task.
 */
using System;
using System.IO;
using System.Threading;
using Quabedor.Communication.Connection2;
using Quabedor.Shared;
using Parity = Quabedor.Shared.Parity;


using CommStudio.Connections;
using CommStudio.Transfers;

using Quabedor.Communication.FileTransfers;

namespace Quabedor.Communication.FileTransfers
{
	public class SerialFileTransfer : IFileTransfer
	{
		SaxSerialPort _conn; 
		CommStudio.Connections.SerialOptions _serialOptions = new CommStudio.Connections.SerialOptions("COM1", 115200, CommStudio.Connections.Parity.None);

		FileTransferTaskCol _tasks = new FileTransferTaskCol();
		IFileTransferTask _currentTask;

		bool _abort = false;

		/// <summary>
		/// This byte count is never reset in this class, so it keeps growing across files and runs.
		/// </summary>
		long position;

		public SerialFileTransfer(int port, int baudRate, DataBits dataBits, StopBits stopBits, Parity parity, 
			FlowControl flowControl)
		{
			_conn = new SaxSerialPort(port, baudRate, dataBits, stopBits, parity, flowControl);
		}

		public SerialFileTransfer(SerialInfo serialInfo):this(serialInfo.CommPort, serialInfo.BaudRate, serialInfo.DataBits,
				serialInfo.StopBits, serialInfo.Parity, serialInfo.FlowControl) {
		}

		#region IFileTransfer Members
		public event System.EventHandler OnFileTransferStarted;
		public event System.EventHandler OnFileTransferCompleted;
		public event TransferEventHandler OnTransfer;
		public event System.EventHandler OnFileTransferAbort;

		public void Upload(string sourcePath, string destinationPath, string remoteCommand) {
		}

		public void Transfer() {
			if (OnFileTransferStarted != null)
				OnFileTransferStarted(this, new System.EventArgs());

			Transmit();

			if (OnFileTransferCompleted != null)
				OnFileTransferCompleted(this, new System.EventArgs());
		}

		void Transmit() {
			if (_tasks.Count > 0) {
				try {

					//Open the serial port
					_conn.Open();

					// Each task must be a SerialTransferTask or the cast throws; non-upload tasks
					// get only the 500 ms pause.
					foreach (SerialTransferTask transferTask in _tasks) {		
						if (transferTask.Direction == FileTransferDirections.Up) {
							//Write the inital remote command
							if (transferTask.RemoteCommand.Length > 0 )
								_conn.Send(transferTask.RemoteCommand);

							_currentTask = transferTask;

							FileInfo fileInfo = new FileInfo( transferTask.LocalPath );
							long totalBytes = fileInfo.Length;

							// The using block closes the file even when a Send throws.
							using (BinaryReader reader = new BinaryReader(File.OpenRead( transferTask.LocalPath ))) {
							const int kBufferSize = 1024;
							byte[] buffer = new byte[ kBufferSize ];
							int bytesRead;

							int i = 0;

							// The flag is checked before each read, so after Abort the chunk in
							// progress finishes and no more are sent.
							while (!_abort && (bytesRead = reader.Read(buffer, 0, kBufferSize)) > 0) {
								i++;
								// Progress is reported every 10 chunks as i*1024; for example,
								// 10240 is reported after the 10th chunk.
								if (i%10 == 0) {
									if (OnTransfer != null)
										OnTransfer(this, new TransferEventArgs(i*kBufferSize, _currentTask));
								}
								// A short last read is copied into an array of exact size; a
								// 3000-byte file goes out as 1024, 1024 and 952 bytes.
								if (bytesRead == kBufferSize) {
									_conn.Send(buffer);
								} else {
									byte[] finalBuffer = new byte[bytesRead];
									System.Buffer.BlockCopy(buffer, 0, finalBuffer, 0, bytesRead);
									_conn.Send(finalBuffer);
								}

								position += bytesRead;
							}
							
							// The flag is reset here so later transfers do not start out aborted.
							// The break skips the remaining tasks, and Transfer still raises the
							// completed event afterwards.
							if (_abort) {
								_abort = false;
								reader.Close();
								if (OnFileTransferAbort != null)
									OnFileTransferAbort(this, new System.EventArgs());
								break;
							}

							reader.Close();
							}
						} 
						// There is a half-second pause after every task, whatever its direction.
						Thread.Sleep(500);
						_currentTask = null;
					}
				}
				catch {
					throw;
				}
				finally {
					_conn.Close();
				}
			}

			// This line is skipped when Transmit throws, so the tasks stay queued after a failure.
			_tasks = new FileTransferTaskCol();
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand) {
		}

		/// <summary>
		/// Abort only sets the flag; the abort event fires later, from Transmit.
		/// </summary>
		public void Abort() {
			_abort = true;
		}

		public FileTransferStatus Status {
			get { return FileTransferStatus.Aborting; }
		}

		public int BytesTransferred {
			get { return 0; }
		}

		public FileTransferDirections SupportedDirections {
			// Only uploads are handled, and Transmit passes over other directions.
			get { return FileTransferDirections.Up;  }
		}

		public FileTransferTaskCol Tasks {
			get{ return _tasks; }
		}

		#endregion

		void _transfer_BeginFile(object sender, System.EventArgs e) {
		}

		void _transfer_BeginSession(object sender, System.EventArgs e) {
		}

		void _transfer_EndFile(object sender, CommStudio.Transfers.Transfer.EndFileEventArgs e) {
			((SerialTransferTask)_currentTask).SetCompleted();
		}

		void _transfer_EndSession(object sender, System.EventArgs e) {
		}

		void _transfer_PositionChanged(object sender, System.EventArgs e) {
			try {
				if (OnTransfer != null) {
					OnTransfer(this, new TransferEventArgs(position, _currentTask));
				}
			} catch {
			}
		}
	}
}
