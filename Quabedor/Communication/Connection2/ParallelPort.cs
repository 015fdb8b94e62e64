using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Security;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// Wraps a handle from CreateFile; IsOpen means only that the handle is non-zero.
	/// </summary>
	internal class ParallelPort : IParallelPort
	{
		private System.EventHandler _readyToSendHandler;

		// IPort "Send Success" event 		
		public event System.EventHandler	ReadyToSend
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{ _readyToSendHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {_readyToSendHandler -= value; }			
		}

		private int _inBufferSize	= 1024;
		private int _outBufferSize	= 1024;
		private string _port;
		private bool _isBusy = false;
		/// <summary>
		/// Zero doubles as the closed marker, so Close must reset it for Open to succeed again.
		/// </summary>
		private IntPtr _parallelHandle = IntPtr.Zero;	
		private PortStates _portState = PortStates.Closed;

		//the parallel port assumes that the port is only opened within the 
		//method send and is closed as soon as the send is over
		internal ParallelPort(string port)
		{			
			_port = port;
		}

		public string Port
		{
			get{ return _port; }
			set{ _port = value; }
		}

		public event DataReceiveHandler DataReceive;
		public event PortOpenHandler PortOpen;
		public event PortCloseHandler PortClose;
		public event ErrorHandler Error;
		
		#region IPort Members

		public void Open()
		{
			// A second Open without Close throws rather than leaking the existing handle.
			if (_parallelHandle != IntPtr.Zero)
			{
				throw new ParallelPortException("Port is already open", 0);
			}
			try
			{
				_parallelHandle = NativeMethods.CreateFile(_port,
					GenericAccess.Read | GenericAccess.Write,
					FileShare.None, 
					new IntPtr(0),
					FileMode.Open,
					0x80000000U,
					new IntPtr(0));
				// An invalid handle is reset to zero and reported; PortOpen fires only for a
				// usable handle.
				if (_parallelHandle == new IntPtr(-1))
				{
					_parallelHandle = IntPtr.Zero;
					throw new ParallelPortException("Port could not be opened", 0);
				}
				_portState = PortStates.Open;
				if (_parallelHandle != IntPtr.Zero)
				{
					if (PortOpen != null)
					{
						PortOpen(this, new EventArgs());
					}
				}
				
			}
			catch
			{
				throw;
			}
		}

		public void Close()
		{
			//The CloseHandle function invalidates the specified object handle, decrements the 
			//object's handle count, and performs object retention checks. 
			//After the last handle to an object is closed, the object is removed from the system.
			NativeMethods.CloseHandle(_parallelHandle);
			// Reset after CloseHandle so a later Open is not rejected as already open.
			_parallelHandle = IntPtr.Zero;
			_portState = PortStates.Closed;
			
			if (PortClose != null)
			{
				PortClose(this, new EventArgs());
			}
		}

		public void DoEvents() 
		{	
			Thread.Sleep(10);
		}				

		public bool IsOpen() 
		{
			return (_parallelHandle != IntPtr.Zero);
		}

		public bool IsBusy()
		{
			return _isBusy;
		}

		public void Send(string dataToSend) 
		{			
			Send(System.Text.Encoding.Default.GetBytes(dataToSend));
		}

		public void Send(byte[] dataToSend) 
		{
			// The busy flag is not locked, so two threads entering together can both pass this
			// check.
			if (_isBusy)
			{
				throw new PortBusyException("Port is busy");
			}			
			try
			{			
				_isBusy = true;				
				uint lpNumberOfBytesRead = 0;
				System.Threading.NativeOverlapped ovl = new System.Threading.NativeOverlapped();				
				NativeMethods.WriteFile(_parallelHandle, 
					dataToSend, 
					(uint)dataToSend.Length, 
					out lpNumberOfBytesRead, 
					ref ovl);
				if (lpNumberOfBytesRead != (uint)dataToSend.Length)
				{
					throw new ParallelPortException("Write to port failed", 0);
				}
				// The port is closed and reopened after every write, so PortClose and PortOpen
				// fire once per block sent.
				NativeMethods.FlushFileBuffers(_parallelHandle);
				//for some reason the printers don't print when we just wirte onto the port
				//this is to reset the port when it is done writing
				this.Close();
				this.Open();				
			}
			catch
			{
				throw;
			}
			finally
			{
				// Cleared in finally so a failed write does not leave the port stuck busy, and
				// ReadyToSend fires on success and failure alike.
				_isBusy = false;
				//notify observer that the port is open to recieve more information
				OnReadyToSend(this, new EventArgs());
			}
		}

		public int BytesSent
		{
			//we do not have an API to find this out for the parallel port, this is for backwards compatibility
			get{ return 0; }
		}

		public int InBufferSize
		{
			get{ return _inBufferSize; }
			set{ _inBufferSize = value; }
		}
		
		public int OutBufferSize
		{
			get{ return _outBufferSize; }
			set{ _outBufferSize = value; }
		}
		
		public PortStates PortState
		{
			get{ return _portState; }			
		}

		#endregion 

		private void OnReadyToSend(object sender, System.EventArgs e)
		{
			if(_readyToSendHandler != null)
			{
				try 
				{
					// Subscriber exceptions are swallowed so they cannot escape the finally block
					// in Send.
					_readyToSendHandler(sender, e);
				} 
				catch 
				{
				}
			}
		}

	}
}
