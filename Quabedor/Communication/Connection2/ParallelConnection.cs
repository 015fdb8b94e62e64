using System;
using System.Threading;
using System.Timers;
using Quabedor.Shared;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Summary description for ParallelConnection.
	/// </summary>
	public class ParallelConnection : IConnection
	{
		private IParallelPort _port;
		/// <summary>
		/// Watchdog for each block; its Elapsed handler sets _timeOut, which ends the send loop.
		/// </summary>
		private System.Timers.Timer _timer = new System.Timers.Timer();
		private bool _readyToSend = true;
		private bool _busy = false;
		private bool _abort = false;
		private	int	_lastBlockSize = 0;
		private int _bytesSent = 0;
		private bool _timeOut;
		
		#region Event Members

		public event DataReceiveHandler		DataReceive;		
		public event ErrorHandler			Error;
		public event DataSendHandler		DataSent;
		public event PortOpenHandler			PortOpen;
		public event PortCloseHandler		PortClose;
					
		#endregion
   
		public ParallelConnection(string port) 
		{
			_port = new ParallelPort(port);
			_port.ReadyToSend	+= new System.EventHandler(_port_ReadyToSend);
			_port.DataReceive	+= new DataReceiveHandler(_port_DataReceive);
			_timer.Elapsed		+= new System.Timers.ElapsedEventHandler(_timer_Elapsed);
			_port.PortOpen		+= new PortOpenHandler(_port_PortOpen);
			_port.PortClose		+= new PortCloseHandler(_port_PortClose);
			// Each block handed to the port is at most this size; a 20000-byte send goes out as
			// 8192, 8192 and 3616.
			_port.OutBufferSize	= 8192; //8k default
		}
		
		#region IConnection Members

		#region Methods

		/// <summary>
		/// Returns true if connection is busy, readying data or waiting.
		/// </summary>
		/// <returns>boolean</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public bool IsBusy()
		{
			if (_busy || _port.IsBusy())
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Indicates if connection is open.
		/// </summary>
		/// <returns>IsOpen</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public bool IsOpen()
		{
			return _port.IsOpen();
		}

		/// <summary>
		/// Opens connection.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Open()
		{
			if (!_port.IsOpen())
			{
				try 
				{
					_port.Open();
				}
				catch (Exception e) 
				{
					if(Error != null) 
					{
						Error(this, new ErrorEventArgs(e));
					}
					throw new ApplicationException("Port open failed", e);
				}
			}
		}

		/// <summary>
		/// Closes Connection.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Close()
		{
			if(_port.IsOpen())
			{
				_port.Close();
			}
		}

		/// <summary>
		/// Returns the type of connection.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.DebuggerStepThrough]
		public ConnectionTypes Type()
		{
			return ConnectionTypes.Parallel;
		}

		/// <summary>
		/// Causes connection to abort its operations currently being executed.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Abort()
		{
			// Checked only at the start of each block, so the block in progress still completes.
			_abort = true;
		}
		 
		/// <summary>
		/// Sends data.
		/// </summary>
		/// <param name="dataToSend"></param>
		[System.Diagnostics.DebuggerStepThrough]
		public void Send(byte[] dataToSend) 
		{									
			try 
			{
				// A busy port raises Error and the new send is not started.
				if (_busy || _port.IsBusy())
				{
					if(Error != null) 
					{
						Error(this, new ErrorEventArgs(new PortBusyException()));
					}
					return;
				}					
				_busy = true;
				_abort = false;
				//asynchronous
				SendDelegate send = new SendDelegate(SendA);
				// Runs SendA on a thread-pool thread; Send returns at once and results arrive only
				// through events.
				send.BeginInvoke(dataToSend, new AsyncCallback(this.SendingNotifyCompleted), send);
			}
			catch
			{
				//error value has to be caught or other functionalities might not work
				_busy = false;
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		public void Send(string dataToSend) 
		{			
			Send(System.Text.Encoding.Default.GetBytes(dataToSend));
		}

		/// <summary>
		/// Lets you change connection Settings.
		/// </summary>
		/// <param name="connectionInfo">connectionInfo</param>
		[System.Diagnostics.DebuggerStepThrough]
		public void ChangeSettings(IConnectionInfo connectionInfo)
		{
			if(_port.IsOpen())
			{
				if(Error != null) 
				{
					Error(this, new ErrorEventArgs(new Exception("Settings cannot be changed when port is open")));
				}
				throw new Exception("Settings cannot be changed when port is open");
			}

			// Anything other than ParallelInfo is rejected, including null, before any setting
			// changes.
			if (!(connectionInfo is ParallelInfo))
			{
				if(Error != null) 
				{
					Error(this, new ErrorEventArgs(new Exception("Only SerialInfo is supported by this object")));
				}
				throw new Exception("Only SerialInfo is supported by this object");
			}

			ParallelInfo parallelInfo = (ParallelInfo)connectionInfo;
			_port.Port = parallelInfo.Port;
		}

		/// <summary>
		/// Returns IConnectionInfo object that was passed in ChangeSettings method.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.DebuggerStepThrough]
		public IConnectionInfo GetSettings()
		{
			return new ParallelInfo(_port.Port);
		}
		
		#endregion 

		#region Properties

		public PortStates PortState
		{
			get{ return _port.PortState; }			
		}			

		#endregion 

		#endregion 
       
		/// <summary>
		/// Checks to see if buffer is empty.
		/// </summary>
		/// <returns></returns>
		private bool IsBufferEmpty()
		{
			return _readyToSend;
		}

		/// <summary>
		/// The async SendDelegate method
		/// </summary>
		/// <param name="dataToSend"></param>
		private void SendA(byte[] dataToSend) 
		{						
			_timeOut = false;
			long totalSendBytes	= 0;
			long fileLength		= 0;
			byte[] dataBuffer = null;
			long blockSize		= 0;
			System.IO.MemoryStream fileStream = new System.IO.MemoryStream(dataToSend);

			fileLength = fileStream.Length;		
			try 
			{				
				_busy = true;
								
				do 
				{											
					if(_abort)
					{
						// Reset before throwing so the next send is not aborted straight away.
						_abort = false;
						throw new ApplicationException("Operation aborted");
					}
					try 
					{
						//readyToSend refers to the bufferisempty flag (true until set to false in this SAME method, 
						//makes sense. Anymore read ready to send in comments refers to BufferIsEmpty
						_readyToSend = false;
						
						//set the block size based on current position
						if(fileLength - totalSendBytes > _port.OutBufferSize) 
						{
							blockSize			= _port.OutBufferSize;
							dataBuffer			= new byte[blockSize];
							// The stream is read sequentially, so the block is always taken from
							// the current position.
							fileStream.Read(dataBuffer, 0, (int)blockSize);
						}
						else 
						{
							// Zero-length input still runs one pass and sends an empty block,
							// because the loop test comes after the body.
							blockSize			= fileLength - totalSendBytes;
							dataBuffer			= new byte[blockSize];
							fileStream.Read(dataBuffer, 0, (int)blockSize);
						}	
						
						//send the buffer
						_port.Send(dataBuffer);

						//store the block length sent
						_lastBlockSize = (int)blockSize;
						
						//update the current position
						fileStream.Position = totalSendBytes + blockSize;
						totalSendBytes = fileStream.Position;
												
						lock(this) 
						{
							// Locked write; the DataSent values are cast to int, so inputs above
							// int.MaxValue bytes overflow.
							_bytesSent = (int)fileStream.Position;
						}						
						
						//fire event
						if(DataSent != null) 
						{							
							DataSent(this, new DataSendEventArgs((int)fileLength, _bytesSent));
						}

						//wait until the port is no longer busy
						//OR A TIMER
						_timer.Interval = 10000;
						_timer.Start();
						while (_port.IsBusy() && !_timeOut)
						{
							Thread.Sleep(15);							
						}
						if (_timeOut)
						{
							if(Error != null) 
							{
								Error(this, new ErrorEventArgs(new Exception("Time out")));
							}							
							// A timeout ends the whole send after one Error, and the finally block
							// clears _busy.
							return;
						}
					}
					catch (Exception e) 
					{
						if(Error != null) 
						{
							Error(this, new ErrorEventArgs(e));
						}
						// Any block failure is reported once and ends the send without rethrowing,
						// so the caller never sees an exception.
						return;
					}
				} 
				while (totalSendBytes < fileStream.Length);
			}
			catch (Exception e)
			{
				if(Error != null) 
				{
					Error(this, new ErrorEventArgs(e));
				}
				return;
			}
			finally
			{
				_busy = false;
				_timer.Enabled = false;
			}
		}


		/// <summary>
		/// The port is ready to send again.
		/// </summary>
		private void _port_ReadyToSend(object sender, System.EventArgs e)
		{
			_readyToSend = true;
		}

		/// <summary>
		/// Passes received data on to the subscribers.
		/// </summary>
		private void _port_DataReceive(object sender, DataReceiveEventArgs e)
		{	
			if (DataReceive != null)
			{
				DataReceive(this, e);
			}
		}

		/// <summary>
		/// A timer elapsed and fired this event.
		/// </summary>
		private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Runs on a timer thread; SendA polls this flag every 15 ms.
			_timeOut = true;
			_timer.Stop();
		}
		
		
		private delegate void SendDelegate(byte[] dataToSend);

		private void SendingNotifyCompleted( IAsyncResult ar )
		{
			((SendDelegate)ar.AsyncState).EndInvoke(ar);
		}
		
		private void _port_PortOpen(object sender, System.EventArgs e)
		{
			if(PortOpen != null)
			{
				PortOpen(this, new EventArgs());
			}
		}

		private void _port_PortClose(object sender, System.EventArgs e)
		{
			if(PortClose != null)
			{
				PortClose(this, new EventArgs());
			}
		}

	}
}
