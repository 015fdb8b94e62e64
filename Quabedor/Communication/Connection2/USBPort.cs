/*
 * Sends bytes to a printer as a DriverAutomationLibrary query and reports the printer's reply
 * through DataReceive. Open resolves the Windows printer name, looking it up by VidPid and CPU
 * with UsbRegPrinter when none is set, fails if print jobs are queued, and marks the port open;
 * Close only clears flags and raises PortClose. Send is synchronous: it claims the busy flag under
 * a lock, starts the query, polls every 50 ms until the printer answers, the query fails or the
 * port is closed, then raises DataReceive and finally ReadyToSend.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Communication.FileTransfers;

namespace Quabedor.Communication.Connection2
{
	public class USBPort : IUSBPort, IPort
	{

		private BooleanSwitch _coreUSBPort = new BooleanSwitch("USBPortSwitch", "Debug usb communication");
		private int _inBufferSize = 102400;
		private int _outBufferSize = 102400;
		private string _VidPid;
		private string _CPU;
		private string _windowsPrinterName;
		private bool _isBusy;
		/// <summary>
		/// Send's polling loop watches this, so Close from another thread ends a wait within about
		/// one poll and suppresses DataReceive.
		/// </summary>
		private bool _open;
		private int _timeout;
		/// <summary>
		/// Guards only the check-and-set of _isBusy; the flag is cleared outside the lock in Send's
		/// finally block.
		/// </summary>
		private readonly object _sendLock = new object();

		public USBPort(string windowsPrinterName)
			:this()
		{
			_windowsPrinterName = windowsPrinterName;
			ResponsePattern = string.Empty;
		}

		public USBPort(string VidPid, string CPU)
			:this()
		{
			_VidPid = VidPid;
			_CPU = CPU;
			ResponsePattern = string.Empty;
		}

		public USBPort()
		{
			AttachEvents();
			// -1 means "not set", so Send keeps the timeouts chosen from _timeout.
			SendTimeout = -1;
			ReceiveStartTimeout = -1;
			ReceiveIntervalTimeout = -1;
			ResponsePattern = string.Empty;
		}

		public int SendTimeout
		{
			get;set;
		}

		public int ReceiveStartTimeout
		{
			get;set;
		}

		public int ReceiveIntervalTimeout
		{
			get;set;
		}

		public string ResponsePattern
		{
			get;set;
		}

		public event EventHandler DataSent;

		public string VidPid
		{
			get {return _VidPid;}
			set {_VidPid = value;}
		}

		public string CPU
		{
			get{return _CPU;}
			set{_CPU = value;}
		}

		public string WindowsPrinterName
		{
			get{return _windowsPrinterName;}
			set{_windowsPrinterName = value;}
		}

		public event DataReceiveHandler DataReceive;
		public event ErrorHandler Error;
		public event PortOpenHandler PortOpen;
		public event PortCloseHandler PortClose;

		public event EventHandler ReadyToSend;

		public void Open()
		{
			// Cleared first so that any failure below leaves the port closed.
			_open = false;

			try
			{
				if (string.IsNullOrEmpty(_windowsPrinterName))
				{
					UsbRegPrinter regPrinter = new UsbRegPrinter();
					if (regPrinter.IsConnected(_VidPid, _CPU) ==false)
					{
						throw new Exception("Printer is not connected");
					}
			
					// The resolved name is kept, so later Opens skip the lookup until the name is
					// changed.
					_windowsPrinterName = regPrinter.GetUsbPrinter(_VidPid, _CPU);
				}

				PrinterJob printerJob = new PrinterJob(_windowsPrinterName);
				if (printerJob.PrintJobsExist())
				{
					throw new Exception(string.Format("Remove print jobs from 'Printers and Faxes',{0}.", _windowsPrinterName));
				}

				// This Printer object is not kept; Send initializes its own on every call.
				DriverAutomationLibrary.Printer printer = new DriverAutomationLibrary.Printer();
				printer.Initialize(_windowsPrinterName);

				_open = true;
				if (PortOpen !=null)
					PortOpen(this, new EventArgs());
			}
			catch(Exception e)
			{
				if (Error !=null)
					Error(this, new ErrorEventArgs(e));

				// The message embeds the full text of the inner exception, after Error has already
				// been raised with it.
				throw new Exception(string.Format("USB Port failed to open.  {0}", e.ToString()), e);
			}

		}

		/// <summary>
		/// Does not touch the printer; it clears the flags, raises PortClose and then waits 60 ms.
		/// </summary>
		public void Close()
		{
			_isBusy = false;
			_open = false;

			if (PortClose != null)
				PortClose(this, new EventArgs());

			Thread.Sleep(60);
		}

		public void DoEvents()
		{
			Thread.Sleep(10);
		}

		public bool IsOpen()
		{
			return _open ;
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
			string response = string.Empty;
			lock (_sendLock)
			{
				if (_isBusy)
					throw new PortBusyException("Port is busy");

				_isBusy = true;
			}
			try
			{
				DriverAutomationLibrary.Printer printer = new DriverAutomationLibrary.Printer();
				printer.Initialize(_windowsPrinterName);

				DriverAutomationLibrary.QueryCommand queryCommand = new  DriverAutomationLibrary.QueryCommand();
				queryCommand.Binary = dataToSend;
				// When the printer port reports disconnected no query is sent, and the response
				// stays empty.
				if (!printer.Port.IsDisconnected)
				{
					// For example, _timeout 0 with SendTimeout 5000 gives send 5000 and both
					// receive timeouts 1500; _timeout 3000 with all properties at -1 gives 3000
					// for all three.
					if (_timeout != 0)
					{
						queryCommand.SendTimeout = _timeout;
						queryCommand.ReceiveStartTimeout = _timeout;
						queryCommand.ReceiveIntervalTimeout = _timeout;
					}
					else
					{
						queryCommand.SendTimeout = 2000;
						queryCommand.ReceiveStartTimeout = 1500;
						queryCommand.ReceiveIntervalTimeout = 1500;
					}
					// Timeouts set on the port or its connection (-1 when unset) take their place.
					if (SendTimeout >= 0)
						queryCommand.SendTimeout = SendTimeout;
					if (ReceiveStartTimeout >= 0)
						queryCommand.ReceiveStartTimeout = ReceiveStartTimeout;
					if (ReceiveIntervalTimeout >= 0)
						queryCommand.ReceiveIntervalTimeout = ReceiveIntervalTimeout;


					if (ResponsePattern != string.Empty)
						queryCommand.ResponsePattern = ResponsePattern;

					int queryIndex = printer.Port.StartQuery(queryCommand);

					// Raised as soon as the query starts, before any reply arrives.
					if (this.DataSent != null)
						DataSent(this, new EventArgs());

					// A negative index means no query was started, so there is nothing to wait for
					// and the response stays empty.
					if(queryIndex >= 0)
					{
						DriverAutomationLibrary.QueryResponse response1 = null;
						do
						{
							Thread.Sleep(50);
							response1 = printer.Port.GetQueryResponse(queryIndex);
						} while (response1.Failed == false && response1.Responded == false && _open == true);

						// The reply text is kept only if the port is still open and the printer
						// answered without failure; otherwise the response stays empty.
						if (_open)
						{
							if (response1.Responded)
							{
								if (response1.Failed == false)
								{
									response = response1.Text;
								}
							}
						}
					}
				}
				
				// Raised whenever the port is still open, so timeouts, failures and a disconnected
				// printer all reach listeners as an empty byte array.
				if (_open)
				{
					if (DataReceive != null)
					{
						byte[] data = System.Text.Encoding.Default.GetBytes(response);
						DataReceive(this, new DataReceiveEventArgs(data));
					}
				}
			}
			catch(Exception e)
			{
				if (Error != null)
					Error(this, new ErrorEventArgs(e));
				throw;
			}
			finally
			{
				// Runs for every attempt that got past the busy check; ReadyToSend is raised
				// before _isBusy is cleared.
				OnReadyToSend(this, new EventArgs());
				_isBusy = false;
			}
		}

		public int InBufferSize
		{
			get{return _inBufferSize;}
			set{_inBufferSize = value;}
		}

		public int OutBufferSize
		{
			get {return _outBufferSize;}
			set{_outBufferSize = value;}
		}

		public PortStates PortState
		{
			// Always reports Closed, whatever _open holds.
			get {return PortStates.Closed;}
		}

		#region Events

		/// <summary>
		/// Exceptions thrown by ReadyToSend handlers are swallowed, so they cannot replace the
		/// send's own result or keep the busy flag from being cleared.
		/// </summary>
		private void OnReadyToSend(object sender, EventArgs e)
		{
			if (ReadyToSend != null)
			{
				try
				{
					ReadyToSend(sender, e);
				}
				catch
				{ }
			}
		}

		private void DetachEvents()
		{
		}

		private void AttachEvents()
		{
		}

		#endregion

		public int Timeout
		{
			// 0 makes Send use its fixed 2000/1500/1500 ms timeouts.
			set{_timeout = value;}
		}

	}
}
