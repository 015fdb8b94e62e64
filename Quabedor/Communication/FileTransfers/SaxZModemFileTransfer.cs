/*
 * Sends and receives files over a serial port using the CommStudio ZMODEM transfer component.
 * Serial settings live in one SerialOptions object. The properties translate it to and from the
 * shared Quabedor enums, and the constructor hands it to the connection through SetOptions.
 * Transfer runs the queued tasks in order on the calling thread. For each task it opens the port,
 * writes the remote command text, starts the upload or download, and sleeps until the EndFile
 * event marks the task done or Abort sets the flag. _currentTask links the event handlers to the
 * running task, and the task list is replaced with an empty one when a run ends without an
 * exception.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared;

namespace Quabedor.Communication.FileTransfers
{
	public class SaxZModemFileTransfer : IFileTransfer, ISerialCommParams
	{
		CommStudio.Connections.SerialConnection		_serial;
		CommStudio.Transfers.Transfer				_transfer;
		FileTransferTaskCol							_tasks = new FileTransferTaskCol();
		IFileTransferTask							_currentTask;
		/// <summary>
		/// Defaults to COM1 at 115200 with no parity; the constructor overwrites every setting
		/// through the properties before SetOptions.
		/// </summary>
		CommStudio.Connections.SerialOptions		_serialOptions = new CommStudio.Connections.SerialOptions("COM1",115200, CommStudio.Connections.Parity.None);
		/// <summary>
		/// Set by Abort from another thread and polled by the wait loops in Transmit, which clear
		/// it once they act on it.
		/// </summary>
		bool										_abort	 = false;

		/// <summary>
		/// The property setters only write _serialOptions; SetOptions at the end is the one place
		/// here that passes them to the connection.
		/// </summary>
		public SaxZModemFileTransfer(int port, int baudRate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			_serial	   = new CommStudio.Connections.SerialConnection();
			_transfer  = new CommStudio.Transfers.Transfer();
			_transfer.AutoShowStatusDialog = false;
			_transfer.Connection = _serial;
			_transfer.Connection.WriteTimeOut = 8000;
	
			
			this.CommPort	= port;
			this.BaudRate	= baudRate;
			this.DataBits	= dataBits;
			this.StopBits	= stopBits;
			this.Parity		= parity;
			this.FlowControl= flowControl;
			
			// Of these handlers, only EndFile and PositionChanged do anything; EndFile is what
			// lets the wait loops in Transmit finish.
			_transfer.BeginFile		+= new EventHandler(_transfer_BeginFile);
			_transfer.BeginSession	+= new EventHandler(_transfer_BeginSession);
			_transfer.EndFile		+= new CommStudio.Transfers.Transfer.EndFileEventHandler(_transfer_EndFile);
			_transfer.EndSession	+= new EventHandler(_transfer_EndSession);
			_transfer.PositionChanged	+= new EventHandler(_transfer_PositionChanged);
			
			_serial.SetOptions(_serialOptions);

			
		}
		public SaxZModemFileTransfer(SerialInfo serialInfo) : this(serialInfo.CommPort, serialInfo.BaudRate, serialInfo.DataBits, serialInfo.StopBits, serialInfo.Parity, serialInfo.FlowControl)
		{		
		}

		#region ISerialCommParams

		#region serial params

		public int CommPort
		{
			get
			{
				string comPort = _serialOptions.PortName;
				// Strips "com" from the lower-cased port name, so "COM3" gives 3. A name of any
				// other form makes int.Parse throw.
				return int.Parse(comPort.ToLower().Replace("com",""));
			}
			set
			{
				// Stores "COM" plus the number; for example, 3 becomes "COM3".
				_serialOptions.PortName = "COM" + value;
			}
		}
		public int BaudRate
		{
			get
			{
				return _serialOptions.BaudRate;
			}
			set
			{
				_serialOptions.BaudRate = value;
			}
		}
		public DataBits DataBits
		{
			get
			{
				// Only 7 and 8 data bits map to a Quabedor value; any other count in the options
				// throws.
				switch(_serialOptions.DataBits)
				{
					case 8:
						return Quabedor.Shared.DataBits.Eight;
					case 7:
						return Quabedor.Shared.DataBits.Seven;
					default:
						throw new Exception("Data bits must be either seven or eight");
				}
			}
			set
			{
				Quabedor.Shared.DataBits rb = value;
				switch(rb)
				{					
					case Quabedor.Shared.DataBits.Seven:
						_serialOptions.DataBits = 7;
						break;
					case Quabedor.Shared.DataBits.Eight:
						_serialOptions.DataBits = 8;
						break;
					default:
						throw new Exception("Data bits must be either seven or eight");
				}
			}
		}
		public StopBits StopBits
		{
			get
			{
				// 1.5 stop bits has no Quabedor value, so reading that setting throws.
				switch(_serialOptions.StopBits)
				{
					case CommStudio.Connections.CommStopBits.One:
						return Quabedor.Shared.StopBits.One;
					case CommStudio.Connections.CommStopBits.OnePointFive:
						throw new Exception("Option not supported (1.5 stop bits)");
					case CommStudio.Connections.CommStopBits.Two:
						return Quabedor.Shared.StopBits.Two;
					default:
						throw new Exception("Option not supported (1.5 stop bits)");
				}
			}
			set
			{
				Quabedor.Shared.StopBits stopBits = value;
				// Only One and Two can be written; any other value throws.
				switch(stopBits)
				{
					case Quabedor.Shared.StopBits.One:
						_serialOptions.StopBits = CommStudio.Connections.CommStopBits.One;
						break;
					case Quabedor.Shared.StopBits.Two:
						_serialOptions.StopBits = CommStudio.Connections.CommStopBits.Two;
						break;
					default:
						throw new Exception("Option not supported");
				}
			}
		}
		public Parity Parity
		{
			get
			{
				// One-to-one mapping for all five parity modes in both directions; anything else
				// throws.
				switch(_serialOptions.Parity)
				{
					case CommStudio.Connections.Parity.None:
						return Quabedor.Shared.Parity.None;
					case CommStudio.Connections.Parity.Even:
						return Quabedor.Shared.Parity.Even;
					case CommStudio.Connections.Parity.Odd:
						return Quabedor.Shared.Parity.Odd;
					case CommStudio.Connections.Parity.Mark:
						return Quabedor.Shared.Parity.Mark;
					case CommStudio.Connections.Parity.Space:
						return Quabedor.Shared.Parity.Space;
					default:
						throw new Exception("Invalid option");
				}
			}
			set
			{
				Quabedor.Shared.Parity p = value;
				switch(p)
				{
					case Quabedor.Shared.Parity.None:
						_serialOptions.Parity = CommStudio.Connections.Parity.None;
						break;
				
					case Quabedor.Shared.Parity.Even:
						_serialOptions.Parity	= CommStudio.Connections.Parity.Even;					
						break;
				
					case Quabedor.Shared.Parity.Odd:
						_serialOptions.Parity	= CommStudio.Connections.Parity.Odd;					
						break;
				
					case Quabedor.Shared.Parity.Mark:
						_serialOptions.Parity	= CommStudio.Connections.Parity.Mark;						
						break;
				
					case Quabedor.Shared.Parity.Space:
						_serialOptions.Parity	= CommStudio.Connections.Parity.Space;						
						break;
					default:
						throw new Exception("Unsupported parity setting");
				}
			}
		}
		public FlowControl FlowControl
		{
			get
			{
				// Builds the flag set from the two options: CTS/RTS gives Hardware and XON/XOFF
				// adds Software, so both on gives Hardware | Software.
				FlowControl flowControl = Quabedor.Shared.FlowControl.None;
				if(_serialOptions.FlowControlCtsRts)
				{
					flowControl = Quabedor.Shared.FlowControl.Hardware;
				}
				if(_serialOptions.FlowControlXonXoff)
				{
					flowControl |= Quabedor.Shared.FlowControl.Software;
				}
				else
				{
					flowControl &= ~Quabedor.Shared.FlowControl.Software;
				}
				return flowControl;
			}
			set
			{
				// Both options are cleared first, so flags missing from value end up off.
				_serialOptions.FlowControlCtsRts	= false;
				_serialOptions.FlowControlXonXoff	= false;

				if((value & Quabedor.Shared.FlowControl.Hardware) == Quabedor.Shared.FlowControl.Hardware)
				{
					_serialOptions.FlowControlCtsRts = true;
				}
				if((value & Quabedor.Shared.FlowControl.Software) == Quabedor.Shared.FlowControl.Software)
				{
					_serialOptions.FlowControlCtsRts  = true;
					_serialOptions.FlowControlXonXoff = true;
				}
			}
		}

		#endregion serial params

		#endregion

		#region IFileTransfer

		#region events
		public event System.EventHandler OnFileTransferStarted;
		public event System.EventHandler OnFileTransferCompleted;
		public event TransferEventHandler OnTransfer;
		public event System.EventHandler OnFileTransferAbort;

		#endregion events

		#region methods
		public void Upload(string sourcePath, string destinationPath, string remoteCommand)
		{
		}

		/// <summary>
		/// Raises Started, runs every task synchronously, then raises Completed. Completed is also
		/// raised after an abort, but not when Transmit throws.
		/// </summary>
		public void Transfer()
		{
			if(OnFileTransferStarted != null)
			{
				OnFileTransferStarted.Invoke(this,new EventArgs());
			}
			Transmit();
			if(OnFileTransferCompleted!= null)
			{
				OnFileTransferCompleted.Invoke(this,new EventArgs());
			}
		}
		private	void Transmit()
		{
			
			// With no tasks, the port is never opened and only the task list reset below runs.
			if(_tasks.Count > 0)
			{
				_transfer.Protocol = CommStudio.Transfers.TransferProtocol.Zmodem;
				
				try
				{
					_transfer.Connection.Open();

					// Waits in 20 ms steps until the port reports open, with no time limit.
					while(!_transfer.Connection.IsOpen)
					{
						System.Threading.Thread.Sleep(20);						
					}
					// Each task is cast to ZModemTransferTask, so a task of another type in the
					// collection throws InvalidCastException.
					foreach(ZModemTransferTask task in _tasks)
					{						
						if(task.RemoteCommand.Length > 0)
						{
							string [] commands = null;
							// Text containing carriage returns is split into lines, and each is
							// sent with its own CR and a one-second pause. Empty pieces, such as
							// the one after a trailing CR, are skipped. Example: "A\rB\r" sends
							// "A\r" then "B\r". Text without a CR is written as it is.
							if(Regex.IsMatch(task.RemoteCommand,"\r")) {
								commands = Regex.Split(task.RemoteCommand,"\r");
							}
							if(commands != null) {
								foreach(string c in commands) {
									if(c != "") {
										_transfer.Connection.Write(c + "\r");
										System.Threading.Thread.Sleep(1000);
									}
								}
							}
							else {
								_transfer.Connection.Write(task.RemoteCommand);
								System.Threading.Thread.Sleep(1000);
							}
						}
						
						if(task.Direction == FileTransferDirections.Up)
						{
							// Must be set before Upload starts, so that EndFile and
							// PositionChanged act on this task.
							_currentTask = task;
							_transfer.Upload(task.LocalPath);
							System.Threading.Thread.Sleep(400);
							// Polls every 300 ms with no time-out; only EndFile, through
							// SetCompleted, or Abort ends the wait.
							while(!task.Completed && !_abort)
							{
								System.Threading.Thread.Sleep(300);
							}
							// On abort, the component is cancelled, the flag is cleared for the
							// next run, OnFileTransferAbort is raised and the remaining tasks are
							// skipped.
							if(_abort)
							{
								_transfer.Cancel();
								_abort = false;
								if(OnFileTransferAbort != null)
								{
									OnFileTransferAbort.Invoke(this,new EventArgs());
								}
								break;
							}
						}
						else if(task.Direction == FileTransferDirections.Down)
						{
							_currentTask = task;
							_transfer.Download(task.LocalPath);
							while(!task.Completed && !_abort)
							{
								System.Threading.Thread.Sleep(100);
								
							}
							if(_abort)
							{
								_transfer.Cancel();
								_abort = false;
								if(OnFileTransferAbort != null)
								{
									OnFileTransferAbort.Invoke(this,new EventArgs());
								}
								break;
							}
						}

						// Pause between tasks before _currentTask is cleared for the next one.
						System.Threading.Thread.Sleep(500);
						
						_currentTask = null;
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					// After Close, polls every 50 ms for up to two seconds for the port to report
					// closed, then stops waiting without an error.
					_transfer.Connection.Close();
					TimeSpan ts = new TimeSpan(0,0,2);
					long deadline = System.DateTime.Now.Ticks + ts.Ticks;
					while(_transfer.Connection.IsOpen && deadline > System.DateTime.Now.Ticks)
					{
						System.Threading.Thread.Sleep(50);						
					}
				}
			}
			// Reached only when no exception escapes. It gives the next Transfer an empty list, so
			// a Tasks reference taken earlier no longer refers to the live collection.
			_tasks = new FileTransferTaskCol();
		}

		public void Download(string sourcePath, string destinationPath, string remoteCommand)
		{
		}
		/// <summary>
		/// Sets the flag polled by Transmit and cancels the component at once. Transmit then
		/// cancels again and raises OnFileTransferAbort.
		/// </summary>
		public void Abort()
		{
			_abort = true;
			_transfer.Cancel();
		}
		public FileTransferStatus Status
		{
			get
			{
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
			get
			{
				return FileTransferDirections.Up | FileTransferDirections.Down;
			}
		}

		public FileTransferTaskCol Tasks
		{
			get
			{
				return _tasks;
			}
		}
		#endregion methods

		#endregion

		#region _transfer event handler
		private void _transfer_BeginFile(object sender, System.EventArgs e)
		{
		}
		private void _transfer_BeginSession(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Marks the running task done, which releases the wait loop in Transmit; this depends on
		/// _currentTask having been set before the transfer started.
		/// </summary>
		private void _transfer_EndFile(object sender, CommStudio.Transfers.Transfer.EndFileEventArgs e)
		{
			((ZModemTransferTask)_currentTask).SetCompleted();
		}
		private void _transfer_EndSession(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Reports the component's current position for the running task; exceptions from
		/// subscribers are swallowed so they never reach the transfer component.
		/// </summary>
		private void _transfer_PositionChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(OnTransfer != null)
				{
					OnTransfer(this, new TransferEventArgs(_transfer.Position, _currentTask));
				}
			}
			catch{
			}
		}
		#endregion _transfer event handler
	}
}
