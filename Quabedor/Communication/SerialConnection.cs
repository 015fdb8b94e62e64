using System;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.Communication
{
	/// <summary> 
	/// Implementation of the IConnection interface for serial port communications
	/// </summary>
	public class SerialConnection : IConnection
	{
		/// <summary>
		/// Every port event is subscribed once in the constructor and never removed, so this
		/// connection lives as long as the port raises events to it.
		/// </summary>
		private ISerialPort _port = null;
		private bool _busy = false;
		private bool _abort = false;
		private int _lastBlockSize = 0;
		private int _bytesSent = 0;
		private bool _timeOut = false;
		/// <summary>
		/// Started once per block in SendA; its Elapsed handler sets _timeOut, which ends the wait
		/// for the port to drain that block.
		/// </summary>
		private System.Timers.Timer _timer = new System.Timers.Timer();
    /// <summary>
    /// Set false before each block and back to true by the port's ReadyToSend event; IsBufferEmpty
    /// reports this flag.
    /// </summary>
    private bool _readyToSend = true;

    /// <summary>
    /// Constructor of class SerialConnection
    /// </summary>
    /// <param name="port"></param>
    /// <param name="baudRate"></param>
    /// <param name="dataBits"></param>
    /// <param name="stopBits"></param>
    /// <param name="parity"></param>
    /// <param name="flowControl"></param>
    public SerialConnection(int port, int baudRate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			_port = new SaxSerialPort(port, baudRate, dataBits, stopBits, parity, flowControl);
			_port.ReadyToSend += new EventHandler(_port_ReadyToSend);
			_port.DataReceive += new DataReceiveHandler(_port_DataReceive);
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
			_port.PortOpen += new PortOpenHandler(_port_PortOpen);
			_port.PortClose += new PortCloseHandler(_port_PortClose);
		}

		#region IConnection Members
		/// <summary>
		/// Triggered when data has arrived at the port.
		/// </summary>
		public event DataReceiveHandler DataReceive;

    /// <summary>
    /// Triggered when an error condition occurs
    /// </summary>
    public event ErrorHandler Error;
    
		/// <summary>
		/// Triggered when data has been sent.
		/// </summary>
		public event DataSendHandler DataSent;
    
		/// <summary>
		/// Triggered when the port is opened.
		/// </summary>
		public event PortOpenHandler PortOpen;

    /// <summary>
    /// Triggered when the port is closed.
    /// </summary>
    public event PortCloseHandler PortClose;
    
		/// <summary>
		/// Returns true when the connection is busy.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public bool IsBusy()
		{
			// Busy when this connection is still running SendA or when the port itself reports
			// work in progress.
			if (_busy || _port.IsBusy())
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true if the connection is open.
		/// </summary>
		/// <returns>bool</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public bool IsOpen()
		{
			return _port.IsOpen();
		}

		/// <summary>
		/// Opens the connection.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Open()
		{
			if (!(_port.IsOpen()))
			{
				try
				{
					_port.Open();
				}
				catch (Exception ex)
				{
					if (this.Error != null)
					{
						this.Error(this, new ErrorEventArgs(ex));
					}
					// The Error event is raised first, then the caller also gets an exception
					// wrapping the original one, so both paths report the same failure.
					throw new ApplicationException(Globals.GetString("Port_Failed_To_Open_Exception"), ex);
				}
			}
		}

		/// <summary>
		/// Closes the Connection.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Close()
		{
			if (_port.IsOpen())
			{
				_port.Close();
			}
		}

		/// <summary>
		/// Returns the connection type.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.DebuggerStepThrough]
		public ConnectionTypes Type()
		{
			return ConnectionTypes.Serial;
		}

		/// <summary>
		/// Aborts any ongoing send operation.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Abort()
		{
			// Only sets a flag while a send is running: SendA checks it before each block, so the
			// block already handed to the port still goes out and the abort shows up as an Error
			// event, not as an exception to the caller.
			if (_busy)
			{
				_abort = true;
			}
		}

		/// <summary>
		/// Sends data asynchronously to the port.
		/// </summary>
		/// <param name="dataToSend">Data to send to port.</param>
		public void Send(byte[] dataToSend)
		{
			try
			{
				// A busy port only raises an Error event and no second send is started.
				if (_busy || _port.IsBusy())
				{
					if (this.Error != null)
					{
						this.Error(this, new ErrorEventArgs(new PortBusyException()));
					}
					return;
				}

				_busy = true;
				SendDelegate s = new SendDelegate(this.SendA);
				// SendA runs on a thread pool thread; the completion callback does nothing, so
				// failures reach the caller only through the Error event.
				s.BeginInvoke(dataToSend, new AsyncCallback(this.SendingNotifyCompleted), s);
			}
			catch
			{
				// Clears the flag only if starting the background send itself throws; otherwise
				// SendA clears it in its finally block.
				_busy = false;
			}
		}

		/// <summary>
		/// Converts the string paramter to a byte array and then calls the overloaded Send function to send the data.
		/// </summary>
		/// <param name="dataToSend">Data to send to port.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public void Send(string dataToSend)
		{
			// Encoding.Default is the system ANSI code page, so the bytes sent for the same text
			// depend on the machine's regional settings.
			Send(System.Text.Encoding.Default.GetBytes(dataToSend));
		}

		/// <summary>
		/// Changes the port settings.  
		/// </summary>
		/// <remarks>Throws an exception if the port is open.</remarks>
		/// <param name="connectionInfo"></param>
		[System.Diagnostics.DebuggerStepThrough]
		public void ChangeSettings(IConnectionInfo connectionInfo)
		{
			// Settings can only change while closed; the Error event is raised and then the same
			// message is thrown.
			if (_port.IsOpen())
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"))));
				}
				throw new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"));
			}

			if (!(connectionInfo is SerialInfo))
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(new Exception(Globals.GetString("ParallelConnection_ChangeSettings_OnlySerialInfoSupported"))));
				}
				throw new Exception(Globals.GetString("ParallelConnection_ChangeSettings_OnlySerialInfoSupported"));
			}
			SerialInfo info = (SerialInfo)connectionInfo;

			// Each value is copied onto the port one at a time, so if one setter throws, the
			// earlier ones have already been applied.
			_port.CommPort = info.CommPort;
			_port.BaudRate = info.BaudRate;
			_port.DataBits = info.DataBits;
			_port.FlowControl = info.FlowControl;
			_port.StopBits = info.StopBits;
			_port.Parity = info.Parity;
		}

		/// <summary>
		/// Returns the port settings.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public IConnectionInfo GetSettings()
		{
			return new SerialInfo(_port.CommPort, _port.BaudRate, _port.DataBits, _port.StopBits, _port.Parity, _port.FlowControl);
		}

		/// <summary>
		/// Returns the state of the port.
		/// </summary>
		public PortStates PortState
		{
			get
			{
				return _port.PortState;
			}
		}
    #endregion

    private bool IsBufferEmpty()
    {
      if (_readyToSend)
        return true;
      return false;
    }

		/// <summary>
		/// Runs on a worker thread. Splits the data into blocks no larger than the port's
		/// OutBufferSize and sends them one at a time, waiting up to 10 seconds for the port to
		/// stop being busy after each block. Example: 2500 bytes with an OutBufferSize of 1024 go
		/// out as 1024, 1024 and 452 bytes, and DataSent reports 1024, 2048 and 2500 of 2500. Empty
		/// data still makes one pass that sends a zero-length block.
		/// </summary>
		private void SendA(byte[] dataToSend)
		{
			// Cleared at the start of each send so a timeout from an earlier send does not end
			// this one at once.
			_timeOut = false;
			long position = 0;
			long streamLength = 0;
			byte[] buffer = null;
			long bytesRead = 0;

			System.IO.MemoryStream stream = new System.IO.MemoryStream(dataToSend);
			streamLength = stream.Length;

			try
			{
				_busy = true;
				do
				{
					// The abort flag is reset before throwing, so the next Send starts without it;
					// the outer catch turns the exception into an Error event.
					if (_abort)
					{
						_abort = false;
						throw new ApplicationException(Globals.GetString("NetworkConnection_Send_OperationAborted"));
					}

					// Loop through the stream sending a "buffer volume" at a time until all data in stream has been sent.
					try
					{
						_readyToSend = false;

						// If there is more data to be sent then there is room in the ports buffer then...
						if (streamLength - position > _port.OutBufferSize)
						{
							// Limit number of bytes read from the stream to number of available bytes in port buffer.
							bytesRead = _port.OutBufferSize;

							// Allocate only enough memory to copy the data that's going to be sent.
							buffer = new byte[bytesRead];

							// Read from the stream into the buffer.
							stream.Read(buffer, 0, (int)bytesRead);
						}
						else
						{
							// Otherwise limit the number of bytes read to the number of bytes remaining in the stream.
							bytesRead = streamLength - position;

							// Allocate only enough memory to copy the data that's going to be sent.
							buffer = new byte[bytesRead];

							// Copy as many bytes from the stream to the buffer.
							stream.Read(buffer, 0, (int)bytesRead);
						}

						// Send the data in the buffer to the printer.
						_port.Send(buffer);

						// Keep track of the number of bytes sent.
						_lastBlockSize = (int)bytesRead;

						// Reset the memory stream.
						stream.Position = position + bytesRead;

						// Determine position of last byte sent.
						position = stream.Position;

						// Reset the last transmitted byte to position.
						lock (this)
						{
							// The int casts limit the progress counts to data shorter than
							// int.MaxValue bytes.
							_bytesSent = (int)stream.Position;
						}

						// Trigger the DataSend event.
						if (this.DataSent != null)
						{
							this.DataSent(this, new DataSendEventArgs((int)streamLength, _bytesSent));
						}

						// Continue while port is still attempting to send data.
						_timer.Interval = 10000;
						_timer.Start();
						// The timer is restarted for every block, so the 10-second limit applies
						// to each block separately, not to the whole send.
						while (_port.IsBusy() && !_timeOut)
						{
							// Give system time for com event and worker threads.
							System.Threading.Thread.Sleep(15);
						}

						if (_timeOut)
						{
							if (this.Error != null)
							{
								this.Error(this, new ErrorEventArgs(new Exception(Globals.GetString("TimeOut_Exception"))));
							}
							// On timeout the remaining blocks are dropped; the finally block still
							// clears _busy and stops the timer.
							return;
						}
					}
					catch (Exception e)
					{
						if (this.Error != null)
						{
							this.Error(this, new ErrorEventArgs(e));
						}
						return;
					}
				}
				while (position < stream.Length);
			}
			catch (Exception e)
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(e));
				}
				return;
			}
			finally
			{
				// Runs on every exit path, including abort, timeout and errors, so IsBusy no
				// longer counts this send after any of them.
				_busy = false;
				_abort = false;
				_timer.Enabled = false;
			}
		}
		#region Events
		private void _port_ReadyToSend(object sender, EventArgs e)
		{
			_readyToSend = true;
		}

		private void _port_DataReceive(object sender, DataReceiveEventArgs e)
		{
			if (this.DataReceive != null)
			{
				this.DataReceive(this, e);
			}
		}

		private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Runs on a timer thread; SendA's wait loop polls this flag every 15 ms.
			_timeOut = true;
			_timer.Stop();
		}

		private delegate void SendDelegate(byte[] dataToSend); 
		private void SendingNotifyCompleted(IAsyncResult ar)
		{
			((SendDelegate)ar.AsyncState).EndInvoke(ar);
		}

		private void _port_PortOpen(object sender, EventArgs e)
		{
			if (this.PortOpen != null)
			{
				this.PortOpen(this, new EventArgs());
			}
		}

		private void _port_PortClose(object sender, EventArgs e)
		{
			if (this.PortClose != null)
			{
				this.PortClose(this, new EventArgs());
			}
		}
		#endregion
	}
}
