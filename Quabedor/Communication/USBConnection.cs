using System;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;

namespace Quabedor.Communication
{
	/// <summary> 
	/// Implementation of the IConnection interface for USB communications
	/// </summary>
	public class USBConnection : IConnection
	{
		private IUSBPort _port = null;
		private bool _busy = false;
		private bool _abort = false;
    /// <summary>
    /// Length of the most recent send. For strings this counts characters, not bytes, and it is
    /// what the DataSent event reports.
    /// </summary>
    private int dataLength = 0;
    private bool _readyToSend = true;
    /// <summary>
    /// Constructor of class USBConnection
    /// </summary>
    /// <param name="VidPid">Vendor ID and Product ID</param>
    /// <param name="CPU">Device CPU Name</param>
    public USBConnection(string VidPid, string CPU)
		{
			// Unlike the serial connection, the port's own DataSent and Error events are forwarded
			// here, because SendA and SendB only hand the whole payload to the port.
			_port = new USBPort(VidPid, CPU);
			_port.ReadyToSend += new EventHandler(_port_ReadyToSend);
			_port.DataReceive += new DataReceiveHandler(_port_DataReceive);
			_port.PortOpen += new PortOpenHandler(_port_PortOpen);
			_port.PortClose += new PortCloseHandler(_port_PortClose);
      _port.DataSent += new EventHandler(_port_DataSent);
      _port.Error += new ErrorHandler(_port_Error);
    }

    /// <summary>
    /// Constructor of class USBConnection
    /// </summary>
    /// <param name="windowsPrinterName">Spooled device name as it appears in windows printers list</param>
    public USBConnection(string windowsPrinterName)
    {

      _port = new USBPort(windowsPrinterName);
      _port.ReadyToSend += new EventHandler(_port_ReadyToSend);
      _port.DataReceive += new DataReceiveHandler(_port_DataReceive);
      _port.PortOpen += new PortOpenHandler(_port_PortOpen);
      _port.PortClose += new PortCloseHandler(_port_PortClose);
      _port.DataSent += new EventHandler(_port_DataSent);
      _port.Error += new ErrorHandler(_port_Error);
    }

    /// <summary>
    /// Sets regular expression to stop read-commands when encoutring patterns defined (Only for COMM port implementation)
    /// </summary>
    public string ResponsePattern
    {
      // The setters cast to USBPort, so they only work when _port is the USBPort created by the
      // constructors.
      set { ((USBPort)_port).ResponsePattern = value; }
    }

    /// <summary>
    /// Send sichannel response timeout
    /// </summary>
    /// <value>Enter the time the interface can take for data from the time its sent till confirmation is received</value>
    public int SendTimeout
    {
      set { ((USBPort)_port).SendTimeout = value; }
    }

    /// <summary>
    /// Receive start timeout (Only for COMM port implementation)
    /// </summary>
    /// <value>Specifies the time for the read actions to start if no data was received yet</value>
    public int ReceiveStartTimeout
    {
      set { ((USBPort)_port).ReceiveStartTimeout = value; }
    }

    /// <summary>
    /// Receive interval timeout (Only for COMM port implementation)
    /// </summary>
    /// <value>Specifies the time for the read actions to stop when no data is received (data stream ends)</value>
    public int ReceiveIntervalTimeout
    {
      set { ((USBPort)_port).ReceiveIntervalTimeout = value; }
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
			return ConnectionTypes.USB;
		}

		/// <summary>
		/// Aborts any ongoing send operation.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public void Abort()
		{
			_abort = true;
		}

		/// <summary>
		/// Sends data asynchronously to the port.
		/// </summary>
		/// <param name="dataToSend">Data to send to port.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public void Send(byte[] dataToSend)
		{
			try
			{
				if (_abort)
				{
					_abort = false;
					// The abort flag is only checked here, before a send starts, and the message
					// is passed as a raw resource key, not looked up through Globals.GetString.
					throw new ApplicationException("NetworkConnection_Send_OperationAborted");
				}
				if (_busy || _port.IsBusy())
				{
					if (this.Error != null)
					{
						this.Error(this, new ErrorEventArgs(new PortBusyException()));
					}
					return;
				}
				// The flag is cleared when the background send has completed, so IsBusy reports
				// the send while it is running.
				_busy = true;

				SendDelegateByteArray s = new SendDelegateByteArray(this.SendB);
				// SendB runs on a thread pool thread; errors come back only as Error events from
				// SendB or from the port.
				s.BeginInvoke(dataToSend, new AsyncCallback(this.SendingNotifyCompleted), s);
			}
			catch(Exception ex)
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(ex));
				}
			}
		}

		/// <summary>
		/// Sends the string asynchronously to the port.
		/// </summary>
		/// <param name="dataToSend">Data to send to port.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public void Send(string dataToSend)
		{
			
			try
			{
				if (_abort)
				{
					_abort = false;
					// Same abort check as the byte overload: the flag is cleared and the raw key
					// is used as the exception message.
					throw new ApplicationException("NetworkConnection_Send_OperationAborted");
				}
				if (_busy || _port.IsBusy())
				{
					if (this.Error != null)
					{
						this.Error(this, new ErrorEventArgs(new PortBusyException()));
					}
					return;
				}
				_busy = true;

				SendDelegateString s = new SendDelegateString(this.SendA);
				s.BeginInvoke(dataToSend, new AsyncCallback(this.SendingNotifyCompleted), s);
			}
			catch(Exception ex)
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(ex));
				}
			}
		}

    /// <summary>
    /// Sends string request synchronously
    /// </summary>
    /// <param name="dataToSend"></param>
    [System.Diagnostics.DebuggerStepThrough]
    public void SendA(string dataToSend)
    {
      // Sends the whole string in one call with no splitting into blocks; progress is reported by
      // the port's DataSent event through _port_DataSent.
      try
      {
        _readyToSend = false;
        // Counts characters; once the port encodes the string, the number of bytes sent can
        // differ.
        dataLength = dataToSend.Length;
        _port.Send(dataToSend);
      }
      catch (Exception ex)
      {
        if (this.Error != null)
        {
          this.Error(this, new ErrorEventArgs(ex));
        }
      }
    }

    /// <summary>
    /// Sends Byte[] request synchronously
    /// </summary>
    /// <param name="dataToSend"></param>
    [System.Diagnostics.DebuggerStepThrough]
    public void SendB(byte[] dataToSend)
    {
      try
      {
        _readyToSend = false;
        dataLength = dataToSend.Length;
        _port.Send(dataToSend);
      }
      catch (Exception ex)
      {
        if (this.Error != null)
        {
          this.Error(this, new ErrorEventArgs(ex));
        }
      }
    }

    /// <summary>
		/// Changes the port settings.  
		/// </summary>
		/// <remarks>Throws an exception if the port is open.</remarks>
		/// <param name="connectionInfo"></param>
		[System.Diagnostics.DebuggerStepThrough]
		public void ChangeSettings(IConnectionInfo connectionInfo)
		{
			if (_port.IsOpen())
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"))));
				}
				throw new Exception(Globals.GetString("NetworkCOnnection_ChangeSettings_PortOpenSettingsCannotBeChanged"));
			}

			// Only USBInfo is accepted; only VidPid and CPU are copied to the port.
			if (!(connectionInfo is USBInfo))
			{
				if (this.Error != null)
				{
					this.Error(this, new ErrorEventArgs(new Exception(Globals.GetString("USBConnection_ChangeSettings_OnlyUSBInfoSupported"))));
				}
				throw new Exception(Globals.GetString("USBConnection_ChangeSettings_OnlyUSBInfoSupported"));
			}
			USBInfo info = (USBInfo)connectionInfo;

			_port.VidPid = info.VidPid;
			_port.CPU = info.CPU;
		}

		/// <summary>
		/// Returns the port settings.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public IConnectionInfo GetSettings()
		{
			return new USBInfo(_port.VidPid, _port.CPU);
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

    #region Events
    private void _port_DataSent(object sender, EventArgs e)
    {
      if (this.DataSent != null)
        this.DataSent(this, new DataSendEventArgs(dataLength, dataLength));
    }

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

    private delegate void SendDelegateByteArray(byte[] dataToSend);
    private delegate void SendDelegateString(string dataToSend);

    private void SendingNotifyCompleted(IAsyncResult ar)
		{
			_busy = false;
			if (ar.AsyncState is SendDelegateByteArray)
				((SendDelegateByteArray)ar.AsyncState).EndInvoke(ar);
			else if (ar.AsyncState is SendDelegateString)
				((SendDelegateString)ar.AsyncState).EndInvoke(ar);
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

    private void _port_Error(object sender, ErrorEventArgs e)
    {
      if (this.Error != null)
      {
        this.Error(this, e);
      }
    }
    #endregion
  }
}
