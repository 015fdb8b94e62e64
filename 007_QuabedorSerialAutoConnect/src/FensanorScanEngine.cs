/*
 * Runs the base scan over a CommStudio SerialConnection. It turns each combined settings string
 * into SerialOptions and forwards received bytes to ReceivedData. It also hooks result events so
 * that, after a printer is found, it asks for the printer's own port setup and replaces the
 * detected settings entry with what the printer reports. One constructor scans every rate and
 * framing, and the other tests a single given combination. The connection passed in is configured,
 * subscribed to and, on Dispose, disposed by this engine.
 */
using System;
using System.Threading;
using System.Text.RegularExpressions;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect {
    public class FensanorScanEngine : ScanEngineBase {
        #region Members
        private SerialConnection _serPortObj;
        private string _comport;
        
        private string[] _baudrates;
        private string[] _bitsets;

        private SerialOptions _options;

        #endregion
        #region Constructor
        /// <summary>
        /// Tries 9600 second in its own rate order, and starts the connection at 9600, 8 data bits,
        /// one stop bit, no parity and no flow control until Scan applies each combination.
        /// </summary>
        public FensanorScanEngine(string comport, SerialConnection serPortObj) {
            _comport = comport;
            _baudrates = new String[] { "115200", "9600", "57600", "38400", "19200", "4800", "2400" };
            _bitsets = new String[] { "m,8,2", "n,8,2", "n,8,1", "n,7,1", "s,7,1" };
            _serPortObj = serPortObj;
            _options = new SerialOptions();
            _options.PortName = _comport;
            _options.BaudRate = 9600;
            _options.DataBits = 8;
            _options.StopBits = CommStopBits.One;
            _options.Parity = Parity.None;
            _options.FlowControlCtsRts = false;
            _options.FlowControlDsrDtr = false;
            _options.FlowControlXonXoff = false;
            _serPortObj.SetOptions(_options);
            // Without this handler, no bytes reach the base buffer and every probe times out
            // unanswered.
            _serPortObj.DataAvailable += new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable);
        }
        /// <summary>
        /// Builds a one-entry list from the given values, e.g. ("COM2", "19200", "8", "1", "even")
        /// gives "19200,e,8,1".
        /// </summary>
        public FensanorScanEngine(string comport, string baudrate, string databits, string stopbits, string parity, SerialConnection serPortObj) {
            _comport = comport;
            _baudrates = new String[] { baudrate };
            // Parity names outside these five are passed through unchanged, and the Settings
            // setter then leaves parity as it was.
            switch(parity) {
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
            }
            _bitsets = new String[] { parity + "," + databits + "," + stopbits };
            _serPortObj = serPortObj;
            _options = new SerialOptions();
            _options.PortName = _comport;
            _options.BaudRate = 9600;
            _options.DataBits = 8;
            _options.StopBits = CommStopBits.One;
            _options.Parity = Parity.None;
            _options.FlowControlCtsRts = false;
            _options.FlowControlDsrDtr = false;
            _options.FlowControlXonXoff = false;
            _serPortObj.SetOptions(_options);
            _serPortObj.DataAvailable += new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable);
        }
        /// <summary>
        /// Detaches the receive handler and disposes the connection the caller passed in.
        /// </summary>
        public void Dispose() {
            _serPortObj.DataAvailable -= new Connection.DataAvailableEventHandler(SerPortObj_DataAvailable);
            _serPortObj.Dispose();
        }
        #endregion
        #region Properties
        protected override string CommportName {
            get { return _comport; }
        }
        protected override string[] Baudrates {
            get { return _baudrates; }
        }
        protected override string[] BitSets {
            get { return _bitsets; }
        }
        #endregion
        #region Protected Members
        /// <summary>
        /// Listeners see a hit only after the printer's reported port setup has been read and
        /// parsed. If the hit can't be classified or the setup reply doesn't parse, the scan goes
        /// on without notifying anyone.
        /// </summary>
        protected override void OnScanResult(object sender, ScanResultEventArgs e) {						
            string handShake;
            string cmdExpr;			
            try {
                // The "nothing found" and error results are passed straight on, and scanning
                // stops.
                if(e.LastScanResult.ScanSettingsIndex == -1) {
                    e.ContinueScan = false;
                    base.OnScanResult(sender, e);
                    return;
                }
                // Gives e.g. "COM3:9600,n,8,1:N". The Settings setter then reads the last field as
                // "1:N", which matches neither stop-bit case, so the stop bits stay as set for
                // this index during the scan.
                string settings = String.Format("{0}:{1}:{2}",  e.LastScanResult.CommportName, 
                    e.LastScanResult.ScanSettings[e.LastScanResult.ScanSettingsIndex], 
                    e.LastScanResult.HandShake);

                // An '=' after the first character of the matched line picks the eight-group
                // pattern; a match of at most three characters picks the five-group one.
                if(e.LastScanResult.MatchObj.Value.IndexOf("=") > 0) {
                    cmdExpr = @"(?:SER.+1,BAUDRATE,)(\d+)\s+(?:.+1,CHAR LENGTH,)(\d)\s+(?:.+1,PARITY,)(\w+)\s+(?:.+1,STOPBITS,)(\d)";
                    cmdExpr = @"(?:SER.+1,BAUDRATE,)(\d+)\s+(?:.+1,CHAR LENGTH,)(\d)\s+(?:.+1,PARITY,)(\w+)\s+(?:.+1,STOPBITS,)(\d)\s+(?:.+1,FLOWCONTROL,RTS/CTS,)(.+)\s+(?:.+1,FLOWCONTROL,ENQ/ACK,)(.+)\s+(?:.+1,FLOWCONTROL,XON/XOFF,DATA TO HOST,)(.+)\s+(?:.+1,FLOWCONTROL,XON/XOFF,DATA FROM HOST,)(.+)";
                    handShake = "FP";
                }
                else if(e.LastScanResult.MatchObj.Value.Length <= 3) {
                    cmdExpr = @"(?:SER.*BAUDRATE,)(\d+)\s.*(?:DATA BITS,)(\d)\s.*(?:PARITY,)(\w+)\s.*(?:STOP BITS,)(\d)\s.*(?:PROTOCOL,)(\w+)";
                    handShake = "IPL";
                }
                else {
                    e.ContinueScan = true;
                    return;
                }
                Regex regEx = new Regex(cmdExpr, RegexOptions.Multiline);
                // The same request string is sent for both branches, and Command waits until the
                // chosen pattern matches or the reply stops growing.
                Match matchObj = Command(settings, "\nRUN\"setup sw\n'\x02\x1b.x,setup sw\x03\n", regEx);

                if(matchObj.Success) {
                    string sc = "";
                    if(handShake == "FP") {
                        // The groups are reordered to rate, parity, data bits, stop bits to follow
                        // the settings list's order, e.g. "9600,NONE,8,1"; the remaining groups
                        // are added after them.
                        sc = matchObj.Groups[1] + "," + matchObj.Groups[3] + "," + matchObj.Groups[2] + "," + matchObj.Groups[4];
                        sc = sc + "," + matchObj.Groups[5] + "," + matchObj.Groups[6] + "," + matchObj.Groups[7] + "," + matchObj.Groups[8];
                    }
                    else {
                        sc = matchObj.Groups[1] + "," + matchObj.Groups[3] + "," + matchObj.Groups[2] + "," + matchObj.Groups[4];
                        sc += "," + matchObj.Groups[5];
                    }
                    // Replaces the detected entry at this index of the result's settings list with
                    // the printer's own report.
                    e.LastScanResult.ScanSettings[e.LastScanResult.ScanSettingsIndex] = sc;
                    e.ContinueScan = false;
                }
                else {
                    e.ContinueScan = true;
                    return;
                }
                base.OnScanResult(sender, e);
            }
            catch(Exception exc) {
                // Rethrowing keeps the message and nests the original; in Scan this ends in
                // RaiseScanError.
                throw new Exception(exc.Message, exc);
            }
        }
        /// <summary>
        /// Retries only on the "AlreadyOpen" message, 30 ms apart. The twelfth such failure, when i
        /// has reached 11, throws; any other message throws at once. RTS is raised on every
        /// successful open.
        /// </summary>
        protected override void Open() {			
            int i = 0;
            string errMes = "";
            do {
                errMes = "";
                try {
                    bool IsOpen = _serPortObj.IsOpen;
                    _serPortObj.Open();
                    _serPortObj.Rts = true;
                }
                catch(ThreadAbortException) {
                    throw;
                }
                catch(Exception e) {
                    errMes = e.Message;
                    switch(errMes) {
                        case "AlreadyOpen":
                            if(i > 10) {
                                throw new Exception ("Can't open port (" + errMes + ").", e);
                            }
                            i++;
                            Pause(30);
                            break;
                        case "ApiFailure":
                            throw new Exception ("Can't open port (" + errMes + ").", e);
                        default:
                            throw new Exception ("Can't open port (" + errMes + ").", e);
                    }
                }
            } while(errMes == "AlreadyOpen");
        }
        /// <summary>
        /// Each close flushes, then waits one second, so every combination tried costs at least
        /// that much on top of the base pauses.
        /// </summary>
        protected override void Close() {
            try {
                _serPortObj.Flush(true, 50);
                int sleepTime = 1000;
                Thread.Sleep(sleepTime);
                _serPortObj.Close();
            }
            catch(Exception) {
                throw;
            }
        }
        protected override bool IsOpen {
            get { 
                return _serPortObj.IsOpen;
            }
        }
        protected override string Settings {
            get { 
                return "";
            }
            // Expects "port:rate,parity,databits,stopbits"; the rate comes after the colon of the
            // first field. Letters or stop-bit values outside the cases leave the previous option
            // in place.
            set { 
                string[] settingsArray = value.Split(',');
                _options.BaudRate = Int32.Parse(settingsArray[0].Split(':')[1]);
                switch(settingsArray[1]) {
                    case "n":
                        _options.Parity = Parity.None;
                        break;
                    case "e":
                        _options.Parity = Parity.Even;
                        break;
                    case "m":
                        _options.Parity = Parity.Mark;
                        break;
                    case "o":
                        _options.Parity = Parity.Odd;
                        break;
                    case "s":
                        _options.Parity = Parity.Space;
                        break;
                }
                _options.DataBits = Int32.Parse(settingsArray[2]);
                switch(settingsArray[3]) {
                    case "1":
                        _options.StopBits = CommStopBits.One;
                        break;
                    case "2":
                        _options.StopBits  = CommStopBits.Two;
                        break;
                }
                _serPortObj.SetOptions(_options);
            }
        }
        protected override int InputBufferCount {
            get {
                try {
                    return _serPortObj.Available;
                }
                catch( Exception ) {
                    // 500000 ticks of 100 ns is 50 ms; the count is read once more after that
                    // pause.
                    Thread.Sleep(new TimeSpan(500000));
                    return _serPortObj.Available;
                }
            }
        }
        protected override void WriteByte(byte outputByte) {
            try {
                _serPortObj.Write(outputByte);
            }
            catch(Exception e) {
                if(!e.Message.StartsWith("Object refer"))
                    throw;
            }
        }
        protected override void WriteData(byte[] outputData) {
            _serPortObj.Write(outputData, 0, outputData.Length);
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Reads everything the connection reports as available and appends it to the base buffer.
        /// Errors are swallowed, so a failed read simply drops that chunk.
        /// </summary>
        private void SerPortObj_DataAvailable(object sender, EventArgs e) {
            try {
                int count = _serPortObj.Available;
                if(count > 0) {
                    byte[] inputBuffer = new byte[count];
                    if(_serPortObj.Read(inputBuffer, 0, count) > 0)
                        ReceivedData(inputBuffer);
                }
            }
            catch(Exception) {
                
            }
        }
        private void SerPortObj_OutputBufferEmpty(object sender, EventArgs e) {
            
        }
        /// <summary>
        /// Sends without waiting for any reply, because a null pattern makes the base Command
        /// return right after writing.
        /// </summary>
        public void Command(string settings, string expression) {
            base.Command(settings, expression, null);
        }
        #endregion
        #region Private Methods ******************************************
        private void PauseDone(int intervalMilliSec) {
            Thread.Sleep(intervalMilliSec);
        }
        
        #endregion
    }
}
