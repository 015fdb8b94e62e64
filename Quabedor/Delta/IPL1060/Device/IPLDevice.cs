/*
 * Represents one IPL printer: it holds three Config objects (named "device", "stored" and "user")
 * in the device's working directory, builds the UI sub-elements shown for the printer, and exposes
 * the wizard interfaces as thin properties over the user config's parameters. The constructor runs
 * Init, which loads or creates the user config file, creates the IPLPrinter command object,
 * connects, and then either reads the printer (new device) or writes stored changes to it
 * (existing device). Printer work runs on one worker thread kept in _workerThread: a StartThread
 * method starts work only when that field is null, and every thread body clears it in its finally
 * block and reports through an event. Before talking to the printer a body serializes the user
 * config and deserializes the printer config; afterwards it usually serializes the printer config,
 * deserializes the user config and raises OnChange.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.PrinterCore;
using Quabedor.Delta.IPL1060.UserInterface;
using Quabedor.Shared;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Communication.Connection2;
using Quabedor.Communication;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Quabedor.Shared.IPv6;



namespace Quabedor.Delta.IPL1060.Device
{
	#region IPLDevice

	public class IPLDevice : IDevice, IUiElement, IDisposable, IIPLDevice, INotification, IPQWizard, IFWWizard, INetworkWizard, IProgressProvider, IDataExchange, IFactoryDefaultWizard, ILanguageWizard
	{

        #region members
        /// <summary>
        /// Static, so it is shared by every IPLDevice; RemoveDevice raises it after a write that
        /// changed the wireless network type, and the handler receives a null sender.
        /// </summary>
        public static event Quabedor.HCD.Core.Device.RemoveDevice OnRemoveDevice;
        /// <summary>
        /// BooleanSwitch takes its value from the application configuration file under the name
        /// "IPLTestPrintSwitch" and is off when not configured; GetUiElements adds the test print
        /// element only while it is enabled.
        /// </summary>
        private BooleanSwitch _testPrint = new BooleanSwitch("IPLTestPrintSwitch","Display Test Print Wizard");
        
        // General
		
        private IConnectionInfo _connectionInfo = new DisconnectedInfo();
        /// <summary>
        /// Command text handed from StartThreadExecuteAndForget to ThreadExecuteAndForgetPrinter;
        /// the worker reads it when it runs, not when it is queued.
        /// </summary>
        private string _expression = "";
        /// <summary>
        /// Set to 1 by PrintBatch1 and 2 by PrintBatch2, then passed with _SensistivityValues to
        /// the printer's PQPrint call.
        /// </summary>
        private int _BatchNumber = 1;
        /// <summary>
        /// Default only; both constructors replace it with their workingDirectory argument before
        /// Init runs.
        /// </summary>
        private string _workingDirectory = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Both file names begin with a backslash because they are appended straight onto
        /// WorkingDirectory with no separator, e.g. "C:\Nodes\N1" + "\device.xml".
        /// </summary>
        private string _fileName = @"\device.xml";
        private string _diffFileName = @"\diff.xml";

        // Connection
        private Communication.Connection2.IConnection _connection;
        /// <summary>
        /// Written by the Text getter on each call and by ThreadReadPrinter with whatever
        /// ReadPrinter returns, so its value depends on which ran last.
        /// </summary>
        private string _newPrinterName = "";

        // Configuration
        private Config _printerConfig;
        /// <summary>
        /// Within this class it backs the Validate methods of the network wizard and the FileConfig
        /// property; edits go to _userConfig instead.
        /// </summary>
        private Config _fileConfig;
        /// <summary>
        /// The editable configuration that properties and sub-elements read and write; it is saved
        /// to WorkingDirectory + _fileName and reloaded from there by DiscardConfiguartionChanges.
        /// </summary>
        protected Config _userConfig;

        // Printer related
        private IPLPrinter _cmd;
		/// <summary>
		/// Sensitivity candidates for the current print quality batch, filled by GetSensitvity and
		/// indexed 1-based by SetValues; it stays null until PrintBatch1 or PrintBatch2 has been
		/// called.
		/// </summary>
		private string[] _SensistivityValues;
		/// <summary>
		/// Non-null means an operation is running: every StartThread method starts nothing while it
		/// is set, and every thread body sets it back to null in its finally block.
		/// </summary>
		private Thread _workerThread;
		private IDeviceInfo _deviceInfo;
		/// <summary>
		/// Written through the KeepConnectionRelatedSettings setter and passed both to the printer
		/// config's FactoryDefault and to the printer write in ThreadFactoryDefault.
		/// </summary>
		private bool _keepConnectionRelatedSettings = false;
		/// <summary>
		/// Decides whether ThreadReadPrinter calls ReadPrinter with true or false; Init sets it
		/// from the ChangePrinterName setting and ReadPrinterProfile clears it.
		/// </summary>
		private bool _updatePrinterName = false;
		/// <summary>
		/// Supplied by the caller and only handed out again through PrintHead203 and PrintHead300.
		/// </summary>
		private PrintHead _printHead203;
        private PrintHead _printHead300;

        // IView
        public Icons _icons;

        // Sub elements
        protected IUiElement _subMedia;
        /// <summary>
        /// Each sub-element is created once in CreateSubSystem with this device as its owner;
        /// GetUiElements decides per call which of them to show.
        /// </summary>
        protected IUiElement _subSerCommIPL;
        protected IUiElement _subSystem;
        protected IUiElement _subNetworkWired;
        protected IUiElement _subAlerts;
        protected IUiElement _subAvalanche;
        protected IUiElement _subMail;
        protected IUiElement _subNetworkWireless;
        protected IUiElement _apply;
        protected IUiElement _refresh;
        protected IUiElement _pqwizard;
        protected IUiElement _languagewizard;
        protected IUiElement _wwizard;
        protected IUiElement _subRFID;
        protected IUiElement _subFactoryDefault;
        protected IUiElement _subDiagnostics;
        protected IUiElement _subTestPrint;
        protected IUiElement _subDiff;
        protected IUiElement _subReport;
        #endregion


        #region Constructor\Initialization

        /// <summary>
        /// Fields are stored before Init because Init reads _connectionInfo and _workingDirectory
        /// to decide between reading from and writing to the printer.
        /// </summary>
        public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo,  PrintHead printHead203, PrintHead printHead300 )
		{
			_deviceInfo	= deviceInfo;
			_workingDirectory = workingDirectory;
			_connectionInfo = connectionInfo;
			_printHead203 = printHead203;
            _printHead300 = printHead300;
            Init();
		}

        /// <summary>
        /// With a null connection Init starts neither a refresh nor a write, and Connect falls back
        /// to the connection text stored in the user config file.
        /// </summary>
        public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300)
			: this( workingDirectory, deviceInfo, null, printHead203, printHead300)
		{
		}

        public void Init()
		{
            // Sub-elements are created before the configs exist, so their constructors receive a
            // device whose UserConfig is still null.
            CreateSubSystem();
            _icons = Icons.GetDefaultIcons();
			// Create config objects
            bool bNewDevice = false;
            // New and existing devices are told apart before the file is written further down;
            // since that write always creates device.xml, checking later would always find the
            // file.
            bool bExitingDevice = false;
            if (_connectionInfo != null)
            {
                // Only a real connection counts: with null or DisconnectedInfo both flags stay
                // false and Init neither reads from nor writes to the printer.
                if (_connectionInfo.GetType() != typeof(DisconnectedInfo))
                {
                    if (System.IO.File.Exists(WorkingDirectory + _fileName))
                    {
                        bExitingDevice = true;
                    }
                    else
                    {
                        bNewDevice = true;
                    }
                }
            }

            // All three configs share the working directory and differ only by the name passed to
            // Config.
            _printerConfig = new Config("device", _workingDirectory);
            _fileConfig = new Config("stored", _workingDirectory);
            _userConfig = new Config("user", _workingDirectory);

            // Model and firmware come from _deviceInfo and are set again after DeSerialize, so the
            // values read from the file cannot replace those reported for the device.
            _userConfig.Model = Model;
			_userConfig.Firmware = Firmware;

            if (System.IO.File.Exists(WorkingDirectory + _fileName))
			{
				_userConfig.DeSerialize(WorkingDirectory + _fileName);
				_userConfig.Model = Model;
				_userConfig.Firmware = Firmware;
                _userConfig.WorkingDirectory = WorkingDirectory;
            }
            // Runs in every case, so on first use this creates the file that later loads and
            // Connect rely on.
            _userConfig.Serialize(WorkingDirectory + _fileName);
			
            // The command object must exist before Connect, because the Connection setter passes
            // the new connection to _cmd only when _cmd is not null.
            CreatCMD();
            
            Connect(_connectionInfo);

            if (bNewDevice)
            {
                // Only the exact text "Yes" turns on the printer name update for the first read;
                // any other setting leaves it off.
                if(Application.Instance.Settings.ChangePrinterName == "Yes")
                {
                    this._updatePrinterName = true;
                }
                else
                {
                    this._updatePrinterName = false;
                }
                
                // A new device fills its config by reading from the printer.
                StartThreadRefresh();
            }
            

            if (bExitingDevice)
            {
                // An existing device sends its stored user config to the printer instead of
                // reading, with the config ID reset to 0 before the write thread starts.
                _userConfig.ID = 0;
                StartThreadAcceptAndApplyConfiguartionChanges();
            }
		}

        
		public void Dispose()
		{
            // Order: sub-element references first, then the command object with its progress
            // handlers removed, then the three configs; after this most members throw
            // NullReferenceException because _userConfig is null.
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
			_deviceInfo	= null;
		}

		#endregion

		#region IFWWizard Members
        /// <summary>
        /// Receives results of the FW login check, the firmware download and the device reboot,
        /// each delivered asynchronously by AsyncFWResultEvent.
        /// </summary>
        public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;

        /// <summary>
        /// Rebuilt from the live connection on every read and cached in _connectionInfo: a network
        /// connection yields a new NetworkInfo with its address and port, a serial one a new
        /// SerialInfo, no connection yields DisconnectedInfo, and any other connection type returns
        /// the previous cached value.
        /// </summary>
        public IConnectionInfo ConnectionInfo
        {
            get
            {
                if (this.Connection is Communication.Connection2.NetworkConnection)
                {
                    Quabedor.Shared.NetworkInfo networkInfo = (Quabedor.Shared.NetworkInfo)((Communication.Connection2.NetworkConnection)this.Connection).GetSettings();
                    _connectionInfo = new Quabedor.Shared.NetworkInfo(networkInfo.IPAddress, networkInfo.Port);
                }

                if (this.Connection is Communication.Connection2.SerialConnection)
                {
                    Quabedor.Shared.SerialInfo serialInfo = (Quabedor.Shared.SerialInfo)((Communication.Connection2.SerialConnection)this.Connection).GetSettings();
                    _connectionInfo = new Quabedor.Shared.SerialInfo(serialInfo.CommPort, serialInfo.BaudRate, serialInfo.DataBits, serialInfo.StopBits, serialInfo.Parity, serialInfo.FlowControl);
                }


                if (this.Connection == null)
                {
                    _connectionInfo = new DisconnectedInfo();
                }

                return _connectionInfo;
            }
        }

        /// <summary>
        /// Any exception from reading the file is turned into an empty string, so callers get ""
        /// rather than an exception for an unreadable firmware file.
        /// </summary>
        public string GetFirmwareVersion(string FirmwareFile)
        {
            HelpMethod hm = new HelpMethod();
            string firmwareVersion = null;
            try
            {
                firmwareVersion = hm.FirmwareVersion(FirmwareFile);
            }
            catch (Exception)
            {
                firmwareVersion = "";
            }
            return firmwareVersion;
        }

        /// <summary>
        /// Maps the device's platform text to the enum by exact, case-sensitive comparison; any
        /// other text, including differing case, gives Undefined.
        /// </summary>
        public FirmwareInfo.enumPlatformID PlatformID
        {
            get
            {
                if (this.DeviceInfo.GetPlatform() == "Fensanor")
                {
                    return FirmwareInfo.enumPlatformID.Fensanor;
                }
                else if (this.DeviceInfo.GetPlatform() == "Delta")
                {
                    return FirmwareInfo.enumPlatformID.Delta;
                }
                else if (this.DeviceInfo.GetPlatform() == "Carnival")
                {
                    return FirmwareInfo.enumPlatformID.Carnival;
                }
                else if (this.DeviceInfo.GetPlatform() == "LidoRhodes")
                {
                    return FirmwareInfo.enumPlatformID.LidoRhodes;
                }
                else
                {
                    return FirmwareInfo.enumPlatformID.Undefined;
                }
            }
        }

        /// <summary>
        /// Stored in the user config's Files section, which the firmware download works from once
        /// UpdateFirmware starts it.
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
        /// Credentials go into the user config first and _threadType picks the event that receives
        /// the result; if a worker is already running, no login thread starts and no result event
        /// fires, but the credentials stay stored.
        /// </summary>
        public void CheckFWLogin(string username,string password)
        {
            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            _threadType = ThreadType.FW;
            StartThreadCheckLogin();
        }

        /// <summary>
        /// Username and Password share the login parameters with the Check...Login methods; a null
        /// value throws NullReferenceException from value.ToString().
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

        public void UpdateFirmware()
        {
            StartThreadFirmwareDownload();
        }


        /// <summary>
        /// Each subscriber is called through its own BeginInvoke, so the worker thread does not
        /// wait for handlers; the callback, ScanResultReceived, has an empty body.
        /// </summary>
        void AsyncFWResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (UpdateFirmwareAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in UpdateFirmwareAsyncResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }

        /// <summary>
        /// Abort raises ThreadAbortException in the worker, whose catch and finally still run, so
        /// the FW result event fires with a failure and the field is cleared; the field is copied
        /// first because that finally block sets it to null. Join waits for the thread to end, and
        /// the reboot thread can then start because no worker remains.
        /// </summary>
        public void AbortFirmwareUpdate()
        {
            if (_workerThread != null)
            {
                Thread abortedThread = _workerThread;
                abortedThread.Abort();
                abortedThread.Join();
                _workerThread = null;
            }
            StartThreadDeviceReboot();
        }
        #endregion

        #region ILanguageWizard Members
        /// <summary>
        /// Same flow as CheckFWLogin, with the result routed to UpdateLanguageAsyncResultEvent.
        /// </summary>
        public void CheckLanguageLogin(string username, string password)
        {
            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            _threadType = ThreadType.Language;
            StartThreadCheckLogin();
        }

        /// <summary>
        /// FileInfo.Name gives the last segment of the working directory path, e.g. "C:\Nodes\N17"
        /// gives "N17"; a path ending in a backslash gives an empty string.
        /// </summary>
        public string NodeID
        {
            get
            {
                FileInfo info = new FileInfo(_workingDirectory);
                return info.Name;
            }
        }

        /// <summary>
        /// Fixed text, whatever language the printer reports.
        /// </summary>
        public string CurrentLanguage
        {
            get
            {
                return "IPL";
            }
        }

        public string NewLanguage
        {
            get
            {
                return _newLanguage;
            }
            set
            {
                _newLanguage = value;
            }
        }

        /// <summary>
        /// Fixed list; ThreadLanguageApply compares NewLanguage against it to decide whether to
        /// wait and reboot after switching.
        /// </summary>
        public string[] PrintSetSupportedLanguages
        {
            get
            {
                return new string[] { "FP", "IPL", "DaldeBex" };
            }
        }

        public string[] PrinterSupportedLanguages
        {
            get
            {
                // Split on commas: "IPL,FP" gives two entries, and an empty Languages value gives
                // one empty entry rather than an empty array.
                return this.UserConfig.Parameters.Languages.ToString().Split(new char[] { ',' });
            }
        }


        /// <summary>
        /// NewLanguage must be set before this, because the worker reads it when it runs.
        /// </summary>
        public void SetLanguage()
        {
            StartThreadLanguageDownload();
        }

        /// <summary>
        /// Unlike AbortFirmwareUpdate there is no Join and no reboot; the field is cleared at once,
        /// so another operation can start while the aborted thread is still running its finally
        /// block, which still raises the language result event.
        /// </summary>
        public void AbortSetLanguage()
        {
            if (this._workerThread != null)
            {
                this._workerThread.Abort();
                this._workerThread = null;
            }
        }
        
        public event AsyncResultEventHandler UpdateLanguageAsyncResultEvent;
        /// <summary>
        /// Calls subscribers directly on the worker thread, unlike
        /// OnUpdateLanguageAsyncResultEvent, which calls each one asynchronously.
        /// </summary>
        void AsyncLanguageResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (UpdateLanguageAsyncResultEvent != null)
            {
                UpdateLanguageAsyncResultEvent(sender, e);
            }
        }

        /// <summary>
        /// activate AsyncLanguageResultEvent to receive result from _cmd.
        /// </summary>
        void OnUpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (UpdateLanguageAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in UpdateLanguageAsyncResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }


        void languageInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            // The worker field is cleared before the result is forwarded, so a handler can start a
            // new operation straight away.
            _workerThread = null;
            OnUpdateLanguageAsyncResultEvent(sender, e);
        }

        #endregion

        #region IPQWizard Members

        /// <summary>
        /// Receives results of both the print quality print (ThreadPQPrint) and the sensitivity
        /// apply (ThreadPQApply).
        /// </summary>
        public event AsyncResultEventHandler ResultEvent;

        public string[] CurrentMediaSettings
        {
            get
            {
                // One entry built from the current sensitivity, e.g. "Sensitivity: 1010".
                return new string[] { "Sensitivity: " + this.UserConfig.Parameters.Sensitivity.ToString() };
            }
        }

        public int LabelsInBatch1
        {
            get
            {
                // Both batch sizes are fixed at 5, matching the five values in each batch list of
                // GetSensitvity.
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
        /// Batch 0 yields five values spread across the whole range, e.g. 1001, 1005, 1009, 1013,
        /// 1017 for TTR paper, so the user can pick a coarse area first.
        /// </summary>
        public void PrintBatch1()
        {
            _SensistivityValues = GetSensitvity(0);
            _BatchNumber = 1;
            StartThreadPQPrint();
        }

        /// <summary>
        /// Selection k from 1 to 4 yields the five values from the kth to the (k+1)th coarse value
        /// of batch 1, e.g. selection 2 gives 1005 to 1009 for TTR; any other number gives no batch
        /// values.
        /// </summary>
        public void PrintBatch2(int selection)
        {
            _SensistivityValues = GetSensitvity(selection);
            _BatchNumber = 2;
            StartThreadPQPrint();
        }

        /// <summary>
        /// Selection is 1-based: with six entries (five batch values plus the appended current
        /// sensitivity), selections 1 to 6 are accepted, 6 keeps the original value, and 0 or 7 do
        /// nothing and raise no event; calling this before a PrintBatch method throws
        /// NullReferenceException.
        /// </summary>
        public void SetValues(int selection)
        {
            if ((_SensistivityValues.GetUpperBound(0) >= (selection - 1)) && selection > 0)
            {
                this.UserConfig.Parameters.Sensitivity.FromString(_SensistivityValues[selection - 1]);
                StartThreadPQApply();
            }
        }
        void AsyncPQResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (ResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in ResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }

        /// <summary>
        /// Empty completion callback passed to every BeginInvoke in this class; EndInvoke is not
        /// called on the results.
        /// </summary>
        public void ScanResultReceived(IAsyncResult ar)
        {
        }

        #endregion

        #region IPQWiard internal calls
        /// <summary>
        /// Builds the candidate list for the two listed models from fixed tables chosen by paper
        /// type and batch number, then appends the current sensitivity as the last entry. For any
        /// other model, or a batch number outside 0 to 4, the list is empty, so the result is ",X"
        /// split into { "", X }.
        /// </summary>
        private string[] GetSensitvity(int Batchnumber)
        {
            // Exact comparison with "TTR"; every other paper type, including a lowercase "ttr",
            // uses the second table.
            bool isTTR = (this.UserConfig.Parameters.PaperType.ToString().Equals("TTR"));

            string initialSensitiveValue = this.UserConfig.Parameters.Sensitivity.ToString();

            string result = "";

            // Model matching is exact; models not listed fall through with an empty result.
            switch (Model)
            {
                case "EasyCoder PD42":
                case "EasyCoder TALRETOR":
                    if (isTTR)
                    {
                        switch (Batchnumber)
                        {
                            case 0:
                                result = "1001,1005,1009,1013,1017";
                                break;
                            case 1:
                                result = "1001,1002,1003,1004,1005";
                                break;
                            case 2:
                                result = "1005,1006,1007,1008,1009";
                                break;
                            case 3:
                                result = "1009,1010,1011,1012,1013";
                                break;
                            case 4:
                                result = "1013,1014,1015,1016,1017";
                                break;
                        }
                    }
                    else
                    {
                        switch (Batchnumber)
                        {
                            case 0:
                                result = "1018,1022,1026,1030,1034";
                                break;
                            case 1:
                                result = "1018,1019,1020,1021,1022";
                                break;
                            case 2:
                                result = "1022,1023,1024,1025,1026";
                                break;
                            case 3:
                                result = "1026,1027,1028,1029,1030";
                                break;
                            case 4:
                                result = "1030,1031,1032,1033,1034";
                                break;
                        }
                    }
                    break;
            }

            // Appending the current value gives six entries, e.g. TTR batch 0 with sensitivity
            // 1010 yields 1001, 1005, 1009, 1013, 1017, 1010.
            result = result + ",";
            result = result + initialSensitiveValue;

            return result.Split(new char[] { ',' });
        }
        #endregion

        #region INetworkWizard Members

        /// <summary>
        /// Receives results of the network login check, the wireless apply and the connection
        /// changes made through VerifyWWPrinter.
        /// </summary>
        public event AsyncResultEventHandler WWAsyncResultEvent;

        public bool UseNetworkLogin
        {
            get
            {
                return true;
            }
        }

        public bool IsWireless
        {
            get
            {
                // bool.Parse accepts "True" or "False" in any case; any other text in the option
                // throws FormatException.
                return bool.Parse(this.UserConfig.Options.Wiredless.ToString());
            }
        }

        /// <summary>
        /// Same flow as CheckFWLogin, with the result routed to WWAsyncResultEvent.
        /// </summary>
        public void CheckNWLogin(string username, string password)
        {
            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            _threadType = ThreadType.WW;
            StartThreadCheckLogin();
        }

        /// <summary>
        /// The wizard's apply writes through ThreadWWApply and reports to WWAsyncResultEvent; the
        /// toolbar's Apply(object) overload goes through ThreadWritePrinter instead.
        /// </summary>
        public void Apply()
        {
            StartThreadWWApply();
        }

        /// <summary>
        /// Builds NetworkInfo from the edited IP address and port, reconnects, and runs a login
        /// check whose result goes to WWAsyncResultEvent; a non-numeric port throws FormatException
        /// on the caller's thread.
        /// </summary>
        public void ChangeConnectionToNetwork()
        {
            IConnectionInfo connectionInfo = new DisconnectedInfo();
            connectionInfo = this.ChangeParamterLan();
            VerifyWWPrinter(connectionInfo);
        }

        /// <summary>
        /// Same as the network case, but the serial settings are rebuilt from the edited serial
        /// parameters by ChangeParamterSer.
        /// </summary>
        public void ChangeConnectionToSerial()
        {
            IConnectionInfo connectionInfo = new DisconnectedInfo();
            connectionInfo = this.ChangeParamterSer();
            VerifyWWPrinter(connectionInfo);
        }


        /// <summary>
        /// Each Validate method checks the text against the matching parameter of the stored config
        /// and throws a plain Exception; WepKey1 and PSK share the message "Wrong key error", so
        /// the message alone does not tell them apart.
        /// </summary>
        public void ValidateWepKey(string key)
        {
            if (!_fileConfig.Parameters.WepKey1.IsValid(key))
            {
                throw new Exception("Wrong key error");
            }
        }

        public void ValidateSSID(string ssid)
        {
            if (!_fileConfig.Parameters.SSID.IsValid(ssid))
            {
                throw new Exception("Wrong ssid error");
            }
        }

        public void ValidateChannel(string channel)
        {
            if (!_fileConfig.Parameters.Channel.IsValid(channel))
            {
                throw new Exception("Wrong channel error");
            }
        }
        
        public void ValidateRoaming(string roaming)
        {
            if (!_fileConfig.Parameters.Roaming.IsValid(roaming))
            {
                throw new Exception("Wrong roaming error");
            }
        }

        public void ValidateAdHoc(string adhoc)
        {
            if (!_fileConfig.Parameters.AdHoc.IsValid(adhoc))
            {
                throw new Exception("Wrong adhoc error");
            }
        }

        public void ValidateAuth(string auth)
        {
            if (!_fileConfig.Parameters.Auth.IsValid(auth))
            {
                throw new Exception("Wrong auth error");
            }
        }
        
        public void ValidatePresharedKey(string key)
        {
            if (!_fileConfig.Parameters.PSK.IsValid(key))
            {
                throw new Exception("Wrong key error");
            }
        }

        void AsyncWWResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (WWAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in WWAsyncResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }
        }

        /// <summary>
        /// SSID and the wireless properties that follow read and write the user config's parameters
        /// as text; a null value throws from value.ToString().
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

        /// <summary>
        /// Band, Mode and WPAWPA2MixedEnable have fixed getters and setters that discard the value.
        /// </summary>
        public string Band
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        public string Roaming
        {
            get
            {
                return this.UserConfig.Parameters.Roaming.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Roaming.FromString(value.ToString());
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

        public string WPA2Enable
        {
            get
            {
                return this.UserConfig.Parameters.WPA2.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WPA2.FromString(value.ToString());
            }
        }
        public string WPAWPA2MixedEnable
        {
            get
            {
                return "OFF";
            }
            set
            {
            }
        }
        public string AdHoc
        {
            get
            {
                return this.UserConfig.Parameters.AdHoc.ToString();
            }
            set
            {
                this.UserConfig.Parameters.AdHoc.FromString(value.ToString());
            }
        }
        public string Mode
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        public string Channel
        {
            get
            {
                return this.UserConfig.Parameters.Channel.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Channel.FromString(value.ToString());
            }
        }

        public string Region
        {
            get
            {
                return this.UserConfig.Parameters.Region.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Region.FromString(value.ToString());
            }
        }

        public string Region2
        {
            get
            {
                return this.UserConfig.Parameters.Region2.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Region2.FromString(value.ToString());
            }
        }

        public string Auth
        {
            get
            {
                return this.UserConfig.Parameters.Auth.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Auth.FromString(value.ToString());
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
        public string WepOnOff
        {
            get
            {
                return this.UserConfig.Parameters.WepOnOff.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepOnOff.FromString(value.ToString());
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
        /// Only the exact text "ON" reads as true; the setter writes "ON" or "OFF".
        /// </summary>
        public bool ValidateServerCertificate
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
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
        /// Same ON/OFF mapping as ValidateServerCertificate, on the PAC validation parameter.
        /// </summary>
        public bool ValidateServerPAC
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.ServerPACValidation.ToString().Equals("ON"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.ServerPACValidation.FromString("ON");
                }
                else
                {
                    this.UserConfig.Parameters.ServerPACValidation.FromString("OFF");
                }
            }
        }

        /// <summary>
        /// UseCurrentCertificate, UseDefaultCertificate and InstallNewCertificate share
        /// RootCertificateAction, so at most one reads true; their setters act only on true, so
        /// setting false leaves the action as it was.
        /// </summary>
        public bool UseCurrentCertificate
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Current"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Current");
                }
            }
        }

        /// <summary>
        /// UseCurrentPAC and InstallNewPAC share PACAction in the same way: only setting one to
        /// true changes the action.
        /// </summary>
        public bool UseCurrentPAC
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.PACAction.ToString().Equals("Current"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.PACAction.FromString("Current");
                }
            }
        }

        public bool UseDefaultCertificate
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Factory Default"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
                }
            }
        }


        public bool InstallNewCertificate
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.RootCertificateAction.ToString().Equals("Install New"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.RootCertificateAction.FromString("Install New");
                }
            }
        }

        public bool InstallNewPAC
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.PACAction.ToString().Equals("Install New"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.PACAction.FromString("Install New");
                }
            }
        }

        public string CertificateInPrinter
        {
            get
            {
                string result = "";

                // While the certificate parameter has local changes pending, an empty string is
                // returned instead of its value.
                if (!this.UserConfig.Parameters.RootCertificate.Changed)
                {
                    result = this.UserConfig.Parameters.RootCertificate.ToString();
                }

                return result;
            }
        }

        /// <summary>
        /// The client certificate and key members that follow return fixed values, and their
        /// setters discard input.
        /// </summary>
        public string ClientCertificateInPrinter
        {
            get
            {
                return "";
            }
        }

        public string ClientKeyInPrinter
        {
            get
            {
                return "";
            }
        }

        public string ClientCertificateAction
        {
            get
            {
                return "0";
            }
            set
            {
            }
        }

        public string ClientKeyAction
        {
            get
            {
                return "0";
            }
            set
            {
            }
        }

        public string ClientCertificatePassword
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string ClientKeyPassword
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string ClientCertificatePath
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string ClientKeyPath
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string CPUBoardRev
        {
            get
            {
                return this.UserConfig.Parameters.CPUBoardRev.ToString();
            }
            // Setter discards the value; the revision is only read from the config.
            set
            {
            }
        }
        
        public bool SupportEAPFAST
        {
            get
            {
                bool result = false;

                if (this.UserConfig.Parameters.CPUBoardRev.Equals("1-971171"))
                {
                    result = true;
                }

                return result;
            }
        }

        public bool SupportEAPTLS
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// NetworkType and LastNetworkType have setters that discard input; Apply(object) and
        /// ThreadWritePrinter compare the two to detect a network type change.
        /// </summary>
        public string NetworkType
        {
            get
            {
                return this.UserConfig.Parameters.NetworkType.ToString();
            }
            set
            {
            }
        }

        public string LastNetworkType
        {
            get
            {
                return this.UserConfig.Parameters.LastNetworkType.ToString();
            }
            set
            {
            }
        }

        public string PACInPrinter
        {
            get
            {
                return this.UserConfig.Parameters.RootPAC.ToString();
            }

        }
        public string CertificatePath
        {
            get
            {
                return this.UserConfig.Files.RootCertificate.ToString();
            }
            set
            {
                this.UserConfig.Files.RootCertificate.FromString(value.ToString());
            }
        }
        public string PACPath
        {
            get
            {
                return this.UserConfig.Files.RootPAC.ToString();
            }
            set
            {
                this.UserConfig.Files.RootPAC.FromString(value.ToString());
            }
        }

        /// <summary>
        /// Returns an empty string and ignores writes; the PAC held in the config is exposed by
        /// PACInPrinter.
        /// </summary>
        public string RootPAC
        {
            get
            {
                return string.Empty;
            }
            set
            { }
        }

        /// <summary>
        /// Reads the numeric Value as text and parses text as an int on write, so "2" works but
        /// "Current" throws FormatException; the boolean certificate properties set the same
        /// parameter by name instead.
        /// </summary>
        public string CertificateAction
        {
            get
            {
                return this.UserConfig.Parameters.RootCertificateAction.Value.ToString();
            }
            set
            {
                this.UserConfig.Parameters.RootCertificateAction.FromString(int.Parse(value));
            }
        }

        public string PACAction
        {
            get
            {
                return this.UserConfig.Parameters.PACAction.Value.ToString();
            }
            set
            {
                this.UserConfig.Parameters.PACAction.FromString(int.Parse(value));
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

        public string PACPassword
        {
            get
            {
                return this.UserConfig.Parameters.PACPassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.PACPassword.FromString(value.ToString());
            }
        }

        /// <summary>
        /// IPSelection and the IP properties that follow pass text straight through to the matching
        /// user config parameters.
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
        public string IPv6Address
        {
            get
            {
                return this.UserConfig.Parameters.IPv6Address.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IPv6Address.FromString(value.ToString());
            }
        }
        public string IPv6Selection
        {
            get
            {
                return this.UserConfig.Parameters.IPv6Selection.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IPv6Selection.FromString(value.ToString());
            }
        }
        public string IPv6NameServer
        {
            get
            {
                return this.UserConfig.Parameters.IPv6NameServer.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IPv6NameServer.FromString(value.ToString());
            }
        }
        #endregion

        #region IFactoryDefaultWizard Members

        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent;

        /// <summary>
        /// Write-only; set it before SetFactoryDefault, since the worker reads it while it runs.
        /// </summary>
        public bool KeepConnectionRelatedSettings
        {
            set
            {
                _keepConnectionRelatedSettings = value;
            }
        }

        /// <summary>
        /// SetFactoryDefault and FactoryDefault start the same thread and report to
        /// FactoryDefaultWizardResultEvent.
        /// </summary>
        public void SetFactoryDefault()
        {
            StartThreadFactoryDefault();
        }

        /// <summary>
        /// Same flow as CheckFWLogin, with the result routed to FactoryDefaultWizardResultEvent.
        /// </summary>
        public void  CheckFactoryDefaultLogin(string username, string password)
        {
            this.UserConfig.Parameters.LoginUser.FromString(username);
            this.UserConfig.Parameters.LoginPassword.FromString(password);

            _threadType = ThreadType.FD;
            StartThreadCheckLogin();
        }

        void AsyncFactoryDefaultResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (FactoryDefaultWizardResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in FactoryDefaultWizardResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
            }

        }

        #endregion

        #region IDataProvider Members
        
        /// <summary>
        /// Raised by onChange after loads, reads, writes, imports and discards so views can redraw.
        /// </summary>
        public event ChangeEventHandler OnChange;


		public string Firmware
        {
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
		/// The serial number of the user config serves as the device's identifier.
		/// </summary>
		public string Id
        {
            get { return _userConfig.SerialNo.ToString(); }
        }
        public string DTonly
        {
            get { return _userConfig.Parameters.DTonly.ToString(); }
        }
		public IDeviceInfo DeviceInfo
        {
            get { return _deviceInfo; }
        }

		public string Status
        {
            get
            {
		        string status = "";
				// Non-empty only while the user config reports pending changes.
				if(_userConfig.GetChangeStatus())
				{
					status = "This device has pending changes.";
				}
				return status;
			}
		}

		/// <summary>
		/// The connection changes even when a worker is busy; only the read is skipped then.
		/// </summary>
		public void SetConnection(IConnectionInfo connection)
		{
			Connect(connection);
			StartThreadRefresh();
		}
		
		/// <summary>
		/// Returns the cached value as last set by Connect or by the ConnectionInfo getter, without
		/// looking at the live connection.
		/// </summary>
		public IConnectionInfo CurrentConnection
        {
            get { return _connectionInfo; }
        }
		#endregion

		#region IView Members

		private void CreateSubSystem()
		{
			_subMedia			= new subMedia(this);
			_subSerCommIPL			= new subSerCommIPL(this);
			_subSystem			= new subSystem(this);
			_subNetworkWired	= new subNetworkWired(this);
			_subAlerts			= new subAlerts(this);
			_subAvalanche		= new subAvalanche(this);
			_subMail			= new subMail(this);
			_subNetworkWireless	= new subNetworkWireless(this);
			// The method group Apply binds to the Apply(object) overload that matches
			// UiElementExecute, so the toolbar's Apply shows the network-type warning; Refresh
			// binds to ReadPrinterProfile.
			_apply				= new Shared.Tool("apply", "Apply", "Apply Device Settings", new UiElementExecute(Apply), new Icons("Apply"));
			_refresh			= new Shared.Tool("Refresh", "Refresh", "Read Device Settings", new UiElementExecute(ReadPrinterProfile), new Icons("Refresh"));


            _pqwizard = new subPQWizard(this);
            _languagewizard = new subLanguageWizard(this);
			_wwizard = new subWWizard(this);
			_subRFID = new subRFID(this);

            _subFactoryDefault = new subFactoryDefault(this);
            _subDiagnostics = new subDiagnostics(this);
            _subTestPrint = new subTestPrint(this);

            _subDiff = new subReportDiff(this);
            _subReport = new subReport(this);
		}

        /// <summary>
        /// Drops references only; nothing here is disposed.
        /// </summary>
        private void DisposeSubSystem()
        {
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
            _languagewizard = null;
			_wwizard = null;

			_subRFID = null;
            _subFactoryDefault = null;
            _subDiagnostics = null;
            _subTestPrint = null;

            _subDiff = null;
            _subReport = null;
        }

        public Icons Icons
        {
            get { return _icons; }
        }

        public string Description
        {
            get
            {
                string result = "";
                result += DeviceInfo.Model + "\n";
                result += DeviceInfo.Firmware + "\n";
				// Produces model, firmware and a connection line, e.g. serial port 1 at 9600 baud
				// gives "Serial connection (com1: 9600)" because format slot {1} is the port and
				// {0} the baud rate.
				if(_connection != null)
				{
					if(_connection.Type() == Communication.Connection2.ConnectionTypes.Serial)
					{
						Communication.Connection2.SerialConnection connection = (Communication.Connection2.SerialConnection)_connection;
						Quabedor.Shared.SerialInfo info = (Quabedor.Shared.SerialInfo)connection.GetSettings();
						result += string.Format("Serial connection (com{1}: {0})", info.BaudRate, info.CommPort);
					}
					else if(_connection.Type() == Communication.Connection2.ConnectionTypes.Network)
					{
						Communication.Connection2.NetworkConnection connection = (Communication.Connection2.NetworkConnection)_connection;
						Quabedor.Shared.NetworkInfo info = (Quabedor.Shared.NetworkInfo)connection.GetSettings();
						result += string.Format("Network connection ({0})", info.IPAddress);
					}
					else
					{
						result += "Disconnected";
					}
				}
				else
				{
					result += "Disconnected";
				}

				return result;
			}
		}
        
        public UiElementExecute Execute
        {
            // Null means the device node has no action of its own.
            get { return null; }
        }

        /// <summary>
        /// Writes default prefix and suffix into the application settings when they are empty. A
        /// prefix starting with "Text" has its first five characters dropped, e.g. "Text-LABEL"
        /// gives "LABEL"; otherwise the model with its fixed leading word removed is used. Names
        /// are capped at 15 characters by shortening the prefix, e.g. a 12-character prefix plus a
        /// 6-character suffix keeps 9 prefix characters.
        /// </summary>
        public string GetPrinterName(Config config)
        {
            string newPrinterName = "";
            string modelPrefix = "";
            string macSuffix = "";

            if (Application.Instance.Settings.PrinterNamePrefix == "")
            {
                Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
            }
            if (Application.Instance.Settings.PrinterNameSuffix == "")
            {
                Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
            }

            if (Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text"))
            {
                modelPrefix = Application.Instance.Settings.PrinterNamePrefix.Substring(5);

                // Only a trimmed MAC of at least 12 characters adds a suffix; colons are removed
                // and characters 6 to 11 taken, e.g. "00:11:22:33:44:55" gives "334455". If fewer
                // than 12 characters remain after removing colons, Substring throws
                // ArgumentOutOfRangeException.
                if (config.MACAddress.Trim() != "" && config.MACAddress.Trim().Length >= 12)
                {
                    macSuffix = config.MACAddress.Trim().Replace(":", "").Substring(6, 6);
                }

                if (modelPrefix.Length + macSuffix.Length > 15)
                {
                    newPrinterName = modelPrefix.Substring(0, 15 - macSuffix.Length) + macSuffix;
                }
                else
                {
                    newPrinterName = modelPrefix + macSuffix;
                }
            }
            else
            {
                modelPrefix = config.Model.Replace("EasyCoder ", "");

                if (config.MACAddress.Trim() != "" && config.MACAddress.Trim().Length >= 12)
                {
                    macSuffix = config.MACAddress.Trim().Replace(":", "").Substring(6, 6);
                }

                if (modelPrefix.Length + macSuffix.Length > 15)
                {
                    newPrinterName = modelPrefix.Substring(0, 15 - macSuffix.Length) + macSuffix;
                }
                else
                {
                    newPrinterName = modelPrefix + macSuffix;
                }
            }

            return newPrinterName;
        }

        public string Text
        {
            // Order: a stored printer name wins, then "<model> (offline)" when there is no
            // connection, then the generated name when renaming is on, else "<model>@" plus "COM3"
            // or the IP address. Each read recomputes _newPrinterName as a side effect.
            get
            {
                string result = string.Empty;

                if (Application.Instance.Settings.ChangePrinterName == "Yes")
                {
                    _newPrinterName = GetPrinterName(_userConfig);
                }
                else
                {
                    _newPrinterName = "";
                }

                if (_userConfig.Parameters.PrinterName.ToString().Length > 0)
                {
                    result = _userConfig.Parameters.PrinterName.ToString();
                }
                else if (_connection == null)
                {
                    result = string.Format("{0} ({1})", Model.Replace("EasyCoder ", ""), "offline");
                }
                else if (_newPrinterName != "")
                {
                    result = _newPrinterName;
                }
                else
                {
                    string description = "(offline)";
                    if (_connection != null)
                    {
                        if (_connection.Type() == Communication.Connection2.ConnectionTypes.Serial)
                        {
                            Communication.Connection2.SerialConnection connection = (Communication.Connection2.SerialConnection)_connection;
                            Quabedor.Shared.SerialInfo info = (Quabedor.Shared.SerialInfo)connection.GetSettings();
                            description = string.Format("COM{0}", info.CommPort);
                        }
                        else if (_connection.Type() == Communication.Connection2.ConnectionTypes.Network)
                        {
                            Communication.Connection2.NetworkConnection connection = (Communication.Connection2.NetworkConnection)_connection;
                            Quabedor.Shared.NetworkInfo info = (Quabedor.Shared.NetworkInfo)connection.GetSettings();
                            description = info.IPAddress.ToString();
                        }
                    }
                    result = Model.Replace("EasyCoder ", "") + "@" + description;
                }
                return result;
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
        /// One "Description" column; GetValue returns an empty string for every other header.
        /// </summary>
        public ItemHeaders ItemHeaders
        {
            get { return new ItemHeaders(new string[] { "Description" }); }
        }

        public string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return Description;
            }
            return "";
        }

        /// <summary>
        /// Rebuilt on every call: RFID, wired-network and system options come from the user config;
        /// the wireless network element also needs the wired option, while the wireless wizard
        /// needs only the wireless option plus a live connection. Apply, Refresh, print quality and
        /// factory default need a connection, and the language wizard needs a reported language
        /// list. With no user config only the test print element can appear.
        /// </summary>
        public virtual IUiElement[] GetUiElements()
        {
            ArrayList elements = new ArrayList();

            bool _subRFIDOn = false;

            bool _subNetworkWiredOn = false;
            bool _subNetworkWirelessOn = false;
            bool _subAlertsOn = false;
            bool _subAvalancheOn = false;
            bool _subMailOn = false;

            bool _subApplyOn = false;
            bool _subRefreshOn = false;
            bool _subPQWizardOn = false;
            bool _subLanguageWizardOn = false;
            bool _subWWizardOn = false;

            bool _subSerCommIPLOn = false;
            bool _subMediaOn = false;
            bool _subSystemOn = false;
            bool ipl_MyFormats = false;
            bool ipl_MyFonts = false;
            bool ipl_MyImages = false;

            bool subFactoryDefaultOn = false;
            

            if (_userConfig != null)
            {
                if (_userConfig.Options.RFID.ToString() == "True")
                {
                    _subRFIDOn = true;
                }
                if (_userConfig.Options.Wired.ToString() == "True")
                {
                    if (_userConfig.Options.Wiredless.ToString() == "True")
                    {
                        _subNetworkWirelessOn = true;
                    }

                    _subNetworkWiredOn = true;
                    _subAlertsOn = true;
                    _subAvalancheOn = true;
                    _subMailOn = true;
                }

                if (_connection != null)
                {
                    if (_userConfig.Options.Wiredless.ToString() == "True")
                    {
                        _subWWizardOn = true;
                    }
                    _subApplyOn = true;
                    _subRefreshOn = true;
                    _subPQWizardOn = true;
                    subFactoryDefaultOn = true;
                }

                if (_userConfig.Parameters.Languages.ToString().Length != 0)
                {
                    _subLanguageWizardOn = true;
                }

                _subSerCommIPLOn = true;
                _subMediaOn = true;
                _subSystemOn = true;
                ipl_MyFormats = true;
                ipl_MyFonts = true;
                ipl_MyImages = true;
            }

            if (_subMediaOn)
                elements.Add(_subMedia);
            if (_subSerCommIPLOn)
                elements.Add(_subSerCommIPL);
            if (_subNetworkWiredOn)
                elements.Add(_subNetworkWired);
            if (_subNetworkWirelessOn)
                elements.Add(_subNetworkWireless);
            if (_subMailOn)
                elements.Add(_subMail);
            if (_subAlertsOn)
                elements.Add(_subAlerts);
            if (_subAvalancheOn)
                elements.Add(_subAvalanche);
            if (_subRFIDOn)
                elements.Add(_subRFID);
            if (_subSystemOn)
                elements.Add(_subSystem);
            // The formats, fonts and images lists are new objects on each call, so they reflect
            // deletions and additions made since the last call.
            if (ipl_MyFormats)
                elements.Add(MyFormats());
            if (ipl_MyFonts)
                elements.Add(MyFonts());
            if (ipl_MyImages)
                elements.Add(MyImages());
            if (_subApplyOn)
                elements.Add(_apply);
            if (_subRefreshOn)
                elements.Add(_refresh);

            if (_testPrint.Enabled)
                elements.Add(_subTestPrint);

            if (_subPQWizardOn) 
                elements.Add(_pqwizard);
            if (_subLanguageWizardOn) 
                elements.Add(_languagewizard);
            if (_subWWizardOn) 
                elements.Add(_wwizard);

            if (subFactoryDefaultOn)
                elements.Add(_subFactoryDefault);

                return (IUiElement[])elements.ToArray(typeof(IUiElement));
        }
        
        #endregion

		#region DataExchange methods

        public void Apply(object sender)
        {
            // The warning appears only when the board revision value is 2, the wireless option is
            // "TRUE" in any case and the network type differs from the last one; these are the
            // same conditions under which ThreadWritePrinter later raises RemoveDevice.
            if (this._userConfig.Parameters.CPUBoardRev.Value == 2 &&
                this._userConfig.Options.Wiredless.ToString().ToUpper().Equals("TRUE") &&
                this._userConfig.Parameters.NetworkType.ToString() != this._userConfig.Parameters.LastNetworkType.ToString())
            {
                // Cancel stops before anything is written; OK continues to the write, and the
                // device is removed once it finishes.
                if (System.Windows.Forms.MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return;
                }
            }

            AcceptAndApplyConfiguartionChanges();
        }

        public void ReadPrinterProfile(object sender)
        {
            // A manual refresh always reads with false passed to ReadPrinter, whatever Init
            // decided.
            this._updatePrinterName = false;
            Refresh();
        }

        public void Report(string filename)
        {
            HelpMethod helpMethod;
            try
            {
                helpMethod = new HelpMethod();
                // The report is HTML built from the user config's XML file; failures go to the
                // Message event instead of being thrown.
                helpMethod.WriteFile(helpMethod.CreateHTMLFromXMLFile(_userConfig.WorkingDirectory + _userConfig.FileName), filename);
            }
            catch (Exception e)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
            }

        }

        public void DiffReport()
        {
            // Runs on the worker; the HTML diff is written to myDifffile.html in the working
            // directory and the caller is not notified.
            StartThreadDiffRefresh();
        }

        public void FactoryDefault()
        {
            StartThreadFactoryDefault();
        }


        #endregion

		#region IDevice Members

		public Quabedor.Communication.Connection2.IConnection Connection
        {
            get { return _connection; }
            // Every assignment also saves the connection text into the user config file through
            // WriteConnection; assigning null saves an empty text.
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

        public bool IPv6Connnection
        {
            get
            {
                // Falls back to the stored connection text when the cached info is null, flattens
                // it the same way WriteConnection does, and takes what lies between the last
                // "Address:" and ":Port:", e.g. "Network:Address:fe80::1:Port:9100" yields
                // "fe80::1".
                string strConnectionInfo = (_connectionInfo != null ? _connectionInfo.ToString() : _userConfig.ConnectInfo).Replace(" ", "").Replace("\n", ":");
                Match m = Regex.Match(strConnectionInfo, @".*Address:(?<address>.*):Port:");
                return (m.Success && IPV6Address.ValidAddress(m.Groups["address"].Value));
            }
        }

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
            get { return this._printHead203; }
        }

        public PrintHead PrintHead300
        {
            get { return this._printHead300; }
        }

        #endregion
		#region IIPLDevice Members
        public IPLPrinter cmd
        {
            get { return _cmd; }
        }

        /// <summary>
        /// Saves edits to the file without touching the printer.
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

        public void DiscardConfiguartionChanges()
        {
            // Reloads the file and drops in-memory edits made since the last save; Init, the
            // Connection setter and the worker threads also save, so that save may be recent.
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
        /// Runs on the caller's thread, not the worker. A login failure opens the login dialog
        /// through VerfiyPrinter; any other exception drops the connection and is swallowed.
        /// OnChange fires whether or not verification succeeded, and for null or DisconnectedInfo
        /// only the connection changes.
        /// </summary>
        public void VerifyPrinter(IConnectionInfo connectionInfo)
        {
            Connect(connectionInfo);

            if (connectionInfo != null)
            {
                if (connectionInfo.GetType() != typeof(DisconnectedInfo))
                {
                    try
                    {
                        this._printerConfig.DeSerialize();

                        this.VerfiyPrinter();

                        this._printerConfig.Serialize();
                        this._userConfig.DeSerialize();
                    }
                    catch (Exception)
                    {
                        this.Connection = null;
                    }
                    finally
                    {
                        onChange();
                    }
                }
            }
        }

        /// <summary>
        /// Reconnects, then runs the login check in the background with its result going to
        /// WWAsyncResultEvent; for null or DisconnectedInfo no check runs.
        /// </summary>
        public void VerifyWWPrinter(IConnectionInfo connectionInfo)
        {
            Connect(connectionInfo);

            if (connectionInfo != null)
            {
                if (connectionInfo.GetType() != typeof(DisconnectedInfo))
                {
                    this._threadType = ThreadType.WW;
                    StartThreadCheckLogin();
                }
            }
        }
        #endregion

        #region IDevice Members

        public event MessageHandler Message;

        public event LogMessageHandler LogMessage;

        public event ShowFormHandler ShowForm;

		private void FireOnWarningMessageEvent(MessageEventArgs e)
		{
			if(Message != null)
			{
				Message(this, e);
			}
		}

		private void FireOnExceptionMessageEvent(ExceptionMessageEventArgs e)
		{
			// User breaks are dropped without a message; a printer timeout is replaced by a fixed
			// hint with caption "Printer Error"; every other exception keeps its text under the
			// caption "Error".
			if(e.Exception is UserBreakException)
			{
				return;
			}
			ExceptionMessageEventArgs ea = null;
			if(e.Exception is PrinterCore.TimeoutException)
			{
				ea = new ExceptionMessageEventArgs("Printer not responding. Make sure your printer is connected to your PC and try again.", "Printer Error", e.Exception);
			}
			else
			{
                ea = new ExceptionMessageEventArgs(e.Text, "Error", e.Exception);
			}

			if(Message != null)
			{
				Message(this, ea);
			}
		}

		private void FireOnLogMessageEvent(LogMessageEventArgs e)
		{
			if(LogMessage != null)
			{
				LogMessage(this, e);
			}
		}

		/// <summary>
		/// LoginDlg reads DialogResult right after this call, so a handler must show the form
		/// modally; with no handler the dialog is never shown and the login counts as cancelled.
		/// </summary>
		public void OnShowForm(object sender, ShowFormEventArgs e)
		{
			if(ShowForm != null)
			{
				ShowForm(sender, e);
			}	
		}

		public void Abort()
		{
		}
		#endregion

		#region IProgressProvider Members

		public event ProgressProviderEventHandler AddTask;

		public event ProgressProviderEventHandler KillTask;

		/// <summary>
		/// Progress events from _cmd come through here with this device as sender, so listeners see
		/// the device instead of the command object.
		/// </summary>
		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			if(AddTask != null)
			{
				AddTask(sender, e);
			}
		}
		protected void OnKillTask(object sender, ProgressProviderEventArgs e)
		{
			if(KillTask != null)
			{
				KillTask(sender, e);
			}
		}
		#endregion
		#region private methods
		/// <summary>
		/// Login failures are recognised only by the exact message "Login failed". OK in the login
		/// dialog leaves retry false and the loop verifies again; Cancel sets retry and the loop
		/// ends quietly with no exception. Any other exception ends the loop and is rethrown.
		/// </summary>
		private void VerfiyPrinter()
		{
			bool done = false;
			bool retry = false;

			if(_cmd != null)
			{
				while(!done && !retry)
				{
					try
					{
						_cmd.Verify(_printerConfig);
						done = true;
					}
					catch(Exception e)
					{
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
					}
				}
			}
		}
		
		/// <summary>
		/// No login dialog here: a failed login is rethrown, so ThreadCheckLogin can report it as a
		/// failed result.
		/// </summary>
		private void VerfiyLoginPrinter()
		{
			if(_cmd != null)
			{
				try
				{
					_cmd.Verify(_printerConfig);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
		}
		
		/// <summary>
		/// Same retry loop as VerfiyPrinter; returns the printer's reply, or an empty string when
		/// the dialog is cancelled or _cmd is null.
		/// </summary>
		private string ReadPrinter(bool updatePrinter)
		{
			bool done = false;
			bool retry = false;
			string result = "";

			if(_cmd != null)
			{
				while(!done && !retry)
				{
					try
					{
                        result = _cmd.Read(_printerConfig, updatePrinter);
						done = true;
					}
					catch(Exception e)
					{
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
					}
				}
			}
            return result;
		}

        private void WriteFactoryDefault(bool KeepConnectionRelatedSettings)
        {
            if (_cmd != null)
            {
                try
                {
                    this._cmd.WriteFactoryDefault(this._printerConfig, KeepConnectionRelatedSettings);
                    // The connection is copied back from _cmd straight into the field, bypassing
                    // the Connection setter, so the stored connection text in the user config is
                    // not rewritten.
                    _connection = _cmd.Connection;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

		/// <summary>
		/// Unlike the other retry loops, cancelling the login dialog rethrows the login failure, so
		/// the apply threads report it instead of ending quietly.
		/// </summary>
		private void WritePrinter()
		{
			bool done = false;
			bool retry = false;

			if(_cmd != null)
			{
				while(!done && !retry)
				{
					try
					{
						_cmd.Write(_printerConfig);
						_connection = _cmd.Connection;
						done = true;
					}
					catch(Exception e)
					{
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                            if (retry)
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
					}
				}
			}
		}

        /// <summary>
        /// Cancelling the login dialog ends the loop with no exception, so ThreadFirmwareDownload
        /// then reports success although nothing was downloaded.
        /// </summary>
        private void FirmwareDownload()
        {
            bool done = false;
            bool retry = false;

            if (_cmd != null)
            {
                while (!done && !retry)
                {
                    try
                    {
                        this._cmd.FirmwareDownload(this._printerConfig);
                        _connection = _cmd.Connection;
                        done = true;
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same loop as FirmwareDownload; a cancelled login also lets ThreadDeviceReboot report
        /// success.
        /// </summary>
        private void DeviceReboot()
        {
            bool done = false;
            bool retry = false;

            if (_cmd != null)
            {
                while (!done && !retry)
                {
                    try
                    {
                        this._cmd.DeviceReboot(this._printerConfig);
                        _connection = _cmd.Connection;
                        done = true;
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Same retry loop, running the printer's diagnostics against the printer config.
		/// </summary>
		private void DiagnosPrinter()
		{
			bool done = false;
			bool retry = false;

			if(_cmd != null)
			{
				while(!done && !retry)
				{
					try
					{
						this._cmd.Diagnostics(this._printerConfig);
						done = true;
					}
					catch(Exception e)
					{
                        if (e.Message.Equals("Login failed"))
                        {
                            retry = !LoginDlg();
                        }
                        else
                        {
                            retry = true;
                            throw e;
                        }
					}
				}
			}
		}

		/// <summary>
		/// No login retry: every exception from the print is rethrown to ThreadPQPrint, which
		/// reports it.
		/// </summary>
		private void PQPrintPrinter(string[] batchvalue, int batchNumber)
		{
			if(_cmd != null)
			{
				try
				{
					this._cmd.PQPrint(this._printerConfig, batchvalue, batchNumber);
				}
				catch(Exception e)
				{
					throw e;
				}
			}		
		}		

        
		
		private void CreatCMD()
		{
			// During Init _connection is still null here; the Connection setter assigned by
			// Connect passes in the real connection afterwards.
			this._cmd = new IPLPrinter(_connection);
			this._cmd.AddTask += new ProgressProviderEventHandler(_cmd_AddTask);
			this._cmd.KillTask += new ProgressProviderEventHandler(_cmd_KillTask);
		}

		private void KillCMD()
		{
			// Removing with a new delegate instance works because delegates with the same target
			// and method compare equal; KillCMD assumes _cmd is not null.
			this._cmd.AddTask -= new ProgressProviderEventHandler(_cmd_AddTask);
			this._cmd.KillTask -= new ProgressProviderEventHandler(_cmd_KillTask);
			this._cmd.Dispose();
			this._cmd = null;
		}
		
		private void _cmd_AddTask(object sender, ProgressProviderEventArgs e)
		{
			OnAddTask(this, e);
		}
		
		private void _cmd_KillTask(object sender, ProgressProviderEventArgs e)
		{
			OnKillTask(this, e);
		}
		#endregion
		#region SubSystem
        
        /// <summary>
        /// The set starts with the "Fonts" icon and switches to "FontsChanged" as soon as one kept
        /// font is not printer resident; an empty list keeps "Fonts". Each font whose delete flag
        /// reads "False" becomes an item, and only non-resident fonts get a remove element.
        /// </summary>
        protected ListBase MyFonts()
        {
            bool ipl_fontListChanged = true;
            for (int i = 0; i < this.UserConfig.Files.Fonts.Count; i++)
            {
                if (UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("False") && UserConfig.Files.Fonts[i].DefaultFont == false)
                {
                    ipl_fontListChanged = false;
                    break;
                }
            }

            ListBase result;
            if (ipl_fontListChanged)
                result = new ListBase("fonts", "Fonts", "Printer fonts", new Icons("Fonts"));
            else
                result = new ListBase("fonts", "Fonts", "Printer fonts", new Icons("FontsChanged"));

            result.ItemHeaders = this.ItemHeaders;
            result.AddValue("Name", "Fonts");
            result.AddValue("Description", "Printer Fonts");

            result.AddUiElement(new subAddFont(this));

            ItemHeaders ipl_fontHeaders = new ItemHeaders(new string[] { "Printer resident", "Number" });

            for (int i = 0; i < UserConfig.Files.Fonts.Count; i++)
            {
                if (UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("False"))
                {
                    ListItem item;

                    if (UserConfig.Files.Fonts[i].DefaultFont)
                        item = new ListItemBase(UserConfig.Files.Fonts[i].FontNumber.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), new Icons("Font"));
                    else
                        item = new ListItemBase(UserConfig.Files.Fonts[i].FontNumber.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), new Icons("FontChanged"));

                    item.ItemHeaders = ipl_fontHeaders;

                    item.AddValue("Name", UserConfig.Files.Fonts[i].FontFriendlyName.ToString());
                    if (UserConfig.Files.Fonts[i].DefaultFont)
                        item.AddValue("Printer resident", "Yes");
                    else
                    {
                        item.AddValue("Printer resident", "No");
                        item.AddUiElement(new subRemoveFont(this, this.UserConfig.Files.Fonts[i]));
                    }

                    item.AddValue("Number", UserConfig.Files.Fonts[i].FontNumber.ToString());

                    result.AddUiElement(item);
                }

            }
            return result;
        }

        /// <summary>
        /// "FormatsChanged" is used only when there is at least one format and none is marked for
        /// deletion, e.g. two formats with one flagged "True" give the plain icon. Items are listed
        /// only for a delete flag of exactly "False", each with a remove element.
        /// </summary>
        protected List MyFormats()
        {
            List result;

            bool ipl_formatListChanged = false;

            if (this.UserConfig.Files.Formats.Count > 0)
            {
                ipl_formatListChanged = true;

                for (int i = 0; i < this.UserConfig.Files.Formats.Count; i++)
                {
                    if (this.UserConfig.Files.Formats[i].FormatDelete.ToString().Equals("True"))
                    {
                        ipl_formatListChanged = false;
                    }
                }
            }
            if (ipl_formatListChanged)
                result = new ListBase("formats", "Formats", "Printer formats", new Icons("FormatsChanged"));
            else
                result = new ListBase("formats", "Formats", "Printer formats", new Icons("Formats"));

            result.ItemHeaders = this.ItemHeaders;
            result.AddValue("Name", "Formats");
            result.AddValue("Description", "Printer Formats");

            result.AddUiElement(new subAddFormat(this));

            ItemHeaders ipl_formatHeaders = new ItemHeaders(new string[] { "Number" });

            for (int i = 0; i < UserConfig.Files.Formats.Count; i++)
            {
                if (UserConfig.Files.Formats[i].FormatDelete.ToString().Equals("False"))
                {
                    ListItem item = new ListItemBase(UserConfig.Files.Formats[i].FormatNumber.ToString(), UserConfig.Files.Formats[i].FormatFriendlyName.ToString(), UserConfig.Files.Formats[i].FormatFriendlyName.ToString(), new Icons("FormatChanged"));

                    item.ItemHeaders = ipl_formatHeaders;

                    item.AddValue("Name", UserConfig.Files.Formats[i].FormatFriendlyName.ToString());
                    item.AddValue("Number", UserConfig.Files.Formats[i].FormatNumber.ToString());

                    item.AddUiElement(new subRemoveFormat(this, this.UserConfig.Files.Formats[i]));
                    result.AddUiElement(item);
                }
            }

            return result;
        }

		/// <summary>
		/// Icon and item rules match MyFormats, applied to the image list and its delete flags.
		/// </summary>
		protected List MyImages()
        {
            List result;

            bool ipl_imageListChanged = false;

            if (this.UserConfig.Files.Images.Count > 0)
            {
                ipl_imageListChanged = true;

                for (int i = 0; i < this.UserConfig.Files.Images.Count; i++)
                {
                    if (this.UserConfig.Files.Images[i].ImageDelete.ToString().Equals("True"))
                    {
                        ipl_imageListChanged = false;
                    }
                }
            }
            if (ipl_imageListChanged)
                result = new ListBase("images", "Images", "Printer images", new Icons("ImagesChanged"));
            else
                result = new ListBase("images", "Images", "Printer images", new Icons("Images"));

            result.ItemHeaders = this.ItemHeaders;
            result.AddValue("Name", "Images");
            result.AddValue("Description", "Printer Images");

            result.AddUiElement(new subAddGraphic(this));

            ItemHeaders myHeaders = new ItemHeaders(new string[] { "Number" });

            for (int i = 0; i < UserConfig.Files.Images.Count; i++)
            {
                
                if (UserConfig.Files.Images[i].ImageDelete.ToString().Equals("False"))
                {
                    ListItem item = new ListItemBase(UserConfig.Files.Images[i].ImageNumber.ToString(), UserConfig.Files.Images[i].ImageFriendlyName.ToString(), UserConfig.Files.Images[i].ImageFriendlyName.ToString(), new Icons("ImageChanged"));

                    item.ItemHeaders = myHeaders;

                    item.AddValue("Name", UserConfig.Files.Images[i].ImageFriendlyName.ToString());
                    item.AddValue("Number", UserConfig.Files.Images[i].ImageNumber.ToString());

                    item.AddUiElement(new subRemoveImage(this, this.UserConfig.Files.Images[i]));
                    result.AddUiElement(item);
                }
            }
            
            return result;
        }
        #endregion
        
        #region IPLNetwork Help
        
        private IConnectionInfo ChangeParamterLan()
        {
            Parameters parameters = this._userConfig.Parameters;
            // The port text must be numeric, or int.Parse throws FormatException.
            return new Quabedor.Shared.NetworkInfo(parameters.IPAddress.ToString(), int.Parse(parameters.PortNumber.ToString()));
        }

        private IConnectionInfo ChangeParamterSer()
        {
            Parameters parameters = this._userConfig.Parameters;
            // Starting values are replaced field by field: the port number saved by
            // WriteConnection, the parsed baud rate, then parity, data bits, stop bits and flow
            // control from the edited parameters.
            Quabedor.Shared.SerialInfo info = new Quabedor.Shared.SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.Two, Quabedor.Shared.Parity.None, Quabedor.Shared.FlowControl.Software);
            info.CommPort = _userConfig.CommPort;
            info.BaudRate = int.Parse(parameters.Baudrate.ToString());
            // Parity text other than "EVEN", "SPACE" or "NONE", including lowercase, maps to Odd.
            if (parameters.Parity.ToString() == "EVEN")
            {
                info.Parity = Quabedor.Shared.Parity.Even;
            }
            else if (parameters.Parity.ToString() == "SPACE")
            {
                info.Parity = Quabedor.Shared.Parity.Space;
            }
            else if (parameters.Parity.ToString() == "NONE")
            {
                info.Parity = Quabedor.Shared.Parity.None;
            }
            else
            {
                info.Parity = Quabedor.Shared.Parity.Odd;
            }

            // Only "7" selects seven data bits and only "2" two stop bits; every other text gives
            // eight and one.
            if (parameters.Databits.ToString() == "7")
            {
                info.DataBits = Quabedor.Shared.DataBits.Seven;
            }
            else
            {
                info.DataBits = Quabedor.Shared.DataBits.Eight;
            }

            if (parameters.Stopbits.ToString() == "2")
            {
                info.StopBits = Quabedor.Shared.StopBits.Two;
            }
            else
            {
                info.StopBits = Quabedor.Shared.StopBits.One;
            }

            // "STANDARD" selects hardware flow control; any other protocol text gives software
            // flow control.
            if (parameters.Protocol.ToString() == "STANDARD")
            {
                info.FlowControl = Quabedor.Shared.FlowControl.Hardware;
            }
            else
            {
                info.FlowControl = Quabedor.Shared.FlowControl.Software;
            }

            return info;
        }

        #endregion

        #region Internal methods
        private void onChange()
		{
			if(OnChange != null)
			{
				OnChange(this, new EventArgs());
			}
		}
		
		private bool LoginDlg()
		{
			bool result = false;
			// The dialog is configured with the printer config, shown through ShowForm, and
			// disposed after its result is read.
			LoginDlg dlg = new LoginDlg();
			
            dlg.Config(this._printerConfig);
			
			OnShowForm(this, new ShowFormEventArgs(dlg));
	
			if(dlg.DialogResult == DialogResult.OK)
			{
				result = true;
			}
			dlg.Dispose();
			return result;
		}

		private void WriteConnection()
		{
			string connectInfo = "";
			// Any connection that is not a network one is cast to SerialConnection, so another
			// connection type would fail here with InvalidCastException.
			if(_connection != null)
			{
				if(_connection.Type() == Communication.Connection2.ConnectionTypes.Network)
				{
					Communication.Connection2.NetworkConnection connection = (Communication.Connection2.NetworkConnection)_connection;
					Quabedor.Shared.NetworkInfo info = (Quabedor.Shared.NetworkInfo)connection.GetSettings();
					connectInfo = "Network:" + info.ToString();
				}
				else
				{
					Communication.Connection2.SerialConnection connection = (Communication.Connection2.SerialConnection)_connection;
					Quabedor.Shared.SerialInfo info = (Quabedor.Shared.SerialInfo)connection.GetSettings();
					connectInfo = "Serial:" + info.ToString();
		    		// The serial port number is kept separately because ChangeParamterSer reads it
		    		// from the config.
		    		_userConfig.CommPort = info.CommPort;
				}
			}
			// Spaces are removed and line breaks become colons, giving a single colon-separated
			// line that Connect can split and match again.
			connectInfo = connectInfo.Replace(" ", "").Replace("\n", ":");
			_userConfig.ConnectInfo = connectInfo;
			_userConfig.Serialize(WorkingDirectory + _fileName);
		}
		
		private void Connect(IConnectionInfo connectionInfo)
		{
			// The incoming info is cached even when null; an unknown info type leaves the text
			// empty so the stored connection text is used instead.
			_connectionInfo = connectionInfo;
			string tmp = "";
			if(connectionInfo != null)
			{
				if(connectionInfo.GetType() == typeof(Quabedor.Shared.SerialInfo))
				{
					Quabedor.Shared.SerialInfo info = (Quabedor.Shared.SerialInfo)connectionInfo;
					tmp = "Serial:" + info.ToString();
				}
				else if(connectionInfo.GetType() == typeof(Quabedor.Shared.NetworkInfo))
				{
					Quabedor.Shared.NetworkInfo info = (Quabedor.Shared.NetworkInfo)connectionInfo;
					tmp = "Network:" + info.ToString();
				}
				else if(connectionInfo.GetType() == typeof(DisconnectedInfo))
				{
					tmp = "Disconnected:";
				}
			}

			if(tmp.Length == 0)
			{
				tmp = _userConfig.ConnectInfo;
			}
			// With no text at all the Connection property is not assigned and the previous
			// connection stays; "Disconnected:" matches neither branch below, so the connection
			// becomes null.
			if(tmp.Length > 0)
			{
                string strConnectionInfo = tmp.Replace(" ", "").Replace("\n", ":");
                string[] array = strConnectionInfo.Split(new char[] { ':' });
                Communication.Connection2.IConnection newConnection = null;
				if(array[0].Equals("Network"))
				{
					
					string iPPortString = tmp.Replace(" ", "").Replace("\n", ":");
					// The port must be digits after ":Port:"; if the pattern does not match, the
					// connection becomes null.
					Match m = Regex.Match(iPPortString, @".*Address:(?<address>.*):Port:(?<port>\d+)");
					if(m.Success)
					{
						string ipAddress = m.Groups["address"].Value;
						string portNo = m.Groups["port"].Value;
						newConnection = new Communication.Connection2.NetworkConnection(ipAddress, int.Parse(portNo));
					}
				}
				else if(array[0].Equals("Serial"))
				{
					// Values are read by position after splitting on colons, with labels at the
					// odd positions not checked, e.g.
					// "Serial:Port:COM3:Baud:9600:Data:Seven:Stop:Two:Parity:None:Flow:Hardware"
					// gives port 3, 9600 baud, 7 data bits, 2 stop bits, no parity and hardware
					// flow; fewer than 13 parts throws IndexOutOfRangeException.
					Quabedor.Shared.SerialInfo info = new Quabedor.Shared.SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.Two, Quabedor.Shared.Parity.None, Quabedor.Shared.FlowControl.Software);
					// The "com" prefix is removed case-insensitively, so "COM3" and "com3" both
					// give 3; other text throws FormatException.
					info.CommPort = int.Parse(array[2].ToLower().Replace("com", ""));
					info.BaudRate = int.Parse(array[4]);
					if(array[6] == "7" || array[6] == "Seven")
					{
						info.DataBits = Quabedor.Shared.DataBits.Seven;
					}
					else
					{
						info.DataBits = Quabedor.Shared.DataBits.Eight;
					}
					if(array[8] == "2" || array[8] == "Two")
					{
						info.StopBits = Quabedor.Shared.StopBits.Two;
					}
					else
					{
						info.StopBits = Quabedor.Shared.StopBits.One;
					}
					// Unknown parity text maps to Odd and unknown flow control text to Software,
					// as in ChangeParamterSer.
					if(array[10].ToLower() == "even")
					{
						info.Parity = Quabedor.Shared.Parity.Even;
					}
					else if(array[10].ToLower() == "space")
					{
						info.Parity = Quabedor.Shared.Parity.Space;
					}
					else if(array[10].ToLower() == "none")
					{
						info.Parity = Quabedor.Shared.Parity.None;
					}
					else
					{
						info.Parity = Quabedor.Shared.Parity.Odd;
					}
					if(array[12].ToLower() == "hardware")
					{
						info.FlowControl = Quabedor.Shared.FlowControl.Hardware;
					}
					else if(array[12].ToLower() == "none")
					{
						info.FlowControl = Quabedor.Shared.FlowControl.None;
					}
					else if(array[12].ToLower() == "both")
					{
						info.FlowControl = Quabedor.Shared.FlowControl.Both;
					}
					else
					{
						info.FlowControl = Quabedor.Shared.FlowControl.Software;
					}
					newConnection = new Communication.Connection2.SerialConnection(info.CommPort, info.BaudRate, info.DataBits, info.StopBits, info.Parity, info.FlowControl);
				}

				Connection = newConnection;
			}
		}
		#endregion
		
		#region Threaded methods
		/// <summary>
		/// Set by the Check...Login methods and VerifyWWPrinter to choose which event
		/// ThreadCheckLogin raises; the field starts at FD.
		/// </summary>
		enum ThreadType { FD = 0,FW,WW,Language };

		private ThreadType _threadType;

        /// <summary>
        /// Read by ThreadLanguageApply when it runs, so it must be set before SetLanguage.
        /// </summary>
        string _newLanguage;

        private void ThreadPQPrint()
        {
            bool verified = true;
            Exception exception = null;
            try
            {
                // Read device config and fill local printerConfig object
                this._userConfig.Serialize();
                this._printerConfig.DeSerialize();
                this.PQPrintPrinter(_SensistivityValues, _BatchNumber);
            }
            catch (Exception e)
            {
                verified = false;
                exception = e;
            }
            finally
            {
                _workerThread = null;
                // Success and any exception both reach the PQ result event; the field is cleared
                // first so a handler can start the next batch.
                AsyncPQResultEvent(this, new AsyncResultEventArgs(verified, exception));
            }
        }

        public void ThreadFactoryDefault()
        {
            bool verified = true;
            Exception exception = null;
            try
            {
                // Read device config and fill local printerConfig object
                this._userConfig.Serialize();
                this._printerConfig.DeSerialize();
                // Defaults are applied to the local printer config first, then written to the
                // printer; the changed status is reset before saving so the defaults do not show
                // as pending edits.
                this._printerConfig.FactoryDefault(this._keepConnectionRelatedSettings);
                this.WriteFactoryDefault(this._keepConnectionRelatedSettings);
                this._printerConfig.ResetChangedStatus();
                this._printerConfig.Serialize();
                this._userConfig.DeSerialize();
                this.onChange();
            }
            catch (Exception e)
            {
                verified = false;
                exception = e;
            }
            finally
            {
                _workerThread = null;
                AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(verified, exception));
            }
        }

        /// <summary>
        /// Unlike the wizard apply threads, errors go to the Message event and no result event
        /// fires.
        /// </summary>
        public void ThreadWritePrinter()
        {
            try
            {
                // Read device config and fill local printerConfig object
                this._userConfig.Serialize();
                this._printerConfig.DeSerialize();

                //Write data
                this.WritePrinter();
                this._printerConfig.Serialize();
                this._userConfig.DeSerialize();
               
                this.onChange();

                //Wait
                if (this._userConfig.Parameters.CPUBoardRev.Value == 2 &&
                    this._userConfig.Options.Wiredless.ToString().ToUpper().Equals("TRUE") &&
                    this._userConfig.Parameters.NetworkType.ToString() != this._userConfig.Parameters.LastNetworkType.ToString())
                {
                    // The sleep keeps _workerThread set, so no new operation can start for 0.8
                    // seconds after a network type change, or 2.5 seconds after any other write.
                    Thread.Sleep(800);
                }
                else
                {                   
                    Thread.Sleep(2500);
                }
            }
            catch (Exception e)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
            }
            finally
            {
                this._workerThread = null;

                // The check runs on the reloaded user config and also after a failed write; when
                // the network type changed, the device asks to be removed.
                if (this._userConfig.Parameters.CPUBoardRev.Value == 2 &&
                    this._userConfig.Options.Wiredless.ToString().ToUpper().Equals("TRUE") &&
                    this._userConfig.Parameters.NetworkType.ToString() != this._userConfig.Parameters.LastNetworkType.ToString())
                {
                    EventArgs e = new EventArgs();
                    RemoveDevice(e);
                }
            }
        }

        /// <summary>
        /// Static, so it raises the handlers shared by all devices with a null sender, then polls
        /// every 100 ms until they finish, calling Application.DoEvents so the calling thread's
        /// message queue keeps being processed while it waits.
        /// </summary>
        public static void RemoveDevice(EventArgs e )
        {
            if (OnRemoveDevice != null)
            {
                IAsyncResult ar;
                //Invoke 
                ar = OnRemoveDevice.BeginInvoke(null, e, new AsyncCallback(UpdateDevice), null);

                while (!ar.IsCompleted)
                {
                    //Let the thread sleep for 100ms;
                    Thread.Sleep(100);
                    //Allow other compution to be done during this idle time;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Empty completion callback for RemoveDevice.
        /// </summary>
        static void UpdateDevice(IAsyncResult ar)
        {
        }

        private void ThreadReadPrinter()
		{
			try
			{
				// Read device config and fill local printerConfig object
				this._printerConfig.DeSerialize();

				//Read data
                if (this._updatePrinterName)
                {
                    // The text returned by the read becomes the new printer name candidate; with
                    // false, whatever the read returns still replaces it.
                    this._newPrinterName = this.ReadPrinter(true);
                }
                else
                {
                    this._newPrinterName = this.ReadPrinter(false);
                }
					
				this._printerConfig.ResetChangedStatus();
				this._printerConfig.Serialize();
				this._userConfig.DeSerialize();
				this.onChange();

				//Wait
				Thread.Sleep(2500);
			}
			catch(Exception e)
			{
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
			}
			finally
			{
				this._workerThread = null;
			}
		}

        private void ThreadReadDiffPrinter()
        {
            try
            {
                // Read device config and fill local printerConfig object
                this._printerConfig.DeSerialize();

                //Read data
                this.ReadPrinter(false);

                this._printerConfig.ResetChangedStatus();

                // Compares the printer config just read against the saved user config file and
                // writes the result to diff.xml in the working directory before it is turned into
                // HTML.
                this.PrinterConfig.Diff(WorkingDirectory + _fileName, WorkingDirectory + _diffFileName);

                HelpMethod helpMethod = new HelpMethod();

                helpMethod.WriteFile(helpMethod.CreateHTMLFromXMLFile(_userConfig.WorkingDirectory + _userConfig.DiffFileName), _userConfig.WorkingDirectory + @"\myDifffile.html");

            }
            catch (Exception e)
            {
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
            }
            finally
            {
                this._workerThread = null;
            }
        }

        public void ThreadDiagnosPrinter()
		{
			try
			{
				// Read device config and fill local printerConfig object
				this._printerConfig.DeSerialize();

				// Diagnostics can open the login dialog on a login failure, like the other retry
				// loops.
				DiagnosPrinter();

				this._printerConfig.Serialize();
				this._userConfig.DeSerialize();
			}
			catch(Exception e)
			{
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
			}
			finally
			{
				this._workerThread = null;
			}
		}

		public void ThreadExecuteAndForgetPrinter()
		{
			try
			{
				// Read device config and fill local printerConfig object
				this._printerConfig.DeSerialize();
				if(_cmd != null)
				{
					// Uses the cmd property, which returns _cmd; the expression is the one stored
					// most recently, since StartThreadExecuteAndForget stores it even when no
					// thread is started.
					cmd.ExecuteAndForget(_expression, _printerConfig);
				}
				else
				{
					throw new InvalidOperationException("Can't call Execute for connectionless device.");
				}
			}
			catch(Exception e)
			{
                FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(e.Message, "Error", e));
			}
			finally
			{
				this._workerThread = null;
			}
		}

		/// <summary>
		/// check login name and password
		/// </summary>
		private void ThreadCheckLogin()
		{
			bool loginverified = true;
			Exception exception = null;
			try
			{
				// Read device config and fill local printerConfig object
				this._userConfig.Serialize();
				this._printerConfig.DeSerialize();
					
				// Verify config object belond to this device
				this.VerfiyLoginPrinter();
					
				this._printerConfig.Serialize();
				this._userConfig.DeSerialize();
				this.onChange();
			}
			catch(Exception e)
			{
				loginverified = false;
				exception = e;
			}
			finally
			{
				_workerThread = null;
                // _threadType is read when the check finishes, so a login method called while the
                // check runs changes which event gets this result.
                switch (this._threadType)
                {
                    case ThreadType.FD:
                        AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(loginverified, exception));
                        break;
                    case ThreadType.FW:
                        AsyncFWResultEvent(this, new AsyncResultEventArgs(loginverified, exception));
                        break;
                    case ThreadType.WW:
                        AsyncWWResultEvent(this, new AsyncResultEventArgs(loginverified, exception));
                        break;
                    case ThreadType.Language:
                        AsyncLanguageResultEvent(this, new AsyncResultEventArgs(loginverified, exception));
                        break;
                }
			}
		}

        public void ThreadWWApply()
        {
            bool verified = true;
            Exception exception = null;
            try
            {
                // Read device config and fill local printerConfig object
                this._userConfig.Serialize();
                this._printerConfig.DeSerialize();

                //Write data
                this.WritePrinter();
                // The user config's changed status is reset and saved without reloading it from
                // the printer config, unlike ThreadWritePrinter.
                this._userConfig.ResetChangedStatus();
                this._userConfig.Serialize();

                this.onChange();
            }
            catch (Exception e)
            {
                verified = false;
                exception = e;
            }
            finally
            {
                _workerThread = null;
                AsyncWWResultEvent(this, new AsyncResultEventArgs(verified, exception));
            }
        }

        public void ThreadPQApply()
        {
            bool verified = true;
            Exception exception = null;
            try
            {
                // Read device config and fill local printerConfig object
                this._userConfig.Serialize();
                this._printerConfig.DeSerialize();

                //Write data
                this.WritePrinter();
                this._userConfig.ResetChangedStatus();
                this._userConfig.Serialize();

                this.onChange();
            }
            catch (Exception e)
            {
                verified = false;
                exception = e;
            }
            finally
            {
                _workerThread = null;
                // Same steps as ThreadWWApply, reported to the PQ result event instead.
                AsyncPQResultEvent(this, new AsyncResultEventArgs(verified, exception));
            }
        }

        public void ThreadLanguageApply()
        {
            bool se = true;
            Exception ex = null;
            try
            {
                // The command object's language is switched before the command is sent, so replies
                // are handled for the new language.
                _cmd.PrinterLanguage = FirmwareInfo.LanguageType(this.NewLanguage);

                // Sent without verification, because the printer restarts its command language
                // after this and a verified call would expect a reply.
                _cmd.ExecuteAndForgetNoVerify("\u0002\u001B.y,setlanguage " + this.NewLanguage + " -r\u0003");
                // A one-second pause after sending, for every language, before the list check
                // below.
                Thread.Sleep(1000);

                foreach (string printSetSupportedLanguage in this.PrintSetSupportedLanguages)
                {
                    if (printSetSupportedLanguage.Equals(this.NewLanguage))
                    {
                        // For a language this tool supports, the thread waits a further 19 seconds
                        // for the printer to switch. For DaldeBex it stops there; for the others it
                        // reboots the device. For a language not in the list, no wait and no
                        // reboot take place. The finally block reports a result in every case.
                        Thread.Sleep(19000);
                        if (this.NewLanguage.Equals("DaldeBex"))
                        {
                            // Returning inside try still runs the finally block.
                            return;
                        }
                        else
                        {
                            this.DeviceReboot();
                            return;
                        }
                        
                    }
                }

                
            }
            catch (Exception e)
            {
                se = false;
                ex = e;
            }
            finally
            {
                _workerThread = null;
                AsyncLanguageResultEvent(this, new AsyncResultEventArgs(se, ex));
            }
        }

		public void ThreadFirmwareDownload()
		{
			bool se = true;
			Exception ex = null;

            try
			{
				_userConfig.Serialize();
				_printerConfig.DeSerialize();

               this.FirmwareDownload();
               // The user config is saved again after the download.
               this._userConfig.Serialize();
			}
			catch(Exception e)
			{
				se = false;
				ex = e;
			}
			finally
			{
				_workerThread = null;
				AsyncFWResultEvent(this, new AsyncResultEventArgs(se, ex));
			}
		}

        public void ThreadDeviceReboot()
        {
            bool se = true;
            Exception ex = null;

            try
            {
                this.DeviceReboot();
            }
            catch (Exception e)
            {
                se = false;
                ex = e;
            }
            finally
            {
                _workerThread = null;
                // Reports to the firmware event, because this thread follows AbortFirmwareUpdate
                // in the firmware wizard.
                AsyncFWResultEvent(this, new AsyncResultEventArgs(se, ex));
            }
        }

		private void StartThreadCheckLogin()
		{
			// The StartThread methods all follow this pattern: while a worker is running the call
			// does nothing and no result event fires. Threads are created as foreground threads,
			// so a running worker keeps the process alive until it finishes.
			if(_workerThread == null)
			{
				_workerThread = new Thread(new ThreadStart(ThreadCheckLogin));
				_workerThread.Name = "Check Login Thread.";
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
			if(_workerThread == null)
			{
				_workerThread = new Thread(new ThreadStart(ThreadDiagnosPrinter));
				_workerThread.Name = "Diagnos Thread.";
				_workerThread.Start();
			}
		}

		private void StartThreadExecuteAndForget(string expression)
		{
			// The expression is stored before the busy check, so it changes even when no new
			// thread starts.
			_expression = expression;
			if(_workerThread == null)
			{
				_workerThread = new Thread(new ThreadStart(ThreadExecuteAndForgetPrinter));
				_workerThread.Name = "ExecuteAndForget Thread.";
				_workerThread.Start();
			}
		}

        private void StartThreadWWApply()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadWWApply));
                // Shares the thread name "Write Thread." with
                // StartThreadAcceptAndApplyConfiguartionChanges; names only label threads in a
                // debugger.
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
                // Shares the thread name "PQPrint Thread." with StartThreadPQPrint, though it runs
                // ThreadPQApply.
                _workerThread.Name = "PQPrint Thread.";
                _workerThread.Start();
            }
        }
        private void StartThreadFirmwareDownload()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadFirmwareDownload));
                _workerThread.Name = "FirmwareDownload Thread.";
                _workerThread.Start();
            }
        }

		private void StartThreadLanguageDownload()
		{
			if(_workerThread == null)
			{
				_workerThread = new Thread(new ThreadStart(ThreadLanguageApply));
				_workerThread.Name = "Language Thread.";
				_workerThread.Start();
			}
		}

        
        private void StartThreadDeviceReboot()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(ThreadDeviceReboot));
                _workerThread.Name = "DeviceReboot Thread.";
                _workerThread.Start();
            }
        }
		#endregion

        #region IExportableImportable Members

        public void Import(string path)
        {
            // An empty import option falls back to "NotImport".
            string importIPOption = Application.Instance.Settings.ImportIPOption;
            if (importIPOption == "")
                importIPOption = "NotImport";

			// The second Import argument is true when the connection info is null or serial, and
			// false for any other connection type, including DisconnectedInfo.
			if(_connectionInfo != null && _connectionInfo.CommType != CommType.Serial)
			{
	            UserConfig.Import(path, false, importIPOption);
			}
			else
			{
				UserConfig.Import(path, true, importIPOption);
			}
			
			onChange();
        }

        public bool CanExport()
        {
            // CanExport and CanImport accept every request without checking.
            return true;
        }

        public bool CanImport(string path)
        {
			return true;
        }

        public string Export()
        {
            // Export is called twice: the first path only gives the target name, where the
            // config's file name is replaced by a backslash, the display Text and ".xml"; the
            // second call's file is then copied there, replacing any existing file.
            string tempFile = UserConfig.Export().Replace(UserConfig.FileName, @"\" + this.Text + ".xml");
            System.IO.File.Copy(UserConfig.Export(), tempFile, true);
            return tempFile;
        }
		#endregion
	}
	#endregion	
}
