/*
 * Probes one serial port for a printer by stepping through baud-rate and bit-set combinations,
 * sending identification queries and matching the replies with regular expressions. Derived
 * classes provide the port primitives (Open, Close, Settings, WriteByte and others) and feed
 * incoming bytes to ReceivedData, which appends them to a shared buffer. QueryPrinter and Command
 * clear that buffer, write text one byte at a time with a per-character delay, and poll the buffer
 * until a pattern matches or time runs out. Scan reports through ScanResultEvent and
 * ProgressEvent, and Break sets a flag that Scan checks between steps.
 */
namespace Quabedor.SerialAutoConnect
{
    using System;
    using System.Text;
    using System.Threading;
    using System.Text.RegularExpressions;

	
	public abstract class ScanEngineBase
	{
		// Events
		public event ScanResultEventHandler ScanResultEvent;
		public event ProgressEventHandler ProgressEvent;
		
		// Members
		private byte[] _receivedData;
		/// <summary>
		/// The delay in ms after each written byte. It stays 0 until the first Scan computes it, so
		/// a Command issued before any Scan writes with no delay.
		/// </summary>
		private int _interCharDelayLength;
		/// <summary>
		/// Set by Break and cleared at the start of each Scan. Scan tests it between queries and
		/// then reports a failure result.
		/// </summary>
		private bool _break;
		//
	    protected enum PrinterLanguage {UNKNOWN=0, IPL, FP, ESCP, DaldeBex, PrireVex};		    
		/// <summary>
		/// The language detected for the setting currently being tried. Scan resets it to UNKNOWN
		/// at the start of each pass.
		/// </summary>
		protected PrinterLanguage _printerLanguage;
	    private String _commportName = "com1";
	    private String[] _baudrates = new String[] { "115200", "57600", "38400", "19200", "9600", "4800", "2400" };
		private String[] _bitSets = new String[] { "n,8,1", "m,8,2", "n,8,2", "n,7,1", "s,7,1" };
	    /// <summary>
	    /// Scan fills {0} with the current setting index as two hex digits. The FP/IPL detection
	    /// then looks in the reply for ".y,=" or for that index.
	    /// </summary>
	    private String _outputText = "\x11\r\nINPUT OFF\r\nIMMEDIATEON:?\"\x02\x1B.y,= {0}\x03\r\n";
		private String _matchExp = "^(?=.*?([0-9][0-9,A-E])|(= [0-9][0-9,A-E]))((?!\\?).)*$";

		#region constructor ...
		public ScanEngineBase()
		{
		}
		#endregion


		#region settings and info properties ...
		protected virtual String CommportName
		{
			get { return _commportName; }
		}
		protected virtual String[] Baudrates
		{
			get { return _baudrates; }
		}
		protected virtual String[] BitSets
		{
			get { return _bitSets; }
		}
		protected virtual String[] CommSettingsList
		{
			get
			{
				// One entry per baud/bit-set pair, formatted "baud,bits". Each call builds a new
				// array, so Scan can overwrite entries of its own copy. With the defaults, 7 × 5 =
				// 35 entries, index 0 is "115200,n,8,1" and index 5 is "57600,n,8,1".
				String[] commSettingsList = new String[Baudrates.Length * BitSets.Length];
				int index = 0;
				foreach (String baud in Baudrates)
				{
					foreach (String bits in BitSets)
					{
						commSettingsList[index] = String.Format("{0},{1}", baud, bits);
						index++;
					}
				}
				return commSettingsList;
			}
		}
		protected virtual String OutputText
		{
			get { return _outputText; }
		}
		protected virtual String MatchExp
		{
			get { return _matchExp; }
		}
		#endregion


		#region open/close, settings, interface hooks ...
		protected abstract void Open();
		protected abstract void Close();
		protected abstract Boolean IsOpen
		{
			get;
		}
		protected abstract String Settings
		{
			get;
			set;
		}
		protected abstract int InputBufferCount
		{
			get;
		}
		protected abstract void Flush();
		protected abstract void WriteByte(byte outputByte);
		protected abstract void WriteData(byte[] outputData);
		public void Break()
		{
			_break = true;
		}
		public Boolean WasBreaked()
		{
			return _break;
		}

		/// <summary>
		/// Uses integer division on the lowest candidate baud rate. For 2400 the result is 11000 /
		/// 2400 = 4 ms; for 9600 it is 1 ms; any rate of 11000 or more keeps 1 ms.
		/// </summary>
		protected virtual int InterCharDelayLength
		{
			get
			{
				int result = 1;
				int lowestBaudrate = int.Parse(GetLowestBaudrate());
                if (lowestBaudrate < 11000)
                {
					result = 11000 / lowestBaudrate;
				}
				return result;
			}
		}
		#endregion


		#region QueryPrinter() Scan() ...
		/// <summary>
		/// Clears the buffer, sends the query, then polls every 50 ms until waitForReply ms have
		/// passed. It returns all received text whether or not the pattern matched, and match holds
		/// the last attempt.
		/// </summary>
		protected String QueryPrinter(String query, int waitForReply, String pattern, out Match match)
		{
			_receivedData = new Byte[] { };
			WriteCharacterWise(query);
			
			long starttime = Environment.TickCount;
			int bytesReceived = 0;
			// Starts with a failed Match, so callers can read Groups["..."].Success without a null
			// check even when no match is ever attempted.
			match = Regex.Match("", "No Match");

			do {
				Pause(50);
				// A match is attempted only when no new bytes arrived during the last 50 ms, so a
				// reply still streaming in is not judged half-received. A waitForReply of 0 still
				// makes one pass.
				if (_receivedData.Length != bytesReceived)
				{
					bytesReceived = _receivedData.Length;
				}
				else
				{
					bytesReceived = _receivedData.Length;
					match = Regex.Match(Encoding.ASCII.GetString(_receivedData), pattern, RegexOptions.Singleline);
					if (match.Success)
					{
						break;
					}
				}
			} while (Environment.TickCount - starttime < waitForReply);
			return Encoding.ASCII.GetString(_receivedData);
		}
		
		public virtual void Scan()
		{
			Regex printerMatch = new Regex(MatchExp, RegexOptions.Multiline);
			Regex crMatch = new Regex(@"\r");

		    ScanResultCol scanResultCol = new ScanResultCol();
			
		    ProgressEventArgs progressEventArgs = new ProgressEventArgs();
      
			// Scan state
	        bool continueScan = true;

	        bool bFPMode = false;

			string strQuery;
			string strRegExp;
			String dataString;
			Match match;

			String language = String.Empty;

			_break = false;
			// This local copy is later edited: the entry of a setting that found a printer is
			// replaced with the settings the printer reports.
			String[] commSettings = CommSettingsList;

			// Computed only once per instance, from the first Scan's Baudrates, and reused
			// afterwards.
			if (_interCharDelayLength == 0)
			{
				_interCharDelayLength = this.InterCharDelayLength;
			}
			try
			{
				// Loop on Baudrate and Bitset
				int settings;

				progressEventArgs.MaxValue = commSettings.Length;

                for (settings = 0; settings < commSettings.Length; settings++)
				{
					if (!continueScan)
						break;
					if (_break)
					{
						RaiseScanError();
						break;
					}

					// For example, "com1:115200,n,8,1", which the derived Settings setter splits
					// at ':' and ','.
					Settings = String.Format("{0}:{1}", CommportName, commSettings[settings]);
					String xText = String.Format(OutputText, settings.ToString("X2"));
                    int baud = int.Parse(commSettings[settings].Split(new char[] {','})[0]);
					// Allows roughly 11 bit-times per character of the probe text. For example, a
					// 40-character probe at 9600 baud gives 50 + 440000 / 9600 (45) + 25 = 120 ms,
					// to which each query adds a fixed margin.
					int wait = 50 + (xText.Length * 11 * 1000 / baud) + 25; 
					
					// Flush input-buffer...
					Pause(200);
					_printerLanguage = PrinterLanguage.UNKNOWN;
					String modelString = "";

					// Opened once per setting; the Close at the bottom of the loop pairs with it.
					Open();

					bFPMode = false;
					
					// Check for Sato-daldebex
					strQuery = "\x1B{CF?}";
					strRegExp = "{CF!L:(?<mode>(EZ|LP))";
					dataString = QueryPrinter(strQuery, wait + 200, strRegExp, out match);
					if (match.Groups["mode"].Success)
					{
						_printerLanguage = PrinterLanguage.ESCP;
						language = "ESC/P ";
						if (match.Groups["mode"].ToString().Equals("EZ"))
						{
 
							// In this mode "{LP}" is sent with no wait for a reply. Before
							// reporting a result, the bFPMode check later in this loop sends the
							// switch back.
							bFPMode = true;
							QueryPrinter("{LP}", 0, strRegExp, out match);
						}
					}
					else
					{
						// Check for Gallarex
						strQuery = "\nUV\n";
						strRegExp = "DaldeBex\\s+[V|H|]\\d+(.\\d+)+";
						dataString = QueryPrinter(strQuery, wait + 300, strRegExp, out match);
						// The query pattern only paces the wait. Classification uses the returned
						// text: a version number right after "DaldeBex" selects DaldeBex, while a
						// V or H prefix before the number selects PrireVex.
						if (Regex.Match(dataString, "DaldeBex\\s+\\d+(.\\d+)+").Success)
						{
							_printerLanguage = PrinterLanguage.DaldeBex;
							language = "DaldeBex ";
						}
						else if (Regex.Match(dataString, @"DaldeBex\s+[V|H]\d+(.\d+)+\w*").Success)
						{
							_printerLanguage = PrinterLanguage.PrireVex;
							language = "DaldeBex ";
							// The PrireVex reply already carries the model and version, so
							// modelString set here survives; the later model query and its reset
							// are skipped for PrireVex.
							Match match2 = Regex.Match(dataString, @".+\s+(?<model>\w+)-DaldeBex\s+[V|H](?<version>\d+(.\d+)+\w*)");
							if (match2.Success)
							{
								modelString = match2.Groups["model"].Value;
								language = "DaldeBex " + match2.Groups["version"].Value;
							}
						}
					}
					
					if (_printerLanguage == PrinterLanguage.UNKNOWN)
					{
                        strQuery = xText;
                        strRegExp = "(?<fp>y,=)(?<ipl>" + settings.ToString("X2") + ")";
                        dataString = QueryPrinter(strQuery, wait + 300, strRegExp, out match);
                        // FP is tested first, so a reply containing both ".y,=" and the hex index
                        // counts as FP.
                        if (Regex.Match(dataString, @"\.y,=").Success)
						{
							_printerLanguage = PrinterLanguage.FP;
							language = "Fingerprint ";
						}
						else if (Regex.Match(dataString, settings.ToString("X2")).Success)
						{
							_printerLanguage = PrinterLanguage.IPL;
							language = "IPL ";
						}
					}

					// printer match found in this port-settings-loop ?
					if (_printerLanguage != PrinterLanguage.UNKNOWN)
					{
						if (_break)
						{
							RaiseScanError();
							break;
						}

						// Interrogate printer type
						String version = "N";

						if (_printerLanguage != PrinterLanguage.PrireVex)
						{
							// Firmware version
							if (_printerLanguage == PrinterLanguage.ESCP)
							{
								strQuery = "\x1B{QST:VR}";
								strRegExp = @"{QST:VR:.*\(\w+\s+(?<vers>\d+(\.\d+)+.*)\)";
							}
							else if (_printerLanguage == PrinterLanguage.FP)
							{
								strQuery = "?VERSION$(0)\n"; 
								strRegExp = @"\s(?<vers>\d+(\.\d+)+[^\r\n]*)";
							}
							else if (_printerLanguage == PrinterLanguage.IPL)
							{
								strQuery = "\x02\x1BM1\x03\n";
								strRegExp = @",(?<vers>\d+(\.\d+)+[^\r\n]*)";
							}
							else if (_printerLanguage == PrinterLanguage.DaldeBex)
							{
								strQuery = "\nUV\n";
								strRegExp = @"DaldeBex\s+(?<vers>\d+(\.\d+)+[^\r\n]*)";
							}
							// Only the four languages tested above reach this point, because
							// PrireVex is excluded.
							dataString = QueryPrinter(strQuery, wait + 200, strRegExp, out match);
							if (_break)
							{
								Close();
								RaiseScanError();
								break;
							}
							if (match.Groups["vers"].Success)
							{
								language += match.Groups["vers"].ToString();
							}
							// Keeps only the first line of the reported version. For example, "IPL
							// 8.70\r\nOK" becomes "IPL 8.70".
							if (language.IndexOf("\r") > -1)
								language = language.Substring(0, language.IndexOf("\r"));
							if (language.IndexOf("\n") > -1)
								language = language.Substring(0, language.IndexOf("\n"));

							language = language.Trim();

							// Model number
							strRegExp = @"(?<model>P([FMX][246]i|D4[12]|B(21|22|31|32|42|50|51|51)|W50))";
							if (_printerLanguage == PrinterLanguage.ESCP)
							{
								strQuery = "\x1B{IR?}";
							}
							else if (_printerLanguage == PrinterLanguage.FP)
							{
								strQuery = "?VERSION$(1)\n";
							}
							else if (_printerLanguage == PrinterLanguage.IPL)
							{
								strQuery = "\x02\x1B.y,uname -p\x03\n";
							}
							else if (_printerLanguage == PrinterLanguage.DaldeBex)
							{
								strQuery = "\r\nrun\"uname -p\"\r\n";
							}
							dataString = QueryPrinter(strQuery, wait + 200, strRegExp, out match);
							if (_break)
							{
								Close();
								RaiseScanError();
								break;
							}
							modelString = "";
							if (match.Groups["model"].Success)
							{
								// Models containing "PB" or "PW" are kept bare; all other matched
								// models get the "EasyCoder " prefix.
								if (match.Groups["model"].ToString().Contains("PB") || match.Groups["model"].ToString().Contains("PW"))
								{
									modelString = match.Groups["model"].ToString();
								}
								else
								{
									modelString = "EasyCoder " + match.Groups["model"].ToString();
								}
							}
						}
                        // Serial number
						if (_printerLanguage == PrinterLanguage.ESCP)
						{
							strQuery = "\x1B{QST:SN}";
							strRegExp = @"{QST:SN:(?<sn>[\w-]+)}";
						}
						else if (_printerLanguage == PrinterLanguage.FP)
						{
							strQuery = "run\"lsdev\"\n";
							strRegExp = @"CPU [\w-]+ (?<sn>[\w-]+)";
						}
						else if (_printerLanguage == PrinterLanguage.IPL)
						{
							strQuery = "\x02\x1B.y,lsdev\x03\n";
							strRegExp = @"CPU [\w-]+ (?<sn>[\w-]+)";
						}
						else if (_printerLanguage == PrinterLanguage.DaldeBex)
						{
							strQuery = "\r\nrun\"lsdev\"\r\n";
							strRegExp = @"CPU [\w-]+ (?<sn>[\w-]+)";
						}
						else if (_printerLanguage == PrinterLanguage.PrireVex)
						{
							strQuery = "\nUSR\n";
							strRegExp = @"(?<sn>\w+)";
						}
						// The wait is much longer here, which gives the printer's slower
						// serial-number reply time to arrive.
						dataString = QueryPrinter(strQuery, wait + 2500, strRegExp, out match);
						if (_break)
						{
							Close();
							RaiseScanError();
							break;
						}
						String serialNo = "";
						if (match.Groups["sn"].Success)
						{
							serialNo = match.Groups["sn"].ToString();
						}

						// Serial port settings (assuming our settings are correct)
						if (_break)
						{
							Close();
							RaiseScanError();
							break;
						}
						if (_printerLanguage == PrinterLanguage.ESCP)
						{
							strQuery = "\x1B{QST:SS}";
							strRegExp = @"{QST:SS:(?<baudrate>\d+),(?<parity>[E|O|N]),(?<databits>\d),(?<stopbits>\d),(?<flowcontrol>[H|S|B|N])}";
						}
						else if (_printerLanguage == PrinterLanguage.FP)
						{
							strQuery = "\nrun\"setup sw\"\n";
							strRegExp = @".+1,BAUDRATE,(?<baudrate>\d+)\s+.+1,CHAR LENGTH,(?<databits>\d)\s+.+1,PARITY,(?<parity>\w+)\s+.+1,STOPBITS,(?<stopbits>\d)\s+.+1,FLOWCONTROL,RTS/CTS,(?<rtscts>\w+)\s+.+1,FLOWCONTROL,ENQ/ACK,(?<enqack>\w+)\s+.+1,FLOWCONTROL,XON/XOFF,DATA TO HOST,(?<xdatatohost>\w+)\s+.+1,FLOWCONTROL,XON/XOFF,DATA FROM HOST,(?<xdatafromhost>\w+)";
						}
						else if (_printerLanguage == PrinterLanguage.IPL)
						{
							strQuery = "\x02\x1B.y,setup sw\x03\n";
							strRegExp = @"(?:SER.*BAUDRATE,)(?<baudrate>\d+)\s.*(?:DATA BITS,)(?<databits>\d)\s.*(?:PARITY,)(?<parity>\w+)\s.*(?:STOP BITS,)(?<stopbits>\d)\s.*(?:PROTOCOL,)(?<flowcontrol>\w+)";
						}
						else if (_printerLanguage == PrinterLanguage.DaldeBex)
						{
							strQuery = "\nrun\"setup sw\"\n";
							strRegExp = @"SER.*BAUDRATE,(?<baudrate>\d+).*DATA BITS,(?<databits>\d).*PARITY,(?<parity>\w+).*STOP BITS,(?<stopbits>\d).*HOST HANDSHAKE,(?<flowcontrol>[^\r\n]+)";
						}
						else if (_printerLanguage == PrinterLanguage.PrireVex)
						{
							strQuery = "\nUQ\n";
							strRegExp = @"Serial port:\s+(?<baudrate>\d+),(?<parity>[N|E|O]),(?<databits>[7|8]),(?<stopbits>[1|2])";
						}
						dataString = QueryPrinter(strQuery, wait + 3000, strRegExp, out match);
						// Built as "baud,PARITY,data,stop,flow…". Groups that did not match add
						// empty text, so a failed match yields ",NONE,,,".
						String ipiCommSettings = String.Empty;
						if (match.Groups["baudrate"].Success)
						{
							ipiCommSettings = match.Groups["baudrate"].Value;
							if (_printerLanguage == PrinterLanguage.PrireVex)
							{
								// PrireVex reports abbreviated rates that are expanded to full
								// numbers: "96" becomes "9600", "19" becomes "19200" and "11"
								// becomes "115200". Other values stay as reported.
								switch (ipiCommSettings)
								{
									case "12":
										ipiCommSettings += "00";
										break;
									case "24":
										ipiCommSettings += "00";
										break;
									case "48":
										ipiCommSettings += "00";
										break;
									case "96":
										ipiCommSettings += "00";
										break;
									case "19":
										ipiCommSettings += "200";
										break;
									case "38":
										ipiCommSettings += "400";
										break;
									case "57":
										ipiCommSettings += "600";
										break;
                                    case "11":
										ipiCommSettings += "5200";
										break;
								}
							}
						}
						ipiCommSettings += ",";
						// Only the first letter decides: E gives EVEN, O gives ODD, and anything
						// else, including no match, gives NONE.
						if (match.Groups["parity"].ToString().IndexOf("E") == 0) ipiCommSettings += "EVEN";
						else if (match.Groups["parity"].ToString().IndexOf("O") == 0) ipiCommSettings += "ODD";
						else ipiCommSettings += "NONE";
						ipiCommSettings += "," + match.Groups["databits"]
											+ ","  + match.Groups["stopbits"]
											+ ",";
						if (_printerLanguage == PrinterLanguage.ESCP)
						{
							ipiCommSettings += match.Groups["flowcontrol"];
						}
						else if (_printerLanguage == PrinterLanguage.FP)
						{
							ipiCommSettings += match.Groups["rtscts"] + "," + match.Groups["enqack"] + "," + match.Groups["xdatatohost"] + "," + match.Groups["xdatafromhost"];
						}
						else if (_printerLanguage == PrinterLanguage.IPL)
						{
							// Replaces everything built above. The IPL pattern's named groups are
							// numbered baudrate 1, databits 2, parity 3, stopbits 4 and
							// flowcontrol 5. The reorder yields baud, parity, data, stop, flow,
							// with the printer's own parity word.
							ipiCommSettings = match.Groups[1] + "," + match.Groups[3] + "," + match.Groups[2] + "," + match.Groups[4];
							ipiCommSettings += "," + match.Groups[5];
						}
						else if (_printerLanguage == PrinterLanguage.DaldeBex)
						{
							ipiCommSettings += match.Groups["flowcontrol"];
						}
						else if (_printerLanguage == PrinterLanguage.PrireVex)
						{
							ipiCommSettings += "BOTH";
						}
						// The ScanResult built below receives this array together with the index,
						// so this slot carries the settings the printer reported.
						commSettings[settings] = ipiCommSettings;

						if (bFPMode)
						{
							// leave daldebex-mode
							QueryPrinter("\x1B" + "EZ\x1B{CF?}", 0, strRegExp, out match);
						}
						// A printer whose language, model or serial number is missing is not
						// reported. The continue also skips this pass's progress event and Close.
						if (language.Length == 0 || modelString.Length == 0 || serialNo.Length == 0)
							continue;
						ScanResult scanResult = new
							ScanResult(CommportName, commSettings, settings, version, dataString, language, modelString, serialNo);
						scanResultCol.Add(scanResult);
						// Ends the loop at the next pass's check; this pass still raises progress
						// and closes the port.
						continueScan = false;
					    ScanResultEventArgs scanResultEventArgs =
							new ScanResultEventArgs(continueScan, scanResult, scanResultCol, _break);
						OnScanResult(this, scanResultEventArgs);
						continueScan = false;
					}

					// Progress event
					progressEventArgs.Value += 1;
					progressEventArgs.Params = commSettings[settings];
					OnProgress(this, progressEventArgs);
					Close();
				}
				// True only when the loop ran through every setting without a break. If no result
				// was reported by then, a failure result with index -1 is raised.
				if (settings >= commSettings.Length)
				{
					if (continueScan)
					{
						ScanResult scanResult = new ScanResult(CommportName, commSettings, -1, "", "", "", "", "");
						scanResultCol.Add(scanResult);
						ScanResultEventArgs scanResultEventArgs =
							new ScanResultEventArgs(false, scanResult, scanResultCol, _break);
						OnScanResult(this, scanResultEventArgs);
						continueScan = scanResultEventArgs.ContinueScan;
					}
				}
			}
			catch(ThreadAbortException)
			{
				// Dont throw - immediately return
			}
			catch(Exception)
			{
				// Any other exception, including a failed Open, ends the scan with a failure
				// result, and finally still closes the port.
				RaiseScanError();
				continueScan = false;
			}
			finally
			{
				if (IsOpen)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Applies settings, opens, and sends requestExp. If receiveUntilMatch is given, it then
		/// checks the buffer every second and stops on a match, on an empty buffer, or when the
		/// buffer stopped growing. The port is closed in every case, and the last match tried is
		/// returned.
		/// </summary>
		public virtual Match Command(String settings, String requestExp, Regex receiveUntilMatch)
		{
			Match match = null;
			Boolean matchSuccess = false;
			String cumulativeDataString = "";
            int cumulativeDataStringLength = 0;

			try
			{
				Settings = settings;
				_receivedData = new Byte[] { };
				Open();
				Pause(10);
				WriteCharacterWise(requestExp);

				if (receiveUntilMatch != null)
				{
					do
					{
						Pause(1000);

						// Decodes with Encoding.Default, whereas QueryPrinter decodes with ASCII.
						cumulativeDataString = System.Text.Encoding.Default.GetString(_receivedData);
						if (cumulativeDataString.Length > 0)
						{
							match = receiveUntilMatch.Match(cumulativeDataString);
							if (match.Success)
							{
								matchSuccess = true;
							}
                            if (cumulativeDataString.Length <= cumulativeDataStringLength)
                            {
								break;
							}
                            cumulativeDataStringLength = cumulativeDataString.Length;
						}
						else break;
					} while (!matchSuccess);
				}
				Close();

			}
			catch(ThreadAbortException)
			{
				// Dont throw - immediately return
			}
			catch (Exception)
			{
				// On failure, a caller that passed a pattern gets Match.Empty and one that passed
				// none gets null; without a pattern the normal result is also null.
				match = (receiveUntilMatch != null) ? Match.Empty : null;
			}
			finally
			{
				if (IsOpen)
				{
					Close();
				}
			}
			return match;
		}

		/// <summary>
		/// Reports a failure result with index -1 and ContinueScan false, using a fresh settings
		/// list and result collection.
		/// </summary>
		private void RaiseScanError()
		{
			String[] commSettings = CommSettingsList;
			ScanResultCol scanResultCol = new ScanResultCol();
			Regex printerMatch = new Regex(MatchExp, RegexOptions.Multiline);

			ScanResult scanResult = new ScanResult(CommportName, commSettings, -1, "", "", "", "", "");
			scanResultCol.Add(scanResult);
			ScanResultEventArgs scanResultEventArgs =
				new ScanResultEventArgs(false, scanResult, scanResultCol, _break);
			this.OnScanResult(this, scanResultEventArgs);
		}
	
		// Invoke event(s)
		protected virtual void OnScanResult(Object sender, ScanResultEventArgs e)
		{
			if (ScanResultEvent != null)
				ScanResultEvent(sender, e);
		}
		protected virtual void OnProgress(Object sender, ProgressEventArgs e)
		{
			if (ProgressEvent != null)
				ProgressEvent(sender, e);
		}
#endregion


		// Turn off timeouts thru WriteCharacterWise - instead try a controlled delay using interchardelay
		//
		private void WriteCharacterWise(String text)
		{
			// Encodes with Encoding.Default and writes byte by byte. The first write exception
			// silently ends sending the rest of the text.
			byte[] byteArray = System.Text.Encoding.Default.GetBytes(text);
			try
			{
				foreach (byte currByte in byteArray)
				{ 
					WriteByte(currByte);
					Sleep(_interCharDelayLength);
				}
			}
			catch(Exception )
			{
			}
		}
		
		/// <summary>
		/// Parses every candidate, so any non-numeric entry throws FormatException. For the
		/// defaults the result is "2400".
		/// </summary>
		private String GetLowestBaudrate()
		{
						
			String strBaudrate = Baudrates[0];
			foreach (String currBaudrate in Baudrates)
			{
				if (int.Parse(strBaudrate).CompareTo(int.Parse(currBaudrate)) > 0)
				{
					strBaudrate = currBaudrate;
				}
			}
			return strBaudrate;
		}

		protected byte[] Strip8thDataBit(byte[] data)
		{
			// Clears the top bit of each byte, for example 0xC1 becomes 0x41. Input of length 0
			// gives an empty array.
			byte[] Byte7thDataBitStripped = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				Byte7thDataBitStripped[i] = (byte)(data[i] & 0x7f);
			}
			return Byte7thDataBitStripped;
		}
		protected String Strip8thDataBit(String data)
		{
			byte[] dataBytes = System.Text.Encoding.Default.GetBytes(data);
			return System.Text.Encoding.Default.GetString(Strip8thDataBit(dataBytes));
		}
		private void Sleep(int intervalMilliSec)
		{
			Thread.Sleep(intervalMilliSec);
		}
		protected void Pause(int intervalMilliSec)
		{
			Thread.Sleep(intervalMilliSec);			
		}
		/// <summary>
		/// Appends by building a new combined array and swapping it in with CompareExchange. If the
		/// buffer was replaced meanwhile, for example reset by QueryPrinter, the copy is rebuilt
		/// from the new array and no bytes are lost. Empty input changes nothing.
		/// </summary>
		protected virtual void ReceivedData(byte[] inputData)
		{
            if (inputData.Length > 0)
            {
                Byte[] localCopy;
                Byte[] combined;
                do
                {
                    localCopy = _receivedData;
                    combined = new Byte[localCopy.Length + inputData.Length];
                    Buffer.BlockCopy(localCopy, 0, combined, 0, localCopy.Length);
                    Buffer.BlockCopy(inputData, 0, combined, localCopy.Length, inputData.Length);
                } while (Interlocked.CompareExchange(ref _receivedData, combined, localCopy) != localCopy);
            }
		}
	}
}
