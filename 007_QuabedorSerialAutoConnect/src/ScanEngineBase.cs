/*
 * Finds the serial framing an attached printer answers on by stepping through every baud rate and
 * framing pair. For each pair it opens the port, writes a probe one byte at a time and collects
 * the reply. A reply that matches MatchExp leads to three more requests on the same pair, which
 * read the version, a model code and the serial number. The results are then raised through
 * ScanResultEvent, and progress is reported after every pair. Subclasses supply the port itself
 * and must feed incoming bytes to ReceivedData, which fills the buffer that Scan and Command poll.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Quabedor.SerialAutoConnect {
    /// <summary>
    /// Subclasses implement the port members and call ReceivedData from their receive event;
    /// everything else here is timing, probing and parsing on top of those.
    /// </summary>
    public abstract class ScanEngineBase {
        #region Members
        private string _commportName = "com1";
        private string[] _baudrates = new string[] { "115200", "57600", "38400", "19200", "9600", "4800", "2400" };
        private string[] _bitSets = new string[] { "m,8,2", "n,8,2", "n,8,1", "n,7,1", "s,7,1" };

        /// <summary>
        /// The {0} placeholder is filled in Scan with the current combination index as two hex
        /// digits, e.g. index 10 becomes "0A".
        /// </summary>
        private string _outputText = "\x11\r\nINPUT OFF\r\nIMMEDIATEON:?\"\x02\x1b.x,= {0}\x03\r\n";
        /// <summary>
        /// Accepts a line that contains a digit followed by a digit, a comma or one of A to E, and
        /// has no '?' anywhere in it; Scan compiles it with Multiline so ^ and $ work per line.
        /// </summary>
        private string _matchExp = "^(?=.*?([0-9][0-9,A-E])|(= [0-9][0-9,A-E]))((?!\\?).)*$";
        /// <summary>
        /// Zero means not yet computed: Scan fills it from InterCharDelayLength on its first run
        /// and keeps that value for later runs.
        /// </summary>
        private int _interCharDelayLength = 0;

        private ScanResultEventHandler _scanResultEvent;
        private ProgressEventHandler _progressEvent;

        /// <summary>
        /// Grows through ReceivedData as bytes arrive and is reset to empty before every request,
        /// so it only ever holds the reply to the latest write.
        /// </summary>
        private byte[] _receivedData;
        /// <summary>
        /// Set by Break, possibly from another thread, and checked by Scan between steps; Scan
        /// clears it when a new scan starts.
        /// </summary>
        private bool _break = false;
        #endregion		
        #region Constructor
        public ScanEngineBase() {
        }
        #endregion
        #region Abstract Members
        protected abstract void Open();
        protected abstract void Close();
        protected abstract bool IsOpen {
            get;
        }
        protected abstract string Settings {
            get;
            set;
        }
        protected abstract int InputBufferCount {
            get;
        }
        protected abstract void WriteByte(byte outputByte);
        protected abstract void WriteData(byte[] outputData);
        #endregion
        #region Properties
        protected virtual string CommportName {
            get { return _commportName; }
        }
        protected virtual string[] Baudrates {
            get { return _baudrates; }
        }
        protected virtual string[] BitSets {
            get { return _bitSets; }
        }
        /// <summary>
        /// Lists every baud rate with every framing, baud rates in the outer loop, so with the
        /// defaults there are 7 × 5 = 35 entries in the form "115200,m,8,2", then "115200,n,8,2",
        /// and so on.
        /// </summary>
        protected virtual string[] CommSettingsList {
            get {
                string[] commSettingsList = new string[Baudrates.Length * BitSets.Length];
                int i = 0;
                foreach(string baudrate in Baudrates) {
                    foreach(string bitSet in BitSets) {
                        commSettingsList[i] = String.Format("{0},{1}", baudrate, bitSet);
                        i++;
                    }
                }
                return commSettingsList;
            }
        }
        protected virtual string OutputText {
            get { return _outputText; }
        }
        protected virtual string MatchExp {
            get { return _matchExp; }
        }
        #endregion
        #region Public Members
        public void Break() {
            _break = true;
        }
        public bool WasBreaked() {
            return _break;
        }
        #endregion
        #region Protected Members
        public event ScanResultEventHandler ScanResultEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _scanResultEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _scanResultEvent -= value; }
        }
        public event ProgressEventHandler ProgressEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _progressEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _progressEvent -= value; }
        }
        /// <summary>
        /// Works out a delay of about one character time at the slowest rate, since 11000 / baud is
        /// the time in milliseconds for 11 bits. With 2400 baud as the lowest rate it gives 11000 /
        /// 2400 = 4 ms. Integer division gives 1 ms at 9600, and any rate of 11000 or more keeps
        /// the default of 1.
        /// </summary>
        virtual protected int InterCharDelayLength {
            get {
                int interCharDelayLength = 1;
                int lowestBaudrate = int.Parse(GetLowestBaudrate());
                if(lowestBaudrate < 11000)
                    interCharDelayLength = 11000 / lowestBaudrate;
                return interCharDelayLength;
            }
        }
        /// <summary>
        /// The main scan thread. Tries all Baudrates, bitsets and calls the internal scan engine methods.
        /// </summary>
        public virtual void Scan() {
            // Each combination is tried in list order. A matching reply triggers the follow-up
            // requests and one result event, and after that the scan stops unless a listener sets
            // ContinueScan back to true.
            Regex regEx = new Regex(MatchExp, RegexOptions.Multiline);
            Regex cr = new Regex("\r");
            ScanResultCol scanResultCol = new ScanResultCol();
            ProgressEventArgs progressEventArgs = new ProgressEventArgs();
            bool continueScan = true;
            string[] commSettingList = CommSettingsList;
            // Clears the flag first, so a Break called before Scan starts has no effect.
            _break = false;
            if(_interCharDelayLength == 0)
                _interCharDelayLength = InterCharDelayLength;
            try {
                int i = 0;
                progressEventArgs.MaxValue = commSettingList.Length;
                for(i = 0; i < commSettingList.Length; i++) {
                    if(!continueScan)
                        break;
                    if(_break) {
                        RaiseScanError();
                        break;
                    }
                    // The subclass setter parses this combined string, e.g. "com1:115200,m,8,2".
                    Settings = CommportName + ":" + commSettingList[i];
                    string outPutText = String.Format(OutputText, i.ToString("X2"));
                    int baudrate = int.Parse(commSettingList[i].Split(',')[0]);
                    // Waits for the probe's own send time plus 75 ms. For a 40-character probe at
                    // 9600 baud that is 50 + 440000 / 9600 (= 45) + 25 = 120 ms; at 115200 it is
                    // 50 + 3 + 25 = 78 ms.
                    int timeout = 50 + (outPutText.Length * 11 * 1000 / baudrate) + 25;
                    _receivedData = new byte[0];
                    Pause(200);
                    Open();
                    WriteCharacterWise(outPutText);
                    int l2 = 0, l1 = 0;
                    // Keeps waiting while bytes are still arriving: the loop ends only after one
                    // whole interval in which the buffer did not grow, so a silent port costs a
                    // single interval.
                    do {
                        l2 = _receivedData.Length;
                        Pause(timeout);
                        l1 = _receivedData.Length;
                    } while(l2 != l1);
                    Close();
                    // ASCII decoding turns every byte above 0x7F into '?', and MatchExp rejects
                    // any line containing '?', so a reply garbled by the wrong framing does not
                    // match.
                    string recvText = Encoding.ASCII.GetString(_receivedData);
                    // Makes every CR a line end that Multiline ^ and $ can see, because in .NET $
                    // only matches before '\n'.
                    recvText = cr.Replace(recvText, "\r\n");
                    Match matchObj = regEx.Match(recvText);
                    if(matchObj.Success) {
                        if(_break) {
                            RaiseScanError();
                            break;
                        }
                        string expr;
                        string type = "", handshake = "N";
                        Open();
                        // The marker in the probe reply decides which command language the
                        // follow-up requests use; every later branch keys off the type string set
                        // here.
                        if(recvText.IndexOf(".x,=") > 0) {
                            type = "Fingerprint";
                            expr = "?VERSION$(0)\n";
                        }
                        else {
                            type = "IPL";
                            expr = "\x02\x1bM1\x03\n";
                        }
                        // Each follow-up request clears the buffer first and then uses the same
                        // wait-until-quiet loop with a longer interval.
                        _receivedData = new byte[0];
                        recvText = "";
                        WriteCharacterWise(expr);
                        l2 = 0; l1 = 0;
                        do {
                            l2 = _receivedData.Length;
                            Pause(timeout + 200);
                            l1 = _receivedData.Length;
                        } while(l2 != l1);
                        recvText = Encoding.Default.GetString(_receivedData);
                        if(_break) {
                            Close();
                            RaiseScanError();
                            break;
                        }
                        int exprIndex = -1;
                        string ipl_fp = "";
                        if(type == "IPL") {
                            // The version is the trimmed text after the first comma, e.g. a reply
                            // "X,1.23" gives "1.23" with the prefix.
                            exprIndex = recvText.IndexOf(",");
                            if(exprIndex >= 0)
                                ipl_fp = "IPL " + recvText.Substring(exprIndex + 1).Trim();
                        }
                        else {
                            // The offsets 11, 5 and 2 are the lengths of the markers searched for,
                            // so the text taken starts right after whichever marker is found
                            // first. Only the first space-separated word is kept, e.g. "v10.1
                            // rest" yields "v10.1". If no marker is found, the prefix is used with
                            // an empty version.
                            exprIndex = recvText.IndexOf("Fingerprint");
                            if(exprIndex >= 0)
                                ipl_fp = recvText.Substring(exprIndex + 11).Trim();
                            else {
                                exprIndex = recvText.IndexOf("FP_FT");
                                if(exprIndex >= 0)
                                    ipl_fp = recvText.Substring(exprIndex + 5).Trim();
                                else {
                                    exprIndex = recvText.IndexOf("FP");
                                    if(exprIndex >= 0)
                                        ipl_fp = recvText.Substring(exprIndex + 2).Trim();
                                }
                            }
                            exprIndex = ipl_fp.IndexOf(" ");
                            if(exprIndex > -1)
                                ipl_fp = "Fingerprint " + ipl_fp.Substring(0, exprIndex);
                            else
                                ipl_fp = "Fingerprint " + ipl_fp;
                        }
                        _receivedData = new byte[0];
                        recvText = "";
                        if(type == "Fingerprint")
                            expr = "?VERSION$(1)\n";
                        else
                            expr = "\x02\x1b.x,uname -p\x03\n";
                        WriteCharacterWise(expr);
                        l2 = 0; l1 = 0;
                        do {
                            l2 = _receivedData.Length;
                            Pause(timeout + 200);
                            l1 = _receivedData.Length;
                        } while(l2 != l1);
                        recvText = Encoding.Default.GetString(_receivedData);
                        if(_break) {
                            Close();
                            RaiseScanError();
                            break;
                        }
                        exprIndex = -1;
                        string genNo = "";
                        if(type == "IPL") {
                            // Both branches take up to four characters starting at the first 'P',
                            // e.g. "xxP123yy" gives "P123".
                            exprIndex = recvText.IndexOf("P");
                            if(exprIndex >= 0)
                                genNo = "EasyCoder " + recvText.Substring(exprIndex, Math.Min(4, recvText.Length - exprIndex));
                        }
                        else {
                            exprIndex = recvText.IndexOf("P");
                            if(exprIndex >= 0)
                                genNo = "EasyCoder " + recvText.Substring(exprIndex, Math.Min(4, recvText.Length - exprIndex));
                        }
                        _receivedData = new byte[0];
                        recvText = "";
                        if(type == "Fingerprint")
                            expr = "run\"lsdev\"\n";
                        else
                            expr = "\x02\x1b.x,lsdev\x03\n";
                        WriteCharacterWise(expr);
                        l2 = 0; l1 = 0;
                        do {
                            l2 = _receivedData.Length;
                            Pause(timeout + 500);
                            l1 = _receivedData.Length;
                        } while(l2 != l1);
                        recvText = Encoding.Default.GetString(_receivedData);

                        if(_break) {
                            Close();
                            RaiseScanError();
                            break;
                        }

                        exprIndex = -1;
                        string serialNo = "";
                        serialNo = ParseSerialNo(recvText);
                        // The port is closed before listeners are notified, because a subclass's
                        // OnScanResult may reopen it through Command with other settings.
                        Close();

                        if(_break) {
                            Close();
                            RaiseScanError();
                            break;
                        }

                        ScanResult scanResult = new ScanResult(CommportName, commSettingList, i, handshake, recvText,
                            ipl_fp, genNo, serialNo, matchObj);
                        scanResultCol.Add(scanResult);
                        // Defaults to stopping; the listener's answer, read back from the event
                        // args, decides whether the loop goes on to the next combination.
                        continueScan = false;
                        ScanResultEventArgs scanResultEventArgs = new ScanResultEventArgs(continueScan, scanResult, scanResultCol, _break);
                        OnScanResult(this, scanResultEventArgs);
                        continueScan = scanResultEventArgs.ContinueScan;
                    }
                    // Progress is reported for every combination tried, with or without a match,
                    // but not for one left through a break.
                    progressEventArgs.Value = progressEventArgs.Value + 1;
                    progressEventArgs.Params = commSettingList[i];
                    OnProgress(this, progressEventArgs);
                }
                // Nothing was detected or user has canceled. 
                if(i >= commSettingList.Length) {
                    if(continueScan) {
                        // Matching an empty string gives a failed Match, so listeners get a
                        // "nothing found" result at index -1.
                        Match matchObj = regEx.Match("");
                        ScanResult scanResult = new ScanResult(CommportName, commSettingList, -1, "", "", "", "", "", matchObj);
                        scanResultCol.Add(scanResult);
                        ScanResultEventArgs scanResultEventArgs = new ScanResultEventArgs(false, scanResult, scanResultCol, _break);
                        OnScanResult(this, scanResultEventArgs);
                        continueScan = scanResultEventArgs.ContinueScan;
                    }
                }
            }
            catch(ThreadAbortException) {
            }
            catch(Exception) {
                // Any failure in the loop, including one thrown from a listener, ends the scan
                // with a single error result.
                RaiseScanError();
                continueScan = false;
            }
            finally {
                // Makes sure the port is closed however the loop ends.
                if(IsOpen)
                    Close();
            }
        }
        /// <summary>
        /// Sends one request using the given settings. With a regex, it polls every second until
        /// the reply matches, nothing has arrived yet, or the reply stopped growing since the last
        /// poll. Without a regex it returns null right after writing.
        /// </summary>
        public virtual Match Command(string settings, string requestExp, Regex receiveUntilMatch) {
            Match match = null;
            bool isMatched = false;
            string recvText = "";
            int lastLen = 0;
            try {
                Settings = settings;
                _receivedData = new byte[0];
                Open();
                Pause(10);
                WriteCharacterWise(requestExp);
                // Don't wait for an answer.
                if(receiveUntilMatch != null) {
                    do {
                        Pause(1000);
                        recvText = Encoding.Default.GetString(_receivedData);
                        if(recvText.Length <= 0) {
                            break;
                        }
                        match = receiveUntilMatch.Match(recvText);
                        if(match.Success)
                            isMatched = true;
                        if(recvText.Length <= lastLen) {
                            break;
                        }
                        lastLen = recvText.Length;
                    } while(!isMatched);
                }
                Close();

            }
            catch(ThreadAbortException) {
            }
            catch(Exception) {
                if(receiveUntilMatch != null)
                    match = Match.Empty;
            }
            finally {
                if(IsOpen)
                    Close();
            }
            return match;
        }
        /// <summary>
        /// Raises a single result at index -1 with ContinueScan false in a new collection; the
        /// current _break value lets listeners tell a cancel from a failure.
        /// </summary>
        private void RaiseScanError() {
            string[] commSettingList = CommSettingsList;
            ScanResultCol scanResultCol = new ScanResultCol();
            Regex regEx = new Regex(MatchExp, RegexOptions.Multiline);
            Match matchObj = regEx.Match("");
            ScanResult scanResult = new ScanResult(CommportName, commSettingList, -1, "", "", "", "", "", matchObj);
            scanResultCol.Add(scanResult);
            ScanResultEventArgs scanResultEventArgs = new ScanResultEventArgs(false, scanResult, scanResultCol, _break);
            OnScanResult(this, scanResultEventArgs);
        }
        #endregion
        #region Private Members
        virtual protected void OnScanResult(object sender, ScanResultEventArgs e) {
            if(_scanResultEvent != null)
                _scanResultEvent(sender, e);
        }
        virtual protected void OnProgress(object sender, ProgressEventArgs e) {
            if(_progressEvent != null)
                _progressEvent(sender, e);
        }

        /// <summary>
        /// Writes one byte at a time with the inter-character delay, so slow receivers are not
        /// flooded. Write errors are swallowed, so a failed write shows up only as a missing reply.
        /// </summary>
        private void WriteCharacterWise(string text) {
            byte[] buffer = Encoding.Default.GetBytes(text);

            try {
                foreach(byte b in buffer) {
                    WriteByte(b);
                    Sleep(_interCharDelayLength);
                }
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Compares the rates as numbers, not as strings, so "9600" counts as lower than "115200".
        /// </summary>
        private string GetLowestBaudrate() {
            string lowestBaudrateString = Baudrates[0];
            foreach(string baudrate in Baudrates) {
                if(int.Parse(lowestBaudrateString).CompareTo(int.Parse(baudrate)) > 0) {
                    lowestBaudrateString = baudrate;
                }
            }
            return lowestBaudrateString;
        }
        /// <summary>
        /// Clears bit 7 of every byte, e.g. 0xC1 becomes 0x41; the input array is left unchanged.
        /// </summary>
        protected byte[] Strip8thDataBit(byte[] data) {
            byte[] strippedBuffer = new byte[data.Length];
            for(int i = 0; i < data.Length; i++)
                strippedBuffer[i] = (byte)(data[i] & 0x7f);
            return strippedBuffer;
        }
        protected string Strip8thDataBit(string data) {
            byte[] encBuffer = Encoding.Default.GetBytes(data);
            string strData = Encoding.Default.GetString(Strip8thDataBit(encBuffer));
            return strData;
        }
        private void Sleep(int intervalMilliSec) {
            Thread.Sleep(intervalMilliSec);
        }
        protected void Pause(int intervalMilliSec) {
            Thread.Sleep(intervalMilliSec);
        }
        /// <summary>
        /// Builds a new array of the old bytes plus the new ones and swaps it in, so a reader
        /// always sees a complete array. Empty input is ignored.
        /// </summary>
        protected virtual void ReceivedData(byte[] inputData) {
            if(inputData.Length > 0) {
                byte[] buffer;
                byte[] combined;
                do {
                    buffer = _receivedData;
                    combined = new byte[buffer.Length + inputData.Length];
                    System.Buffer.BlockCopy(buffer, 0, combined, 0, buffer.Length);
                    System.Buffer.BlockCopy(inputData, 0, combined, buffer.Length, inputData.Length);
                } while(Interlocked.CompareExchange(ref _receivedData, combined, buffer) != buffer);
            }
        }
        /// <summary>
        /// Line breaks are removed first so the pattern can span them. For example "CPU 1-23 AB-45"
        /// yields "AB-45"; with no match the result is an empty string.
        /// </summary>
        private string ParseSerialNo(string data) {
            string recvText = data.Replace("\r\n", "");
            Regex regSerialNo = new Regex("CPU [\\d-]+ (?<sn>[\\w-]+)");
            Match matchSerialNo = regSerialNo.Match(recvText);
            if(matchSerialNo.Success) {
                string serialNo = matchSerialNo.Groups["sn"].Value;
                return serialNo;
            }
            return "";
        }
        #endregion
    }
}
