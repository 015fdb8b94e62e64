/*
 * Represents one IPL printer to the desktop tool. It keeps the printer's settings in three Config
 * objects and builds the tree of settings pages and tools the UI shows. It runs every printer
 * operation (read, write, verify, calibration print, firmware download, factory reset,
 * diagnostics) through an IPLPrinter command object on a background thread. The user edits
 * _userConfig through properties and pages; a worker thread saves it, reloads _printerConfig, runs
 * the command against _printerConfig, then saves that and reloads _userConfig before raising
 * OnChange. Only one worker runs at a time, guarded by _workerThread, and each wizard gets its
 * result through its own asynchronous event.
 */
namespace Quabedor.TALRETOR.IPL1000.Device
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using Quabedor.Shared;
    using Quabedor.Shared.Progress;
    using Quabedor.Shared.Async;
    using Quabedor.Communication.Connection2;
    using Quabedor.TALRETOR.IPL1000.Shared;
    using Quabedor.TALRETOR.IPL1000.PrinterCore;
    using Quabedor.TALRETOR.IPL1000.UserInterface;
    using System.Threading;

    /// <summary>
    /// Implements the device, UI-node, wizard, progress and import/export interfaces on one object,
    /// so every wizard and settings page holds this same instance and edits the same _userConfig.
    /// </summary>
    public class IPLDevice : IDevice, IUiElement, IDisposable, IIPLDevice, INotification, IPQWizard, IFWWizard, INetworkWizard, IProgressProvider, IDataExchange, IFactoryDefaultWizard
    {
        /// <summary>
        /// Candidate sensitivity values from the last PrintBatch1 or PrintBatch2 call; SetValues
        /// indexes into it, so it is null until one of those has run.
        /// </summary>
        string[] _SensistivityValues = null;
        /// <summary>
        /// Set in Init from Icons.GetDefaultIcons() and returned by the Icons property.
        /// </summary>
        public Icons _icons = null;
        /// <summary>
        /// Cached description of the current connection; Connect replaces it, the ConnectionInfo
        /// getter rebuilds it from the live connection, and CurrentConnection returns it unchanged.
        /// </summary>
        IConnectionInfo _connectionInfo = new DisconnectedInfo();
        /// <summary>
        /// Live connection; the Connection property setter also hands it to _cmd and saves it,
        /// while the write helpers assign this field directly after a command has run.
        /// </summary>
        IConnection _connection = null;
        /// <summary>
        /// The three Config sets are created in Init with the names "device", "stored" and "user":
        /// printer commands act on _printerConfig, the wireless validators take their rules from
        /// _fileConfig, and the editing properties read and write _userConfig.
        /// </summary>
        Config _printerConfig = null;
        Config _fileConfig = null;
        protected Config _userConfig = null;
        /// <summary>
        /// Command object that talks to the printer; CreatCMD builds it before the first Connect so
        /// that the Connection setter can pass the connection on.
        /// </summary>
        IPLPrinter _cmd = null;
        /// <summary>
        /// Expression for the next ExecuteAndForget job, read by ThreadExecuteAndForgetPrinter when
        /// it runs.
        /// </summary>
        string _expression = "";
        /// <summary>
        /// Batch number passed to PQPrint together with _SensistivityValues: 1 for the first
        /// calibration batch, 2 for the second.
        /// </summary>
        int _BatchNumber = 1;
        /// <summary>
        /// Single slot for the running background job: every StartThread method starts a thread
        /// only while this is null, and every thread body clears it in finally, so a request made
        /// while a job runs is dropped rather than queued.
        /// </summary>
        Thread _workerThread = null;
        string _workingDirectory = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Joined directly to WorkingDirectory, which is why it starts with a backslash: a working
        /// directory D gives the path D\device.xml.
        /// </summary>
        string _fileName = @"\device.xml";
        /// <summary>
        /// Target of the comparison written by ThreadReadDiffPrinter, joined to WorkingDirectory in
        /// the same way.
        /// </summary>
        string _diffFileName = @"\diff.xml";
        IDeviceInfo _deviceInfo = null;
        /// <summary>
        /// Set through the write-only KeepConnectionRelatedSettings property and read by
        /// ThreadFactoryDefault when it resets the printer.
        /// </summary>
        bool _keepConnectionRelatedSettings = false;
        /// <summary>
        /// Print head data for the two resolutions, supplied by the creator and exposed only
        /// through PrintHead203 and PrintHead300.
        /// </summary>
        PrintHead _printHead203 = null;
        PrintHead _printHead300 = null;

        /// <summary>
        /// Settings pages and tools built once by CreateSubSystem, each holding a reference to this
        /// device; GetUiElements chooses which of them are shown.
        /// </summary>
        protected IUiElement _subMedia = null;
        protected IUiElement _subSerCommIPL = null;
        protected IUiElement _subSystem = null;
        protected IUiElement _subNetworkWired = null;
        protected IUiElement _subAlerts = null;
        protected IUiElement _subAvalanche = null;
        protected IUiElement _subMail = null;
        protected IUiElement _subNetworkWireless = null;
        protected IUiElement _apply = null;
        protected IUiElement _refresh = null;
        protected IUiElement _pqwizard = null;
        protected IUiElement _wwizard = null;
        protected IUiElement _subRFID = null;
        protected IUiElement _subFactoryDefault = null;
        protected IUiElement _subDiagnostics = null;
        protected IUiElement _subTestPrint = null;
        protected IUiElement _subDiff = null;
        protected IUiElement _subReport = null;


        /// <summary>
        /// Stores the arguments before calling Init, because Init reads _connectionInfo and
        /// _workingDirectory to decide whether to read from the printer or write to it.
        /// </summary>
        public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, PrintHead printHead203, PrintHead printHead300)
        {
            _deviceInfo = deviceInfo;
            _workingDirectory = workingDirectory;
            _connectionInfo = connectionInfo;
            _printHead203 = printHead203;
            _printHead300 = printHead300;

            Init();
        }

        /// <summary>
        /// Passes null connection info, so Init neither reads nor writes the printer, and Connect
        /// falls back to the connection saved in device.xml.
        /// </summary>
        public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
            : this(workingDirectory, deviceInfo, null, printHead203, printHead300)
        {
        }

        /// <summary>
        /// Prepares the device in a fixed order: UI nodes, the three configs, the saved device.xml,
        /// the command object, then the connection, and finally a background read or write. With a
        /// real connection and no device.xml it reads the printer; with a real connection and an
        /// existing device.xml it writes the saved settings to the printer. Without a connection it
        /// only loads and resaves device.xml.
        /// </summary>
        public void Init()
        {
            CreateSubSystem();
            _icons = Icons.GetDefaultIcons();
            bool bnewconfig = false, bresetconfig = false;

            // decide if new config is needed
            if (_connectionInfo != null && _connectionInfo.GetType() != typeof(DisconnectedInfo))
            {
                // A saved file means this device was stored before, so its settings are pushed to
                // the printer instead of read from it.
                if (File.Exists(WorkingDirectory + _fileName))
                {
                    bresetconfig = true;
                }
                else
                {
                    bnewconfig = true;
                }
            }

            _printerConfig = new Config("device", _workingDirectory);
            _fileConfig = new Config("stored", _workingDirectory);
            _userConfig = new Config("user", _workingDirectory);

            // set some Config values upfront, required for some backup/recover logic to work.
            _userConfig.Model = Model;
            _userConfig.Firmware = Firmware;

            if (File.Exists(WorkingDirectory + _fileName))
            {
                // Loads the stored settings, including ConnectInfo, which Connect falls back to
                // when no connection info was given.
                _userConfig.DeSerialize(WorkingDirectory + _fileName);

                // these values could change and standard saved ones no longer match
                _userConfig.Model = Model;
                _userConfig.Firmware = Firmware;
                _userConfig.WorkingDirectory = WorkingDirectory;
            }
            // Always saves, so device.xml exists after Init even for a new device and holds at
            // least Model and Firmware.
            _userConfig.Serialize(WorkingDirectory + _fileName);

            // Must run before Connect: Connect ends by assigning the Connection property, whose
            // setter passes the connection to _cmd only if _cmd already exists.
            CreatCMD();
            // With null connection info, this restores the connection from the ConnectInfo string
            // that was just loaded.
            Connect(_connectionInfo);
            if (bnewconfig)
            {
                StartThreadRefresh();
            }
            if (bresetconfig)
            {
                _userConfig.ID = 0;  //memo: @ID is used to determine if we are refreshing stored device
                StartThreadAcceptAndApplyConfiguartionChanges();
            }
        }

        /// <summary>
        /// Releases in roughly the reverse order of Init: UI node references are dropped, the
        /// command object is unhooked and disposed, and then the three configs are disposed.
        /// </summary>
        public void Dispose()
        {
            DisposeSubSystem();
            KillCMD();

            _printerConfig.Dispose();
            _printerConfig = null;
            _userConfig.Dispose();
            _userConfig = null;
            _fileConfig.Dispose();
            _fileConfig = null;

            _connectionInfo = null;
            _connection = null;

            _deviceInfo = null;
        }


        /// <summary>
        /// Raised with the outcome of firmware login checks and firmware downloads, through
        /// AsyncFWResultEvent.
        /// </summary>
        public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;

        #region IPQWizard Members

        /// <summary>
        /// Rebuilds _connectionInfo from the live connection on every read, so it reflects settings
        /// the command object may have changed. A serial connection gives port, baud rate, data
        /// bits, stop bits, parity and flow control; a network connection gives address and port. A
        /// non-null connection of any other type returns the last cached value.
        /// </summary>
        public IConnectionInfo ConnectionInfo
        {
            get
            {
                if (Connection is NetworkConnection)
                {
                    Quabedor.Communication.NetworkInfo networkInfo = (Quabedor.Communication.NetworkInfo)((NetworkConnection)Connection).GetSettings();
                    _connectionInfo = new NetworkInfo(networkInfo.IPAddress, networkInfo.Port);
                }
                else if (Connection is SerialConnection)
                {
                    Quabedor.Communication.SerialInfo serialInfo = (Quabedor.Communication.SerialInfo)((SerialConnection)Connection).GetSettings();
                    _connectionInfo = new SerialInfo(serialInfo.CommPort, serialInfo.BaudRate, serialInfo.DataBits, serialInfo.StopBits, serialInfo.Parity, serialInfo.FlowControl);
                }
                else if (Connection == null)
                {
                    _connectionInfo = new DisconnectedInfo();
                }

                return _connectionInfo;

            }
        }

        #endregion

        #region IFWWizard Members

        /// <summary>
        /// Returns the version HelpMethod reads from the given firmware file, or an empty string if
        /// reading fails for any reason, so callers test for empty text instead of catching an
        /// exception.
        /// </summary>
        public string GetFirmwareVersion(string FirmwareFile)
        {
            string _retval = null;
            HelpMethod hm = new HelpMethod();
            try
            {
                _retval = hm.FirmwareVersion(FirmwareFile);
            }
            catch
            {
                _retval = "";
            }
            return _retval;
        }

        /// <summary>
        /// Stored in _userConfig.Files.Firmware, which ThreadFirmwareDownload saves before it runs
        /// the download.
        /// </summary>
        public string FirmwareFile
        {
            get
            {
                return this.UserConfig.Files.Firmware.ToString();
            }
            set
            {
                this.UserConfig.Files.Firmware.FromString(value.ToString());
            }
        }

        /// <summary>
        /// Stores the credentials in the user config and then checks them on a worker thread. The
        /// result arrives through UpdateFirmwareAsyncResultEvent, not as a return value, and
        /// nothing starts if another job is already running.
        /// </summary>
        public void CheckFWLogin(string username, string password)
        {

            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            this.StartThreadFWCheckLogin();
        }

        /// <summary>
        /// LoginPassword is shared with CheckFWLogin, CheckNWLogin and CheckFactoryDefaultLogin, so
        /// all wizards see the same credentials; like the other proxy setters, a null value throws
        /// because value.ToString() is called on it.
        /// </summary>
        public string Password
        {
            get
            {
                return this.UserConfig.Parameters.LoginPassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.LoginPassword.FromString(value.ToString());
            }
        }

        public string Username
        {
            get
            {
                return this.UserConfig.Parameters.LoginUser.ToString();
            }
            set
            {
                this.UserConfig.Parameters.LoginUser.FromString(value.ToString());
            }
        }

        /// <summary>
        /// Starts the download on a worker thread; the outcome is raised through
        /// UpdateFirmwareAsyncResultEvent.
        /// </summary>
        public void UpdateFirmware()
        {
            this.StartThreadFirmwareDownload();
        }
        /// <summary>
        /// BeginInvoke runs the subscribers on a thread-pool thread, so handlers that touch forms
        /// must marshal to the UI thread themselves; ScanResultReceived is passed as the completion
        /// callback.
        /// </summary>
        private void AsyncFWResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.UpdateFirmwareAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.UpdateFirmwareAsyncResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
            }
        }
        #endregion

        #region IPQWizard Members

        /// <summary>
        /// Raised with the outcome of calibration prints and of applying the chosen sensitivity,
        /// through AsyncPQResultEvent.
        /// </summary>
        public event AsyncResultEventHandler ResultEvent;

        /// <summary>
        /// One line, Sensitivity: followed by the sensitivity text currently held in the user
        /// config.
        /// </summary>
        public string[] CurrentMediaSettings
        {
            get
            {
                string[] s = new string[1];
                s[0] = "Sensitivity: " + UserConfig.Parameters.Sensitivity.ToString();
                return s;
            }
        }

        /// <summary>
        /// Five labels per batch, matching the five values GetSensitvity lists for each batch
        /// before it appends the current value.
        /// </summary>
        public int LabelsInBatch1
        {
            get
            {
                return 5;
            }
        }
        public int LabelsInBatch2
        {
            get
            {
                return 5;
            }
        }

        

        /// <summary>
        /// First calibration batch: takes the widely spaced values for batch 0 and prints them on a
        /// worker thread; with TTR paper these are 1001,1005,1009,1013,1017 followed by the current
        /// sensitivity.
        /// </summary>
        public void PrintBatch1()
        {
            _SensistivityValues = GetSensitvity(0);
            _BatchNumber = 1;
            this.StartThreadPQPrint();
        }
        /// <summary>
        /// Second batch, narrowing around the label picked from the first: selection 2 selects case
        /// 2 in GetSensitvity, which for TTR gives 1005 to 1009 plus the current sensitivity. A
        /// selection outside 0 to 4 matches no case and leaves only an empty entry and the current
        /// value.
        /// </summary>
        public void PrintBatch2(int selection)
        {
            _SensistivityValues = GetSensitvity(selection);
            _BatchNumber = 2;

            this.StartThreadPQPrint();
        }

        /// <summary>
        /// Applies the value of the chosen label from the last printed batch. Selection is 1-based,
        /// so selection 3 after the TTR first batch takes index 2, 1009, and selection 6 takes the
        /// appended current value. Selections below 1 or past the end are ignored and raise no
        /// event, and PrintBatch1 or PrintBatch2 must have filled the list first.
        /// </summary>
        public void SetValues(int selection)
        {
            if ((_SensistivityValues.GetUpperBound(0) >= selection - 1) && (selection > 0))
            {
                UserConfig.Parameters.Sensitivity.FromString(_SensistivityValues[selection - 1]);
                this.StartThreadPQApply();
            }
        }

        #endregion
        /// <summary>
        /// Forwards the worker's outcome to ResultEvent asynchronously, in the same way
        /// AsyncFWResultEvent does.
        /// </summary>
        private void AsyncPQResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.ResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.ResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
            }
        }
        /// <summary>
        /// Completion callback shared by all the BeginInvoke calls; it does no work.
        /// </summary>
        public void ScanResultReceived(IAsyncResult ar)
        {
        }

        /// <summary>
        /// Builds the sensitivity list for a batch: the paper type picks one of two ranges (TTR or
        /// any other type), the batch number picks five values, and the current sensitivity is
        /// appended last. Batch 0 steps by 4 across the whole range, and batch n lists five
        /// consecutive values from the nth to the (n+1)th batch-0 value. Any model other than
        /// EasyCoder TALRETOR, or any batch outside 0 to 4, leaves tuner empty, so the result is an
        /// empty string followed by the current value.
        /// </summary>
        private string[] GetSensitvity(int Batchnumber)
        {
            bool two = UserConfig.Parameters.PaperType.ToString().Equals("TTR");
            string demoval = UserConfig.Parameters.Sensitivity.ToString();
            string modelnumber = Model;
            string tuner ="";
            switch (modelnumber)
            {
                case "EasyCoder TALRETOR":
                    if (two)
                    {
                        switch (Batchnumber)
                        {
                            case 0:
                                tuner = "1001,1005,1009,1013,1017";
                                break;
                            case 1:
                                tuner = "1001,1002,1003,1004,1005";
                                break;
                            case 2:
                                tuner = "1005,1006,1007,1008,1009";
                                break;
                            case 3:
                                tuner = "1009,1010,1011,1012,1013";
                                break;
                            case 4:
                                tuner = "1013,1014,1015,1016,1017";
                                break;
                        }
                    }
                    else
                    {
                        switch (Batchnumber)
                        {
                            case 0:
                                tuner = "1018,1022,1026,1030,1034";
                                break;
                            case 1:
                                tuner = "1018,1019,1020,1021,1022";
                                break;
                            case 2:
                                tuner = "1022,1023,1024,1025,1026";
                                break;
                            case 3:
                                tuner = "1026,1027,1028,1029,1030";
                                break;
                            case 4:
                                tuner = "1030,1031,1032,1033,1034";
                                break;
                        }
                    }
                    break;
            }
            // For TTR batch 0 with a current value of 1010, this gives
            // 1001,1005,1009,1013,1017,1010, which is six entries.
            tuner = tuner + "," + demoval;
            return tuner.Split(',');
        }

        #region IWWizard Members

        /// <summary>
        /// Raised with the outcome of the network wizard's login check and apply steps.
        /// </summary>
        public event AsyncResultEventHandler WWAsyncResultEvent;


        public bool UseNetworkLogin
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Parses Options.Wiredless with bool.Parse, so any text other than True or False (in any
        /// case) throws FormatException.
        /// </summary>
        public bool IsWireless
        {
            get
            {
                return bool.Parse (UserConfig.Options.Wiredless.ToString() );
            }
        }

        /// <summary>
        /// Same as CheckFWLogin, but the result is raised through WWAsyncResultEvent.
        /// </summary>
        public void CheckNWLogin(string username, string password)
        {

            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            this.StartThreadWWCheckLogin();
        }

        /// <summary>
        /// Writes the whole printer config on a worker thread; after success the user config's
        /// change flags are cleared, and the outcome goes to WWAsyncResultEvent.
        /// </summary>
        public void Apply()
        {
			StartThreadWWApply();
        }

		/// <summary>
		/// Builds network connection info from the IP address and port the user entered, switches
		/// to it and checks the login there; a port that is not a whole number makes int.Parse
		/// throw before anything is switched.
		/// </summary>
		public void ChangeConnectionToNetwork()
		{
			IConnectionInfo connectionInfo = new DisconnectedInfo();
            connectionInfo = ChangeParamterLan();
            this.VerifyWWPrinter(connectionInfo);
		}

        /// <summary>
        /// Same as ChangeConnectionToNetwork, but with serial settings built by ChangeParamterSer
        /// from the user's parameters and the saved COM port.
        /// </summary>
        public void ChangeConnectionToSerial()
        {
            IConnectionInfo connectionInfo = new DisconnectedInfo();
            connectionInfo = ChangeParamterSer();
            this.VerifyWWPrinter(connectionInfo);
        }

        /// <summary>
        /// Checks against the stored config's parameter rules, not the user config's, and reports a
        /// failure by throwing; the user config is not changed here.
        /// </summary>
        public void ValidateWepKey(string key)
        {
            if (!_fileConfig.Parameters.WepKey1.IsValid(key))
                throw new Exception("Wrong key error");
        }
        public void ValidateSSID(string ssid)
        {
            if (!_fileConfig.Parameters.SSID.IsValid(ssid))
                throw new Exception("Wrong ssid error");
        }
        public void ValidatePresharedKey(string key)
        {
            if (!_fileConfig.Parameters.PSK.IsValid(key))
                throw new Exception("Wrong key error");
        }
        private void AsyncWWResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.WWAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.WWAsyncResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
            }
        }
        /// <summary>
        /// These wizard properties are plain proxies onto _userConfig.Parameters: the getter
        /// returns the parameter's text, and the setter passes text to FromString.
        /// </summary>
        public string SSID
        {
            get
            {
                return this.UserConfig.Parameters.SSID.ToString();
            }
            set
            {
                this.UserConfig.Parameters.SSID.FromString(value.ToString());
            }
        }

        public string EAPType
        {
            get
            {
                return this.UserConfig.Parameters.EAPType.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EAPType.FromString(value.ToString());
            }
        }

        public string WPAEnable
        {
            get
            {
                return this.UserConfig.Parameters.WPA.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WPA.FromString(value.ToString());
            }            
        }

        public string PresharedKey
        {
            get
            {
                return this.UserConfig.Parameters.PSK.ToString();
            }
            set
            {
                this.UserConfig.Parameters.PSK.FromString(value.ToString());
            }
        }

        public string WEPKey1
        {
            get
            {
                return this.UserConfig.Parameters.WepKey1.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepKey1.FromString(value.ToString());
            }
        }

        public string WEPKey2
        {
            get
            {
                return this.UserConfig.Parameters.WepKey2.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepKey2.FromString(value.ToString());
            }
        }

        public string WEPKey3
        {
            get
            {
                return this.UserConfig.Parameters.WepKey3.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepKey3.FromString(value.ToString());
            }        
        }

        public string WEPKey4
        {
            get
            {
                return this.UserConfig.Parameters.WepKey4.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepKey4.FromString(value.ToString());
            }        
        }

        public string ActiveWEPkey
        {
            get
            {
                return this.UserConfig.Parameters.ActiveWepKey.ToString();
            }
            set
            {
                this.UserConfig.Parameters.ActiveWepKey.FromString(value.ToString());
            }        
        }

        public string EAP_Username
        {
            get
            {
                return this.UserConfig.Parameters.EAPUser.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EAPUser.FromString(value.ToString());
            }        
        }

        public string EAP_Password
        {
            get
            {
                return this.UserConfig.Parameters.EAPPassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EAPPassword.FromString(value.ToString());
            }
        }

        public string InnerAuthentication
        {
            get
            {
                return this.UserConfig.Parameters.InnerAuthentication.ToString();
            }
            set
            {
                this.UserConfig.Parameters.InnerAuthentication.FromString(value.ToString());
            }
        }


        public string OuterName
        {
            get
            {
                return this.UserConfig.Parameters.OuterName.ToString();
            }
            set
            {
                this.UserConfig.Parameters.OuterName.FromString(value.ToString());
            }
        }


        public string ServerCommonName1
        {
            get
            {
                return this.UserConfig.Parameters.ServerCommonName1.ToString();
            }
            set
            {
                this.UserConfig.Parameters.ServerCommonName1.FromString(value.ToString());
            }
        }


        public string ServerCommonName2
        {
            get
            {
                return this.UserConfig.Parameters.ServerCommonName2.ToString();
            }
            set
            {
                this.UserConfig.Parameters.ServerCommonName2.FromString(value.ToString());
            }
        }

        /// <summary>
        /// Maps the ServerCertificateValidation parameter, which holds ON or OFF: only ON reads as
        /// true, and any other text reads as false.
        /// </summary>
        public bool ValidateServerCertificate
        {
            get
            {
                //ON|OFF
                bool _retval = false;

                if (this.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
                {
                    _retval = true;
                }

                return _retval;
            }
            set
            {
                if (value == true)
                {
                    this.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
                }
                else
                {
                    this.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
                }
            }
        }

        /// <summary>
        /// The three certificate properties share RootCertificateAction and act like radio buttons:
        /// setting one to true writes its word (Current, Factory Default or Install New), while
        /// setting false changes nothing, so a choice is changed by setting another option to true.
        /// </summary>
        public bool UseCurrentCertificate
        {
            get
            {
                bool _retval = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Current"))
                {
                    _retval = true;
                }

                return _retval;
            }
            set
            {
                bool _set = value;
                if (_set)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Current");
                }
            }
        }

        public bool UseDefaultCertificate
        {
            get
            {
                bool _retval = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Factory Default"))
                {
                    _retval = true;
                }

                return _retval;
            }
            set
            {
                bool _set = value;
                if (_set)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
                }
            }
        }

        public bool InstallNewCertificate
        {
            get
            {
                bool _retval = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Install New"))
                {
                    _retval = true;
                }

                return _retval;
            }
            set
            {
                bool _set = value;
                if (_set)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Install New");
                }
            }
        }

        /// <summary>
        /// Returns the RootCertificate text only while its Changed flag is false, and an empty
        /// string otherwise, whereas CertificatePath always returns the text.
        /// </summary>
        public string CertificateInPrinter
        {
            get
            {
                string _retval = "";
                if (!this.UserConfig.Parameters.RootCertificate.Changed)
                {
                    _retval = this.UserConfig.Parameters.RootCertificate.ToString();
                }
                return _retval;
            }
        }

        public string CertificatePath
        {
            get
            {
                return this.UserConfig.Parameters.RootCertificate.ToString();
            }
            set
            {
                this.UserConfig.Parameters.RootCertificate.FromString(value.ToString());
            }
        }

        public string CertificatePassword
        {
            get
            {
                return this.UserConfig.Parameters.RootCertificatePassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.RootCertificatePassword.FromString(value.ToString());
            }
        }


        /// <summary>
        /// These IP properties edit the same IPAddress parameter that Connect overwrites when a
        /// network connection is set, and ChangeConnectionToNetwork reads it back together with
        /// PortNumber.
        /// </summary>
        public string IPSelection
        {
            get
            {
                return this.UserConfig.Parameters.IPSelection.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IPSelection.FromString(value.ToString());
            }
        }

        public string IPAddress
        {
            get
            {
                return this.UserConfig.Parameters.IPAddress.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IPAddress.FromString(value.ToString());
            }
        }

        public string IPNetmask
        {
            get
            {
                return this.UserConfig.Parameters.Netmask.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Netmask.FromString(value.ToString());
            }
        }

        public string IPDefaultRouter
        {
            get
            {
                return this.UserConfig.Parameters.DefaultRouter.ToString();
            }
            set
            {
                this.UserConfig.Parameters.DefaultRouter.FromString(value.ToString());
            }
        }

        public string IPNameServer
        {
            get
            {
                return this.UserConfig.Parameters.NameServer.ToString();
            }
            set
            {
                this.UserConfig.Parameters.NameServer.FromString(value.ToString());
            }
        }

        #endregion

        #region IFactoryDefaultWizard Members

        /// <summary>
        /// Raised with the outcome of the factory-default login check and of the reset itself.
        /// </summary>
        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent;

        /// <summary>
        /// Write-only; ThreadFactoryDefault reads the value, so it must be set before
        /// SetFactoryDefault is called.
        /// </summary>
        public bool KeepConnectionRelatedSettings
        {
            set
            {
                _keepConnectionRelatedSettings = value;
            }
        }

        /// <summary>
        /// Starts the reset on a worker thread, with the outcome arriving through
        /// FactoryDefaultWizardResultEvent; FactoryDefault starts the same thread from the menu.
        /// </summary>
        public void SetFactoryDefault()
        {
            StartThreadFactoryDefault();
        }

        public void CheckFactoryDefaultLogin(string username, string password)
        {
            UserConfig.Parameters.LoginUser.FromString(username);
            UserConfig.Parameters.LoginPassword.FromString(password);

            StartThreadFactoryDefaultCheckLogin();
        }

        private void AsyncFactoryDefaultResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.FactoryDefaultWizardResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.FactoryDefaultWizardResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
            }
        }

        #endregion

        // device Events
        public event ChangeEventHandler OnChange;

        // device Properties
        public string Firmware
        {
            // Model and Firmware come from the device info given at construction, not from the
            // stored config; Init copies them into the user config.
            get { return _deviceInfo.Firmware.ToString(); }
        }

        public string Model
        {
            get { return _deviceInfo.Model.ToString(); }
        }

        public string WorkingDirectory
        {
            get { return _workingDirectory; }
        }

        /// <summary>
        /// The serial number held in the user config.
        /// </summary>
        public string Id
        {
            get { return _userConfig.SerialNo.ToString(); }
        }

        public IDeviceInfo DeviceInfo
        {
            get
            {
                return _deviceInfo;
            }
        }

        /// <summary>
        /// Returns an empty string when the user config reports no pending changes.
        /// </summary>
        public string Status
        {
            get
            {
                string _retval = "";
                if (_userConfig.GetChangeStatus())
                {
                    _retval = "This device has pending changes.";
                }
                return _retval;
            }
        }
        /// <summary>
        /// Switches to the given connection and then re-reads the printer's settings on a worker
        /// thread.
        /// </summary>
        public void SetConnection(IConnectionInfo connection)
        {
            Connect(connection);
            StartThreadRefresh();
        }
        /// <summary>
        /// Returns the cached info as last set, without rebuilding it from the live connection as
        /// ConnectionInfo does.
        /// </summary>
        public IConnectionInfo CurrentConnection
        {
            get
            {
                return _connectionInfo;
            }
        }

        // device Methods
        private void CreateSubSystem()
        {
            // Each page receives this device so it can read and edit the shared configs; the Apply
            // and Refresh tools call Apply(object) and ReadPrinterProfile(object), the overloads
            // that match UiElementExecute.
            _subMedia = new subMedia(this);
            _subSerCommIPL = new subSerCommIPL(this);
            _subSystem = new subSystem(this);
            _subNetworkWired = new subNetworkWired(this);
            _subAlerts = new subAlerts(this);
            _subAvalanche = new subAvalanche(this);
            _subMail = new subMail(this);
            _subNetworkWireless = new subNetworkWireless(this);
            _apply = new Tool("apply", "Apply", "Apply Device Settings", new UiElementExecute(Apply), new Icons("Apply"));
            _refresh = new Tool("Refresh", "Refresh", "Read Device Settings", new UiElementExecute(ReadPrinterProfile), new Icons("Refresh"));
            _pqwizard = new subPQWizard(this);
            _wwizard = new subWWizard(this);
            _subRFID = new subRFID(this);
            _subFactoryDefault = new subFactoryDefault(this);
            _subDiagnostics = new subDiagnostics(this);
            _subTestPrint = new subTestPrint(this);
            _subDiff = new subReportDiff(this);
            _subReport = new subReport(this);
        }
        private void DisposeSubSystem()
        {
            // Only the references are dropped; the pages themselves are not disposed here.
            _subMedia = null;
            _subSerCommIPL = null;
            _subSystem = null;
            _subNetworkWired = null;
            _subAlerts = null;
            _subAvalanche = null;
            _subMail = null;
            _subNetworkWireless = null;
            _apply = null;
            _refresh = null;
            _pqwizard = null;
            _wwizard = null;
            _subRFID = null;
            _subFactoryDefault = null;
            _subDiagnostics = null;
            _subTestPrint = null;
            _subDiff = null;
            _subReport = null;
        }

        // IUiElement Properties
        public Icons Icons
        {
            get { return _icons; }
        }
        /// <summary>
        /// Three lines: model, firmware and the connection. A serial connection shows the port and
        /// then the baud rate, so COM1 at 9600 reads Serial connection (com1: 9600); a null
        /// connection, or one that is neither serial nor network, reads Disconnected.
        /// </summary>
        public string Description
        {
            get
            {
                string s = "";
                s = s + DeviceInfo.Model + "\n";
                s = s + DeviceInfo.Firmware + "\n";
                if (_connection != null)
                {
                    if (_connection.Type() == ConnectionTypes.Serial)
                    {
                        SerialConnection sc = (SerialConnection)_connection;
                        Quabedor.Communication.SerialInfo scs = (Quabedor.Communication.SerialInfo)sc.GetSettings();
                        s = s +String.Format("Serial connection (com{1}: {0})", scs.BaudRate.ToString(), scs.CommPort.ToString());
                    }
                    else if (_connection.Type() == ConnectionTypes.Network)
                    {
                        NetworkConnection nc = (NetworkConnection)_connection;
                        Quabedor.Communication.NetworkInfo ns = (Quabedor.Communication.NetworkInfo)nc.GetSettings();
                        s = s +String.Format("Network connection ({0})", ns.IPAddress);
                    }
                    else
                    {
                        s = s +"Disconnected";
                    }
                }
                else
                {
                    s = s +"Disconnected";
                }

                return s;
            }
        }

        public UiElementExecute Execute
        {
            // Returns null, so the device node has no action of its own.
            get { return null; }
        }

        /// <summary>
        /// Uses the printer name if set. Otherwise it uses the model without the EasyCoder prefix,
        /// an @ and the connection, for example TALRETOR@(offline) with no connection or TALRETOR@Serial
        /// connection (com1: 9600); a network connection shows only the IP address.
        /// </summary>
        public string Text
        {
            get
            {
                string s = _userConfig.Parameters.PrinterName.ToString();
                if (s.Length == 0)
                {
                    string cstring = "(offline)";
                    if (_connection != null)
                    {
                        if (_connection.Type() == ConnectionTypes.Serial)
                        {
                            SerialConnection sc = (SerialConnection)_connection;
                            Quabedor.Communication.SerialInfo scs = (Quabedor.Communication.SerialInfo)sc.GetSettings();
                            cstring = String.Format("Serial connection (com{1}: {0})", scs.BaudRate.ToString(), scs.CommPort.ToString());
                        }
                        else if (_connection.Type() == ConnectionTypes.Network)
                        {
                            NetworkConnection nc = (NetworkConnection)_connection;
                            Quabedor.Communication.NetworkInfo ns = (Quabedor.Communication.NetworkInfo)nc.GetSettings();
                            cstring = ns.IPAddress.ToString();
                        }
                    }
                    s = Model.Replace("EasyCoder ", "") + "@" + cstring;
                }
                return s;
            }
        }

        public string Name
        {
            get { return _userConfig.Parameters.PrinterName.ToString(); }
        }

        public bool Enabled
        {
            get { return true; }
        }
        /// <summary>
        /// One column, Description, which GetValue fills; any other header gives an empty string.
        /// </summary>
        public ItemHeaders ItemHeaders
        {
            get { return new ItemHeaders(new string[1] { "Description" }); }
        }

        public string GetValue(string header)
        {
			switch(header)
			{
				case "Description":
				{
					return Description;
				}
				default:
				{
					return "";
				}
			}
        }

        // IUiElement Methods
        public virtual IUiElement[] GetUiElements()
        {
            // Chooses the children shown under the device. With Options.Wired True, the wired,
            // mail, alerts and Avalanche pages appear, plus wireless when Options.Wiredless is
            // also True. A non-null connection adds Apply, Refresh, factory default and the
            // calibration wizard, plus the network wizard when wired. Media, serial, system,
            // formats, fonts and images always appear, and with no user config the array is empty.
            ArrayList ar = new ArrayList();
            bool showRfid = false;
            bool showWireless = false;
            bool showWired = false;
            bool showAlerts = false;
            bool showMail = false;
            bool showAvalanche = false;
            bool showApply = false;
            bool showRefresh = false;
            bool showPQWizard = false;
			bool showImages = false;
			bool showWWizard = false;
            bool showFactoryDefault = false;
			bool showMedia = false;
			bool showSerComm = false;
            bool showSystem = false;
            bool showFormats = false;
            bool showFonts = false;


            if (_userConfig != null)
            {
                if (_userConfig.Options.RFID.ToString().Equals("True"))
                {
                    showRfid = true;
                }
                if (_userConfig.Options.Wired.ToString().Equals("True"))
                {
                    if (_userConfig.Options.Wiredless.ToString().Equals("True"))
                    {
                        showWireless = true;
                    }
                    showWired = true;
                    showAlerts = true;
                    showAvalanche = true;
                    showMail = true;
                }
                if (Connection != null)
                {
                    if (_userConfig.Options.Wired.ToString().Equals("True"))
                    {
                        showWWizard = true;
                    }
                    showApply = true;
                    showRefresh = true;
					showFactoryDefault = true;
					showPQWizard = true;
                }
                showMedia = true;
                showSerComm = true;
                showSystem = true;
                showFormats = true;
                showFonts = true;
				showImages = true;
            }

			// The order of these Add calls is the order of the children in the UI; the format,
			// font and image lists are rebuilt on every call from the current file lists.
			if (showMedia) ar.Add(_subMedia);
            if (showSerComm) ar.Add(_subSerCommIPL);
            if (showWired) ar.Add(_subNetworkWired);
			if (showWireless) ar.Add(_subNetworkWireless);
			if (showMail) ar.Add(_subMail);
            if (showAlerts) ar.Add(_subAlerts);
            if (showAvalanche) ar.Add(_subAvalanche);
            if (showRfid) ar.Add(_subRFID);
            if (showSystem) ar.Add(_subSystem);
            if (showFormats) ar.Add(MyFormats());
            if (showFonts) ar.Add(MyFonts());
            if (showImages) ar.Add(MyImages());
            if (showApply) ar.Add(_apply);
            if (showRefresh) ar.Add(_refresh);
            if (showPQWizard) ar.Add(_pqwizard);
            if (showWWizard) ar.Add(_wwizard);
            if (showFactoryDefault) ar.Add(_subFactoryDefault);
            return (IUiElement[])ar.ToArray(typeof(IUiElement));
        }

        /// <summary>
        /// Tool callback for the Apply node: starts the background write of the user settings, the
        /// same as AcceptAndApplyConfiguartionChanges.
        /// </summary>
        public void Apply(object sender)
        {
            AcceptAndApplyConfiguartionChanges();
        }
        /// <summary>
        /// Tool callback for the Refresh node: starts a background read of the printer.
        /// </summary>
        public void ReadPrinterProfile(object sender)
        {
            Refresh();
        }
        /// <summary>
        /// Writes an HTML report built from the user config's XML file to filename; any failure
        /// goes to the Message event instead of being thrown.
        /// </summary>
        public void Report(string filename)
        {
            try 
            {            
                HelpMethod hm = new HelpMethod();
                string chtml = hm.CreateHTMLFromXMLFile(_userConfig.WorkingDirectory + _userConfig.FileName);
                hm.WriteFile(chtml, filename);
            }
            catch (Exception ex)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
            }
        }
        /// <summary>
        /// Starts a background read followed by a comparison that is written as an HTML file in the
        /// working directory.
        /// </summary>
        public void DiffReport()
        {
            StartThreadDiffRefresh();
        }
        public void FactoryDefault()
        {
            StartThreadFactoryDefault();
        }

        // public interface

        // device Public Properties
        public IConnection Connection
        {
            get
            {
                return _connection;
            }
            // Besides storing the connection, hands it to the command object and saves it into
            // ConnectInfo and device.xml through WriteConnection; setting null saves an empty
            // ConnectInfo.
            set
            {
                _connection = value;
                if (_cmd != null)
                {
                    _cmd.Connection = _connection;
                }
                WriteConnection();
            }
        }

        //IIPLDevice
        public Config FileConfig
        {
            get { return _fileConfig; }
        }
        public Config UserConfig
        {
            get { return _userConfig; }
        }
        public Config PrinterConfig
        {
            get { return _printerConfig; }
        }
        public PrintHead PrintHead203
        {
            get { return _printHead203; }
        }
        public PrintHead PrintHead300
        {
            get { return _printHead300; }
        }
        public IPLPrinter cmd
        {
            get { return _cmd; }
        }
        /// <summary>
        /// Saves the user's edits to device.xml without touching the printer, then raises OnChange.
        /// </summary>
        public void AcceptConfigurationChanges()
        {
            _userConfig.Serialize(WorkingDirectory + _fileName);
            onChange();
        }
        public void AcceptAndApplyConfiguartionChanges()
        {
            StartThreadAcceptAndApplyConfiguartionChanges();
        }
        /// <summary>
        /// Discards unsaved edits by reloading device.xml, then raises OnChange.
        /// </summary>
        public void DiscardConfiguartionChanges()
        {
            _userConfig.DeSerialize(WorkingDirectory + _fileName);
            onChange();
        }
        public void Refresh()
        {
            StartThreadRefresh();
        }
        public void Diagnostics()
        {
            StartThreadDiagnostics();
        }
        public void ExecuteAndForget(string expression)
        {
            StartThreadExecuteAndForget(expression);
        }
        /// <summary>
        /// Switches to the given connection and, unless it is null or DisconnectedInfo, checks the
        /// printer on a worker thread; a failed check drops the connection and reports the error
        /// through Message.
        /// </summary>
        public void VerifyPrinter(IConnectionInfo connectionInfo)
        {
            Connect(connectionInfo);

            if (connectionInfo != null && connectionInfo.GetType() != typeof(DisconnectedInfo))
            {
                StartThreadVerifyConnection();
            }
        }

        /// <summary>
        /// Like VerifyPrinter, but uses the login-only check, whose result goes to
        /// WWAsyncResultEvent.
        /// </summary>
        public void VerifyWWPrinter(IConnectionInfo connectionInfo)
        {
            Connect(connectionInfo);
            if (connectionInfo != null && !(connectionInfo.GetType() == typeof(DisconnectedInfo)))
            {
                StartThreadWWCheckLogin();
            }
        }

        // events
        public event MessageHandler Message;
        public event LogMessageHandler LogMessage;
        public event ShowFormHandler ShowForm;

        // protected Event functions.
        private void FireOnWarningMessageEvent(MessageEventArgs e)
        {
            if (Message != null) Message(this, e);
        }
        private void FireOnExceptionMessageEvent(ExceptionMessageEventArgs e)
        {
            // Cancelled operations (UserBreakException) raise nothing. A printer timeout is
            // replaced by a message asking the user to check the connection, and every other
            // exception keeps its text under the caption Error.
            if (e.Exception is UserBreakException) return;
            ExceptionMessageEventArgs ne = null;
            if (e.Exception is PrinterCore.TimeoutException)
            {
                ne = new ExceptionMessageEventArgs("Printer not responding. Make sure your printer is connected to your PC and try again.", "Printer Error", e.Exception);
            }
            else
            {
                ne = new ExceptionMessageEventArgs(e.Text, "Error", e.Exception);
            }
            if (Message != null) Message(this, ne);
        }

        private void FireOnLogMessageEvent(LogMessageEventArgs e)
        {
            if (LogMessage != null) LogMessage(this, e);
        }

        public void OnShowForm(object sender, ShowFormEventArgs e)
        {
            // Forms are shown by whoever subscribes to ShowForm; LoginDlg calls this from worker
            // threads, so the subscriber decides how the form is shown.
            if (ShowForm != null)
            {
                ShowForm(sender, e);
            }
        }

        public void Abort()
        {
        }
        public event ProgressProviderEventHandler AddTask;
        public event ProgressProviderEventHandler KillTask;
        protected void OnAddTask(object sender, ProgressProviderEventArgs e)
        {
            // Progress events from the command object are re-raised here with this device as
            // sender, through _cmd_AddTask and _cmd_KillTask.
            if (AddTask != null)
            {
                AddTask(sender, e);
            }
        }
        protected void OnKillTask(object sender, ProgressProviderEventArgs e)
        {
            if (KillTask != null)
            {
                KillTask(sender, e);
            }
        }

        // private functions
        private void VerfiyPrinter()
        {
            // Verifies the printer, retrying while the failure message is exactly Login failed and
            // the user confirms the login dialog. If the user cancels, the method returns without
            // an exception, so the calling thread reports no error. Any other exception ends the
            // loop and is thrown on, and without a command object nothing happens.
            bool done = false;
            bool abort = false;
            if (_cmd != null)
            {
                while (!done && !abort)
                {
                    try
                    {
                        _cmd.Verify(_printerConfig);
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("Login failed"))
                        {
                            abort = !LoginDlg();
                        }
                        else
                        {
                            abort = true;
                            throw ex;
                        }
                    }
                }
            }
        }

        private void VerfiyLoginPrinter()
        {
            // A single verify attempt with no login dialog: a login failure goes straight to the
            // caller, so the wizard can show it and ask again.
            if (_cmd != null)
            {
                try
                {
                    _cmd.Verify(_printerConfig);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void ReadPrinter()
        {
            // Same retry pattern as VerfiyPrinter, here for reading the printer's settings into
            // _printerConfig.
            bool done = false;
            bool abort = false;
            if (_cmd != null)
            {
                while (!done && !abort)
                {
                    try
                    {
                        _cmd.Read(_printerConfig);
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("Login failed"))
                        {
                            abort = !LoginDlg();
                        }
                        else
                        {
                            abort = true;
                            throw ex;
                        }
                    }
                }
            }
        }

        private void WriteFactoryDefault(bool KeepConnectionRelatedSettings)
        {
            // Resets the printer using the config's current values. Afterwards the field takes the
            // command object's connection without going through the Connection setter, so
            // ConnectInfo in device.xml is not rewritten here.
            if (_cmd != null)
            {
                try
                {
                    _cmd.WriteFactoryDefault(_printerConfig, KeepConnectionRelatedSettings);
                    _connection = _cmd.Connection;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void WritePrinter()
        {
            // Same login-retry loop as VerfiyPrinter, around a write, except that a cancelled
            // login is thrown on; after success _connection takes the command object's
            // connection directly, as in WriteFactoryDefault.
            bool done = false;
            bool abort = false;
            if (_cmd != null)
            {
                while (!done && !abort)
                {
                    try
                    {
                        _cmd.Write(_printerConfig);
                        _connection = _cmd.Connection;
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("Login failed"))
                        {
                            abort = !LoginDlg();
                            if (abort)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            abort = true;
                            throw ex;
                        }
                    }
                }
            }
        }

        private void FirmwareDownload()
        {
            // Same login-retry loop, around the firmware download, again taking the command
            // object's connection afterwards.
            bool done = false;
            bool abort = false;
            if (_cmd != null)
            {
                while (!done && !abort)
                {
                    try
                    {
                        _cmd.FirmwareDownload(_printerConfig);
                        _connection = _cmd.Connection;
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("Login failed"))
                        {
                            abort = !LoginDlg();
                        }
                        else
                        {
                            abort = true;
                            throw ex;
                        }
                    }
                }
            }
        }

        private void DiagnosPrinter()
        {
            // Same login-retry loop, around diagnostics.
            bool done = false;
            bool abort = false;
            if (_cmd != null)
            {
                while (!done && !abort)
                {
                    try
                    {
                        _cmd.Diagnostics(_printerConfig);
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("Login failed"))
                        {
                            abort = !LoginDlg();
                        }
                        else
                        {
                            abort = true;
                            throw ex;
                        }
                    }
                }
            }
        }

        private void PQPrintPrinter(string[] batchvalue, int batchnumber)
        {
            // Prints a calibration batch with no login retry; batchnumber is 1 or 2, as set by
            // PrintBatch1 and PrintBatch2.
            if (_cmd != null)
            {
                try
                {
                    _cmd.PQPrint(_printerConfig, batchvalue, batchnumber);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        // private functions
        private void CreatCMD()
        {
            // Created with the connection as it is at this point, which is null during Init;
            // Connect later sets it through the Connection property.
            _cmd = new IPLPrinter(_connection);
            _cmd.AddTask += new ProgressProviderEventHandler(_cmd_AddTask);
            _cmd.KillTask += new ProgressProviderEventHandler(_cmd_KillTask);
        }
        private void KillCMD()
        {
            // Removing with a new delegate works because delegates compare equal when they wrap
            // the same method on the same object.
            _cmd.AddTask -= new ProgressProviderEventHandler(_cmd_AddTask);
            _cmd.KillTask -= new ProgressProviderEventHandler(_cmd_KillTask);
            _cmd.Dispose();
            _cmd = null;
        }

        // events
        private void _cmd_AddTask(object sender, ProgressProviderEventArgs e)
        {
            OnAddTask(this, e);
        }

        private void _cmd_KillTask(object sender, ProgressProviderEventArgs e)
        {
            OnKillTask(this, e);
        }

        protected ListBase MyFonts()
        {
            ListBase _list;
            // Icon choice: Fonts when every font not marked for deletion is printer-resident, and
            // FontsChanged as soon as one such font is not a default font. Flags are compared with
            // the text False, so only that exact text counts as not deleted.
            bool bMyDefault = true;
            for (int i = 0; i < UserConfig.Files.Fonts.Count; i++)
            {
                if (UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("False") && !UserConfig.Files.Fonts[i].DefaultFont)
                {
                    bMyDefault = false;
                    break;
                }
            }
            if (bMyDefault)
            {
                _list = new ListBase("fonts", "Fonts", "Printer fonts", new Icons("Fonts"));
            }
            else
            {
                _list = new ListBase("fonts", "Fonts", "Printer fonts", new Icons("FontsChanged"));
            }
            _list.ItemHeaders = ItemHeaders;
            _list.AddValue("Name", "Fonts");
            _list.AddValue("Description", "Printer Fonts");


            // The add-font action comes first, followed by one item per font not marked for
            // deletion; resident fonts show Printer resident Yes and get no remove action, while
            // the others show No and get one.
            _list.AddUiElement(new subAddFont(this));

            ItemHeaders ih = new ItemHeaders(new string[2] { "Printer resident", "Number" });
            for (int j = 0; j < UserConfig.Files.Fonts.Count; j++)
            {
                if (UserConfig.Files.Fonts[j].FontDelete.ToString().Equals("False"))
                {
                    ListItem lbi;
                    if (UserConfig.Files.Fonts[j].DefaultFont)
                        lbi = new ListItemBase(UserConfig.Files.Fonts[j].FontNumber.ToString(),
                                               UserConfig.Files.Fonts[j].FontFriendlyName.ToString(),
                                               UserConfig.Files.Fonts[j].FontFriendlyName.ToString(),
                                               new Icons("Font"));
                    else
                        lbi = new ListItemBase(UserConfig.Files.Fonts[j].FontNumber.ToString(),
                                               UserConfig.Files.Fonts[j].FontFriendlyName.ToString(),
                                               UserConfig.Files.Fonts[j].FontFriendlyName.ToString(),
                                               new Icons("FontChanged"));

                    lbi.ItemHeaders = ih;
                    lbi.AddValue("Name", UserConfig.Files.Fonts[j].FontFriendlyName.ToString());
                    if (UserConfig.Files.Fonts[j].DefaultFont)
                    {
                        lbi.AddValue("Printer resident", "Yes");
                    }
                    else
                    {
                        lbi.AddValue("Printer resident", "No");
                        lbi.AddUiElement(new subRemoveFont(this, UserConfig.Files.Fonts[j]));
                    }
                    lbi.AddValue("Number", UserConfig.Files.Fonts[j].FontNumber.ToString());
                    _list.AddUiElement(lbi);
                }
            }
            return _list;
        }

        protected List MyFormats()
        {
            List _list;
            // Icon choice: FormatsChanged when there is at least one format and none is marked for
            // deletion; Formats when the list is empty or any entry has FormatDelete True.
            bool bMyDefault = false;
            if (UserConfig.Files.Formats.Count > 0)
            {
                bMyDefault = true;
                for (int i = 0; i < UserConfig.Files.Formats.Count; i++)
                {
                    if (UserConfig.Files.Formats[i].FormatDelete.ToString().Equals("True"))
                    {
                        bMyDefault = false;
                    }
                }
            }
            if (bMyDefault)
            {
                _list = new ListBase("formats", "Formats", "Printer formats", new Icons("FormatsChanged"));
            }
            else
            {
                _list = new ListBase("formats", "Formats", "Printer formats", new Icons("Formats"));
            }
            _list.ItemHeaders = ItemHeaders;
            _list.AddValue("Name", "Formats");
            _list.AddValue("Description", "Printer Formats");

            // The add action comes first, followed by one item per format whose FormatDelete text
            // is False, each with its own remove action.
            _list.AddUiElement(new subAddFormat(this));

            ItemHeaders ih = new ItemHeaders(new string[1] { "Number" });
            for (int j = 0; j < UserConfig.Files.Formats.Count; j++)
            {
                if (UserConfig.Files.Formats[j].FormatDelete.ToString().Equals("False"))
                {
                    ListItemBase lbi = new ListItemBase(UserConfig.Files.Formats[j].FormatNumber.ToString(),
                                                      UserConfig.Files.Formats[j].FormatFriendlyName.ToString(),
                                                      UserConfig.Files.Formats[j].FormatFriendlyName.ToString(),
                                                      new Icons("FormatChanged"));
                    lbi.ItemHeaders = ih;
                    lbi.AddValue("Name", UserConfig.Files.Formats[j].FormatFriendlyName.ToString());
                    lbi.AddValue("Number", UserConfig.Files.Formats[j].FormatNumber.ToString());
                    lbi.AddUiElement(new subRemoveFormat(this, UserConfig.Files.Formats[j]));
                    _list.AddUiElement(lbi);
                }
            }
            return _list;
        }

        protected List MyImages()
        {
            List _list;
            // Same icon rule and list layout as MyFormats, using the image list and ImageDelete.
            bool bMyDefault = false;
            if (UserConfig.Files.Images.Count > 0)
            {
                bMyDefault = true;
                for (int i = 0; i < UserConfig.Files.Images.Count; i++)
                {
                    if (UserConfig.Files.Images[i].ImageDelete.ToString().Equals("True"))
                    {
                        bMyDefault = false;
                    }
                }
            }
            if (bMyDefault)
            {
                _list = new ListBase("images", "Images", "Printer images", new Icons("ImagesChanged"));
            }
            else
            {
                _list = new ListBase("images", "Images", "Printer images", new Icons("Images"));
            }


            _list.ItemHeaders = ItemHeaders;
            _list.AddValue("Name", "Images");
            _list.AddValue("Description", "Printer Images");

            _list.AddUiElement(new subAddGraphic(this));

            ItemHeaders ih = new ItemHeaders(new string[1] { "Number" });
            for (int j = 0; j < UserConfig.Files.Images.Count; j++)
            {
                if (UserConfig.Files.Images[j].ImageDelete.ToString().Equals("False"))
                {
                    ListItemBase lbi = new ListItemBase(UserConfig.Files.Images[j].ImageNumber.ToString(),
                                                      UserConfig.Files.Images[j].ImageFriendlyName.ToString(),
                                                      UserConfig.Files.Images[j].ImageFriendlyName.ToString(),
                                                      new Icons("ImageChanged"));
                    lbi.ItemHeaders = ih;
                    lbi.AddValue("Name", UserConfig.Files.Images[j].ImageFriendlyName.ToString());
                    lbi.AddValue("Number", UserConfig.Files.Images[j].ImageNumber.ToString());
                    lbi.AddUiElement(new subRemoveImage(this, UserConfig.Files.Images[j]));
                    _list.AddUiElement(lbi);
                }
            }
            return _list;
        }
		private IConnectionInfo ChangeParamterLan()
		{
			// Network connection info from the user's IP address and port; the port must be a
			// whole number, or int.Parse throws.
			Parameters param = this._userConfig.Parameters;
			return new NetworkInfo (param.IPAddress.ToString(), int.Parse( param.PortNumber.ToString ()));
		}
        private IConnectionInfo ChangeParamterSer()
        {
            // Starts from fixed serial defaults and overwrites each field from the user's
            // parameters, taking the COM port from _userConfig.CommPort, which WriteConnection
            // saves. Unrecognised text falls to the last branch of each test, so a parity other
            // than EVEN, SPACE or NONE becomes Odd, and data bits other than 7 become eight.
            Parameters param = this._userConfig.Parameters;
            SerialInfo connection = new SerialInfo("1", 9600, DataBits.Eight, StopBits.Two, Parity.None, FlowControl.Software);
            connection.CommPort = _userConfig.CommPort;
            connection.BaudRate = int.Parse(param.Baudrate.ToString());
            if (param.Parity.ToString() == "EVEN")
            {
                connection.Parity = Parity.Even;
            }
            else if(param.Parity.ToString() == "SPACE")
            {
                connection.Parity = Parity.Space;
            }
            else if (param.Parity.ToString() == "NONE")
            {
                connection.Parity = Parity.None;
            }
			else
			{
				connection.Parity = Parity.Odd;
			}

            if (param.Databits.ToString() == "7")
            {
                connection.DataBits = DataBits.Seven;
            }
            else
            {
                connection.DataBits = DataBits.Eight;
            }

            if (param.Stopbits.ToString() == "2")
            {
                connection.StopBits = StopBits.Two;
            }
            else
            {
                connection.StopBits = StopBits.One;
            }

            // Protocol STANDARD maps to hardware flow control, and any other protocol text maps to
            // software.
            if (param.Protocol.ToString() == "STANDARD")
            {
                connection.FlowControl = FlowControl.Hardware;
            }
            else
            {
                connection.FlowControl = FlowControl.Software;
            }

            return connection;
        }

        private void onChange()
        {
            // OnChange is raised from worker threads as well as from the caller's thread, so
            // subscribers that update controls must marshal to the UI thread.
            if (OnChange != null)
            {
                OnChange(this, new EventArgs());
            }
        }

        private bool LoginDlg()
        {
            // Shows the login dialog through ShowForm, configured with the printer config, and
            // returns true only for OK. If nothing handles ShowForm, the dialog result stays None
            // and this returns false, which ends the retry loop.
            bool _retval = false;
            LoginDlg dlg = new LoginDlg();
            dlg.Config(_printerConfig);
            OnShowForm(this, new ShowFormEventArgs(dlg));
            if (dlg.DialogResult == DialogResult.OK)
            {
                _retval = true;
            }
            dlg.Dispose();
            return _retval;
        }

        private void WriteConnection()
        {
            // Turns the live connection into the string that Connect parses back: the type, a
            // colon, then the settings' text with spaces removed and line breaks turned into
            // colons. Any connection that is not a network one is treated as serial, and its COM
            // port is also kept in _userConfig.CommPort for ChangeParamterSer. The result is saved
            // to device.xml at once.
            string connectstring = "";
            if (_connection != null)
            {
                if (_connection.Type() == ConnectionTypes.Network)
                {
                    NetworkConnection nc = (NetworkConnection)_connection;
                    Quabedor.Communication.NetworkInfo ni = (Quabedor.Communication.NetworkInfo)nc.GetSettings();
                    connectstring = "Network:" + ni.ToString();
                }
                else
                {
                    SerialConnection sc = (SerialConnection)_connection;
                    Quabedor.Communication.SerialInfo si = (Quabedor.Communication.SerialInfo)sc.GetSettings();
                    connectstring = "Serial:" + si.ToString();
                    _userConfig.CommPort = si.CommPort;
                }
            }
            connectstring = connectstring.Replace(" ", "").Replace("\n", ":");
            _userConfig.ConnectInfo = connectstring;
            _userConfig.Serialize(WorkingDirectory + _fileName);
        }
        private void Connect(IConnectionInfo connectionInfo)
        {

            // Builds a connection string from the given info, or takes the saved ConnectInfo when
            // the info is null or of another type. The string is then parsed into a live
            // connection and assigned through the Connection property. A Disconnected string, or
            // any type other than Network or Serial, leaves the connection null.
            _connectionInfo = connectionInfo;

            string connectstring = "";
            if (connectionInfo != null)
            {
                if (connectionInfo.GetType() == typeof(SerialInfo))
                {
                    SerialInfo si = (SerialInfo)connectionInfo;
                    connectstring = "Serial:" + si.ToString();
                }
                else if (connectionInfo.GetType() == typeof(NetworkInfo))
                {
                    // Copying the address into the parameters must not count as a user edit: if
                    // there were no pending changes before, the change flags are cleared again.
                    bool bchanged = _userConfig.GetChangeStatus();
                    NetworkInfo ni = (NetworkInfo)connectionInfo;
                    connectstring = "Network:" + ni.ToString();
                    _userConfig.Parameters.IPAddress.FromString(ni.IPAddress);
                    _userConfig.Parameters.PortNumber.FromString(ni.Port.ToString());
                    if (!bchanged)
                        _userConfig.ResetChangedStatus();
                }
                else if (connectionInfo.GetType() == typeof(DisconnectedInfo))
                {
                    connectstring = "Disconnected:";
                }
            }
            if (connectstring.Length == 0)
            {
                connectstring = _userConfig.ConnectInfo;
            }
            if (connectstring.Length > 0)
            {
                // After splitting on colons, labels and values alternate: index 0 is the type and
                // the values sit at even indexes, 2 and 4 for network address and port, and 2 to
                // 12 for serial port, baud rate, data bits, stop bits, parity and flow control. A
                // string with fewer parts throws IndexOutOfRangeException.
                string[] s = connectstring.Replace(" ", "").Replace("\n", ":").Split(':');
                IConnection c = null;
                if (s[0].Equals("Network"))
                {
                    // Same preservation of the change status as above, since the saved address and
                    // port are written back into the parameters.
                    bool bchanged = _userConfig.GetChangeStatus();
                    c = new NetworkConnection(s[2], int.Parse(s[4]));
                    _userConfig.Parameters.IPAddress.FromString(s[2]);
                    _userConfig.Parameters.PortNumber.FromString(s[4]);
                    if (!bchanged)
                        _userConfig.ResetChangedStatus();
                }
                else if (s[0].Equals("Serial"))
                {
                    Quabedor.Communication.SerialInfo si = new Quabedor.Communication.SerialInfo("1", 9600, Quabedor.Communication.DataBits.Eight, Quabedor.Communication.StopBits.Two, Quabedor.Communication.Parity.None, Quabedor.Communication.FlowControl.Software); 
                    // The port token is lowercased and its com prefix removed, so COM3 becomes 3.
                    si.CommPort = int.Parse(s[2].ToLower().Replace("com", ""));
                    si.BaudRate = int.Parse(s[4]);

                    // DataBits changed to enum.
                    if (s[6] == "7" || s[6] == "Seven")
                    {
                        // Both the numeric and the enum-name forms are accepted, so strings saved
                        // as 7 or as Seven both give seven data bits; anything else gives eight.
                        si.DataBits = Quabedor.Communication.DataBits.Seven;
                    }
					else
					{
						si.DataBits = Quabedor.Communication.DataBits.Eight;
					}

                    // StopBits changed to enum
                    if (s[8] == "2" || s[8] == "Two")
                    {
                        // 2 or Two gives two stop bits, and anything else gives one.
                        si.StopBits = Quabedor.Communication.StopBits.Two;
                    }
                    else
                    {
                        si.StopBits = Quabedor.Communication.StopBits.One;
                    }
					
					// Parity changed to enum
                    if (s[10].ToLower() == "even")
                    {
                        // Parity is matched without regard to case; anything other than even,
                        // space or none becomes odd.
                        si.Parity = Quabedor.Communication.Parity.Even;
                    }
                    else if (s[10].ToLower() == "space")
                    {
                        si.Parity = Quabedor.Communication.Parity.Space;
                    }
                    else if (s[10].ToLower() == "none")
                    {
                        si.Parity = Quabedor.Communication.Parity.None;
                    }
					else
					{
						si.Parity = Quabedor.Communication.Parity.Odd;
					}

                    // FlowControl changed to enum
                    if (s[12].ToLower() == "hardware")
                    {
                        // Flow control is matched without regard to case; anything other than
                        // hardware, none or both becomes software.
                        si.FlowControl = Quabedor.Communication.FlowControl.Hardware;
                    }
                    else if (s[12].ToLower() == "none")
                    {
                        si.FlowControl = Quabedor.Communication.FlowControl.None;
                    }
                    else if (s[12].ToLower() == "both")
                    {
                        si.FlowControl = Quabedor.Communication.FlowControl.Both;
                    }
					else
					{
						si.FlowControl = Quabedor.Communication.FlowControl.Software;
					}
					
                    c = new SerialConnection(si.CommPort, si.BaudRate, si.DataBits, si.StopBits, si.Parity, si.FlowControl);
                }
                // Going through the property also passes the connection to _cmd and saves it again
                // through WriteConnection.
                Connection = c;
            }
			
        }
        // worker thread
        private void ThreadPQPrint()
        {
            // Saves the user config, reloads the printer config and prints the current batch.
            // Success or the caught exception is sent to ResultEvent after the job slot has been
            // freed, so a handler can start the next job.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                PQPrintPrinter(_SensistivityValues, _BatchNumber);                
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncPQResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }
        public void ThreadFactoryDefault()
        {
            // Sets the printer config to factory values, keeping the connection settings if
            // requested, writes them, clears the change flags and saves. It then reloads the user
            // config and raises OnChange, and the result goes to FactoryDefaultWizardResultEvent
            // after the slot is cleared.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                _printerConfig.FactoryDefault(_keepConnectionRelatedSettings);
                WriteFactoryDefault(_keepConnectionRelatedSettings);
                _printerConfig.ResetChangedStatus();
                _printerConfig.Serialize();

                _userConfig.DeSerialize();
                onChange();
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }
        public void ThreadWritePrinter()
        {
            // Saves the user's edits, reloads the printer config, writes it with login retry,
            // saves the printer config, reloads the user config and raises OnChange. Errors go to
            // the Message event, and the pause keeps _workerThread set for another 2.5 seconds, so
            // requests made during that time are dropped.
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                WritePrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
                onChange();
                Thread.Sleep(2500);
            }
            catch (Exception exc)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
            }
            finally
            {
                _workerThread = null;
            }
        }

        private void ThreadReadPrinter()
        {
            // Reads the printer into the printer config and clears its change flags, so the read
            // values do not show as pending. It then saves it and reloads the user config,
            // followed by the same 2.5-second pause.
            try
            {
                _printerConfig.DeSerialize();
                ReadPrinter();
                
                _printerConfig.ResetChangedStatus();
                _printerConfig.Serialize();

                _userConfig.DeSerialize();
                onChange();
                Thread.Sleep(2500);
            }
            catch (Exception exc)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
            }
            finally
            {
                _workerThread = null;
            }
        }
        private void ThreadReadDiffPrinter()
        {
            // Reads the printer, then calls PrinterConfig.Diff with device.xml and diff.xml, and
            // renders the user config's DiffFileName as HTML into myDifffile.html in the working
            // directory; it raises no OnChange.
            try
            {
                _printerConfig.DeSerialize();
                ReadPrinter();

                _printerConfig.ResetChangedStatus();
                this.PrinterConfig.Diff(this.WorkingDirectory + this._fileName, this.WorkingDirectory + this._diffFileName);
                HelpMethod hm = new HelpMethod();
                string chtml = hm.CreateHTMLFromXMLFile(_userConfig.WorkingDirectory + _userConfig.DiffFileName);
                hm.WriteFile(chtml, _userConfig.WorkingDirectory + "\\myDifffile.html");
            }
            catch (Exception exc)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
            }
            finally
            {
                _workerThread = null;
            }
        }
        public void ThreadDiagnosPrinter()
        {
            // Runs diagnostics with login retry, saves the printer config and reloads the user
            // config without raising OnChange; errors go to Message.
            try
            {
                _printerConfig.DeSerialize();
                DiagnosPrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
            }
            catch (Exception exc)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
            }
            finally
            {
                _workerThread = null;
            }
        }

        public void ThreadExecuteAndForgetPrinter()
        {
            // Sends _expression as set by the last ExecuteAndForget call; without a command object
            // it reports an InvalidOperationException through Message.
            try
            {
                _printerConfig.DeSerialize();
                if (_cmd != null)
                {
                    cmd.ExecuteAndForget(_expression, _printerConfig);
                }
                else
                {
                    throw new InvalidOperationException("Can't call Execute for connectionless device.");
                }
            }
            catch (Exception exc)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
            }
            finally
            {
                _workerThread = null;
            }
        }

        private void ThreadVerifyConnection()
        {
            // On any failure the connection is dropped through the Connection property, which also
            // saves an empty ConnectInfo. OnChange is always raised, and the error is reported
            // only after the slot has been cleared.
            bool bStatus = true;
            Exception exc = null;
            try
            {
                _printerConfig.DeSerialize();
                VerfiyPrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
            }
            catch (Exception ex)
            {
                Connection = null;
                bStatus = false;
                exc = ex;
            }
            finally
            {
                _workerThread = null;
                onChange();
                if (!bStatus)
                {
                    FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(exc.Message, "Error", exc));
                }
            }
        }

        private void ThreadWWCheckLogin()
        {
            // Login check for the network wizard: the credentials stored by CheckNWLogin are saved
            // with the user config before a single verify attempt, and the outcome goes to
            // WWAsyncResultEvent.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                VerfiyLoginPrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
                onChange();
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncWWResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }

        private void ThreadFactoryDefaultCheckLogin()
        {
            // Same single-attempt login check, for the factory-default wizard.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                VerfiyLoginPrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
                onChange();
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }


        private void ThreadFWCheckLogin()
        {
            // Same single-attempt login check, for the firmware wizard.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                VerfiyLoginPrinter();
                _printerConfig.Serialize();
                _userConfig.DeSerialize();
                onChange();
            }
            catch(Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncFWResultEvent (this, new AsyncResultEventArgs(bStatus, ex));
            }
        }

        public void ThreadWWApply()
        {
            // Unlike ThreadWritePrinter, after writing it clears the user config's change flags
            // and saves it, so the wizard's settings no longer count as pending; the outcome goes
            // to WWAsyncResultEvent instead of Message.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                WritePrinter();
                _userConfig.ResetChangedStatus();
                _userConfig.Serialize();
                onChange(); 
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncWWResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }

        public void ThreadPQApply()
        {
            // Same as ThreadWWApply, but reports to ResultEvent, so the calibration wizard learns
            // whether the chosen sensitivity was written.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                WritePrinter();
                _userConfig.ResetChangedStatus();
                _userConfig.Serialize();
                onChange();
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncPQResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }

        public void ThreadFirmwareDownload()
        {
            // Downloads the firmware named in the configs with login retry, saves the user config
            // afterwards and reports to UpdateFirmwareAsyncResultEvent.
            bool bStatus = true;
            Exception ex = null;
            try
            {
                _userConfig.Serialize();
                _printerConfig.DeSerialize();
                FirmwareDownload();
                _userConfig.Serialize();
            }
            catch (Exception exc)
            {
                bStatus = false;
                ex = exc;
            }
            finally
            {
                _workerThread = null;
                AsyncFWResultEvent(this, new AsyncResultEventArgs(bStatus, ex));
            }
        }

        // thread control
        private void StartThreadFactoryDefaultCheckLogin()
        {
            // Every StartThread method follows this pattern: create, name and start a thread only
            // if no job is running, and otherwise return silently.
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadFactoryDefaultCheckLogin));
                _workerThread.Name = "FactoryDefault Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadFactoryDefault()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadFactoryDefault));
                _workerThread.Name = "FactoryDefault Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadAcceptAndApplyConfiguartionChanges()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadWritePrinter));
                _workerThread.Name = "Write Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadRefresh()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadReadPrinter));
                _workerThread.Name = "Refresh Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadDiffRefresh()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadReadDiffPrinter));
                _workerThread.Name = "DiffRefresh Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadDiagnostics()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadDiagnosPrinter));
                _workerThread.Name = "Diagnos Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadExecuteAndForget(string expression)
        {
            // The expression is stored even when a job is already running and no new thread
            // starts.
            _expression = expression;
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadExecuteAndForgetPrinter));
                _workerThread.Name = "ExecuteAndForget Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadVerifyConnection()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadVerifyConnection));
                _workerThread.Name = "Verfiy Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadFWCheckLogin()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadFWCheckLogin));
                _workerThread.Name = "Verfiy Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadWWCheckLogin()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadWWCheckLogin));
                _workerThread.Name = "Verfiy Thread.";
                _workerThread.Start();
            }
        }


        private void StartThreadWWApply()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadWWApply));
                _workerThread.Name = "Write Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadPQPrint()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadPQPrint));
                _workerThread.Name = "PQPrint Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadPQApply()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadPQApply));
                _workerThread.Name = "PQPrint Thread.";
                _workerThread.Start();
            }
        }

        private void StartThreadFirmwareDownload()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread (new ThreadStart(ThreadFirmwareDownload));
                _workerThread.Name = "FirmwareDownload Thread.";
                _workerThread.Start();
            }
        }




		public void Import(string path)
		{
			// Delegates to UserConfig.Import; nothing is written to device.xml or to the printer
			// here.
			UserConfig.Import(path);
		}
		public bool CanExport()
		{
			// Both checks always allow the operation, and CanImport does not look at path.
			return true;
		}
		public bool CanImport(string path)
		{
			return true;
		}
		public string Export()
		{
			// Takes the path UserConfig.Export returns and replaces the config's file name in it
			// with a backslash, the device Text without colons and .xml. It then copies the exported file there,
			// overwriting any existing copy; Export is called twice, once for the target and once
			// for the source.
			string _packageFullFileName = UserConfig.Export().Replace(UserConfig.FileName, "\\" + this.Text.Replace(":", "") + ".xml");

			bool _overwrite = true;

			System.IO.File.Copy(UserConfig.Export(), _packageFullFileName, _overwrite);

			return _packageFullFileName;
		}
	}
}
