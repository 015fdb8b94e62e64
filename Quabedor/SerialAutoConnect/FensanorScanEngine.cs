/*
 * Implements the scan engine's port members over a SerialConnection and supplies its own lists of
 * baud rates and bit sets, which replace the base lists in CommSettingsList. The first constructor
 * scans 8 baud rates × 12 bit sets = 96 settings, starting at 115200. The second narrows both
 * lists to one entry, so only the given setting is tried. Incoming bytes are read in the port's
 * DataAvailable handler and appended through ReceivedData, while Settings, Open and Close
 * reconfigure and cycle the port for each setting.
 */
using System;
using System.Threading;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect
{
	public class FensanorScanEngine : ScanEngineBase
	{
		private SerialConnection _serPortObj;
		private string _comport;

		/// <summary>
		/// These lists hide the base lists; the overridden Baudrates and BitSets below make
		/// CommSettingsList use them.
		/// </summary>
		private string[] _baudrates = new string[]
			{"115200", "230400", "9600", "57600", "38400", "19200", "4800", "2400"};
		private string[] _bitsets = new string[]
			{
				"n,8,1", 
				"n,8,2", 
				"n,7,1", 
				"n,7,2", 
				"e,7,1", 
				"e,7,2", 
				"e,8,1", 
				"e,8,2", 
				"o,8,1", 
				"o,8,2", 
				"o,7,1", 
				"o,7,2"
			};
		/// <summary>
		/// Kept between calls, so each Settings assignment changes only the parsed fields and then
		/// applies the whole set again.
		/// </summary>
		private SerialOptions _options;

		/// <summary>
		/// Starts the port at 115200 baud, 8 data bits, 1 stop bit, no parity and no flow control;
		/// Scan sets the real values through Settings before each Open.
		/// </summary>
		public FensanorScanEngine(string comport, SerialConnection serPortObj) 
		{
			_comport = comport;

			_serPortObj = serPortObj;
			_options = new SerialOptions();

			_options.PortName = _comport;
			_options.BaudRate = 115200;
			_options.DataBits = 8;
			_options.StopBits = 
				CommStopBits.One;
			_options.Parity = 
				Parity.None;
			_options.FlowControlCtsRts = false;
			_options.FlowControlDsrDtr = false;
			_options.FlowControlXonXoff = false;

			_serPortObj.SetOptions(_options);
			_serPortObj.DataAvailable +=
				new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable); 
		}

		/// <summary>
		/// Maps the parity word case-insensitively to the letter that the Settings setter
		/// understands, and any other word becomes "n"; ("9600", "8", "1", "Even") yields the
		/// single setting "9600,e,8,1". The remaining port options start as in the first
		/// constructor.
		/// </summary>
		public FensanorScanEngine(
			string comport, 
			string baudrate, 
			string databits, 
			string stopbits, 
			string parity, 
			SerialConnection serPortObj) 
		{
			_comport = comport;
			_serPortObj = serPortObj;

			_baudrates = new string[]{baudrate};
			
			switch (parity.ToLower())
			{
				case "none": 
					parity = "n"; 
					break;
				case "even": 
					parity = "e"; 
					break;
				case "odd": 
					parity = "o"; 
					break;
				case "mark": 
					parity = "m"; 
					break;
				case "space":
					parity = "s";
					break;
				default: 
					parity = "n"; 
					break;
			}

			_bitsets =  
				new string[]{parity + "," + databits + "," + stopbits};

			_options = new SerialOptions();

			_options.PortName = _comport;
			_options.BaudRate = 115200;
			_options.DataBits = 8;
			_options.StopBits = 
				CommStopBits.One;
			_options.Parity = 
				Parity.None;
			_options.FlowControlCtsRts = false;
			_options.FlowControlDsrDtr = false;
			_options.FlowControlXonXoff = false;

			_serPortObj.SetOptions(_options);
			_serPortObj.DataAvailable +=
				new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable); 
		}

		~FensanorScanEngine()
		{
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegates for the same method and
		/// target compare equal.
		/// </summary>
		public void Dispose()
		{
			_serPortObj.DataAvailable -=
				new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable);
			_serPortObj.Dispose();
		}


		protected override string CommportName
		{get {return _comport;}}
		
		protected override string[] Baudrates
		{
			get {return _baudrates;}
		}
		
		protected override string[] BitSets
		{
			get {return _bitsets;}
		}

		/// <summary>
		/// Retries only while the port reports AlreadyOpen. Each such failure adds one to the
		/// counter and waits 30 ms, and the failure seen with the counter at 11 throws, which
		/// allows up to 12 attempts and about 330 ms of waiting. Any other failure is wrapped at
		/// once in an exception with the localized open-error text and the original message, and a
		/// thread abort passes through unchanged.
		/// </summary>
		protected override void Open()
		{
			int _connectionTryCount = 0;

			string _strConnectionException = "";
			do
			{
				_strConnectionException = "";
                
				try
				{
					bool _test = _serPortObj.IsOpen;
					_serPortObj.Open();
					// RTS is raised right after every successful open.
					_serPortObj.Rts = true;
                    
					return;
				}
				catch (ThreadAbortException){ throw; }
                
				catch (Exception exObj)
				{
					_strConnectionException = exObj.Message;
					switch(_strConnectionException)
					{
						case "AlreadyOpen": 
							if (_connectionTryCount > 10) //10x 30ms = 300 ms
							{
								throw new Exception 
									(Quabedor.Shared.AppCfg.Globals.GetString("FensanorScanEngine_OpenException") + 
									" (" + _strConnectionException + ").", exObj) ;
							}
							else
							{
								_connectionTryCount++;
								Pause(30);
							}
							break;
						case "ApiFailure": 
							throw new Exception
								(Quabedor.Shared.AppCfg.Globals.GetString("FensanorScanEngine_OpenException") + 
								" (" + _strConnectionException + ").", exObj);
						default:
							throw new Exception
								(Quabedor.Shared.AppCfg.Globals.GetString("FensanorScanEngine_OpenException") + 
								" (" + _strConnectionException + ").", exObj);
					}
				}
                
			} while (_strConnectionException == "AlreadyOpen");
                
		}

		/// <summary>
		/// Flushes an open port, then always waits 1000 ms before closing, so each tried setting
		/// costs at least this second plus the 200 ms pause in Scan.
		/// </summary>
		protected override void Close()
		{
			try 
			{
				if (_serPortObj.IsOpen == true)
				{
					_serPortObj.Flush(true, 50);
				}
				int _waitOnClose = 1000;
				Thread.Sleep(_waitOnClose);
				if (_serPortObj.IsOpen == true)
				{
					_serPortObj.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		protected override bool IsOpen
		{
			get{return _serPortObj.IsOpen;}
		}

		/// <summary>
		/// The setter parses "port:baud,parity,data,stop": "com1:9600,e,7,2" splits at the commas
		/// into "com1:9600", "e", "7" and "2", and the first part split at ':' gives 9600. Parity
		/// letters other than n, e, m, o and s, and stop bits other than 1 and 2, leave the
		/// previous option in place before the options are applied to the connection. The getter
		/// always returns an empty string.
		/// </summary>
		protected override string Settings
		{
			get 
			{return "";}
			set 
			{
				string[] _intSettings = value.Split(new char[]{','});
				
				_options.BaudRate = 
					int.Parse(_intSettings[0].Split(new char[]{':'})[1]);
				switch (_intSettings[1])
				{
					case "n":
						_options.Parity = 
							Parity.None;
						break;
					case "e":
						_options.Parity = 
							Parity.Even;
						break;
					case "m":
						_options.Parity = 
							Parity.Mark;
						break;
					case "o":
						_options.Parity = 
							Parity.Odd;
						break;
					case "s":
						_options.Parity = 
							Parity.Space;
						break;
				}
				_options.DataBits = 
					int.Parse(_intSettings[2]);
				switch (_intSettings[3])
				{
					case "1":
						_options.StopBits = 
							CommStopBits.One;
						break;
					case "2":
						_options.StopBits = 
							CommStopBits.Two;
						break;
				}
				_serPortObj.SetOptions(_options);
			}
		}

		/// <summary>
		/// If the first read of Available throws, waits 500000 ticks, which is 50 ms, and reads
		/// once more without a catch, so a second failure reaches the caller.
		/// </summary>
		protected override int InputBufferCount
		{
			get
			{ 
				try 
				{
					return _serPortObj.Available;
				}
				catch (Exception){}
				Thread.Sleep(new TimeSpan(500000L));
				return _serPortObj.Available;
			}
		}

		protected override void Flush()
		{
			_serPortObj.Flush();
		}

		/// <summary>
		/// Failures whose message starts with "Object refer" are dropped; all others are rethrown.
		/// </summary>
		protected override void WriteByte(byte outputByte)
		{
			try
			{
				_serPortObj.Write(outputByte);
			}
			catch(Exception exObj)
			{
				if (!exObj.Message.StartsWith("Object refer"))
					throw;
			}
		}

		protected override void WriteData(byte[] outputData)
		{
			_serPortObj.Write(outputData, 0, outputData.Length);
		}

		/// <summary>
		/// Reads as many bytes as the port reports available and passes them to ReceivedData when
		/// the read returns a positive count; every exception is swallowed, so a failed read yields
		/// no data for that event.
		/// </summary>
		private void SerPortObj_DataAvailable(object sender, EventArgs e)
		{
			try
			{
				int _bytesAvail = _serPortObj.Available;
				if (_bytesAvail > 0)
				{
					byte[] _inputData = new byte[_bytesAvail];
					int _lresult = _serPortObj.Read(_inputData, 0, _bytesAvail);

					if (_lresult > 0)
					{
						ReceivedData(_inputData);
					}
				}
			}
			catch(Exception) {}
		}
	}
}
