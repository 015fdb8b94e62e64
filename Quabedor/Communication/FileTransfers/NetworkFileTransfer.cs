/*
 * Uploads queued tasks over a raw network connection, sending each task's remote command first and
 * then the file in 1024-byte chunks. Transfer raises the started event, runs Transmit, then raises
 * the completed event. Transmit opens the connection once, handles tasks in order and always
 * closes the connection in finally. Abort only sets a flag that is checked between chunks; when
 * seen, it ends the current file, raises the abort event and skips the remaining tasks.
 */
using System.IO;
using System.Threading;

using Quabedor.Communication.Connection2;
using Quabedor.Shared;

namespace Quabedor.Communication.FileTransfers {
	public class NetworkFileTransfer:IFileTransfer {
		IpWorksNetworkPort _conn;
		FileTransferTaskCol _tasks = new FileTransferTaskCol();
		IFileTransferTask _currentTask;
		bool _abort = false;

		/// <summary>
		/// Counts the bytes sent for the current file; it is reset to zero at the start of each
		/// upload.
		/// </summary>
		long position;
		public NetworkFileTransfer(string remoteHost, int remotePort) {
			_conn = new IpWorksNetworkPort(remoteHost, remotePort);
		}

		public NetworkFileTransfer(NetworkInfo networkInfo) : this(networkInfo.IPAddress, networkInfo.Port) {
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

			// The completed event is raised after an aborted run as well, since Transmit returns
			// normally after a break.
			if (OnFileTransferCompleted != null)
				OnFileTransferCompleted(this, new System.EventArgs());
		}

		void Transmit() {
			if (_tasks.Count > 0) {
				try {
					//Open the network or ethernet connection
					_conn.Open();

					// Each task must be a NetworkTransferTask or the cast throws; non-upload tasks
					// get only the 500 ms pause.
					foreach (NetworkTransferTask transferTask in _tasks) {
						if (transferTask.Direction == FileTransferDirections.Up) {
							//Write the inital remote command
							if (transferTask.RemoteCommand.Length > 0 ) {
								string[] commands = null;
								// A command containing carriage returns is split into pieces, each
								// sent with its own CR and a one-second pause, and empty pieces
								// are dropped. For example, "A\rB\r" sends "A\r" and then "B\r".
								if (System.Text.RegularExpressions.Regex.IsMatch(transferTask.RemoteCommand, "\r"))
									commands = System.Text.RegularExpressions.Regex.Split(transferTask.RemoteCommand, "\r");

								if (commands != null) {
									foreach (string command in commands) {
										if (command != "") {
											_conn.Send(command + "\r");
											Thread.Sleep(1000);
										}
									}
								}
								else {
									// A command without a CR is sent exactly as given, with no
									// terminator added.
									_conn.Send(transferTask.RemoteCommand);
									Thread.Sleep(1000);
								}
							}

							_currentTask = transferTask;

							FileInfo fileInfo = new FileInfo( transferTask.LocalPath );
							long totalBytes = fileInfo.Length;

							BinaryReader reader = new BinaryReader(File.OpenRead( transferTask.LocalPath ));
							try {
							const int kBufferSize = 1024;
							byte[] buffer = new byte[ kBufferSize ];
							int bytesRead;
							position = 0;

							int i = 0;

							// The flag is checked before each read, so after Abort the chunk in
							// progress finishes and no further chunk is sent.
							while (!_abort && (bytesRead = reader.Read(buffer, 0, kBufferSize)) > 0) {
								i++;
								// Progress is reported every 100 chunks as i*1024, counting full
								// chunks; for example, 102400 is reported after the 100th chunk.
								if (i%100 == 0) {
									if (OnTransfer != null)
										OnTransfer(this, new TransferEventArgs(i*kBufferSize, _currentTask));
								}

								// A short final read is copied into an array of exact size so that
								// stale buffer bytes are not sent; a 2500-byte file goes out as
								// 1024, 1024 and 452 bytes.
								if (bytesRead == kBufferSize) {
									_conn.Send(buffer);
								} else {
									byte[] finalBuffer = new byte[bytesRead];
									System.Buffer.BlockCopy(buffer, 0, finalBuffer, 0, bytesRead);
									_conn.Send(finalBuffer);
								}

								position += bytesRead;

							}
							} finally {
								reader.Close();
							}

							// The flag is reset here so the next Transfer does not start out
							// aborted. The break leaves the remaining tasks unsent and not marked
							// completed.
							if (_abort) {
								_abort = false;
								reader.Close();
								if (OnFileTransferAbort != null)
									OnFileTransferAbort(this, new System.EventArgs());
								break;
							}

							reader.Close();
							// A task is marked completed only after its whole file has been sent
							// without an abort.
							transferTask.SetCompleted();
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

			// This line runs only when Transmit does not throw, so after a failure the queued
			// tasks remain.
			_tasks = new FileTransferTaskCol();
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand) {
		}

		/// <summary>
		/// Abort only sets the flag, and no event fires until Transmit notices it between chunks.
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

		void _transfer_EndFile(object sender, System.EventArgs e) {
			((NetworkTransferTask)_currentTask).SetCompleted();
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
