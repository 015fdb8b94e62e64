/*
 * Represents one printer device on top of DeviceBase: it builds a Repository and three Configsets
 * (stored, user and device) from XML files in the device's working directory, hands out a lazily
 * created Printer for the current connection, and turns configuration parameters into serial and
 * USB transport settings. Init must run before the connection properties and helpers are used,
 * since they read the Repository it creates; both constructors call it first. GetPrinterObj and
 * ChangeConnection share the cached _printer, which Dispose releases together with the worker
 * thread and the config sets. Derived classes supply the Configset type, the icon name and the
 * device assembly.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using Quabedor.Shared.Async;
using Quabedor.Shared.AppCfg;
using Quabedor.Shared.Progress;
using Quabedor.Shared;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Proxy;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using Parameter = Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.HCD.Core.Device
{
	/// <summary>
	/// Abstract class for HCD
	/// </summary>

	public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {
        /// <summary>
        /// These events are static, so a handler attached here receives them for every HcdDevice
        /// instance, not just one.
        /// </summary>
        public static event RemoveDevice OnRemoveDevice;
        public static event SetCursorWait OnSetCursorWait;
        public static event SetCursorDefault OnSetCursorDefault;
		public event AsyncResultEventHandler AsyncResultEvent;

        /// <summary>
        /// Static and shared by all instances, so assigning it for one device replaces it for every
        /// other.
        /// </summary>
        public static Quabedor.Shared.IDevice deviceObj;

		/// <summary>
		/// The file name where device data is stored in XML data Format.
		/// </summary>
		protected const string deviceDataFilename = "deviceData.xml";

		/// <summary>
		/// The file name where device data Schema is stored in XML format
		/// </summary>
		protected const string deviceSchemaFilename = "deviceSchema.xml";

		/// <summary>
		/// Application setting Filename
		/// </summary>
		protected const string appSettingFilename = "settings.xml";

		/// <summary>
		/// The file names of the font and image alias files
		/// </summary>
		protected const string deviceIPLFntAliasFileName = "IPLFNT.ALS";
		protected const string deviceDaldeBexFntAliasFileName = "ESIMFNT.ALS";
		protected const string deviceESCPFntAliasFileName = "ESCPFNT.ALS";
		protected const string deviceESCPFntDefaultAliasFileName = "ESCPFNTDEF.ALS";
		protected const string deviceXSimFntAliasFileName = "XSIMFNT.ALS";
		protected const string deviceCSimFntAliasFileName = "CSIMFNT.ALS";
		protected const string deviceESCPImgAliasFileName = "ESCPIMG.ALS";
		protected const string deviceXSIMImgAliasFileName = "XSIMIMG.ALS";

		/// <summary>	
		/// String names used to retrieve the matching 
		/// printer fingerprint data
		/// </summary>
		protected const string printerLanguageFP = "Fingerprint";
		protected const string printerLanguageDP = "Direct Protocol";
		protected const string printerLanguageZSim = "ZSim";
		protected const string printerLanguageDSim = "DSim";
		protected const string printerLanguageIPL = "IPL";
		protected const string printerLanguageDaldeBex = "DaldeBex";
		protected const string printerLanguageSmartPrinting = "Smart Printing";
		protected const string printerLanguageDaldeBexZSim = "DaldeBex/ZSim";
        protected const string printerLanguageAutosense = "Autosense";

		/// <summary>
		/// Holds the same file name as appSettingFilename; AppSettingFilename uses this one and
		/// resolves it two directories above the working directory.
		/// </summary>
		private const string generalSettingFile = "settings.xml";
		protected string _workingDirectory;
		protected Configset _userConfig;
		protected Configset _storedConfig;
		protected Configset _deviceConfig;
        protected Icons _icons;
		protected Printer _printer;
		protected Repository _repositorty;
		/// <summary>
		/// Dispose aborts this thread, but only inside the branch that runs when a printer object
		/// exists.
		/// </summary>
		internal Thread _workerThread;
		protected PQWizardSupport _pqWizSupport;
		protected AsyncResultEventHandler _currentAsyncResultHandler;
		private FirmwareInstaller fwInstaller;
		private bool updateSystemName = false;
        private bool disposed;

		private Quabedor.Shared.ChangeEventHandler _fwWizChange;
		private ProgressProviderEventHandler _fwWizInitializeEvent;
		private ProgressProviderEventHandler _fwWizProgressEvent;
		private MessageHandler _fwWizMessageEvent;
		private LogMessageHandler _fwWizLogMessageEvent;
		private ShowFormHandler _fwWizShowFormEvent;
		private string _firmwareFilename;
		private AsyncResultEventHandler _fwWizAsyncResultHandler;
		private string _newLanguage;
		private AsyncResultEventHandler _languageWizAsyncResultHandler;
		private AsyncResultEventHandler _pqWizAsyncResultHandler;
		private AsyncResultEventHandler _networkWizAsyncResultHandler;
		private AsyncResultEventHandler _dataExchangeAsyncResultHandler;
		private AsyncResultEventHandler _factoryDefaultWizAsyncResultHandler;
		private int _PQWizardCommandOption;
		private string _fuWizardSelectTask = "";
		private string _factoryDefaultSelectedOption = "";
		private string _PQWizardUserSelectedOption = "";
		private string _PQWizardPrinterOptions = "";

        public static event ShowWarningMessage OnShowWarningMessage;
        public static event ShowWarningMessage1 OnShowWarningMessage1;
        public static event ShowWarningMessage2 OnShowWarningMessage2;

        #region constructors

        /// <summary>
        /// Unlike the constructor that takes connection details, this one does not create _icons.
        /// Init runs from this base constructor, so derived overrides of Init and CreateConfigSet
        /// execute before the derived constructor body and must not depend on fields set there.
        /// </summary>
        public HcdDevice(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
            this._workingDirectory = workingDirectory;
            Init();

            // Set after Init because Init replaces _repositorty with a new Repository, which would
            // discard anything assigned earlier.
            _repositorty.DeviceInfo = deviceInfo;
        }
        public HcdDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
            this._workingDirectory = workingDirectory;
            // Created before Init, so the icons exist by the time Init and any refresh run.
            this._icons = new Icons(deviceInfo.Model);
            Init();

            _repositorty.DeviceInfo = deviceInfo;
            // Assigned before the PreferConnectedMode check, because the CommType test below reads
            // this connection from the repository.
            _repositorty.ConnectionInfo = connectionInfo;
            // DSim or ZSim , we need to populate immediately
            if (_repositorty.PreferConnectedMode)
            {
                // A CommType of Undefined gives no transport to reach, so the initial refresh is
                // skipped.
                if (_repositorty.ConnectionInfo.CommType != CommType.Undefined)
                {
                    try
                    {
                        Thread.Sleep(1000);
                        // Set before RefreshAsync is called, so the flag is already true for the
                        // refresh it starts.
                        updateSystemName = true;
                        RefreshAsync(null);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            //Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The body runs once: disposed is set at the end whatever disposing was, so a second call
        /// does nothing. With disposing false, as from the finalizer, nothing is released and the
        /// object is only marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_repositorty != null)
                    {
                        // After this the connection properties throw NullReferenceException,
                        // because they dereference _repositorty without a null check.
                        _repositorty.Dispose();
                        _repositorty = null;
                    }
                    if (_storedConfig != null)
                    {
                        _storedConfig.Dispose();
                        _storedConfig = null;
                    }
                    if (_userConfig != null)
                    {
                        _userConfig.Dispose();
                        _userConfig = null;
                    }
                    if (_deviceConfig != null)
                    {
                        _deviceConfig.Dispose();
                        _deviceConfig = null;
                    }
                    if (_printer != null)
                    {
                        // The worker thread is stopped before the printer is disposed, so it
                        // does not keep using the printer while it is torn down.
                        if (_workerThread != null)
                        {
                            _workerThread.Abort();
                        }
                        _printer.Dispose();
                        _printer = null;
                    }
                }
            }
            this.disposed = true;
        }

        // This finalizer will run only if the Dispose method
        // does not get called.
        ~HcdDevice()
        {
            // The finalizer passes false, so managed objects are not touched from the finalizer
            // thread.
            Dispose(false);
        }

        /// <summary>
        /// Builds the config sets in a fixed order: stored first, filled from the data and schema
        /// files when both exist; then user and device, each copied from stored, with the device
        /// data from the file layered on the device set. Each set has its change status reset after
        /// loading, so loaded values are not counted as user edits.
        /// </summary>
        protected virtual void Init()
        {
            // read the config file
            // Create stored, user, device configs
            _repositorty = new Repository();
			// Starts with empty physical device info; ExtractUSBInfo later matches connected
			// devices against its SerialNo.
			_repositorty.Pdi = new PhysicalDeviceInfo("", "", "", "");

            _storedConfig = CreateConfigSet("stored");
            _repositorty.Configset = StoredConfig;
            Quabedor.HCD.Core.Configuration.SystemInfo systemInfo = new Quabedor.HCD.Core.Configuration.SystemInfo();
            // Both files must be present; if either is missing, the stored set keeps what
            // CreateConfigSet gave it and systemInfo stays freshly constructed.
            if (File.Exists(DataFilename) && File.Exists(SchemaFileName))
            {
                // LoadXmlFile fills systemInfo through the ref argument as well as returning the
                // printer settings.
                _repositorty.DevicePrinterSetting = _repositorty.LoadXmlFile(DataFilename, SchemaFileName, ref systemInfo);
                _repositorty.Configset.ResetChangedStatus();
                
				// get printer's system information 
                _repositorty.SysInfo = systemInfo;
            }
            StoredConfig.SI = systemInfo;
            _userConfig = CreateConfigSet("user");
            // Subscribed before CopyData and ResetChangedStatus, so the handler is already
            // attached while the stored values are copied in.
            _userConfig.Change += new Quabedor.HCD.Core.Configuration.ChangeEventHandler(_userConfig_Change);
			_userConfig.CopyData(this.StoredConfig, false);
			_userConfig.ResetChangedStatus();

            _deviceConfig = CreateConfigSet("device");
			_deviceConfig.CopyData(this.StoredConfig, false);
			// Tested again because DevicePrinterSetting is only assigned when the file load above
			// ran.
			if (File.Exists(DataFilename) && File.Exists(SchemaFileName))
			{
				_deviceConfig.CopyDeviceData(_repositorty.DevicePrinterSetting);
			}
			// Re-links the repository to the stored set and passes the stored set's SystemInfo on
			// to the device set through the repository.
			this._repositorty.SysInfo = this._storedConfig.SI;
			this._repositorty.Configset = this.StoredConfig;
			this._deviceConfig.SI = this._repositorty.SysInfo;
			this._deviceConfig.ResetChangedStatus();
		}

        #endregion constructors

        #region properties

        /// <summary>
        /// filename where device data is saved
        /// </summary>
        public string DataFilename
        {
            // ExportFilename returns this same path, so exporting and loading use one file.
            get { return Path.Combine(this._workingDirectory, deviceDataFilename); }
        }
        /// <summary>
        /// schema file for the device data
        /// </summary>
        public string SchemaFileName
        {
            get { return Path.Combine(this._workingDirectory, deviceSchemaFilename); }
        }

		public string IPLAliasFileName
		{
			// Each alias path is its fixed file name joined to the working directory, so all alias
			// files sit beside deviceData.xml.
			get { return Path.Combine(this._workingDirectory, deviceIPLFntAliasFileName); }
		}
		public string DaldeBexAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceDaldeBexFntAliasFileName); }
		}
		public string ESCPAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceESCPFntAliasFileName); }
		}
		public string ESCPDefaultAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceESCPFntDefaultAliasFileName); }
		}
		public string ESCPImageAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceESCPImgAliasFileName); }
		}
		public string XSimImageAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceXSIMImgAliasFileName); }
		}
		public string XSIMAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceXSimFntAliasFileName); }
		}
		public string CSimAliasFileName
		{
			get { return Path.Combine(this._workingDirectory, deviceCSimFntAliasFileName); }
		}
        /// <summary>
        /// This is identical to deviceDataFilename
        /// </summary>
        public string ExportFilename
        {
            get
            {
                return Path.Combine(this._workingDirectory, deviceDataFilename);
            }
        }        
		public string AppSettingFilename
		{
			get
			{
				// Goes two levels up: a working directory of root\app\devices\model gives
				// root\app\settings.xml. With fewer than two parent directories, Parent returns
				// null and this throws NullReferenceException.
				DirectoryInfo di = new DirectoryInfo(this._workingDirectory);
				return Path.Combine(di.Parent.Parent.FullName.ToString(), generalSettingFile);
			}
		}

        /// <summary>
        /// Preferred mode for accessing the printer device.
        /// </summary>
		public bool PreferConnectedMode
		{
			// This and the next two properties pass straight through to the Repository, so they
			// reflect whatever Init or later loads placed there.
			get { return (_repositorty.PreferConnectedMode); }
			set { _repositorty.PreferConnectedMode = value; }
		}
        /// <summary>
        /// True if the user has made changes that are local and need to be saved.
        /// </summary>
		public bool PendingChanges
		{
			get { return (_repositorty.PendingChanges); }
			set { _repositorty.PendingChanges = value; }
		}
        /// <summary>
        /// Preferred mode for talking to the printer
        /// </summary>
		public IConnectionInfo ConnectionInfo
		{
			get { return (_repositorty.ConnectionInfo); }
			set { _repositorty.ConnectionInfo = value; }
		}

        public abstract string IconName { get; }

		/// <summary>
		/// Called three times from Init, with the keys stored, user and device, while the base
		/// constructor is still running.
		/// </summary>
		protected abstract Configset CreateConfigSet(string key);

		protected abstract System.Reflection.Assembly GetDeviceAssembly();

		#endregion properties
		#region Accessor Functions
		//standarize the printer obj
		protected virtual Printer PrinterObjFactory(IConnectionInfo connectionInfo)
		{
			// Derived classes can override this to return a device-specific Printer; GetPrinterObj
			// calls it only when no printer is cached.
			return (new Printer(connectionInfo));
		}

        public int PrinterStdio()
        {
            return 0;
        }


		#endregion Accessor Functions

		#region other functions

		//new added code to read setting.xml file..

		public string GetAppSettings(string path, string element)
		{
			// Returns the inner text of the first element with the given tag anywhere in the
			// document. Only malformed XML yields the empty string: a missing file throws from
			// Load, and a missing element makes nl[0] null, so reading InnerText throws
			// NullReferenceException.
			string val = "";
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, DTDs and external entities referenced by the file are not
				// fetched.
				doc.XmlResolver = null;
				XmlNodeList nl = null;
				doc.Load(path);
				nl = doc.GetElementsByTagName(element);
				val = nl[0].InnerText;
			}
			catch (XmlException)
			{
			}
			return val;
		}

		internal Printer GetPrinterObj()
		{
			// Creates the printer once and caches it until ChangeConnection switches to
			// DisconnectedInfo or Dispose runs. Only Serial, Network and USB create one; any other
			// CommType leaves _printer null, and null is returned. The printer keeps the
			// connection it was built with, and later switches go through
			// Printer.ChangeConnection.
			if (_printer == null)
			{
				if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
				{

					_printer = PrinterObjFactory(_repositorty.ConnectionInfo);

				}
				else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
				{
					_printer = PrinterObjFactory(_repositorty.ConnectionInfo);
				}
				else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
				{
					_printer = PrinterObjFactory(_repositorty.ConnectionInfo);
				}
			}
			return _printer;
		}

		public bool ChangeConnection(IConnectionInfo newConnInfo)
		{
			bool retStatus = false;
			try
			{
				// Four cases follow, by whether the current and new connections are
				// DisconnectedInfo; disconnected to disconnected changes nothing and returns
				// false.
				if (ConnectionInfo is DisconnectedInfo)
				{
					if (!(newConnInfo is DisconnectedInfo))
					{

							// The stored connection is switched before the probe, so it stays on
							// newConnInfo even when CanConnect fails. A null printer from an
							// unsupported CommType throws on the next line, and the bare catch
							// turns that into false.
							ConnectionInfo = newConnInfo;
							if (GetPrinterObj().CanConnect())
							{
								retStatus = true;
							}
							else
							{
								retStatus = false;
							}
					}
				}
				else
				{
					if (newConnInfo is DisconnectedInfo)
					{
						// Dropping to disconnected always returns true and releases the printer,
						// so the next GetPrinterObj builds a fresh one for whatever connection is
						// set later.
						ConnectionInfo = newConnInfo;
						if (_printer != null)
						{
							_printer.Dispose();
						}
						_printer = null;
						retStatus = true;
					}
					else
					{
						// The printer is moved to the new link for a trial; the stored connection
						// changes only after CanConnect succeeds, and EndConnection closes the
						// trial link before that.
						GetPrinterObj().ChangeConnection(newConnInfo);
						if (GetPrinterObj().CanConnect())
						{
							retStatus = true;
							GetPrinterObj().EndConnection();
								ConnectionInfo = newConnInfo;
						}
						else
						{
							retStatus = false;
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				// A live link that fails its probe leaves the printer object on the stored
				// connection again.
				if (!retStatus && _printer != null && _printer.ConnectionInfo != ConnectionInfo)
					_printer.ChangeConnection(ConnectionInfo);
				// Listeners are notified on every path, including a swallowed exception and a call
				// that changed nothing.
				onChange();
			}
			return retStatus;
		}

		/// <summary>
		/// Final place where serial info is set
		/// </summary>
		public SerialInfo ExtractSerialInfo(Configset  config, int uartNo, String commPortName )
		{
			// Reads six enumerated parameters (baud rate, data bits, stop bits, parity, hardware
			// flow control and XON/XOFF) from the config's current values. Example: Positions
			// {"1","2","3"}, EnumeratedValues {"9600","19200","38400"} and Value "2" give index 1
			// and a baud rate of 19200.
			int baudRate = 0;
			DataBits dataBits = 0;
			StopBits stopBits = 0;
			Parity parity = 0;
			FlowControl flowControl = 0;
			int count=0;

			try
			{
				{
					//the default setting from config file needs overwrite by the setting from management tool
					string baudRateString = ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.BaudRate1)]).Value;
					// Value is matched against Positions, and the index found selects the real
					// setting from EnumeratedValues, so the two arrays must line up entry for
					// entry. If Value is absent, IndexOf gives -1 and the indexer below throws;
					// the catch passes it on to the caller.
					int baudRateIndex = Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.BaudRate1)]).Positions, baudRateString);
					baudRate = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.BaudRate1)]).EnumeratedValues[baudRateIndex]);
					count++;
				}
				{
					string dataBitsString = ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.DataBits1)]).Value;
					int dataBitsIndex = Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.DataBits1)]).Positions, dataBitsString);
					// Enum.Parse needs the selected entry to be a DataBits member name or number;
					// anything else throws ArgumentException, which the catch passes on to the
					// caller. The stop bits and parity blocks follow the same rule for their
					// enums.
					dataBits = (DataBits)Enum.Parse(typeof(DataBits), ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.DataBits1)]).EnumeratedValues[dataBitsIndex]);
					count++;
				}
				{
					string stopBitsString = ((EnumeratedParameterBase )config.Parameters[config.Parameters.keyValueOf(Parameter .ParamType.StopBits1)]).Value;
					int stopBitsIndex= Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.StopBits1)]).Positions, stopBitsString);
					stopBits =(StopBits)Enum.Parse (typeof(StopBits),((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.StopBits1)]).EnumeratedValues[stopBitsIndex]); 
					count++;
				}
				{
					string parityString = ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Parity1)]).Value;
					int parityIndex = Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Parity1)]).Positions, parityString);
					parity=(Parity)Enum.Parse(typeof(Parity),((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Parity1)]).EnumeratedValues[parityIndex]) ;
					count++;
				}
				{
					string hardwareString = ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Hardware1)]).Value;
					int hardwareIndex = Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Hardware1)]).Positions, hardwareString);
                    // Only the exact, case-sensitive string Enable sets the bit; any other value
                    // clears it. The XON/XOFF block below applies the same test to the Software
                    // bit.
                    if (((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Hardware1)]).EnumeratedValues[hardwareIndex] == "Enable")
					{
						flowControl = flowControl | FlowControl.Hardware;
					}
					else
					{
						flowControl = flowControl & ~FlowControl.Hardware;
					}
					count++;
				}
				{
					string xonxoffString = ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.XonXoffFrom1)]).Value;
					int xonxoffIndex = Array.IndexOf(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.XonXoffFrom1)]).Positions, xonxoffString);
                    if (((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.XonXoffFrom1)]).EnumeratedValues[xonxoffIndex] == "Enable")
					{
						flowControl = flowControl | FlowControl.Software;
					}
					else
					{
						flowControl = flowControl & ~FlowControl.Software;
                    }
                    count++;
                   
                }
                // Each of the six blocks bumps count only when it finishes, so reaching this check
                // means count is 6. Any earlier failure jumps straight to the catch. The catch
                // passes the exception on, so no SerialInfo is returned with fields left at their
                // zero defaults.
                if (count != 6)
                    throw new ApplicationException(Globals.GetString("HCDDevice_ExtractSerialInfo_Exception"), null);
            }
            catch (Exception)
            {
                throw;
            }
            flowControl = FlowControl.None;
            // Reached only after all six blocks succeed; the port name is passed through
            // unchanged.
            SerialInfo serialInfo = new SerialInfo(
                commPortName
                , baudRate
                , dataBits
                , stopBits
                , parity
                , flowControl
                );
            return serialInfo;

        }


		/// <summary>
		/// Reads the same six parameters, but from each parameter's DefaultValue, taken as a
		/// 1-based position into EnumeratedValues rather than looked up in Positions: a
		/// DefaultValue of "3" selects EnumeratedValues[2].
		/// </summary>
		public SerialInfo ExtractDefaultSerialInfo(Configset config, int uartNo, String commPortName)
		{
			int baudRate = 0;
			DataBits dataBits = 0;
			StopBits stopBits = 0;
			Parity parity = 0;
			FlowControl flowControl = 0;
			int count = 0;

			try
			{
				{
					// Convert.ToInt32 throws FormatException when DefaultValue is not numeric, and
					// a DefaultValue of 0 gives index -1, so the indexer throws; either way the
					// empty catch below absorbs it.
					int baudRateIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.BaudRate1)]).DefaultValue);
					baudRate = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.BaudRate1)]).EnumeratedValues[baudRateIndex - 1]);
					count++;
				}
				{
					int dataBitsIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.DataBits1)]).DefaultValue);
					dataBits = (DataBits)Enum.Parse(typeof(DataBits), ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.DataBits1)]).EnumeratedValues[dataBitsIndex - 1]);
					count++;
				}
				{
					int stopBitsIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.StopBits1)]).DefaultValue);
					stopBits = (StopBits)Enum.Parse(typeof(StopBits), ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.StopBits1)]).EnumeratedValues[stopBitsIndex - 1]);
					count++;
				}
				{
					int parityIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Parity1)]).DefaultValue);
					parity = (Parity)Enum.Parse(typeof(Parity), ((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Parity1)]).EnumeratedValues[parityIndex - 1]);
					count++;
				}
				{
					int hardwareIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Hardware1)]).DefaultValue);
                    // Only the exact string Enable sets a flow-control bit here, as in
                    // ExtractSerialInfo, and flowControl keeps both bits for the result.
                    if (((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.Hardware1)]).EnumeratedValues[hardwareIndex - 1] == "Enable")
					{
						flowControl = flowControl | FlowControl.Hardware;
					}
					else
					{
						flowControl = flowControl & ~FlowControl.Hardware;
					}
					count++;
				}
				{
					int xonxoffIndex = Convert.ToInt32(((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.XonXoffFrom1)]).DefaultValue);
                    if (((EnumeratedParameterBase)config.Parameters[config.Parameters.keyValueOf(Parameter.ParamType.XonXoffFrom1)]).EnumeratedValues[xonxoffIndex - 1] == "Enable")
					{
						flowControl = flowControl | FlowControl.Software;
					}
					else
					{
						flowControl = flowControl & ~FlowControl.Software;
                    }
                    count++;
                  
                }
                // Control reaches this check only after all six blocks have finished, so count is
                // 6 here.
                if (count != 6)
                    throw new ApplicationException(Globals.GetString("HCDDevice_ExtractSerialInfo_Exception"), null);
            }
            catch (Exception)
            {
            }
            // Because the catch is empty, a failure still returns a SerialInfo: fields set by
            // blocks that finished before the failure keep their values, including any
            // flow-control bit already set, and the rest stay zero.
            SerialInfo serialInfo = new SerialInfo(
                commPortName
                , baudRate
                , dataBits
                , stopBits
                , parity
                , flowControl
                );
            return serialInfo;
        }

        
        /// <summary>
		/// Extract USB transport information out of Configset.
		/// </summary>
		/// <param name="config"></param>
		/// <returns></returns>
		public USBInfo ExtractUSBInfo(Configset config)
		{

            // The device URI comes from the live list of connected USB devices: the first entry
            // that GetPrinterObj().SearchSelectedPrinter matches against the repository's serial
            // number is used.
            string sDeviceURI = "";

            UsbRegPrinter UsbAPI = new UsbRegPrinter();
            System.Collections.ArrayList anArray = new System.Collections.ArrayList();

            anArray = UsbAPI.GetConnectedUsbDevices();

           // for usb, re-check the device at runtime
            bool found=false;
            // The loop needs GetPrinterObj to return a printer, which holds only for Serial,
            // Network or USB connections. If no device matches, or none is connected, sDeviceURI
            // keeps its initial value and USBInfo is built with it.
            for (int count1 = 0; count1 < anArray.Count; count1++)
            {
                found = GetPrinterObj().SearchSelectedPrinter(anArray[count1].ToString(), _repositorty.Pdi.SerialNo);
                if (found == true)
                {
                    sDeviceURI = anArray[count1].ToString();
                    break;
                }
            }

			USBInfo usbInfo = new USBInfo(sDeviceURI);
            // VidPid is cleared, so identifying the printer rests on the serial number stored in
            // CPU.
            usbInfo.VidPid = "";
            usbInfo.CPU = this._repositorty.Pdi.SerialNo; // we will verify the printer at run time
            return usbInfo;
		}


		#endregion other functions
	}
}
