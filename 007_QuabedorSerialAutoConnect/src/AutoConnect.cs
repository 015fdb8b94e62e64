/*
 * Drives a scan that finds which serial settings a printer on one COM port answers to, and turns
 * the engine's result into a ConnectedEvent for the caller. The constructor wires
 * FensanorScanEngine's result and progress events to private handlers. Run then starts the engine's
 * Scan on a new thread, and Break or Dispose stop it. Each result is converted by splitting the
 * matching settings string into baud rate, parity, data bits, stop bits and flow-control fields
 * and mapping them onto SerialInfo enums. Both outgoing events are queued to the thread pool, so
 * subscribers run asynchronously on thread-pool threads.
 */
using System;
using System.Collections;
using System.Threading;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect
{
	public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
	public delegate void ScanResultEventHandler(object sender, ScanResultEventArgs e);

	public class AutoConnect
	{
		public event ConnectedEventHandler ConnectedEvent;
		public event ProgressEventHandler ProgressEvent;
		
		/// <summary>
		/// Scan engine owned by this instance. It is created in each constructor and set to null by
		/// Dispose, after which Run, Break and Dispose must not be called again.
		/// </summary>
		private FensanorScanEngine _sacObj;
		private Thread _scanThread;
		/// <summary>
		/// One string array {baud, parity, data bits, stop bits} per combination, filled once by
		/// the constructor.
		/// </summary>
		private ArrayList _settings;
		/// <summary>
		/// Candidate values, fastest baud rate first. Replacing the arrays through the properties
		/// after construction does not rebuild _settings.
		/// </summary>
		private string[] _baudrates = {"115200","57600","38400","19200","9600","4800","2400"};
		private string[] _databits = {"7","8"};
		private string[] _stopbits = {"1","2"};
		private string[] _parity = {"NONE","EVEN","ODD","MARK","SPACE"};
		private string _comport = "com1";
		/// <summary>
		/// Expected settings given to the five-argument constructor; while _testBaudrate is empty,
		/// _sacObj_ScanResultEvent makes no comparison.
		/// </summary>
		private string _testBaudrate = "";
		private string _testDatabits = "";
		private string _testStopbits = "";
		private string _testParity = "";

		//--------------------------------------------------------------------------------

		public AutoConnect(string comport, SerialSupport serialparams)
		{
			_comport = comport;

			_sacObj = new FensanorScanEngine(_comport, new SerialConnection());
			_sacObj.ScanResultEvent += new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent +=new ProgressEventHandler(_sacObj_ProgressEvent);

			_settings = new ArrayList();
			Baudrates = _baudrates;
			// With the default arrays this adds 7 × 5 × 2 × 2 = 140 option sets.
			FillPrinterSettingsList(_settings);
		}

		//--------------------------------------------------------------------------------

		public AutoConnect(string comport, string baudrate, string databits, string stopbits, string parity)
		{
			_comport = comport;

			_sacObj = new FensanorScanEngine(_comport, baudrate, databits, 
				stopbits, parity, new SerialConnection());
			_sacObj.ScanResultEvent += new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent +=new ProgressEventHandler(_sacObj_ProgressEvent);

			_settings = new ArrayList();
			FillPrinterSettingsList(_settings);
		
			// Stored so the result handler reports Connected only when the engine's match equals
			// these values.
			_testBaudrate = baudrate;
			_testDatabits = databits;
			_testStopbits = stopbits;
			_testParity = parity;
		}

		//--------------------------------------------------------------------------------

		public void Dispose()
		{
			// Break calls into the engine, so it must run before _sacObj is disposed and nulled.
			this.Break();

			// Removing a freshly created delegate works because delegates to the same method on
			// the same instance compare equal.
			_sacObj.ScanResultEvent -= new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent -=new ProgressEventHandler(_sacObj_ProgressEvent);
			_sacObj.Dispose();
			_sacObj = null;
		}

		//--------------------------------------------------------------------------------
		
		public string[] Baudrates
		{
			get {return _baudrates;}
			set {_baudrates = value;}
		}

		//--------------------------------------------------------------------------------

		public string[] Databits
		{
			get {return _databits;}
			set {_databits = value;}
		}

		//--------------------------------------------------------------------------------

		public string[] Stopbits
		{
			get {return _stopbits;}
			set {_stopbits = value;}
		}

		//--------------------------------------------------------------------------------

		public string[] Parity
		{
			get {return _parity;}
			set {_parity = value;}
		}

		//--------------------------------------------------------------------------------

		public string Comport
		{
			get {return _comport;}
		}

		//--------------------------------------------------------------------------------

		public void Run()
		{
			// Each call starts another thread running the engine's Scan and overwrites
			// _scanThread; nothing here waits for or joins the thread.
			_scanThread = new Thread(new ThreadStart(_sacObj.Scan));
			_scanThread.Name = "Serial AutoConnect";
			_scanThread.Start();
		}

		//--------------------------------------------------------------------------------

		private void FillPrinterSettingsList(ArrayList optionSetList)
		{
			// Baud rate is the outermost loop and stop bits the innermost, so entries run
			// 115200/NONE/7/1, 115200/NONE/7/2, 115200/NONE/8/1 and so on.
			foreach (string x in this._baudrates)
			{
				foreach (string p in this._parity)
				{	
					foreach (string d in this._databits)
					{
						foreach (string s in this._stopbits)
						{
							// The element order {baud, parity, data bits, stop bits} is what the
							// {0}..{3} placeholders in FormatPrinterSetupCommand expect.
							string[] opts = {x, p, d, s};
							optionSetList.Add(opts);
						}
					}
				}
			}
		}
		//--------------------------------------------------------------------------------

		private string FormatPrinterSetupCommand(string[] settings)
		{
			// Placeholder numbers follow the option-set order, so {2} (data bits) is written
			// before {1} (parity). For example, {"9600","EVEN","7","1"} yields BAUDRATE,9600, CHAR
			// LENGTH,7, PARITY,EVEN and STOPBITS,1.
			string cmd = 
				@"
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
			// The string array binds to the params object array, so it needs at least four
			// elements or String.Format throws FormatException.
			cmd = string.Format(cmd,settings);
			return cmd;
		}

		//--------------------------------------------------------------------------------

		private void _sacObj_ScanResultEvent(object sender, ScanResultEventArgs e)
		{
			try
			{
				ConnectedEventArgs args = new ConnectedEventArgs();
				// A negative index counts as failure and is reported with the printer's response
				// text as ErrorMessage.
				if (e.LastScanResult.ScanSettingsIndex > -1)
				{
					args.Connected = true;
					// Takes the characters after the first three, e.g. "com1" gives 1 and "COM12"
					// gives 12. Non-digits there make Int32.Parse throw, and the catch below then
					// raises a result that is not connected, carrying the exception message.
					args.ConnectionData.CommPort = Int32.Parse(_comport.Substring(3));
					string settingsStr;
					settingsStr = e.LastScanResult.ScanSettings[e.LastScanResult.ScanSettingsIndex];
					// Fields are read by position: 0 baud rate, 1 parity, 2 data bits, 3 stop
					// bits, 4 and later flow-control flags.
					string[] settings = settingsStr.Split(new char[]{','});

					bool retVal = true;
					// A match that differs from the requested values is reported as not connected,
					// with no error message. Only the requested parity is upper-cased, so "none"
					// accepts "NONE"; the other fields must match exactly, so "08" would not match
					// "8".
					if (_testBaudrate != "")
					{
						if (settings[0] != _testBaudrate)
							retVal = false;
						if (settings[2] != _testDatabits)
							retVal = false;
						if (settings[3] != _testStopbits)
							retVal = false;
						if (settings[1] != _testParity.ToUpper())
							retVal = false;
					}

					if (retVal)
					{
						args.ConnectionData.BaudRate = Int32.Parse(settings[0]);
						// Unrecognised values fall through every case and keep the defaults from
						// ConnectedEventArgs(): Parity.None, DataBits.Eight, StopBits.One.
						switch (settings[1])
						{
							case "NONE":
								args.ConnectionData.Parity = Quabedor.SerialAutoConnect.Parity.None;
								break;
							case "EVEN":
								args.ConnectionData.Parity = Quabedor.SerialAutoConnect.Parity.Even;
								break;
							case "MARK":
								args.ConnectionData.Parity = Quabedor.SerialAutoConnect.Parity.Mark;
								break;
							case "ODD":
								args.ConnectionData.Parity = Quabedor.SerialAutoConnect.Parity.Odd;
								break;
							case "SPACE":
								args.ConnectionData.Parity = Quabedor.SerialAutoConnect.Parity.Space;
								break;
						}
						switch (settings[2])
						{
							case "7":
								args.ConnectionData.DataBits = Quabedor.SerialAutoConnect.DataBits.Seven;
								break;
							case "8":
								args.ConnectionData.DataBits = Quabedor.SerialAutoConnect.DataBits.Eight;
								break;
						}
						switch (settings[3])
						{
							case "1":
								args.ConnectionData.StopBits = Quabedor.SerialAutoConnect.StopBits.One;
								break;
							case "2":
								args.ConnectionData.StopBits = Quabedor.SerialAutoConnect.StopBits.Two;
								break;
						}

						// Firmware starting with "IPL" uses only field 4. If that field begins
						// with neither XON nor STANDARD, FlowControl keeps the default Both.
						if (e.LastScanResult.Firmware.StartsWith("IPL"))
						{
							if (settings[4].StartsWith("XON"))
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.Software;
							else if (settings[4].StartsWith("STANDARD"))
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.Hardware;
						}
						else
						{
							// The non-short-circuit & and | always read fields 4, 6 and 7, so a
							// string with fewer than eight fields throws and is reported as not
							// connected. Example: 4 ENABLE with 7 ENABLE gives Both; 4 DISABLE with
							// 6 ENABLE gives Software.
							if (settings[4].StartsWith("ENABLE") & (settings[6].StartsWith("ENABLE") | settings[7].StartsWith("ENABLE")))
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.Both;
							else if (settings[4].StartsWith("ENABLE"))
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.Hardware;
							else if (settings[6].StartsWith("ENABLE") | settings[7].StartsWith("ENABLE"))
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.Software;
							else
								args.ConnectionData.FlowControl = Quabedor.SerialAutoConnect.FlowControl.None;
						}


						args.Firmware = e.LastScanResult.Firmware;
						args.Model = e.LastScanResult.Model;
						args.UserBreak = false;
						args.SerialNo = e.LastScanResult.SerialNo;
						this.OnScanResult(this,args);
					}
					else
					{
						args.Connected = false;
						args.UserBreak = e.UserBreak;
						this.OnScanResult(this,args);
					}

				}
				else
				{
					args.Connected = false;
					args.ErrorMessage = e.LastScanResult.ResponseText;
					args.UserBreak = e.UserBreak;
					this.OnScanResult(this,args);
				}				
			}
			catch (Exception ex)
			{
				ConnectedEventArgs fail = new ConnectedEventArgs();
				fail.Connected = false;
				fail.ErrorMessage = ex.Message;
				fail.UserBreak = e.UserBreak;
				this.OnScanResult(this,fail);
			}
		}

		//--------------------------------------------------------------------------------

		private void _sacObj_ProgressEvent(object sender, ProgressEventArgs e)
		{
			this.OnProgress(this,e);
		}
		
		//--------------------------------------------------------------------------------

		public void Break()
		{
			_sacObj.Break();
		}
 
		//--------------------------------------------------------------------------------

		protected virtual void OnScanResult(object sender, ConnectedEventArgs e) 
		{
			// Each subscriber gets a copy of the arguments on a thread-pool thread. The copy still
			// shares its ConnectionData object with e.
			ConnectedEventHandler handler = this.ConnectedEvent;
			if (handler != null)
			{
				ConnectedEventArgs copy = new ConnectedEventArgs(e);
				foreach (ConnectedEventHandler h in handler.GetInvocationList())
				{
					ConnectedEventHandler target = h;
					ThreadPool.QueueUserWorkItem(delegate { try { target(sender, copy); } catch (Exception) {} });
				}
			}
		}

		//--------------------------------------------------------------------------------

		protected virtual void OnProgress(object sender, ProgressEventArgs e) 
		{
			// Same asynchronous pattern as OnScanResult, with a fresh ProgressEventArgs copy for
			// each report.
			ProgressEventHandler handler = this.ProgressEvent;
			if (handler != null)
			{
				ProgressEventArgs copy = new ProgressEventArgs(e);
				foreach (ProgressEventHandler h in handler.GetInvocationList())
				{
					ProgressEventHandler target = h;
					ThreadPool.QueueUserWorkItem(delegate { try { target(sender, copy); } catch (Exception) {} });
				}
			}
		}
		
		//--------------------------------------------------------------------------------

		public void ScanResultReceived(IAsyncResult ar)
		{
		}
		//--------------------------------------------------------------------------------

		public void ProgressReceived(IAsyncResult ar)
		{
		}

		//--------------------------------------------------------------------------------
	}
}
