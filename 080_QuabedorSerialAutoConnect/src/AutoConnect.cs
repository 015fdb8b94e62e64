/*
 * Wraps a FensanorScanEngine that probes one serial port over a list of serial settings, and
 * passes its results on to ConnectedEvent and its progress to ProgressEvent. A constructor creates
 * the engine, subscribes to its two events and fills a list of setting combinations. Run then
 * starts the engine's Scan on a new thread, so every engine event, and every handler here, runs on
 * that thread. Scan results become ConnectedEventArgs, are checked against the settings given to
 * the second constructor when there are any, and are delivered asynchronously through BeginInvoke.
 */
using System;
using System.Collections;
using System.Threading;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect
{
	/// <summary>
	/// Runs an FensanorScanEngine scan on a background thread and passes its results and progress on
	/// as ConnectedEvent and ProgressEvent.
	/// </summary>
	public class AutoConnect
	{
		/// <summary>
		/// Created by a constructor and used by Run, Break and Dispose; Dispose sets it to null, so
		/// later calls to those members find no engine.
		/// </summary>
		private FensanorScanEngine _sacObj;
		private Thread _scanThread;
		private ArrayList _settings;
	
		// Define events
		public event ConnectedEventHandler ConnectedEvent;
		public event ProgressEventHandler ProgressEvent;
		
		//BAUDRATE CONTROL
		private string[] _baudrates = new string[]
			{"115200", "230400", "57600", "38400", 
				"19200", "9600", "4800", "2400"};
		//DATABITS CONTROL
		private string[] _databits = new string[]
			{"7", "8"};
		//STOPBITS CONTROL
		private string[] _stopbits = new string[]
			{"1", "2"};
		//PARITY CONTROL
		private string[] _parity =  new string[]
			{"NONE", "EVEN", "ODD", "MARK", "SPACE"};

		//PORT CONTROL
		private string _comport  = "com1";

		/// <summary>
		/// Only the second constructor sets these; with the first they keep their initial values
		/// and the scan handler skips the settings check.
		/// </summary>
		private string _testBaudrate = "";
		private string _testDatabits = "";
		private string _testStopbits = "";
		private string _testParity = "";
        
		/// <summary>
		/// Builds an engine that scans its full list of settings on comport, and subscribes to its
		/// events before Run can start the scan.
		/// </summary>
		public AutoConnect(string comport, SerialSupport serialparams)
		{	
			_comport = comport;
        
			_sacObj = new FensanorScanEngine(_comport, 
				new SerialConnection());
				
			_sacObj.ScanResultEvent +=
				new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent +=
				new ProgressEventHandler(_sacObj_ProgressEvent);
        
			_settings = new ArrayList();
			Baudrates = _baudrates;
			FillPrinterSettingsList(_settings);
		}

		/// <summary>
		/// Builds an engine that tries only the given setting, and keeps the same values so that a
		/// found device is accepted only if its reported settings match them.
		/// </summary>
		public AutoConnect(string comport, 
			string baudrate, 
			string databits,
			string stopbits,
			string parity)
		{	
			_comport = comport;
			_sacObj = new FensanorScanEngine(
				_comport, 
				baudrate, 
				databits,
				stopbits,
				parity,
				new SerialConnection());
				
			_sacObj.ScanResultEvent +=
				new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent +=
				new ProgressEventHandler(_sacObj_ProgressEvent);
        
			_settings = new ArrayList();
			FillPrinterSettingsList(_settings);

			_testBaudrate = baudrate;
			_testDatabits = databits;
			_testStopbits = stopbits;
			_testParity = parity;
		}

		/// <summary>
		/// Calls Break first, then removes both handlers and disposes the engine; the scan thread
		/// is not joined.
		/// </summary>
		public void Dispose()
		{
			Break();
			_sacObj.ScanResultEvent -=
				new ScanResultEventHandler(_sacObj_ScanResultEvent);
			_sacObj.ProgressEvent -=
				new ProgressEventHandler(_sacObj_ProgressEvent);
			_sacObj.Dispose();
			_sacObj = null;
		}

		/// <summary>
		/// These arrays feed only FillPrinterSettingsList; setting them does not change what the
		/// engine scans, because the engine uses its own lists.
		/// </summary>
		public string[] Baudrates
		{ 
			get{return _baudrates;}
			set{_baudrates = value; }
		}

		public string[] Databits
		{ 
			get{return _databits;}
			set{_databits = value; }
		}

		public string[] Stopbits
		{ 
			get{return _stopbits;}
			set{_stopbits = value; }
		}
                
		public string[] Parity
		{ 
			get{return _parity;}
			set{_parity = value; }
		}

		public string Comport
		{
			get{return _comport;}
		}

		/// <summary>
		/// Start returns at once; results arrive later through ConnectedEvent and ProgressEvent,
		/// raised from the new thread.
		/// </summary>
		public void Run()
		{
			_scanThread = new Thread(new ThreadStart(_sacObj.Scan));
			_scanThread.Name = "Serial AutoConnect";
			_scanThread.Start();
		}

		/// <summary>
		/// Adds one string array per combination in the order baud rate, parity, data bits, stop
		/// bits, with baud rate outermost; the default arrays give 8 × 5 × 2 × 2 = 160 entries, the
		/// first being {"115200", "NONE", "7", "1"}.
		/// </summary>
		private void FillPrinterSettingsList(ArrayList optionSetList)
		{
			foreach (string _baudrate1 in _baudrates)
			{
				foreach (string _parity1 in _parity)
				{
					foreach (string _databits1 in _databits)
					{
						foreach (string _stopbits1 in _stopbits)
						{
							string[] _printerSettings = new string[]
								{_baudrate1, _parity1, _databits1, _stopbits1};
							optionSetList.Add(_printerSettings);
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns an engine result into ConnectedEventArgs. A found device is reported as connected
		/// with its model, serial number, language and port settings, unless the values from the
		/// second constructor do not match. Otherwise Connected is false and carries the break
		/// flag, plus the response text when nothing was found. An exception, such as a settings
		/// string with fewer than four fields or a port name whose tail is not a number, ends the
		/// handler before OnScanResult, so no ConnectedEvent is raised for that result.
		/// </summary>
		private void _sacObj_ScanResultEvent(object sender, ScanResultEventArgs e)
		{
			string[] _settingsArray = null;
            
			try
			{
				ConnectedEventArgs _connArgs =
					new ConnectedEventArgs();
				if(e.PrinterFound == true)
				{
					_connArgs.Connected = true;
					_connArgs.Firmware = e.LastScanResult.Firmware;

					string settingsString = e.LastScanResult.SerialSettings;

					// The check below reads field 0 as baud rate, 1 as data bits, 2 as parity and
					// 3 as stop bits; parity is compared case-insensitively.
					_settingsArray = settingsString.Split(new char[]{','});

					bool goodConnect = true;
					if (_testBaudrate != "")
					{
						if (_settingsArray[0] != _testBaudrate)
							goodConnect = false;
						if (_settingsArray[1] != _testDatabits)
							goodConnect = false;
						if (_settingsArray[3] != _testStopbits)
							goodConnect = false;
						if (_settingsArray[2].ToUpper() != 
							_testParity.ToUpper())
							goodConnect = false;
					}
                    
					if (goodConnect == true)
					{
						_connArgs.ConnectionData =
							new Quabedor.Shared.SerialInfo(e.LastScanResult.SerialSettings);
						// The port number is the text after the first three characters of the port
						// name, so "com3" gives 3 and "com12" gives 12.
						_connArgs.ConnectionData.CommPort = 
							int.Parse(_comport.Substring(3));

						// a good result is only Connected if the baudrate etc.
						// is not changed
						_connArgs.Model = e.LastScanResult.Model;
						_connArgs.UserBreak = false;
						_connArgs.SerialNo = e.LastScanResult.SerialNo;
						_connArgs.Language = e.LastScanResult.Language;
						OnScanResult(this, _connArgs);

					}
					else
					{
						// Connected was set true above and is reset here, so a device found with
						// other settings is reported as not connected.
						_connArgs.Connected = false;
						_connArgs.UserBreak = e.UserBreak;
						OnScanResult(this, _connArgs);
					}
				} 
				else 
				{
					_connArgs.Connected = false;
					_connArgs.ErrorMessage = 
						e.LastScanResult.ResponseText;
					_connArgs.UserBreak = e.UserBreak;
					OnScanResult(this, _connArgs);
				}
			}
			catch(Exception)
			{
			}
		}
        
        
		private void _sacObj_ProgressEvent(object sender, ProgressEventArgs e)
		{
			OnProgress(this, e);
		}

		public void Break()
		{
			_sacObj.Break();
		}
		
		/// <summary>
		/// Calls each subscriber separately with BeginInvoke on a thread-pool thread, each with its
		/// own copy of the arguments, so the scan thread does not wait for any handler.
		/// </summary>
		protected virtual void OnScanResult(object sender, ConnectedEventArgs e)
		{
			if (ConnectedEvent != null)
			{
				foreach (ConnectedEventHandler handler in ConnectedEvent.GetInvocationList())
					handler.BeginInvoke(sender, new ConnectedEventArgs(e), 
						new AsyncCallback(ScanResultReceived), null);
			}
		}
		
		/// <summary>
		/// The copy matters because Scan reuses one ProgressEventArgs and increments it again
		/// before a handler may have read it; each subscriber gets the values as they were at this
		/// call.
		/// </summary>
		protected virtual void OnProgress(object sender, ProgressEventArgs e)
		{
			if (ProgressEvent != null)
			{
				foreach (ProgressEventHandler handler in ProgressEvent.GetInvocationList())
					handler.BeginInvoke(sender, new ProgressEventArgs(e),
						new AsyncCallback(ProgressReceived), null);
			}
		}

		public void ScanResultReceived(IAsyncResult ar)
		{
		}
		public void ProgressReceived(IAsyncResult ar)
		{
		}
	}
}
