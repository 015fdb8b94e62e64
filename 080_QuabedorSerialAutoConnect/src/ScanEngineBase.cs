/*
 * Drives a serial-port scan: for each combination of baud rate and parity, data and stop bits it
 * reconfigures and opens the port, sends a handshake and, if the device answers, queries its
 * system information. Derived classes supply the port through the abstract members and push
 * incoming bytes into ReceivedData. ReceivedData grows a buffer that QueryPrinter and Command
 * clear, then poll and match with regular expressions. Scan reports each tried setting through
 * ProgressEvent and the outcome through ScanResultEvent, both raised synchronously on the calling
 * thread, and Break sets a flag that Scan checks before each setting.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Quabedor.SerialAutoConnect
{
	public abstract class ScanEngineBase
	{
		/// <summary>
		/// These base defaults apply unless a derived class overrides them; FensanorScanEngine
		/// overrides CommportName, Baudrates and BitSets.
		/// </summary>
		protected virtual string CommportName {get{return _commportName;}}
		
		protected virtual string[] Baudrates
		{
			get {return _baudrates;}
		}
		
		protected virtual string[] BitSets
		{
			get {return _bitSets;}
		}	
		
		/// <summary>
		/// Builds every pair of baud rate and bit set, with baud rate in the outer loop, as
		/// "baud,parity,data,stop". The base lists give 8 × 12 = 96 entries, the first
		/// "230400,n,8,1" and the second "230400,n,8,2", and a new array is built on every read.
		/// </summary>
		protected virtual string[] CommSettingsList
		{
			get 
			{
				string[] _strCommsettings = new string[Baudrates.Length * BitSets.Length];
				int _lindex = 0;

				foreach (string Baudrate1 in Baudrates)
				{
					foreach (string Bitset1 in BitSets)
					{
						_strCommsettings[_lindex] = 
							string.Format("{0},{1}", Baudrate1, Bitset1);
						_lindex++;
					}
				}
					
				return _strCommsettings;
			}
		}	
		
		protected virtual string MatchExp
		{
			get {return _matchExp;}
		}

		#region Abstract Classes **********************

		/// <summary>
		/// Scan and Command assign Settings before Open, with a value of the form
		/// "port:baud,parity,data,stop"; received bytes reach the reply buffer only through
		/// ReceivedData.
		/// </summary>
		protected abstract void Open();
		protected abstract void Close();
		protected abstract bool IsOpen{get;}
		protected abstract string Settings{get; set;}
		protected abstract int InputBufferCount{get;}
		protected abstract void Flush();
		protected abstract void WriteByte(byte outputByte);
		protected abstract void WriteData(byte[] outputData);

		#endregion Abstract Classes ********************

		#region DataReceived Processing ***************

		private string _commportName = "com1";

		private string[]	_baudrates = 
			new string []
			{"230400", "115200", "9600", "57600", "38400", "19200", "4800", "2400"};
		private string[]	_bitSets = new string[]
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
		/// Both texts are looked up from the application resources when the object is constructed,
		/// and are shown when a device answers the connection request but no serial number was
		/// obtained.
		/// </summary>
		private string strError = Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part3");
		private string strTitle = Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning");
		
		/// <summary>
		/// Holds the collected reply bytes. It must be non-null when ReceivedData runs, and
		/// QueryPrinter and Command reset it to an empty array before each write.
		/// </summary>
		private byte[]	_receivedData;
		/// <summary>
		/// Appends by copying the old buffer aside, allocating one of the combined length and
		/// copying both parts in; 3 held bytes plus 2 new ones give a 5-byte buffer with the new
		/// bytes at offsets 3 and 4. Empty input leaves the buffer untouched.
		/// </summary>
		protected virtual void ReceivedData(byte[] inputData)
		{
			if (inputData.Length > 0)
			{
				byte[] _data = 
					new byte[_receivedData.Length];
				Buffer.BlockCopy(
					_receivedData, 0, 
					_data, 0, _receivedData.Length);
				
				_receivedData =  
					new byte[_receivedData.Length + inputData.Length];
				
				Buffer.BlockCopy(
					_data, 0, 
					_receivedData, 0, _data.Length);
				Buffer.BlockCopy(
					inputData, 0, 
					_receivedData, _data.Length, inputData.Length); 
			}
		}

		#endregion DataReceived Processing ************

		#region Scan Stuff ****************************

		private int		_interCharDelayLength = 0;

		/// <summary>
		/// Break sets this flag and each Scan clears it at its start. It is read only between
		/// settings, so a request already under way finishes its waits first.
		/// </summary>
		private bool		_break = false;
		private string	_matchExp;

		public event ScanResultEventHandler ScanResultEvent;
		public event ProgressEventHandler ProgressEvent;

		public ScanEngineBase()
		{

		}

		public void Break()
		{
			_break = true;
		}

		public bool WasBreaked()
		{
			return _break;
		}

		/// <summary>
		/// Divides 11000 by the lowest baud rate as integers, with 1 for rates of 11000 and up: a
		/// lowest rate of 2400 gives 11000 / 2400 = 4, and 9600 gives 1.
		/// </summary>
		protected virtual int InterCharDelayLength
		{
			get
			{
				int _tinterCharDelayLength = 1;
				int _lowestBaudrate = int.Parse(GetLowestBaudrate());

				if (_lowestBaudrate < 11000)
				{
					_tinterCharDelayLength = 11000 / _lowestBaudrate;
				}
				return _tinterCharDelayLength;
			}
		}

		/// <summary>
		/// Clears the buffer, sends the query, then every 50 ms checks whether the buffer length
		/// stayed the same since the previous check. Only then is the UTF-8 text matched against
		/// pattern, so matching waits until the reply stops growing. Returns the matched text as
		/// soon as a match succeeds, or an empty string after waitForReply milliseconds.
		/// </summary>
		protected string QueryPrinter(
			string query, 
			int waitForReply, 
			string pattern,
			out Match match)
		{
			_receivedData = new byte[0];

			WriteCharacterWise(query);

			long _maxCounter = Environment.TickCount;
			int _ldataCountbefore = 0;
			
			// Starts as a failed match so callers can test Success even when no comparison ever
			// succeeds.
			match = Regex.Match("", "No Match");
			do
			{
				Pause(50);
				if (_receivedData.Length == _ldataCountbefore)
				{
					_ldataCountbefore = _receivedData.Length;

					match = Regex.Match(
						System.Text.Encoding.UTF8.GetString(_receivedData), 
						pattern, 
						RegexOptions.Singleline);
						
					if (match.Success == true)
					{
						return match.Value;
					}
				}
				else
				{
					_ldataCountbefore = _receivedData.Length;
				}
			} while (Environment.TickCount - _maxCounter < waitForReply);
			
			return string.Empty;
		}

		/// <summary>
		/// Tries each entry of CommSettingsList in order until a device gives a model name. For
		/// each entry it configures the port, waits 200 ms, opens it and sends the handshake up to
		/// three times with 4 s each. After "Connected" it requests a connection, retrying once if
		/// the status is not OK, then reads the system information and ends the connection.
		/// Progress is raised once per entry on every path, and the port is closed after each
		/// entry.
		/// </summary>
		public virtual void Scan()
		{
			ScanResultCol _scanResults = new ScanResultCol();
			ProgressEventArgs _progressArgs = new ProgressEventArgs();
			
			bool continueScan = true;
			_break = false;
			string[] _strSettings = CommSettingsList;

			// The delay is computed once per instance and kept for later scans.
			if (_interCharDelayLength == 0)
			{
				_interCharDelayLength = InterCharDelayLength;
			}

			try
			{
				int index = 0;
				
				_progressArgs.MaxValue = _strSettings.Length;

				// continueScan turns false when a device is found, which ends the loop after that
				// entry's progress report.
				for (index = 0; (index < _strSettings.Length) && 
					(continueScan == true); index ++)
				{
					// A break is noticed only here, before the next setting. The loop then exits
					// with index below the list length, so the no-device result below is not
					// raised on top of the scan error.
					if (_break == true)
					{
						Close();
						RaiseScanError();
						break;
					}
				
					// For example "com1" and "230400,n,8,1" give "com1:230400,n,8,1", the form
					// that the derived Settings setter parses.
					Settings = 
						string.Format("{0}:{1}", CommportName, _strSettings[index]);
					int _intBaudrate = int.Parse(
						_strSettings[index].Split(new char[]{','})[0]);
						
					Pause(200);

					string _model = "";
					
					Open();

					string _request1 = "\x1B{_CLC:HCD}\r\n";
					string _match1 = @".*Connected";

					string _request2 = 
						"<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
					string _match2 = @"<DevInfo Action=\""ACK_CONN\"" Status="".+""></DevInfo>";

					string printer_version = string.Empty;
					string firmware_versions = string.Empty;
					string customization_tag = string.Empty;
					string serial_number = string.Empty;

					bool ok_detected = false;
					for(int i=0;i<3;i++)
					{
						Match _matchInitPrinter = null;
						String _replyInitPrinter = 
							QueryPrinter(_request1, 4000, _match1, out _matchInitPrinter);
						if(_matchInitPrinter.Success == true)
						{
							ok_detected = true;
							break;
						}
					}

					if (ok_detected)
					{
						Match _matchRQCONN = null;
						string _replyRQCONN = QueryPrinter(_request2, 4000, _match2, out _matchRQCONN);

						if (_matchRQCONN.Success == true)
						{
							// The first reply only has to carry some Status; any value other than
							// OK triggers one more RQ_CONN.
							if(Regex.Match(_replyRQCONN, @"<DevInfo Action=""ACK_CONN"" Status=""OK""></DevInfo>").Success == false)
							{
								_replyRQCONN = QueryPrinter(_request2, 4000, _match2, out _matchRQCONN); //retry
							}

							if (Regex.Match(_replyRQCONN, @"<DevInfo Action=""ACK_CONN"" Status=""OK""></DevInfo>").Success == true)
							{
								// printer connected
								_request2 = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
								_match2 = @"<DevInfo Action=""SYSTEMINFO"" Status=""OK"">.+</DevInfo>";

								Match _matchSYSTEMINFO = null;
								_replyRQCONN = QueryPrinter(
									_request2, 
									6000, 
									_match2, 
									out _matchSYSTEMINFO);

								if (_matchSYSTEMINFO.Success == true)
								{
									Quabedor.HCD.Core.Configuration.SystemInfo systemInfo = 
										new Quabedor.HCD.Core.Configuration.SystemInfo();
									// The fields stay empty when the reply cannot be read, which
									// leaves _model empty and sends this setting down the
									// not-found path.
									if (systemInfo.Read(_replyRQCONN))
									{
										customization_tag = systemInfo[Quabedor.HCD.Core.Configuration.SystemInfoType.CustomizationTag];
										printer_version = systemInfo[Quabedor.HCD.Core.Configuration.SystemInfoType.PrinterVersion];
										firmware_versions = systemInfo[Quabedor.HCD.Core.Configuration.SystemInfoType.FirmwareVersions];
										serial_number = systemInfo[Quabedor.HCD.Core.Configuration.SystemInfoType.SerialNumber];
										_model = systemInfo[Quabedor.HCD.Core.Configuration.SystemInfoType.StationID];
									}

									_request2 = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
									_match2 = @"<Dev.+\s+Status="".+""></DevInfo>";
									_replyRQCONN = QueryPrinter(_request2, 2000, _match2, out _matchSYSTEMINFO);  //ignore result
								}
							}
							// Runs whenever the RQ_CONN reply matched, including when the status
							// never became OK or the system information failed, so the warning can
							// appear without any device data.
							if(serial_number.Length == 0)
							{
								Quabedor.Shared.CustomMessageBox1.ShowBox(strError, strTitle, "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
							}
						}

						// Without a model the setting counts as a miss: progress is reported and
						// the port closed here, and continue skips the second report below, so
						// each setting advances Value by exactly one.
						if(_model == "")
						{
							_progressArgs.Value += 1;
							_progressArgs.Params = _strSettings[index];
							OnProgress(this, _progressArgs);

							Close();
							continue;
						}

						ScanResult _scanResult = 
							new ScanResult(
							CommportName, 
							_model, 
							printer_version, 
							firmware_versions, 
							customization_tag, 
							serial_number, 
							"");
                  
						// The event carries PrinterFound true and ContinueScan false, and the
						// result is the last entry of the collection, which is what LastScanResult
						// returns.
						_scanResults.Add(_scanResult);

						continueScan = false;
						ScanResultEventArgs _args2 = 
							new ScanResultEventArgs(
							continueScan, 
							_scanResult, 
							_scanResults, 
							_break, 
							true);
						OnScanResult(this, _args2);
					}

					_progressArgs.Value += 1;
					_progressArgs.Params = _strSettings[index];
					OnProgress(this, _progressArgs);

					Close();
				}

				// Reached after every setting was tried without a break; if none gave a model, an
				// event with an empty result and PrinterFound false reports the miss.
				if (index >= _strSettings.Length)
				{
					if (continueScan == true)
					{
						ScanResult _scanResult1 = 
							new ScanResult("", "", "", "", "", "", "");
						_scanResults.Add(_scanResult1);

						ScanResultEventArgs _args1 = 
							new ScanResultEventArgs(
							false, 
							_scanResult1, 
							_scanResults, 
							_break, 
							false);
						OnScanResult(this, _args1);
						continueScan = _args1.ContinueScan;
					}
				}
			}
			catch (ThreadAbortException) {}
			catch (Exception)
			{
				// A thread abort ends the scan without any event. Any other failure, for example
				// from Open or a parse, is reported as a scan error, and the finally block then
				// closes a port left open.
				RaiseScanError();
				continueScan = false;
			}
			finally
			{
				if (IsOpen == true)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Applies settings, opens the port and sends requestExp. When a regex is given, it rereads
		/// the buffer every second and stops on a successful match, when nothing has arrived, or
		/// when a second passed with no new characters. Returns the last match tried, which is null
		/// when no regex was given or when the buffer was still empty at the first check, and the
		/// port ends up closed in every case.
		/// </summary>
		public virtual Match  Command(
			string settings,
			string requestExp,
			Regex receiveUntilMatch)
		{
			Match retMatch = null;
			bool continueScan = false;
			string rawResponse = "";
			int rawResponseCharacterCountOld = 0;

			try
			{
				Settings = settings;
				_receivedData = new byte[0];
				Open();
				Pause(10);
				WriteCharacterWise(requestExp);
				if (receiveUntilMatch != null)
				{
					do
					{
						Pause(1000);
						rawResponse = 
							System.Text.Encoding.UTF8.GetString(
							_receivedData);
						if (rawResponse.Length <= 0)
						{
							break;
						}

						retMatch = receiveUntilMatch.Match(rawResponse);
						if (retMatch.Success == true)
						{
							// continueScan here only marks the loop as done.
							continueScan = true;
						}

						if (rawResponse.Length <= rawResponseCharacterCountOld)
						{
							break;
						}
						rawResponseCharacterCountOld = 
							rawResponse.Length;
					} while(continueScan == false);
				}
				Close();
			}
			catch (ThreadAbortException){}
			catch (Exception)
			{
				// Gives the caller an unsuccessful Match object after a failure instead of null,
				// unless no regex was passed.
				retMatch = (receiveUntilMatch == null) ? null : Match.Empty;
			}
			finally 
			{
				if (IsOpen == true)
				{
					Close();
				}
			}

			return retMatch;
		}


		/// <summary>
		/// Raises a result event with PrinterFound and ContinueScan false and UserBreak taken from
		/// the break flag, using a collection whose only entry is default(ScanResult).
		/// </summary>
		private void RaiseScanError()
		{ 
			string [] _commSettings = CommSettingsList;

			ScanResultCol _scanResults = new ScanResultCol();
			ScanResult _scanResult;
			_scanResult = default(ScanResult);
			_scanResults.Add(_scanResult);

			ScanResultEventArgs _args = 
				new ScanResultEventArgs(
				false, 
				_scanResult, 
				_scanResults, 
				_break, 
				false);
			OnScanResult(this, _args);
		}

		/// <summary>
		/// Both raisers call their handlers synchronously on the thread running Scan or Command;
		/// AutoConnect's handlers then pass the data on asynchronously.
		/// </summary>
		protected virtual void OnScanResult(object sender, ScanResultEventArgs e)
		{
			if (ScanResultEvent != null)
			{
				ScanResultEvent(sender, e);
			}
		}

		protected virtual void OnProgress(object sender, ProgressEventArgs e)
		{
			if (ProgressEvent != null)
			{
				ProgressEvent(sender, e);
			}
		}

		/// <summary>
		/// Flushes the port and writes all UTF-8 bytes of text in one WriteData call; a write
		/// failure is swallowed, so callers only see it as a missing reply.
		/// </summary>
		private void WriteCharacterWise(string text)
		{
			byte[] _data = Encoding.UTF8.GetBytes(text);
			Flush();
			try 
			{
				WriteData(_data);
			}
			catch (Exception){}
		}
		
		/// <summary>
		/// Finds the lowest rate by numeric value in one pass; the list must be non-empty and each
		/// entry an integer string, or int.Parse throws.
		/// </summary>
		private string GetLowestBaudrate()
		{
			string _strLowestBaudrate = Baudrates[0];

			foreach (string _baudrate1 in Baudrates)
			{
				if (int.Parse(_strLowestBaudrate).CompareTo(
					int.Parse(_baudrate1)) > 0)
				{
					_strLowestBaudrate = _baudrate1;
				}
			}
			return _strLowestBaudrate;
		}

		/// <summary>
		/// Clears the top bit of each byte into a new array, so 0xC1 becomes 0x41; the input array
		/// is left unchanged.
		/// </summary>
		protected byte[] Strip8thDataBit(byte[] data)
		{
			byte[] _strippedData = new byte[data.Length];

			for (int _index = 0; _index < data.Length; _index++)
			{
				_strippedData[_index] = 
					(byte)(data[_index] & 0x7F);
			}
			return _strippedData;
		}

		/// <summary>
		/// The string is UTF-8 encoded before masking, so a non-ASCII character turns into several
		/// 7-bit bytes and is not restored by decoding.
		/// </summary>
		protected string Strip8thDataBit(string data)
		{
			byte[] _data = Encoding.UTF8.GetBytes(data);
			string _strippedData = 
				Encoding.UTF8.GetString(Strip8thDataBit(_data));

			return _strippedData;
		}


		private void Sleep(int intervalMilliSec)
		{
			Thread.Sleep(intervalMilliSec);
		}

		/// <summary>
		/// Blocks the calling thread, which during a scan started by AutoConnect.Run is that scan
		/// thread.
		/// </summary>
		protected void Pause(int intervalMilliSec)
		{
			Thread.Sleep(intervalMilliSec);
		}

		#endregion ScanStuff **************************
	}
}
