/*
 * Wraps a USBPort, opened either by a VidPid/CPU pair or by a Windows printer name, and re-raises
 * the port's open, close, sent, receive and error events with this connection as sender. Send
 * returns at once: it starts SendA with BeginInvoke, SendA hands the bytes to the port's blocking
 * send, and SendingNotifyCompleted clears the busy flag when SendA returns. Errors on the send
 * path reach callers only through the Error event, while Open and ChangeSettings both raise Error
 * and throw.
 */
using System;
using Quabedor.Shared;

namespace Quabedor.Communication.Connection2
{
	public class USBConnection: IConnection
	{
		/// <summary>
		/// Set by Send before the asynchronous send starts and cleared in SendingNotifyCompleted,
		/// so together with the port's own flag a second Send is refused while one is pending.
		/// </summary>
		private bool _busy;
		/// <summary>
		/// One-shot flag: Abort sets it, and the next Send clears it and reports "Operation
		/// aborted" through Error instead of sending; a send already running is not stopped.
		/// </summary>
		private bool _abort;
		/// <summary>
		/// Copied onto the port in SendA just before each send; the port treats 0 as "use its fixed
		/// defaults".
		/// </summary>
		private int _timeout;
		private int dataLength;

		/// <summary>
		/// Cleared when SendA starts and set again when the port raises ReadyToSend, which it does
		/// at the end of every send attempt.
		/// </summary>
		private bool _readyToSend = true;
		/// <summary>
		/// Both constructors create a USBPort, which is what the casts in the property setters and
		/// SendA rely on.
		/// </summary>
		private IUSBPort _port;

		public USBConnection(string VidPid, string CPU)
		{
			_port = new USBPort(VidPid, CPU);
			_port.ReadyToSend += new EventHandler(_port_ReadyToSend);
			_port.DataReceive += new DataReceiveHandler(_port_DataReceive);
			_port.PortOpen += new PortOpenHandler(_port_PortOpen);
			_port.PortClose += new PortCloseHandler(_port_PortClose);
			_port.DataSent  += new System.EventHandler(_port_DataSent);
			_port.Error += new ErrorHandler(_port_Error);
		}

		public USBConnection(string windowsPrinterName)
		{
			_port = new USBPort(windowsPrinterName);
			_port.ReadyToSend += new EventHandler(_port_ReadyToSend);
			_port.DataReceive += new DataReceiveHandler(_port_DataReceive);
			_port.PortOpen += new PortOpenHandler(_port_PortOpen);
			_port.PortClose += new PortCloseHandler(_port_PortClose);
			_port.DataSent += new System.EventHandler(_port_DataSent);
			_port.Error += new ErrorHandler(_port_Error);
		}

		/// <summary>
		/// Only stored here; it reaches the port on the next SendA.
		/// </summary>
		public int TimeOut
		{
			set{ _timeout = value;}
		}

		#region IPublicPort Interface
		public string ResponsePattern
		{
			// The port passes the pattern to its query only when it is not empty.
			set {((USBPort)_port).ResponsePattern = value;}
		}
		#endregion

		public int SendTimeout
		{
			set { ((USBPort)_port).SendTimeout = value;}
		}

		public int ReceiveStartTimeout
		{
			set { ((USBPort)_port).ReceiveStartTimeout = value;}
		}

		public int ReceiveIntervalTimeout
		{
			set { ((USBPort)_port).ReceiveIntervalTimeout = value;}
		}
		#region Events

		public event DataReceiveHandler DataReceive;
		public event ErrorHandler Error;
		public event DataSendHandler DataSent;
		public event PortOpenHandler PortOpen;
		public event PortCloseHandler PortClose;

		#endregion

		#region Methods
		public bool IsBusy()
		{
			if (_busy || _port.IsBusy())
				return true;

			return false;
		}

		public bool IsOpen()
		{
			return _port.IsOpen();
		}

		/// <summary>
		/// Does nothing if already open; on failure the port's own Error is forwarded and then
		/// raised again here, so subscribers see two reports before the ApplicationException.
		/// </summary>
		public void Open() 
		{
			if (_port.IsOpen()== false)
			{
				try
				{
					_port.Open();
				}
				catch(Exception e)
				{
					if (Error != null)
							Error(this, new ErrorEventArgs(e));

					throw new ApplicationException("Port open failed", e);
				}
			}
		}

		public void Close() 
		{
			if(_port.IsOpen())
				_port.Close();
		}

		public ConnectionTypes Type()
		{	
			return ConnectionTypes.USB;
		}

		public void Abort()
		{
			_abort = true;
		}

		public void Send(string dataToSend)
		{
			Send(System.Text.Encoding.Default.GetBytes(dataToSend));
		}

		private delegate void SendDelegateByteArray(byte[] dataToSend);
		private delegate void SendDelegateString(string dataToSend);
		/// <summary>
		/// Never throws to the caller: a busy or aborted state is reported through Error and the
		/// data is dropped.
		/// </summary>
		public void Send(byte[] dataToSend)
		{
			try
			{
				if (_abort)
				{
					_abort = false;
					throw new ApplicationException("Operation aborted");
				}

				if (_busy || _port.IsBusy())
				{
					if (Error != null)
						Error(this, new ErrorEventArgs(new PortBusyException()));
					return;
				}

				_busy = true;
				SendDelegateByteArray send = new SendDelegateByteArray(this.SendA);
				// The delegate travels as the async state so SendingNotifyCompleted can call
				// EndInvoke on it.
				send.BeginInvoke(dataToSend, new AsyncCallback(this.SendingNotifyCompleted), send);
			}
			catch(Exception e)
			{
				if (Error != null)
					Error(this, new ErrorEventArgs(e));	
			}
		}

		/// <summary>
		/// Runs on the asynchronous call; when the port's Send fails it raises Error and rethrows,
		/// and the catch here raises Error a second time.
		/// </summary>
		public void SendA(byte[] dataToSend)
		{
			try
			{
				_readyToSend = false;
				// Kept for the DataSent event, which reports this byte count as both the sent
				// and the total amount.
				dataLength = dataToSend.Length;
				((USBPort)_port).Timeout = _timeout;
				_port.Send(dataToSend);
			}
			catch(Exception e)
			{
				if (Error != null)
					Error(this, new ErrorEventArgs(e));
			}
		}

		/// <summary>
		/// Settings may only change while closed and only from a USBInfo; each violation raises
		/// Error and then throws.
		/// </summary>
		public void ChangeSettings(IConnectionInfo connectionInfo)
		{
			if (_port.IsOpen())
			{
				if (Error != null)
					Error(this, new ErrorEventArgs(new Exception("Settings cannot be changed when port is open")));

				throw new Exception("Settings cannot be changed when port is open");
			}

			if ((connectionInfo is USBInfo)==false)
			{
				if (Error != null)
					Error(this, new ErrorEventArgs(new Exception("Only USBInfo is supported by this object")));

				throw new Exception("Only USBInfo is supported by this object");
			}

			USBInfo usbInfo = (USBInfo) connectionInfo;

			_port.VidPid = usbInfo.VidPid;
			_port.CPU = usbInfo.CPU;
			// A non-empty printer name makes the port's Open skip the VidPid/CPU lookup.
			_port.WindowsPrinterName = usbInfo.WindowsPrinterName;
		}

		public IConnectionInfo GetSettings()
		{
			// The printer name may be one that the port's Open resolved from VidPid and CPU.
			USBInfo usbInfo = new USBInfo(_port.WindowsPrinterName);
			usbInfo.VidPid = _port.VidPid;
			usbInfo.CPU = _port.CPU;

			return usbInfo;
		}
		#endregion

		#region Pulic Properties
		public PortStates PortState
		{
			get {return _port.PortState;}
		}
		#endregion

		#region Private Methods

		private bool IsBufferEmpty() 
		{
			return _readyToSend;
		}

		private void _port_DataSent(object sender, EventArgs e)
		{
			if (DataSent !=null)
				DataSent(this, new DataSendEventArgs(dataLength, dataLength));
		}

		private void _port_ReadyToSend(object sender, EventArgs e) 
		{
			_readyToSend = true;
		}


		private void _port_DataReceive(object sender, DataReceiveEventArgs e)
		{
			if (DataReceive !=null)
				DataReceive(this, e);
		}



		private void SendingNotifyCompleted(IAsyncResult ar)
		{
			// Cleared before EndInvoke; SendA catches its own exceptions, so EndInvoke has none to
			// rethrow.
			_busy = false;
			((SendDelegateByteArray)ar.AsyncState).EndInvoke(ar);
		}

		private void _port_PortOpen(object sender, EventArgs e)
		{
			if (PortOpen !=null)
				PortOpen(this, new EventArgs());
		}

		private void _port_PortClose(object sender, EventArgs e)
		{
			if (PortClose !=null)
				PortClose(this, new EventArgs());
		}


		private void _port_Error(object sender, ErrorEventArgs e)
		{
			if (Error !=null)
				Error(this, e);

		}


		#endregion



	}
}
