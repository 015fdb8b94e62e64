/*
 * Probes one serial port for a device by running a scan engine on its own thread and turning each
 * engine result into connection settings for subscribers. A constructor builds the engine for the
 * port, subscribes to its result and progress events, and fills a list of setting combinations.
 * Run starts the scan, Break stops it, and Dispose unsubscribes and releases the engine, so
 * Dispose must come last. A result's comma-separated settings are parsed into a
 * ConnectedEventArgs, checked against fixed test values when the second constructor supplied them,
 * and raised to each handler asynchronously with its own copy; progress is forwarded the same way.
 */
using System;
using System.IO.Ports;
using Quabedor.Shared;
using System.Collections;
using System.Threading;

namespace Quabedor.SerialAutoConnect
{
	public class AutoConnect
	{
		//define async eventhandler delegate
		public event ConnectedEventHandler ConnectedEvent;
		public event ProgressEventHandler ProgressEvent;

		/// <summary>
		/// Baud rates run from highest to lowest. These arrays are read only when a constructor
		/// fills the settings list, so later property changes do not alter that list.
		/// </summary>
		private string[] _baudrates = new string[] {"115200","57600","38400","19200","9600","4800","2400"};
		private string[] _databits = new string[] {"7","8"};
		private string[] _stopbits = new string[] {"1","2"};
		private string[] _parity = new string[] {"NONE","EVEN","ODD","MARK","SPACE"};
		/// <summary>
		/// The result handler parses the text after the first three characters as the port number,
		/// so "com12" gives 12.
		/// </summary>
		private string _comport = "com1";

		private FensanorScanEngine _sacObj;
	    private Thread _scanThread;
		private ArrayList _settings;

		/// <summary>
		/// These stay empty unless the test-port constructor sets them. A non-empty baud rate makes
		/// the result handler accept only settings equal to these four values.
		/// </summary>
		private string _testBaudrate = "";
		private string _testDatabits = "";
		private string _testStopbits = "";
		private string _testParity = "";

		//Serial port
		public AutoConnect(  string comport, SerialSupport serialparams)
		{
			_comport = comport;

			_sacObj = new FensanorScanEngine(_comport, new CommStudio.Connections.SerialConnection());
			_sacObj.ScanResultEvent += new ScanResultEventHandler(_sacObj_ScanResultEvent);	
			_sacObj.ProgressEvent +=new ProgressEventHandler(_sacObj_ProgressEvent);
			_settings = new ArrayList();

			this.Baudrates = _baudrates;
			// With the default arrays this adds 7 baud rates × 5 parities × 2 data bits × 2 stop
			// bits = 140 entries.
			FillPrinterSettingsList(_settings);
		}

		//constructor for test port
					  
		/// <summary>
		/// Constructor that takes com port with serial configuration as parameters
		/// </summary>
		/// <param name="comport"></param>
		/// <param name="baudrate"></param>
		/// <param name="databits"></param>
		/// <param name="stopbits"></param>
		/// <param name="parity"></param>
		public AutoConnect(  string comport, string baudrate, string databits, string stopbits, string parity)
		{
			_comport = comport;

			_sacObj = new FensanorScanEngine(_comport, baudrate, databits, stopbits, parity, new CommStudio.Connections.SerialConnection());
			_sacObj.ScanResultEvent += new ScanResultEventHandler(_sacObj_ScanResultEvent);	
			_sacObj.ProgressEvent +=new ProgressEventHandler(_sacObj_ProgressEvent);
			_settings = new ArrayList();
			// The list comes from the default arrays, since this constructor does not replace
			// them.
			FillPrinterSettingsList(_settings);

			_testBaudrate = baudrate;
			_testDatabits = databits;
			_testStopbits = stopbits;
			_testParity = parity;
		}


		/// <summary>
		/// Stops the scan before detaching both handlers, so a late result is not forwarded while
		/// the engine is torn down.
		/// </summary>
		public void Dispose()
		{
			Break();
			// Removing a newly created delegate works because delegates for the same method and
			// target compare equal.
			_sacObj.ScanResultEvent -= new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent -= new ProgressEventHandler(_sacObj_ProgressEvent);
			_sacObj.Dispose();
			_sacObj = null;
		}

		#region PROPERTIES

		/// <summary>
		/// Gets and sets the baudrates to scan
		/// </summary>
		public string[] Baudrates
		{
			get{return _baudrates;}
			set{_baudrates = value;}
		}


		/// <summary>
		/// Gets and sets the databits to scan
		/// </summary>
		public string[] Databits
		{
			get{return _databits;}
			set{_databits = value;}
		}


		/// <summary>
		/// Gets and sets the stopbits to scan
		/// </summary>
		public string[] Stopbits
		{
			get{return _stopbits;}
			set{_stopbits = value;}
		}


		/// <summary>
		/// Gets and sets the parity values to scan
		/// </summary>
		public string[] Parity
		{
			get{return _parity;}
			set{_parity = value;}
		}


		/// <summary>
		/// Gets the comport to scan on
		/// </summary>
		public string Comport
		{
			get{return _comport;}
		}
		#endregion PROPERTIES

		
		/// <summary>
		/// Each call creates and starts a new foreground thread. That thread keeps the process
		/// alive until the engine's Scan returns.
		/// </summary>
		public void Run()
		{
		    _scanThread = new Thread(_sacObj.Scan) {Name = "Serial AutoConnect"};
		    _scanThread.Start();
		}


		/// <summary>
		/// Nesting order sets list order: baud rate varies slowest and stop bits fastest. The first
		/// entries are 115200/NONE/7/1, 115200/NONE/7/2 and 115200/NONE/8/1, each stored as a
		/// four-string array of baud, parity, data bits and stop bits.
		/// </summary>
		private void FillPrinterSettingsList(ArrayList optionSetList)
		{
			foreach (string baudrate in _baudrates) 
			{
				foreach (string parity in _parity) 
				{
					foreach (string databit in _databits) 
					{
						foreach (string stopbit in _stopbits) 
						{
							string[] s = {baudrate, parity, databit, stopbit};
							optionSetList.Add(s);
						}
					}
				}
			}
		}


		private string FormatPrinterSetupCommand(string[] settings)
		{
			// Placeholders take settings[0] as baud, [1] as parity, [2] as character length and
			// [3] as stop bits, matching the list entry order. The script writes its lines to a
			// temporary file, applies it with SETUP and deletes it. The flow-control lines are
			// fixed: RTS/CTS and ENQ/ACK are disabled and XON/XOFF is enabled both ways.
			string bd = @"
OPEN""tmp:X.SUP""FOR OUTPUT AS #78
PRINT#78,""SER-COM,UART1,BAUDRATE,{0}""
PRINT#78,""SER-COM,UART1,CHAR LENGTH,{2}""
PRINT#78,""SER-COM,UART1,PARITY,{1}""
PRINT#78,""SER-COM,UART1,STOPBITS,{3}""
PRINT#78,""SER-COM,UART1,FLOWCONTROL,RTS/CTS,DISABLE""
PRINT#78,""SER-COM,UART1,FLOWCONTROL,ENQ/ACK,DISABLE""
PRINT#78,""SER-COM,UART1,FLOWCONTROL,XON/XOFF,DATA TO HOST,ENABLE""
PRINT#78,""SER-COM,UART1,FLOWCONTROL,XON/XOFF,DATA FROM HOST,ENABLE""
PRINT#78,""SER-COM,UART1,NEW LINE,CR/LF""
CLOSE78
SETUP""tmp:X.SUP""
KILL""tmp:X.SUP""
";

			// The string array serves as the format arguments, so an array with fewer than four
			// elements throws FormatException.
			return String.Format(bd, settings);
		}


		/// <summary>
		/// Result fields, comma-separated: 0 baud, 1 parity, 2 data bits, 3 stop bits, 4 onward
		/// flow-control fields. How those fields are read depends on the firmware prefix. Any
		/// exception, such as a short field array or a bad port name, is raised as a result that
		/// is not connected, carrying the exception message.
		/// </summary>
		private void _sacObj_ScanResultEvent(object sender, ScanResultEventArgs e)		
		{
		    const string s = ",";
		    try
			{
				ConnectedEventArgs res = new ConnectedEventArgs();
				// An index of -1 or lower means no setting got a device response, and the engine's
				// response text becomes the error message.
				if (e.LastScanResult.ScanSettingsIndex > -1 )
				{
					res.Connected = true;
					res.ConnectionData.CommPort = System.Int32.Parse(_comport.Substring(3));

					// Example: an entry beginning "9600,NONE,8,1" splits into fields 9600, NONE, 8
					// and 1.
					string str = e.LastScanResult.ScanSettings[e.LastScanResult.ScanSettingsIndex];
					string[] strArr = str.Split(s.ToCharArray());
					bool match = true;
					// Parity is compared upper-cased, so a test value of "even" matches "EVEN".
					// The other fields must match exactly, so "09600" fails against "9600". Any
					// mismatch is reported as not connected with an empty error message.
					if (_testBaudrate != "")
					{
						if (strArr[0] != _testBaudrate)
							match = false;
						if (strArr[2] != _testDatabits)
							match = false;
						if (strArr[3] != _testStopbits)
							match = false;
						if (strArr[1] != _testParity.ToUpper())
							match = false;
					}
					if (match)
					{
						res.ConnectionData.BaudRate = System.Int32.Parse(strArr[0]);
						// Unrecognised text leaves the default from ConnectedEventArgs: parity
						// None here, and below data bits Eight and stop bits One.
						switch ( strArr[1] )
						{
							case "NONE":
								res.ConnectionData.Parity = Quabedor.Shared.Parity.None;
								break;
							case "EVEN":
								res.ConnectionData.Parity = Quabedor.Shared.Parity.Even;
								break;
							case "MARK":
								res.ConnectionData.Parity = Quabedor.Shared.Parity.Mark;
								break;

							case "ODD":
								res.ConnectionData.Parity = Quabedor.Shared.Parity.Odd;
								break;

							case "SPACE":
								res.ConnectionData.Parity = Quabedor.Shared.Parity.Space;
								break;
						}

						switch ( strArr[2] )
						{
							case "7":
								res.ConnectionData.DataBits = DataBits.Seven;
								break;

							case "8":
								res.ConnectionData.DataBits = DataBits.Eight;
								break;
						}

						switch ( strArr[3] )
						{
							case "1":
								res.ConnectionData.StopBits = Quabedor.Shared.StopBits.One;
								break;

							case "2":
								res.ConnectionData.StopBits = Quabedor.Shared.StopBits.Two;
								break;
						}

					    // The firmware prefix decides how field 4 is read. For this prefix, a
					    // value that is neither XON nor STANDARD keeps the default flow control,
					    // Both.
					    if (e.LastScanResult.Firmware.StartsWith("IPL"))
						{
							if (strArr[4].StartsWith("XON"))
							{
								res.ConnectionData.FlowControl = FlowControl.Software;
							}
							else if (strArr[4].StartsWith("STANDARD"))
							{
								res.ConnectionData.FlowControl = FlowControl.Hardware;
							}
						}
					    else if (e.LastScanResult.Firmware.StartsWith("DaldeBex"))
					    {
						    if (strArr[4].StartsWith("XON"))
						    {
						        res.ConnectionData.FlowControl = FlowControl.Software;
						    }
						    else if (strArr[4].StartsWith("BOTH"))
						    {
						        res.ConnectionData.FlowControl = FlowControl.Both;
						    }
						    else
						    {
						        res.ConnectionData.FlowControl = FlowControl.None;
						    }
					    }
					    else if (e.LastScanResult.Firmware.StartsWith("ESC/P"))
					    {
						    // Only the first letter counts: H gives hardware, S software, N none,
						    // and anything else Both.
						    if (strArr[4].StartsWith("H"))
						    {
						        res.ConnectionData.FlowControl = FlowControl.Hardware;
						    }
						    else if (strArr[4].StartsWith("S"))
						    {
						        res.ConnectionData.FlowControl = FlowControl.Software;
						    }
						    else if (strArr[4].StartsWith("N"))
						    {
						        res.ConnectionData.FlowControl = FlowControl.None;
						    }
						    else
						    {
						        res.ConnectionData.FlowControl = FlowControl.Both;
						    }
					    }
					    else
						{
							// For other firmware, field 4 holds hardware flow and fields 6 or 7
							// hold software flow; fields 6 and 7 must exist or an exception is
							// reported as not connected.
							if ( strArr[4].StartsWith("ENABLE") & (strArr[6].StartsWith("ENABLE") | strArr[7].StartsWith("ENABLE")) )
							{
								res.ConnectionData.FlowControl = FlowControl.Both;
							}
							else if ( strArr[4].StartsWith("ENABLE") )
							{
								res.ConnectionData.FlowControl = FlowControl.Hardware;
							}
							else if ( strArr[6].StartsWith("ENABLE") | strArr[7].StartsWith("ENABLE") )
							{
								res.ConnectionData.FlowControl = FlowControl.Software;
							}
							else
							{
								res.ConnectionData.FlowControl = FlowControl.None;
							}
						}

						// Every "FP" in the text is expanded, so "FP" alone becomes "Fingerprint".
						res.Firmware = e.LastScanResult.Firmware.Replace("FP", "Fingerprint");
						res.Model = e.LastScanResult.Model;
						res.UserBreak = false;
						res.SerialNo = e.LastScanResult.SerialNo;

						OnScanResult(this, res);
					}
					else
					{
						res.Connected = false;
						res.UserBreak = e.UserBreak;
						OnScanResult(this, res);
					}
				}
				else
				{
					res.Connected = false;
					res.ErrorMessage = e.LastScanResult.ResponseText;
					res.UserBreak = e.UserBreak;
					OnScanResult(this, res);
				}
			}
			catch (Exception ex)
			{
				ConnectedEventArgs fail = new ConnectedEventArgs();
				fail.Connected = false;
				fail.ErrorMessage = ex.Message;
				fail.UserBreak = e.UserBreak;
				OnScanResult(this, fail);
			}
		}
		
		/// <summary>
		/// Forwards the engine's progress with this object as the sender instead of the engine.
		/// </summary>
		private void _sacObj_ProgressEvent(object sender, ProgressEventArgs e)		
		{
			OnProgress(this, e);
		}
				
		/// <summary>
		/// This method does not join the scan thread.
		/// </summary>
		public void Break()
		{
		    _sacObj.Break();
		}
		
		//Events
		protected virtual void OnScanResult(object sender, ConnectedEventArgs e)
		{
		    //if invoker not null, call it asynchronously
			if(ConnectedEvent != null)
			{
				//raise event and send EventArgs but copy because EventArgs gets sent by ref
				foreach (ConnectedEventHandler handler in ConnectedEvent.GetInvocationList())
					handler.BeginInvoke(sender, new ConnectedEventArgs(e), new AsyncCallback(ScanResultReceived), null);
			}
		}
	
		/// <summary>
		/// Each subscriber gets its own ProgressEventArgs copy through BeginInvoke. Handlers run on
		/// thread-pool threads in no fixed order, and the caller does not wait for them.
		/// </summary>
		protected virtual void OnProgress(object sender, ProgressEventArgs e)
		{
			//if invoker not null, call it asynchronously
			if(ProgressEvent != null)
			{
				//raise event and send EventArgs but copy because EventArgs gets sent by ref
				foreach (ProgressEventHandler handler in ProgressEvent.GetInvocationList())
					handler.BeginInvoke(sender, new ProgressEventArgs(e), new AsyncCallback(ProgressReceived), null);
			}
		}
	
		//Callbacks
		public void ScanResultReceived(IAsyncResult ar)
		{
		}
	
		/// <summary>
		/// Completion callback for each progress handler call; it does nothing with the result.
		/// </summary>
		public void ProgressReceived(IAsyncResult ar)
		{
		}
	
	}
}
