/*
 * Represents one printer as a device object with three configuration sets: a stored set loaded
 * from and saved to an XML file in the working directory, a user set that editors and wizards
 * change, and a device set holding what was last read from or written to the printer. Accept
 * copies user edits into the stored set and file, and Discard copies the stored set back. Apply
 * and Refresh run on a worker thread that opens the port, checks the serial number, logs in as
 * admin, writes or reads settings and reports through a result handler or OnMessage. Only one
 * background operation runs at a time: every starter takes the _workerThread slot or throws
 * MultipleThreadDeviceException. The workers shown here clear the slot in their finally blocks,
 * and the installer-based ones clear it when the installer reports. The network, language,
 * firmware, print-quality and factory-default wizard members map onto user-set parameters and
 * reuse the same login, thread and progress-task machinery.
 */
namespace Quabedor.Fingerprint.Core.Device {
    using System;
    using Microsoft.Win32;
    using Quabedor.Shared.Async;
    using Quabedor.Shared.Progress;
    using Quabedor.Shared;
    using Quabedor.Fingerprint.Core.Proxy;
    using Quabedor.Fingerprint.Core.UserInterface;
    using Quabedor.Fingerprint.Core;
    using Quabedor.Fingerprint.Core.Exceptions;
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Option;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using System.Reflection;
    using System.Collections;
    using System.Windows.Forms;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Threading;

    /// <summary>
    /// Signature of the static OnRemoveDevice event; RemoveDevice raises it with a null sender.
    /// </summary>
    public delegate void RemoveDevice(object sender, System.EventArgs e);

    /// <summary>
    /// Subclasses supply the icon name, the configuration sets and the device assembly, and can
    /// replace the printer proxy through PrinterObjFactory; connection handling, login, apply,
    /// refresh and the wizard members are shared here.
    /// </summary>
    public abstract class FpDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, INetworkWizard, ILanguageWizard, IPQWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard {
        /// <summary>
        /// Read by Init while the FpDevice constructor runs, before any subclass constructor body,
        /// so an override must not depend on fields that a subclass constructor assigns.
        /// </summary>
        public abstract string IconName { get; } 
        /// <summary>
        /// Joined to the working directory by DataFilename; the repository loads this file in Init
        /// and writes it after Accept, Update, Refresh and Import.
        /// </summary>
        protected const string deviceDataFilename = "deviceData.xml";
        /// <summary>
        /// Compared with the last three characters of the client key path in Update; a key file
        /// with this or the p12 extension gets no progress placeholder of its own.
        /// </summary>
        private const string PFX_FILE_EXTENSION = "pfx";
        private const string P12_FILE_EXTENSION = "p12";
        protected abstract OptionSetBase CreateOptionSet();
        /// <summary>
        /// Called by Init with the keys "stored", "user" and "device"; like IconName, it runs
        /// before the subclass constructor body.
        /// </summary>
        protected abstract Configset CreateConfigSet(string key);
        protected abstract System.Reflection.Assembly GetDeviceAssembly();

        /// <summary>
        /// Static, so every subscriber hears about every device; Update raises it through
        /// RemoveDevice after a reboot caused by a network type change on an upgrade board.
        /// </summary>
        public static event RemoveDevice OnRemoveDevice;
        protected string _workingDirectory;
        /// <summary>
        /// Editable set; the wizard properties and UI write into it, Apply sends it, and Accept
        /// copies its changes into the stored set.
        /// </summary>
        protected Configset _userConfig;
        /// <summary>
        /// The set held by the repository, so LoadXmlFile fills it and WriteXMLfile saves it.
        /// </summary>
        protected Configset _storedConfig;
        /// <summary>
        /// What the printer is taken to hold: reads fill it, and its admin password is the one used
        /// for every login attempt.
        /// </summary>
        protected Configset _deviceConfig;
        protected Icons _icons;
        protected Proxy.Printer _printer;
        /// <summary>
        /// Holds the device, connection and physical device info, the stored set and the pending
        /// and preferred-mode flags, and reads and writes the data file.
        /// </summary>
        protected Repository _repositorty;
        /// <summary>
        /// Slot for the one running background operation; null means free, and every starter tests
        /// it before creating a thread.
        /// </summary>
        internal Thread _workerThread;
        protected PQWizardSupport _pqWizSupport;
        /// <summary>
        /// Receives the result of the current operation once, through BeginInvoke, and is cleared
        /// right after.
        /// </summary>
        protected AsyncResultEventHandler _currentAsyncResultHandler;
        /// <summary>
        /// Set only by the connecting constructor from the ChangePrinterName setting; when true,
        /// the next Refresh generates a name, writes it to the printer and clears the flag.
        /// </summary>
        private bool _updatePrinterName;
        /// <summary>
        /// Kept in fields because the parameterless CheckLogin runs as a ThreadStart and cannot
        /// take arguments; only the password is sent to the printer.
        /// </summary>
        private string _checkLoginUsername;
        private string _checkLoginPassword;
        /// <summary>
        /// Last generated printer name; Refresh sets or clears it, and the Text getter recomputes
        /// it on every read while name changing is on.
        /// </summary>
        private string _newPrinterName = "";
        
        /// <summary>
        /// Used when no connection is known; the device info is assigned after Init, so it replaces
        /// any device info Init may have loaded from the data file.
        /// </summary>
        public FpDevice(string workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo) {
            // Must be set before Init, because Init reads DataFilename, which is built from this
            // directory.
            _workingDirectory = workingDirectory;
            Init();
            _repositorty.DeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Builds the device like the other constructor, then, for a connection-preferring device,
        /// probes the printer and starts a background refresh.
        /// </summary>
        public FpDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo) {
            _workingDirectory = workingDirectory;
            Init();
            _repositorty.DeviceInfo = deviceInfo;
            // Assigned after Init, so the given connection wins over any connection stored in the
            // data file.
            _repositorty.ConnectionInfo = connectionInfo;

            // PreferConnectedMode comes from the repository, so it is the value loaded from the
            // data file or the repository default.
            if (_repositorty.PreferConnectedMode && _repositorty.ConnectionInfo.CommType != CommType.Disconnected) {
                try {
                    // Any exception from probing or starting the refresh is swallowed, so an
                    // unreachable printer does not stop the device from being created.
                    if (this.GetPrinterObj().CanConnect()) {
                        System.Threading.Thread.Sleep(1000);

                        // Only the exact text Yes makes this first refresh rename the printer.
                        if (Quabedor.Application.Instance.Settings.ChangePrinterName == "Yes")
                            _updatePrinterName = true;
                        else
                            _updatePrinterName = false;

                        // Returns at once; the device set may still be filling on the worker
                        // thread after the constructor has finished.
                        this.RefreshAsync(null);
                    }
                } catch (Exception) {
                }
            }
        }

        #region IDisposable implementation
		
        /// <summary>
        /// Set by the first call to Dispose(bool), so later calls release nothing.
        /// </summary>
        bool disposed = false;
        /// <summary>
        /// Standard dispose pattern: releases managed objects and tells the garbage collector that
        /// the finalizer need not run.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The worker thread is aborted before the printer object is disposed, so the thread
        /// cannot use a connection that has been released. The finalizer calls this with false,
        /// so it leaves the managed objects alone.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposed) {
                if (disposing) {
                    // Each owned object is disposed and its field set to null, so nothing is
                    // released twice.
                    if (_repositorty != null) {
                        _repositorty.Dispose();
                        _repositorty = null;
                    }
                    if (_storedConfig != null) {
                        _storedConfig.Dispose();
                        _storedConfig = null;
                    }
                    if (_userConfig != null) {
                        _userConfig.Dispose();
                        _userConfig = null;
                    }
                    if (_deviceConfig != null) {
                        _deviceConfig.Dispose();
                        _deviceConfig = null;
                    }
                    if (_printer != null) {
                        if (_workerThread != null)
                            _workerThread.Abort();
                        _printer.Dispose();
                        _printer = null;
                    }
                }
            }
            // Set even when the call came from the finalizer with disposing false.
            disposed = true;
        }

        /// <summary>
        /// Runs only if Dispose was not called, and passes false, so the managed fields are left
        /// alone.
        /// </summary>
        ~FpDevice() { Dispose(false); }
        #endregion
        #region DeviceBase

        /// <summary>
        /// Builds the sets in a fixed order: the stored set first, registered with the repository
        /// so LoadXmlFile fills it, then the user set copied from it, then the device set.
        /// </summary>
        protected virtual void Init() {
            this._icons = new Icons(IconName);
            _repositorty = new Repository();
            // Starts with an empty physical device info; unless the data file supplies one, the
            // empty serial number lets the first connected Apply or Refresh accept the serial
            // number the printer reports.
            _repositorty.Pdi = new PhysicalDeviceInfo("", "", "", "");
            _storedConfig = CreateConfigSet("stored");
            // Must be registered before LoadXmlFile so the file's values land in this set.
            _repositorty.Configset = _storedConfig;

            bool repFileExists = false;
            if (System.IO.File.Exists(this.DataFilename)) {
                repFileExists = true;
                // ResetChangedStatus then marks the freshly loaded values as unchanged, so they do
                // not count as edits.
                _repositorty.LoadXmlFile(this.DataFilename);
                _repositorty.Configset.ResetChangedStatus();
            }

            _userConfig = CreateConfigSet("user");
            _userConfig.Change += new Quabedor.Fingerprint.Core.Configuration.ChangeEventHandler(_userConfig_Change);
            // The user set starts as a copy of what was saved and is then marked unchanged, so
            // Accept acts only on later edits.
            this.UserConfig.CopyData(this._storedConfig, false);
            this.UserConfig.ResetChangedStatus();
            _deviceConfig = CreateConfigSet("device");

            // With no data file, all three sets start from parameter defaults, so a new device has
            // matching user, stored and device values.
            if (!repFileExists) {
                _deviceConfig.Parameters.ResetValueToDefault();
                _userConfig.Parameters.ResetValueToDefault();
                _storedConfig.Parameters.ResetValueToDefault();
            }

            // The login dialog stores a remembered password in the user set, so this carries it
            // into the device set that every login uses.
            this.DeviceConfig.Parameters.AdminPassword.FromString(this.UserConfig.Parameters.AdminPassword.ToString());
            // With no changes pending, the other remembered protected values were written as well.
            if (!this.PendingChanges)
                TakeProtectedValues();
            // Marks the copies just made as unchanged.
            this.DeviceConfig.ResetChangedStatus();
        }

        /// <summary>
        /// Protected values are never read from the printer, so the device set holds the ones last
        /// given to it: an Apply writes those the user set to another value since. The admin
        /// password is not written; the device set keeps the one that logged in.
        /// </summary>
        private void TakeProtectedValues() {
            // The same PropertyInfo is read from the user set's Parameters, which works because
            // both sets come from CreateConfigSet and share a parameter type.
            foreach (PropertyInfo property in this.DeviceConfig.Parameters.GetProperties()) {
                IParameter parameter = (IParameter)property.GetValue(this.DeviceConfig.Parameters, null);
                // The admin password is skipped by comparing references with the device set's own
                // AdminPassword parameter.
                if (parameter.Protected && parameter != this.DeviceConfig.Parameters.AdminPassword)
                    parameter.FromString(((IParameter)property.GetValue(this.UserConfig.Parameters, null)).ToString());
            }
        }

        /// <summary>
        /// The name is fixed, so two devices sharing a working directory would share one data file.
        /// </summary>
        public string DataFilename { get { return Path.Combine(_workingDirectory, deviceDataFilename); } }
        /// <summary>
        /// Built from Text, so the export name follows the displayed printer name and can contain
        /// characters such as @ and parentheses from it.
        /// </summary>
        public string ExportFilename { 
		    get { return Path.Combine(_workingDirectory, Text + ".xml"); }
	    }

        public bool PreferConnectedMode {
            get { return _repositorty.PreferConnectedMode; }
            set { _repositorty.PreferConnectedMode = value; }
        }

        /// <summary>
        /// Kept in the repository, so it is saved with the data file; Update sets it to the
        /// opposite of its success.
        /// </summary>
        public bool PendingChanges {
            get { return _repositorty.PendingChanges; }
            set { _repositorty.PendingChanges = value; }
        }

        public IConnectionInfo ConnectionInfo {
            get { return _repositorty.ConnectionInfo; }
            set { _repositorty.ConnectionInfo = value; }
        }

        /// <summary>
        /// Override point for a subclass proxy type; GetPrinterObj calls it only when no proxy
        /// exists yet.
        /// </summary>
        protected virtual Proxy.Printer PrinterObjFactory(IConnectionInfo connectionInfo) {
            return new Proxy.Printer(connectionInfo);
        }

        /// <summary>
        /// Returns the proxy's current stdio number, the same value Update and Refresh reduce to a
        /// UART index.
        /// </summary>
        public int PrinterStdio() {
            return GetPrinterObj().CurStdio();
        }

        /// <summary>
        /// Creates the proxy on first use for serial, network and USB connections, all through
        /// PrinterObjFactory, and leaves it null for a disconnected device; Update, Refresh,
        /// SendTestMail and CanApply test for null.
        /// </summary>
        internal Proxy.Printer GetPrinterObj() {
            if (_printer == null) {
                if (_repositorty.ConnectionInfo.CommType == CommType.Serial) {
                     _printer = PrinterObjFactory(_repositorty.ConnectionInfo);
                } else if (_repositorty.ConnectionInfo.CommType == CommType.Network) {
                    _printer = PrinterObjFactory(_repositorty.ConnectionInfo);
                } else if (_repositorty.ConnectionInfo.CommType == CommType.USB) {
                    _printer = PrinterObjFactory(_repositorty.ConnectionInfo);
                } else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected) {
                }
            }

            // The cached proxy is returned even if ConnectionInfo has since changed;
            // ChangeConnection is what moves it to a new connection or drops it.
            return _printer;
        }

        /// <summary>
        /// Three cases: from disconnected to a real connection sets the new info and probes a
        /// freshly built proxy; to disconnected sets the info, disposes and drops the proxy and
        /// returns true; between real connections switches the existing proxy and probes it.
        /// Disconnected to disconnected changes nothing and returns false, and any exception gives
        /// false.
        /// </summary>
        public bool ChangeConnection(IConnectionInfo newConnInfo) {
            bool connectionOk = false;

            try {
                if (this.ConnectionInfo is DisconnectedInfo) {
                    if (!(newConnInfo is DisconnectedInfo)) {
                        // Must be assigned before GetPrinterObj so the new proxy is built for the
                        // new connection.
                        ConnectionInfo = newConnInfo;
                        if (GetPrinterObj().CanConnect()) {
                            connectionOk = true;
                        }
                        else {
                            connectionOk = false;
						}
                    }
                }
                else if (newConnInfo is DisconnectedInfo) {
                    ConnectionInfo = newConnInfo;
                    if (_printer != null)
                        _printer.Dispose();
                    _printer = null;
                    connectionOk = true;
                }
                else {
                    // The repository's ConnectionInfo is not changed in this case, which is why
                    // SetConnection and Update assign it themselves when this returns true.
                    GetPrinterObj().ChangeConnection(newConnInfo);
                    if (GetPrinterObj().CanConnect())
                        connectionOk = true;
                    else
                        connectionOk = false;
                }
            }
			catch(Exception) {

			}
            finally {
                // Raised in finally, so listeners hear of every attempt, including one that threw.
                this.onChange();
            }
            return connectionOk;
        }

        /// <summary>
        /// Builds SerialInfo for one UART from parameters named after it; for uartNo 2 it reads
        /// Baudrate2, Databits2, Stopbits2, Parity2, RtsCtsHandshake2 and
        /// XonXoffHandshakeFromHost2, found by exact property name.
        /// </summary>
        public SerialInfo ExtractSerialInfo(Configset config, int uartNo, string commPortName) {
            int baudrate = 0;
            DataBits databits = 0;
            StopBits stopbits = 0;
            Parity parity = 0;
            FlowControl flowCtrl = 0;
            // Counts the six settings found; the loop stops as soon as all six are in.
            int uartFoundCnt = 0;
			
            try {
                PropertyInfo[] properties = config.Parameters.GetProperties();
                foreach (PropertyInfo propertyInfo in properties) {
                    if (propertyInfo.Name.Equals(string.Format("Baudrate{0}", uartNo.ToString())))
                    {
                        baudrate = Int32.Parse(((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString());
                        uartFoundCnt++;
                    }
                    else if (propertyInfo.Name.Equals(string.Format("Databits{0}", uartNo.ToString())))
                    {
                        // Parsed ignoring case, so the parameter text must be a member name of
                        // DataBits, StopBits or Parity, or Enum.Parse throws and the exception
                        // reaches the caller.
                        databits = (DataBits)Enum.Parse(typeof(DataBits), ((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString(), true);
                        uartFoundCnt++;
                    }
                    else if (propertyInfo.Name.Equals(string.Format("Stopbits{0}", uartNo.ToString())))
                    {
                        stopbits = (StopBits)Enum.Parse(typeof(StopBits), ((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString(), true);
                        uartFoundCnt++;
                    }
                    else if (propertyInfo.Name.Equals(string.Format("Parity{0}", uartNo.ToString())))
                    {
                        parity = (Parity)Enum.Parse(typeof(Parity), ((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString(), true);
                        uartFoundCnt++;
                    }
                    else if (propertyInfo.Name.Equals(string.Format("RtsCtsHandshake{0}", uartNo.ToString())))
                    {
                        // Flow control is combined with OR: ENABLE for RTS/CTS adds Hardware and
                        // ENABLE for XON/XOFF from host adds Software, so both give Hardware |
                        // Software; any other text adds None.
                        flowCtrl |= (((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString()).Equals("ENABLE") ? FlowControl.Hardware : FlowControl.None;
                        uartFoundCnt++;
                    }
                    else if (propertyInfo.Name.Equals(string.Format("XonXoffHandshakeFromHost{0}", uartNo.ToString())))
                    {
                        flowCtrl |= (((IParameter)propertyInfo.GetValue(config.Parameters, null)).ToString()).Equals("ENABLE") ? FlowControl.Software : FlowControl.None;
                        uartFoundCnt++;
                    }
					
                    if (uartFoundCnt == 6) {
						break;
                    }
                }
                
                // Parse errors and missing settings are both passed on to the caller, so no
                // SerialInfo is built with a setting left at its zero value.
                if (uartFoundCnt != 6) throw new ApplicationException("Can't parse serial communications parameters");
            }
            catch (Exception) { throw; }
			
            // commPortName is passed through as given; the callers pass the current connection's
            // CommPort as text.
            return new SerialInfo(commPortName, baudrate, databits, stopbits, parity, flowCtrl);
        }

        /// <summary>
        /// Looks up vendor and product ids with the registry helper from the stored model, the
        /// fixed FP tag and the stored serial number, then finds the Windows printer registered for
        /// those ids.
        /// </summary>
        public USBInfo ExtractUSBInfo(Configset config) {
            string vidHex;
            string pidHex;
            string CPU;

            UsbRegPrinter usbRegPrinter = new UsbRegPrinter();
            usbRegPrinter.GetVidPidAndCPU(this._repositorty.Pdi.Model, "FP", this._repositorty.Pdi.SerialNo, out vidHex, out pidHex);

            string windowsPrinterName = usbRegPrinter.GetUsbPrinter(vidHex, pidHex);

            USBInfo USBInfo = new USBInfo(vidHex, pidHex);
            USBInfo.WindowsPrinterName = windowsPrinterName;

            return USBInfo;
        }

        /// <summary>
        /// Int32.Parse throws FormatException when the TCP port text is not a number; in Update
        /// that exception leaves the catch block and is recorded as the failure.
        /// </summary>
        public NetworkInfo ExtractNetworkInfo(Configset config) {
            NetworkInfo NetworkInfo;

            NetworkInfo = new NetworkInfo(config.Parameters.IpAddress.ToString(), Int32.Parse(config.Parameters.TcpPort.ToString()));

            return NetworkInfo;
        }

        /// <summary>
        /// Returns null when the IPv6 address parameter is inactive, so callers must test the
        /// result.
        /// </summary>
        public NetworkInfo ExtractNetworkIPv6Info(Configset config)
        {
            NetworkInfo NetworkInfo = null;

            if (config.Parameters.Ipv6Address.Active)
            {
                NetworkInfo = new NetworkInfo(config.Parameters.Ipv6Address.ToString(), Int32.Parse(config.Parameters.TcpPort.ToString()));
            }

            return NetworkInfo;
        }

        /// <summary>
        /// Raises OnChange with empty arguments; an exception thrown by a handler reaches the
        /// caller here, while onChange(EventArgs) catches it.
        /// </summary>
        protected virtual void onChange() {
            if (OnChange != null)
                OnChange(this, new EventArgs());
        }

        /// <summary>
        /// Casts the connection info according to CommType, so each type must come with its
        /// matching info class; an unrecognized type yields null. A serial link on port 3 at 9600
        /// baud gives "Serial connection (com3: 9600)", because the port is argument {1} and the
        /// baud rate {0}.
        /// </summary>
        private string ConnectionStatusText {
            get {
                string StatusText = null;

                if (this._repositorty.ConnectionInfo.CommType == CommType.Serial) {
                    SerialInfo SerialInfo = (SerialInfo)this._repositorty.ConnectionInfo;
                    StatusText = String.Format("Serial connection (com{1}: {0})", SerialInfo.BaudRate, SerialInfo.CommPort);
                }
                else if (this._repositorty.ConnectionInfo.CommType == CommType.Network) {
                    NetworkInfo NetworkInfo = (NetworkInfo)this._repositorty.ConnectionInfo;
                    StatusText = String.Format("Network connection ({0})", NetworkInfo.IPAddress);
                }
                else if (this._repositorty.ConnectionInfo.CommType == CommType.USB) {
                    USBInfo USBInfo = (USBInfo)this._repositorty.ConnectionInfo;
                    StatusText = String.Format("USB connection ({0})", USBInfo.WindowsPrinterName);
                }
                else if (this._repositorty.ConnectionInfo.CommType == CommType.Disconnected) {
                    StatusText = "Disconnected";
                }

                return StatusText;
            }
        }        
        #endregion
        #region check login

        /**
         * This method verifies the administrator login password of the printer.  
         * @see AdminLogin
         */
        internal void CheckLogin(string username, string password) {
            // The private worker catches every exception, so this overload, which passes no
            // handler, neither returns nor reports the outcome.
            CheckLogin(username, password, null);
        }

        /// <summary>
        /// The credentials go into fields before the thread starts, since the ThreadStart target
        /// takes no arguments.
        /// </summary>
        internal void CheckLoginAsync(string username, string password, AsyncResultEventHandler resultHandler) {
            if (_workerThread == null) {
                _checkLoginUsername = username;
                _checkLoginPassword = password;
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(CheckLogin));
                _workerThread.Name = "Fingerprint CheckLogin Thread";
                _workerThread.Start();
            } else {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the check on the caller's thread but still reports through the handler; the
        /// wizards' CheckFWLogin, CheckLanguageLogin, CheckNWLogin and CheckFactoryDefaultLogin use
        /// it, so they wait for the printer's answer.
        /// </summary>
        internal void CheckLogin(string username, string password, AsyncResultEventHandler resultHandler) {
            _currentAsyncResultHandler = resultHandler;
            _checkLoginUsername = username;
            _checkLoginPassword = password;

            CheckLogin();
        }

        /// <summary>
        /// Adds a progress task, asks the proxy whether the stored password is accepted, and turns
        /// a false answer into LoginDeviceException, so the handler receives every failure as isOk
        /// false with the exception.
        /// </summary>
        private void CheckLogin() {
            bool isOk = true;
            Exception err = null;

            // 5 is the task's duration value; Abort is passed so cancelling the task aborts the
            // proxy.
            TimerDrivenTask task = new TimerDrivenTask("Verifying login", 5, new Shared.Progress.Task.AbortDelegate(Abort));
            OnAddTask(this, new ProgressProviderEventArgs(task));
            try {
                if (!GetPrinterObj().AdminCanLogin(_checkLoginPassword))
                    throw new LoginDeviceException("Login failed");
            }
            catch (Exception e) {
                isOk = false;
                err = e;
            }
            finally {
                // The slot is cleared before the result goes out, so a handler may start the next
                // operation at once.
                _workerThread = null;
                this.OnKillTask(this, new ProgressProviderEventArgs(task));
                if (_currentAsyncResultHandler != null) {
                    // BeginInvoke runs the handler on a thread-pool thread, so a handler that
                    // touches UI must marshal to the UI thread itself.
                    _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(isOk, err), new AsyncCallback(ScanResultReceived), null);
                    // Cleared so a later operation started without a handler does not report to
                    // this one.
                    _currentAsyncResultHandler = null;
                }
            }
        }

        private void _userConfig_Change(object sender, Quabedor.Fingerprint.Core.Configuration.ChangeEventArgs e) { }

        private void ScanResultReceived(IAsyncResult ar) {
        }

        public Configset UserConfig {
            get { return _userConfig; }
        }

        public Configset StoredConfig {
            get { return _storedConfig; }
        }

        public Configset DeviceConfig {
            get { return _deviceConfig; }
        }

        /** 
         * Accept changes made to user configuration since last accept or discard. 
         * This operation does only applie for off-line devices, and don't send 
         * any information/changes to the participant.
         * @see Apply
         * @see Discard
         */
        public void Accept() {
            try {
                // PendingChanges is raised when the user set differs from what was saved, and is
                // never cleared by Accept.
                if (!this._storedConfig.CompareEquals(this._userConfig)) {
                    this.PendingChanges = true;
                }

                // For a connected device, the repository takes the proxy's connection info when
                // the types differ, so the saved file matches the connection the proxy uses; this
                // may create the proxy.
                if (this.ConnectionInfo.CommType != CommType.Disconnected) {
                    if (!this.GetPrinterObj().ConnectionInfo.CommType.Equals(this.ConnectionInfo.CommType)) {
                        this._repositorty.ConnectionInfo = this.GetPrinterObj().ConnectionInfo;
                    }
                }

                // Only when the user set has edits is it copied to the stored set, and it is then
                // marked unchanged so a second Accept copies nothing.
                if (this.UserConfig.Changed) {
                    this.StoredConfig.CopyData(this.UserConfig, false);
                    this.UserConfig.ResetChangedStatus();
                }

                // The file is written and OnChange raised only when the repository reports itself
                // dirty.
                if (this._repositorty.Dirty) {
                    this._repositorty.WriteXMLfile(this.DataFilename);
                    this.onChange();
                }
            }
            catch (Exception) {
                throw;
            }
        }

        /**
         * Updates the fingerprint printer with data stored in the device object. When necessary displays a dialog to provide username and 
         * password to verify right of administrator access.
         * @see Discard
         * @see Accept
         */
        public void Apply(object sender) {
            try {
                // On an upgrade CPU board, a network type that differs from LastNetworkType makes
                // the apply reboot the printer and remove the device, so the user is asked first.
                // A null sender, as from Apply(), skips the question, and Cancel returns before
                // anything is started.
                if (this.UserConfig.Parameters.CPUBoardRev.Active) {
                    if (this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade) {
                        if (this.UserConfig.Parameters.NetworkType.Active && this.UserConfig.Parameters.NetworkType.ToString() != this.UserConfig.Parameters.LastNetworkType.ToString()) {
                            if (sender != null && MessageBox.Show(
                                                        "Network Type changed!\r\n\r\n" +
                                                        "Your Printer will be removed from PrintSet.\r\n" +
                                                        "You may add it again using the new network type or a serial connection.\r\n\r\n" +
                                                        "Are you sure you want to continue?", "Warning",
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) {
                                return;
                            }
                        }
                    }
                }

                // Starts the worker without a handler, so Update shows any recorded error through
                // OnMessage.
                this.UpdateAsync(null);
            } catch (MultipleThreadDeviceException) { }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Passes a null sender, so the network-type confirmation is never shown; DoApply calls
        /// this form.
        /// </summary>
        public void Apply() {
            this.Apply((object)null);
        }

        /// <summary>
        /// Takes the worker slot or throws; resultHandler receives the outcome, and with none
        /// errors are shown through OnMessage.
        /// </summary>
        internal void UpdateAsync(AsyncResultEventHandler resultHandler) {
            if (_workerThread == null) {
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(Update));
                _workerThread.Name = "Fingerprint Apply Thread";
                _workerThread.Start();
            } else {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the whole apply on the caller's thread with the given handler; Update's finally
        /// still clears _workerThread.
        /// </summary>
        internal void Update(AsyncResultEventHandler resultHandler) {
            _currentAsyncResultHandler = resultHandler;
            Update();
        }

       /// <summary>
       /// Applies the user set to the printer: opens the port if needed, checks the serial number,
       /// logs in, writes resources and parameters, follows a connection change the new settings
       /// caused, waits for the printer, then either reboots it or reads everything back into the
       /// device and user sets. The finally block logs out a session it opened, closes a port it
       /// opened, saves the user set to the stored set and file, removes all progress tasks and
       /// reports.
       /// </summary>
       private void Update() {
            bool isOk = true;
            Exception err = null;
            ArrayList tasks = new ArrayList();

            // A disconnected device has no proxy, so nothing at all is done for it.
            if (GetPrinterObj() != null) {
                ITask task = null;

                // Placeholders are announced first so the progress view knows every step in
                // advance; they and the real tasks added later all go into tasks and are killed in
                // the finally. A certificate upload with three host files gives login,
                // certificate, three files and two more, seven placeholders.
                task = new TaskPlaceholder(); // Place holder for 'Login'
                tasks.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                // A CA certificate step is counted only for the Upload action with a non-empty
                // path.
                if ((this.UserConfig.Parameters.CertificateAction.Value == (int)ParameterCertificateAction.Upload) && (this.UserConfig.Parameters.CertificatePath.ToString().Length > 0)) {
                    task = new TaskPlaceholder(); // Place holder for 'EAP-TTLS/PEAP Certificate'
                    tasks.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                // Uses this class's string property, so the action is compared as its decimal
                // text.
                if ((this.UserConfig.Parameters.ClientCertificateName.Active) && (this.ClientCertificateAction == "1") && (this.ClientCertificatePath.Length > 0)) {
                    task = new TaskPlaceholder(); // Place holder for 'EAP-TTLS/PEAP Certificate'
                    tasks.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                if ((this.UserConfig.Parameters.ClientKeyName.Active) && (this.ClientKeyAction == "1") && (this.ClientKeyPath.Length > 0)) {
                    // Takes the last three characters of the key path in lower case, so client.PFX
                    // gives pfx; a pfx or p12 key adds no placeholder.
                    string ClientCertificateExt = this.ClientKeyPath.Substring(this.ClientKeyPath.Length - 3, 3).ToLower();

                    if (ClientCertificateExt != PFX_FILE_EXTENSION && ClientCertificateExt != P12_FILE_EXTENSION)
                    {
                        task = new TaskPlaceholder(); // Place holder for 'EAP-TTLS/PEAP Certificate'
                        tasks.Add(task);
                        OnAddTask(this, new ProgressProviderEventArgs(task));
                    }
                    
                }

                if ((this.UserConfig.Parameters.PACAction.Value == (int)ParameterPACAction.Upload) && (this.UserConfig.Parameters.PACPath.ToString().Length > 0)) {
                    task = new TaskPlaceholder(); // Place holder for 'EAP-TTLS/PEAP Certificate'
                    tasks.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                // One placeholder per host file counted in the user set's resources.
                for (int i = 0; i < this.UserConfig.Resources.CountHostFiles(); i++) {
                    task = new TaskPlaceholder(); // Place holder for 'files'
                    tasks.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                task = new TaskPlaceholder();
                tasks.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                task = new TaskPlaceholder();
                tasks.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                // wasPortOpen records whether the port was already open, which decides whether
                // the port is closed at the end. After a successful AdminLogin wasLoggedIn is set
                // to true so that the finally block logs out. After a reboot
                // it is cleared so that no logout is sent to a printer that is restarting.
                bool wasLoggedIn = false;
                bool wasPortOpen = false;
                // Set only for a network type change on an upgrade board; it picks reboot over
                // read-back and, in the finally, removal of the device.
                bool needRebootToMakeActive = false;
                bool needRefreshSettingsAfterReboot = false;

                TimerDrivenTask loginTask;
                PhysicalDeviceInfo physicalDeviceInfo;
                string adminPassword;
                bool storePassword;
                int sleepTimeParameter;
                SerialInfo serialInfo;
                TimerDrivenTask settingsTask;
                IConnectionInfo connInfo;
                int curStdio;
                SerialInfo serialInfoUarUsr;
                NetworkInfo networkInfo;
                USBInfo usbInfo;
                int curStdio2;
                SerialInfo serialInfoUserConfig, serialInfoDeviceConfig;
                int tryRecconectCount;
                TimerDrivenTask rebootTask;
                Proxy.Request req;
                TimerDrivenTask refreshTask;
                string rebootMessage;
                MessageEventArgs eventArgs;
                Proxy.Request reqForceRebootNoSound;
                EventArgs evtArgs;

                try {
                    // The real login task; 5 is its duration value, as in CheckLogin.
                    loginTask = new TimerDrivenTask("Applying setting to your device", 5, new Shared.Progress.Task.AbortDelegate(Abort));
                    tasks.Add(loginTask);
                    OnAddTask(this, new ProgressProviderEventArgs(loginTask));
                    loginTask.Started = true;
                    // Remembered so the finally closes only a port this method opened.
                    wasPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!wasPortOpen)
                        this.GetPrinterObj().Command.PortOpen();

                    // A failed probe throws ConnectionException, which the general catch records
                    // as the error.
                    if (this.GetPrinterObj().CanConnect()) {
                        physicalDeviceInfo = this.GetPrinterObj().GetPhysicalDeviceInfo();
                        // The stored serial number stops one printer's settings from being applied
                        // to another; an empty stored number is filled from the printer on first
                        // contact.
                        if (physicalDeviceInfo.SerialNo.Equals(this._repositorty.Pdi.SerialNo) || this._repositorty.Pdi.SerialNo == "") {
                            this._repositorty.Pdi = physicalDeviceInfo;
                        }
                        else
                            throw new SnMismatchDeviceException("Device serial number mismatch.\\Stored device serial number don not match\\r serial number of the currently connected device.");

                        // Repeats until the device set's password is accepted: each OK from the
                        // dialog tries the new password, which the remember box also copies into
                        // the user set, and Cancel throws. The entered password stays in the
                        // device set either way.
                        while (!this.GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
                        {
                            adminPassword = this.DeviceConfig.Parameters.AdminPassword.ToString();
                            storePassword = false;
                            if (this.ShowLoginDlg("admin", ref adminPassword, ref storePassword) == DialogResult.OK) {
                                this.DeviceConfig.Parameters.AdminPassword.FromString(adminPassword);
                                if (storePassword)
                                    this.UserConfig.Parameters.AdminPassword.FromString(adminPassword);
                            }
                            else
                                throw new ApplicationException("Login cancelled");
                        }

                        // Logs in only when the session is not already admin, and wasLoggedIn is
                        // set only after IsAdmin confirms the login, so a session that was already
                        // admin is not logged out.
                        if (!this.GetPrinterObj().IsAdmin()) {
                            this.GetPrinterObj().AdminLogin(this.DeviceConfig.Parameters.AdminPassword.ToString());
                            if (this.GetPrinterObj().IsAdmin())
                                wasLoggedIn = true;
                        }

                        loginTask.Completed = true;

                        try {
                            // Resources are written before parameters; any failure here ends the
                            // apply.
                            this.GetPrinterObj().WriteResources(this.UserConfig);
                        } catch (Exception) {
                            throw;
                        }

                        // Duration value for the settings and refresh tasks, chosen by serial baud
                        // rate; network and USB keep 10. At 9600 baud it is 40, so the settings
                        // task gets 80 and the refresh task 40; an unlisted rate such as 1200
                        // gives 120.
                        sleepTimeParameter = 10;
                        if (this.ConnectionInfo.CommType == CommType.Serial) {
                            serialInfo = (SerialInfo)(this.ConnectionInfo);
                            switch (serialInfo.BaudRate) {
                                case 115200: sleepTimeParameter = 10; break;
                                case 57600: sleepTimeParameter = 15; break;
                                case 38400: sleepTimeParameter = 20; break;
                                case 19200: sleepTimeParameter = 25; break;
                                case 9600: sleepTimeParameter = 40; break;
                                case 4800: sleepTimeParameter = 60; break;
                                case 2400: sleepTimeParameter = 80; break;
                                default: sleepTimeParameter = 120; break;
                            }
                        }

                        settingsTask = new TimerDrivenTask("Applying settings to your printer", sleepTimeParameter * 2, new Shared.Progress.Task.AbortDelegate(Abort));
                        tasks.Add(settingsTask);
                        OnAddTask(this, new ProgressProviderEventArgs(settingsTask));
                        settingsTask.Started = true;
                        
                        try {
                            // WriteParameters receives both the user and device sets; only after
                            // it returns without error are the protected values taken over and the
                            // user set marked unchanged.
                            this.GetPrinterObj().WriteParameters(this.UserConfig, this.DeviceConfig);
                            TakeProtectedValues();
                            this.UserConfig.ResetChangedStatus();
                        } catch (ConnectionLostException) {
                            connInfo = null;
                            if (this.ConnectionInfo.CommType == CommType.Serial) {
                                curStdio = this.GetPrinterObj().CurStdio();
                                // CurStdio 7 becomes UART 4 and 8 becomes UART 5, which chooses
                                // the Baudrate4 or Baudrate5 group of parameters.
                                if (curStdio > 3) {
                                    curStdio = curStdio - 3; // Connected using UART# 5~8
                                }
                                serialInfoUarUsr = ExtractSerialInfo(this.UserConfig, curStdio, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                                connInfo = serialInfoUarUsr;
                            }
                            else if (this.ConnectionInfo.CommType == CommType.Network) {
                                // For network the user set's new address and port are used; for
                                // USB the ids are looked up again.
                                networkInfo = ExtractNetworkInfo(this.UserConfig);
                                connInfo = networkInfo;
                            }
                            else if (this.ConnectionInfo.CommType == CommType.USB) {
                                usbInfo = ExtractUSBInfo(this.UserConfig);
                                connInfo = usbInfo;
                            }
                            // ChangeConnection moves the proxy; the repository's info is set only
                            // when it succeeds.
                            if (ChangeConnection(connInfo))
                                ConnectionInfo = connInfo;
                            else {
                                // The outer ConnectionLostException handler shows a message but
                                // stores no err, so a handler receives isOk false with a null
                                // error.
                                isOk = false;
                                throw;
                            }
                        } catch (Exception) {
                            throw;
                        } finally {
                            // Completed in finally, so the progress task ends whether or not the
                            // write succeeded.
                            settingsTask.Completed = true;
                        }

                        // For serial, the current UART settings of the user and device sets are
                        // compared; when they differ the proxy is switched to the user values, and
                        // the repository takes the user values in both cases.
                        if (this.ConnectionInfo.CommType == CommType.Serial) {
                            curStdio2 = this.GetPrinterObj().CurStdio();
                            if (curStdio2 > 3) {
                                curStdio2 = curStdio2 - 3; // Connected using UART# 5~8
                            }
                            serialInfoUserConfig = ExtractSerialInfo(this.UserConfig, curStdio2, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                            serialInfoDeviceConfig = ExtractSerialInfo(this.DeviceConfig, curStdio2, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                            if (!serialInfoUserConfig.IsEqual(serialInfoDeviceConfig))
                                ChangeConnection(serialInfoUserConfig);

                            this._repositorty.ConnectionInfo = serialInfoUserConfig;
                        }

                        // Waits for the printer to answer again: after three failed probes, each
                        // given 2000 as its timeout, ConnectionLostException is thrown.
                        tryRecconectCount = 0;
                        while(!this.GetPrinterObj().CanConnect(2000)) {
                            tryRecconectCount = tryRecconectCount + 1;
                            if (tryRecconectCount == 3)
                                throw new ConnectionLostException();
                        }

                        // Same condition as the confirmation in Apply: an upgrade board with an
                        // active network type that differs from LastNetworkType.
                        if (this.UserConfig.Parameters.CPUBoardRev.Active) {
                            if (this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade) {
                                if (this.UserConfig.Parameters.NetworkType.Active && this.UserConfig.Parameters.NetworkType.ToString() != this.UserConfig.Parameters.LastNetworkType.ToString()) {
                                    needRebootToMakeActive = true;
                                }
                            }
                        }

                        if (needRebootToMakeActive) {
                            // 38 is the reboot task's duration value.
                            rebootTask = new TimerDrivenTask("The printer is rebooting now", 38, new Shared.Progress.Task.AbortDelegate(Abort));
                            tasks.Add(rebootTask);
                            OnAddTask(this, new ProgressProviderEventArgs(rebootTask));
                            rebootTask.Started = true;
                            try {
                                // After this reboot request nothing is read back, because the
                                // printer is restarting and the device is removed in the finally.
                                req = new Request("SOUND 10000,50:REBOOT\r", true);
                                this.GetPrinterObj().Command.Execute(req);
                                System.Threading.Thread.Sleep(1000);

                                // The printer is restarting, so no logout is sent. The finally
                                // block still closes the port if this method opened it.
                                wasLoggedIn = false;
                            } catch {
                                throw;
                            } finally {
                                rebootTask.Completed = true;
                            }
                        }
                        else {
                            refreshTask = new TimerDrivenTask("Refreshing settings for your printer", sleepTimeParameter, new Shared.Progress.Task.AbortDelegate(Abort));
                            tasks.Add(refreshTask);
                            OnAddTask(this, new ProgressProviderEventArgs(refreshTask));
                            refreshTask.Started = true;
                            try {
                                // _printer is used directly because GetPrinterObj has created it
                                // by now; options, resources and parameters are read into the
                                // device set in that order.
                                _printer.ReadOptions(this.DeviceConfig);
                                _printer.ReadResources(this.DeviceConfig);
                                _printer.ReadParameters(this.DeviceConfig);

                                // On boards other than the two upgrade revisions, with a network
                                // type other than Ethernet and A8021xActive at 0 in the device
                                // set, the user is asked to reboot; OnMessage fills Result, and
                                // only OK sends the reboot.
                                if (this.UserConfig.Parameters.CPUBoardRev.Value != (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade &&
                                    this.UserConfig.Parameters.CPUBoardRev.Value != (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade &&
                                    this.UserConfig.Parameters.NetworkType.Value != (int)NetworkTypeParameter.enumedValueList.NetworkType_Ethernet &&
                                    this.DeviceConfig.Parameters.A8021xActive.Value == 0) {
                                    
                                    rebootMessage = "This printer has to be rebooted\rto make the new configuartion active.\rPress 'Ok' to reboot now.";
                                    eventArgs = new MessageEventArgs(rebootMessage, "Message", MessageEventArgs.Buttons.OKCancel, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning);
                                    this.OnMessage(this, eventArgs);
                                    if (eventArgs.Result == MessageEventArgs.Results.OK) {
                                        reqForceRebootNoSound = new Request("SOUND 10000,50:REBOOT\r", true);
                                        this.GetPrinterObj().Command.Execute(reqForceRebootNoSound);
                                        System.Threading.Thread.Sleep(1000);

                                        wasLoggedIn = false;
                                    }
                                }

                                // The user set takes the freshly read resources and parameters, so
                                // later edits start from what the printer reports.
                                this.UserConfig.Resources.CopyData(this.DeviceConfig.Resources);
                                this.UserConfig.Parameters.CopyData(this.DeviceConfig.Parameters, true);
                            } catch {
                                throw;
                            } finally {
                                refreshTask.Completed = true;
                            }
                        }
                    }
                    else {
                        throw new ConnectionException();
                    }
                } catch (ConnectionLostException) {
                        // A lost connection is shown to the user as a message instead of being
                        // stored in err.
                        OnMessage(this, new MessageEventArgs("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer.", "Message")); 
                } catch (Exception e) {
                    isOk = false;
                    err = e;
                } finally {
                    try {
                        try {
                            // Logout errors are ignored so the port is still closed and the state
                            // still saved.
                            if (wasLoggedIn) {
                                this.GetPrinterObj().AdminLogout();
                            }
                        } catch (Exception) { }
                    } finally {
                        if (!wasPortOpen)
                            this.GetPrinterObj().Command.PortClose();

                        // A failed apply leaves PendingChanges set, so Status reports pending
                        // changes until an apply succeeds.
                        this.PendingChanges = !isOk;
                        // The stored set and the file take the user set even after a failure, so
                        // edits that were not sent are kept.
                        this.StoredConfig.CopyData(this.UserConfig);
                        this._repositorty.WriteXMLfile(this.DataFilename);
                        this.onChange();
                        System.Threading.Thread.Sleep(800);
                        // Freed before the tasks are killed and the result sent, so a listener may
                        // start the next operation right away.
                        _workerThread = null;
                        foreach (ITask pendingTask in tasks) {
                            this.OnKillTask(this, new ProgressProviderEventArgs(pendingTask));
                        }
                        // After a network-type reboot the device is removed through the static
                        // event; RemoveDevice waits for the handlers before the result is
                        // reported.
                        if (this.UserConfig.Parameters.CPUBoardRev.Active) {
                            if (this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade) {
                                if (this.UserConfig.Parameters.NetworkType.Active) {
                                    if (needRebootToMakeActive) {
                                        evtArgs = new EventArgs() { };
                                        FpDevice.RemoveDevice(evtArgs);
                                    }
                                }
                            }
                        }

                        // With a handler the result goes there; without one, a recorded error is
                        // shown through OnMessage.
                        if (this._currentAsyncResultHandler != null) {
                            this._currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(isOk, err), new AsyncCallback(ScanResultReceived), null);
                            this._currentAsyncResultHandler = null;
                        } else if (err != null) {
                            this.OnMessage(this, new MessageEventArgs(err.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the subscribers off this thread and polls every 100 ms, calling DoEvents so the UI
        /// thread keeps processing messages while it waits, and returns once they have finished.
        /// </summary>
        public static void RemoveDevice(System.EventArgs e) {
            if (OnRemoveDevice != null) {
                IAsyncResult R = OnRemoveDevice.BeginInvoke(null, e, new System.AsyncCallback(UpdateDevice), null);
                while (!R.IsCompleted) {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();        
                }
            }
        }

        static void UpdateDevice(System.IAsyncResult ar) {
        }

        
        /** 
         * Discard changes made to user configuration since last accept or discard.
         */
        public void Discard() {
            try {
                // Overwrites the user set with the stored set, then sets PendingChanges by
                // comparing with the device set: equal means nothing is waiting to be sent.
                this.UserConfig.CopyData(this.StoredConfig);

                if (this.UserConfig.CompareEquals(this.DeviceConfig)) {
                    this.PendingChanges = false;
                }
                else {
                    this.PendingChanges = true;
                }
            }
            catch (Exception) {
                throw;
            }
        }


        /**
         * Update fingerprint device object with settings from fingerprint printer.
         */
        public void Refresh(object sender) {
            try {
                // A Refresh requested through this method never renames the printer; in the shown
                // code only the connecting constructor sets _updatePrinterName to true.
                _updatePrinterName = false;
                RefreshAsync(null);
            } catch (MultipleThreadDeviceException) { }
            catch {
                throw;
            }
        }

        /// <summary>
        /// Takes the worker slot or throws; resultHandler receives the outcome, and with none
        /// errors are shown through OnMessage.
        /// </summary>
        public void RefreshAsync(AsyncResultEventHandler resultHandler) {
            if (_workerThread == null) {
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(Refresh));
                _workerThread.Name = "Fingerprint Refreah Thread.";
                _workerThread.Start();
            } else {
                throw new MultipleThreadDeviceException();
            }
        }
        
        /// <summary>
        /// Runs the refresh on the caller's thread with the given handler; the finally still clears
        /// _workerThread.
        /// </summary>
        internal void Refresh(AsyncResultEventHandler resultHandler) {
            _currentAsyncResultHandler = resultHandler;
            Refresh();
        }
        
        /// <summary>
        /// Reads the printer into the device set and, when it differs, into the user set;
        /// optionally generates and writes a new printer name; follows a serial setting change; and
        /// saves the stored set only when something changed. The finally block logs out, closes a
        /// port it opened, raises OnChange, frees the slot and reports.
        /// </summary>
        private void Refresh() {
            bool isOk = true;
            Exception err = null;

            Thread.Sleep(100);
            if (GetPrinterObj() != null) {
                // Duration value chosen by baud rate as in Update, but network and USB keep 15
                // here; 38400 baud gives 20.
                int sleepTime = 15;
                if (this.ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo serialInfo = (SerialInfo)(this.ConnectionInfo);
					int baudrate = serialInfo.BaudRate;
					switch (baudrate) {
						case 115200: sleepTime = 10; break;
						case 57600: sleepTime = 15; break;
						case 38400: sleepTime = 20; break;
						case 19200: sleepTime = 25; break;
						case 9600: sleepTime = 40; break;
						case 4800: sleepTime = 60; break;
						case 2400: sleepTime = 80; break;
						default: sleepTime = 120; break;
					}
                }

                TimerDrivenTask task = new TimerDrivenTask("Reading Device..", sleepTime, new Shared.Progress.Task.AbortDelegate(Abort));
                OnAddTask(this, new ProgressProviderEventArgs(task));

                bool wasPortOpen = false;
                bool configChanged = false;
                bool wasLoggedIn = false;


                try {
                    task.Started = true;
                    // Remembered so the finally closes only a port this method opened.
                    wasPortOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!wasPortOpen)
                        GetPrinterObj().Command.PortOpen();

                    if (GetPrinterObj().CanConnect())
                    {
                        PhysicalDeviceInfo PhysicalDeviceInfo = GetPrinterObj().GetPhysicalDeviceInfo();
                        // A serial number other than the stored one ends the refresh with
                        // SnMismatchDeviceException; an empty stored number is filled in.
                        if (PhysicalDeviceInfo.SerialNo.Equals(this._repositorty.Pdi.SerialNo) || _repositorty.Pdi.SerialNo == "")
                            _repositorty.Pdi = PhysicalDeviceInfo;
                        else
                            throw new SnMismatchDeviceException("Device serial number mismatch.");

					// Same login loop as in Update, except that a remembered password also sets
					// configChanged so it is saved.
					while(!GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString())) {
					    string adminPassword = DeviceConfig.Parameters.AdminPassword.ToString();
					    bool storePassword = false;
						if (ShowLoginDlg("admin", ref adminPassword, ref storePassword) == DialogResult.OK) {
							DeviceConfig.Parameters.AdminPassword.FromString(adminPassword);
							if (storePassword) {
								UserConfig.Parameters.AdminPassword.FromString(adminPassword);
								configChanged = true;
							}
						}
						else
							throw new ApplicationException("Login cancelled");
					}
					// wasLoggedIn is set after any login attempt without checking IsAdmin again,
					// so the finally sends a logout whenever a login was tried.
					if (!GetPrinterObj().IsAdmin()) {
						GetPrinterObj().AdminLogin(DeviceConfig.Parameters.AdminPassword.ToString());
						wasLoggedIn = true;
					}						
							
					// Read fills the device set; the time of this read is stored in LastTcomTime
					// as local time text.
					GetPrinterObj().Read(DeviceConfig);
					DeviceConfig.Parameters.LastTcomTime.FromString(System.DateTime.Now.ToLocalTime().ToString());

					// When the printer's values differ, printer-side resource info is removed from
					// the user set and the device set copied in, between BeginBatchUpdate and
					// EndBatchUpdate.
					if (!UserConfig.CompareEquals(DeviceConfig)) {
					    UserConfig.Resources.BeginBatchUpdate();
					    UserConfig.Resources.RemovePrinterSideInfo();
						UserConfig.CopyData(DeviceConfig, true);
						UserConfig.Resources.EndBatchUpdate();
						configChanged = true;
					}
                
                    // Builds a name from a fixed text or the model plus a short id, cut to 15
                    // characters when longer, and writes it as the network printer name and
                    // Bluetooth name where those are active; GetPrinterName uses the same rules.
                    if (_updatePrinterName) {
                        string newName = "";
                        string nameTemp = "";
                        string SourceString = "";
                        // A fixed model-family word is stripped from the model text before the
                        // model checks below.
                        string model = this._repositorty.Pdi.Model.Replace("EasyCoder ", "");

                        // Empty settings are replaced by defaults and written back into the
                        // application settings object.
                        if (Quabedor.Application.Instance.Settings.PrinterNamePrefix == "")
                            Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";

                        if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "")
                            Quabedor.Application.Instance.Settings.PrinterNameSuffix = "MACBDA";

                        // A prefix starting with Text gives the name text after its first five
                        // characters, so Text-LAB gives LAB; any other prefix makes the model text
                        // the start of the name.
                        if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text")) {
                            nameTemp = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);

                            // For the listed models the id is the last six hex digits of the MAC,
                            // or else of an active Bluetooth address of at least 12 characters;
                            // MAC 00:11:22:aa:bb:cc loses its colons to 001122aabbcc and gives
                            // AABBCC.
                            if (model.StartsWith("PD") || model.StartsWith("PX") || model == "PM4i" || model == "PF2i" || model == "PF4i") {
                                if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                         this.UserConfig.Options.IsBluetoothActive      &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                            }
                            else if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA") {
                                if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                         this.UserConfig.Options.IsBluetoothActive      &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                if (SourceString == "" && this._repositorty.Pdi.SerialNo.Trim() != "") {
                                    SourceString = this._repositorty.Pdi.SerialNo.Trim();
                                }
                            }
                            else if (this._repositorty.Pdi.SerialNo.Trim() != "") {
                                    SourceString = this._repositorty.Pdi.SerialNo.Trim();
                            }
                            else if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                            }
                            else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                     this.UserConfig.Options.IsBluetoothActive      &&
                                     this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                     this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                    SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                            }

                            // Name text ABCDEFGHIJKL (12 characters) with id AABBCC (6) is 18, so
                            // it becomes ABCDEFGHI plus AABBCC, 15 characters; a total of 15 or
                            // less is joined unchanged.
                            if ((nameTemp.Length + SourceString.Length) > 15)
                                newName = nameTemp.Substring(0, 15 - SourceString.Length) + SourceString;
                            else
                                newName = nameTemp + SourceString;
                        }
                        else {
                            // Here the name text is the model text without the family word, the
                            // same value as model.
                            nameTemp = this._repositorty.Pdi.Model.Replace("EasyCoder ", "");

                            if (model.StartsWith("PD") || model.StartsWith("PX") || model == "PM4i" || model == "PF2i" || model == "PF4i") {
                                if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                         this.UserConfig.Options.IsBluetoothActive      &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                            }
                            else if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA") {
                                if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                         this.UserConfig.Options.IsBluetoothActive      &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                                }
                                if (SourceString == "" && this._repositorty.Pdi.SerialNo.Trim() != "") {
                                    SourceString = this._repositorty.Pdi.SerialNo.Trim();
                                }
                            }
                            else if (this._repositorty.Pdi.SerialNo.Trim() != "") {
                                    SourceString = this._repositorty.Pdi.SerialNo.Trim();
                            }
                            else if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                                SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                            }
                            else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                                     this.UserConfig.Options.IsBluetoothActive      &&
                                     this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                                     this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                                    SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                            }

                            if ((nameTemp.Length + SourceString.Length) > 15)
                                newName = nameTemp.Substring(0, 15 - SourceString.Length) + SourceString;
                            else
                                newName = nameTemp + SourceString;
                        }

                        // The name goes into PrinterName only with LAN or WLAN and into
                        // BTDeviceName only with active Bluetooth, and an empty result changes
                        // neither.
                        if (this.UserConfig.Options.IsLanActive || this.UserConfig.Options.IsWlanActive) {
                            if (this.UserConfig.Parameters.PrinterName.Active)
                                if (newName != "") 
                                    this.UserConfig.Parameters.PrinterName.FromString(newName);
                        }
                        if (this.UserConfig.Parameters.BTDeviceName.Active && this.UserConfig.Options.IsBluetoothActive) {
                            if (newName != "") 
                                this.UserConfig.Parameters.BTDeviceName.FromString(newName);
                        }
                        // Each name is then sent to the printer and copied into the device set, so
                        // the device set keeps matching what the printer holds.
                        if (this.UserConfig.Options.IsLanActive || this.UserConfig.Options.IsWlanActive) {
                            if (this.UserConfig.Parameters.PrinterName.Active && this.UserConfig.Parameters.PrinterName.ToString() != "") {
                                GetPrinterObj().updatePrinterName(this.UserConfig);
                                this.DeviceConfig.Parameters.PrinterName.FromString(this.UserConfig.Parameters.PrinterName.ToString());
                            }
                        }
                        if (this.UserConfig.Parameters.BTDeviceName.Active && this.UserConfig.Options.IsBluetoothActive && this.UserConfig.Parameters.BTDeviceName.ToString() != "") {
                            GetPrinterObj().updateBTDeviceName(this.UserConfig);
                            this.DeviceConfig.Parameters.BTDeviceName.FromString(this.UserConfig.Parameters.BTDeviceName.ToString());
                        }
                        // Cleared so only one refresh renames; configChanged makes the new names
                        // get saved.
                        _updatePrinterName = false;
                        configChanged = true;
                        _newPrinterName = newName;
                    }
                    else
                        _newPrinterName = "";

                    // A completed read leaves nothing pending.
                    PendingChanges = false;
                    // For serial, the UART settings now in the user set are turned into SerialInfo
                    // and compared with the connection in use as text; when they differ the proxy
                    // is switched and the repository updated only if that succeeds.
                    if (this.ConnectionInfo.CommType == CommType.Serial) {
                        int curStdio = GetPrinterObj().CurStdio();
                        if (curStdio > 3) {
                            curStdio = curStdio - 3; // Connected using UART# 5~8
                        }


                        SerialInfo serialInfoDeviceUsed = ExtractSerialInfo(this.UserConfig, curStdio, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());
                        if (!serialInfoDeviceUsed.ToString().Equals(((SerialInfo)this.ConnectionInfo).ToString()))
                            if (ChangeConnection(serialInfoDeviceUsed))
                                ConnectionInfo = serialInfoDeviceUsed;
                    }
                    
                    // Printer-side resource info is removed from the stored set before the user
                    // set is copied into it and the file written.
                    if (configChanged) {
                        StoredConfig.Resources.RemovePrinterSideInfo();
                        StoredConfig.CopyData(this.UserConfig, false);
                        _repositorty.WriteXMLfile(this.DataFilename);
                    }
                    }
                    else
                        throw new ConnectionException();
                }
                catch (Exception e) {
                    isOk = false;
                    err = e;
                }
                finally {
                    try {
                        try {
                            if (wasLoggedIn) {
                                GetPrinterObj().AdminLogout();
                            }
                        } catch (Exception) { }
                    }
                    finally {
                        // Only a port this method opened is closed.
                        if (!wasPortOpen)
                            GetPrinterObj().Command.PortClose();
                        task.Completed = true;
                        System.Threading.Thread.Sleep(300);
                        onChange();
                        // Freed before the task is killed and the result sent, so a listener may
                        // start the next operation.
                        _workerThread = null;
                        OnKillTask(this, new ProgressProviderEventArgs(task));

                        if (this._currentAsyncResultHandler != null) {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(isOk, err), new AsyncCallback(ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        } else if (err != null) {
                            OnMessage(this, new MessageEventArgs(err.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the caller's thread with the same open, login, logout and close steps as Update
        /// and sends a test mail with the given SMTP fields; nothing is sent if the probe fails,
        /// and errors are shown through OnMessage.
        /// </summary>
        internal void SendTestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort, string mailSender, string mailReceiver) {
            if (this.GetPrinterObj() != null) {
                bool wasPortOpen = false;
                bool wasLoggedIn = false;

                try {
                    wasPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!wasPortOpen)
                        this.GetPrinterObj().Command.PortOpen();

                    if (this.GetPrinterObj().CanConnect()) {
                        while (!GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
                        {
                            string adminPassword = this.DeviceConfig.Parameters.AdminPassword.ToString();
                            bool storePassword = false;
                            if (this.ShowLoginDlg("admin", ref adminPassword, ref storePassword) == DialogResult.OK)
                            {
                                this.DeviceConfig.Parameters.AdminPassword.FromString(adminPassword);
                                if (storePassword)
                                    this.UserConfig.Parameters.AdminPassword.FromString(adminPassword);
                            }
                            else
                                throw new ApplicationException("Login cancelled");
                        }

                        if (!this.GetPrinterObj().IsAdmin()) {
                            this.GetPrinterObj().AdminLogin(this.DeviceConfig.Parameters.AdminPassword.ToString());
                            // Set after any login attempt, as in Refresh, so the finally sends a
                            // logout.
                            wasLoggedIn = true;
                        }

                        this.GetPrinterObj().TestMail(smtpSelect, smtpSrvAddress, smtpSrvPort, mailSender, mailReceiver);
                    }
                }
                catch (Exception e) {
                    this.OnMessage(this, new MessageEventArgs(e.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Warning));
                } finally {
                    try {
                        try {
                            if (wasLoggedIn) {
                                this.GetPrinterObj().AdminLogout();
                            }
                        } catch (Exception) { }
                    }
                    finally {
                        if (!wasPortOpen)
                            this.GetPrinterObj().Command.PortClose();
                    }
                }
            }
        }

#endregion
#region UI Login dlg

        #region IDeviceAdmin Members

        /// <summary>
        /// Shows the dialog by raising ShowForm and reads DialogResult as soon as the handler
        /// returns, so the handler must show the form modally; password and rememberPassword change
        /// only on OK.
        /// </summary>
        public DialogResult ShowLoginDlg(string username, ref string password, ref bool rememberPassword) {
            DeviceLoginDlg deviceLoginDlg = new DeviceLoginDlg(username, password);
            ShowFormEventArgs e = new ShowFormEventArgs(deviceLoginDlg);
            _showForm(this, e);
            DialogResult result = deviceLoginDlg.DialogResult;
            if (result == DialogResult.OK) {
                password = deviceLoginDlg.Password;
                rememberPassword = deviceLoginDlg.RememberPassword;
            }
            return result;
        }

        #endregion

#endregion
#region IDevice

        public override event Quabedor.Shared.ChangeEventHandler OnChange;
        
        protected virtual void onChange(System.EventArgs e) {
            try {
                if (this.OnChange != null)
                    this.OnChange(this, e);
            } catch (Exception) { }
        }

        /// <summary>
        /// Empty until a serial number comes from the data file or the printer.
        /// </summary>
        public override string Id { get { return _repositorty.Pdi.SerialNo; } }
        public override string Model { get { return _repositorty.DeviceInfo.Model.ToString(); } }
        public override string Firmware { get { return _repositorty.DeviceInfo.Firmware.ToString(); } }
        // Fingerprint printers report no HCD version.
        public override string HCDVersion { get { return string.Empty; } }
        /// <summary>
        /// Null when there is no proxy; pending changes take priority; health text Operational or
        /// empty gives an empty status, and other text is quoted, so Paper out becomes Printer
        /// reports: 'Paper out'.
        /// </summary>
        public override string Status {
            get { 
                string status=null;
                if (this.GetPrinterObj() != null) {
                    if (this.PendingChanges) {
                        status = "This device has pending changes.";
                    } else {
                        status = this.GetPrinterObj().LastSystemHealth;
                        if (status.Equals("Operational") || status.Equals("")) {
                            status = "";
                        } else {
                            status = string.Format("Printer reports: '{0}'", status);
                        }
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// ConnectionInfo is assigned only when ChangeConnection succeeds; OnChange is then raised
        /// twice, once there and once here.
        /// </summary>
        public override void SetConnection(IConnectionInfo connection) {
            if (ChangeConnection(connection)) {
                ConnectionInfo = connection;
                this.onChange();
            }
        }

        public override IConnectionInfo CurrentConnection {
            get {
                return ConnectionInfo;
            }
        }

        public override Icons Icons {
            get {
                return _icons;
            }
        }
        public override string Name {
            get {
                return Text;
            }
        }
        /// <summary>
        /// Model, firmware and connection status, one per line.
        /// </summary>
        public override string Description {
            get {
                return string.Format("{0}\n{1}\n{2}", DeviceInfo.Model, DeviceInfo.Firmware, this.ConnectionStatusText);
            }
        }
        public override string Text {
            get { 
                string printerName = string.Empty;

                // The generated name is rebuilt on every read, and Text is read both for display
                // and for ExportFilename.
                if (Quabedor.Application.Instance.Settings.ChangePrinterName == "Yes")
                    _newPrinterName = GetPrinterName();
                else
                    _newPrinterName = "";

                if (this._userConfig.Parameters.PrinterName.ToString().Length > 0)
                    printerName = this._userConfig.Parameters.PrinterName.ToString();
                else if (this._userConfig.Parameters.BTDeviceName.ToString().Length > 0)
                    printerName = this._userConfig.Parameters.BTDeviceName.ToString();
                else if (this._repositorty.ConnectionInfo.CommType == CommType.Disconnected)
					printerName = string.Format("{0} ({1})", Model.Replace("EasyCoder ", ""), "offline");
                else if (_newPrinterName != "")
                    printerName = _newPrinterName;
                else if (this._repositorty.ConnectionInfo.CommType == CommType.Network)
                    printerName = string.Format("{0}@{1}", Model.Replace("EasyCoder ", ""), ((NetworkInfo)this._repositorty.ConnectionInfo).IPAddress.ToString());
                else if (this._repositorty.ConnectionInfo.CommType == CommType.USB) {
                    printerName = string.Format("{0}@{1}", Model.Replace("EasyCoder ", ""), ((USBInfo)this._repositorty.ConnectionInfo).WindowsPrinterName);
                }
                else if (this._repositorty.ConnectionInfo.CommType == CommType.Serial) {
                    printerName = string.Format("{0}@COM{1}", Model.Replace("EasyCoder ", ""), ((SerialInfo)this._repositorty.ConnectionInfo).CommPort.ToString());
                }

                return printerName;
            }
        }

        /// <summary>
        /// Applies the same naming rules as the rename step in Refresh without writing anything to
        /// the printer; its only side effect is filling empty prefix and suffix settings.
        /// </summary>
        private string GetPrinterName() {
            string newName = "";
            string nameTemp = "";
            string SourceString = "";
            string model = this._repositorty.Pdi.Model.Replace("EasyCoder ", "");

            if (Quabedor.Application.Instance.Settings.PrinterNamePrefix == "")
                Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";

            if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "")
                Quabedor.Application.Instance.Settings.PrinterNameSuffix = "MACBDA";

            // Fixed-text prefix: the name text is the prefix after its first five characters.
            if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text")) {
                nameTemp = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);

                if (model.StartsWith("PD") || model.StartsWith("PX") || model == "PM4i" || model == "PF2i" || model == "PF4i") {
                    if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                        SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                             this.UserConfig.Options.IsBluetoothActive          &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                            SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                }
                else if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA") {
                    if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                        SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                             this.UserConfig.Options.IsBluetoothActive          &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                            SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    if (SourceString == "" && this._repositorty.Pdi.SerialNo.Trim() != "") {
                        SourceString = this._repositorty.Pdi.SerialNo.Trim();
                    }
                }
                else if (this._repositorty.Pdi.SerialNo.Trim() != "") {
                        SourceString = this._repositorty.Pdi.SerialNo.Trim();
                }
                else if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                }
                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                         this.UserConfig.Options.IsBluetoothActive          &&
                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                }

                // Cut to 15 characters by shortening the name text, as in Refresh.
                if ((nameTemp.Length + SourceString.Length) > 15)
                    newName = nameTemp.Substring(0, 15 - SourceString.Length) + SourceString;
                else
                    newName = nameTemp + SourceString;
            }
            else {
                // Any other prefix: the name text is the model text.
                nameTemp = this._repositorty.Pdi.Model.Replace("EasyCoder ", "");

                if (model.StartsWith("PD") || model.StartsWith("PX") || model == "PM4i" || model == "PF2i" || model == "PF4i") {
                    if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                        SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                             this.UserConfig.Options.IsBluetoothActive          &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                            SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                }
                else if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA") {
                    if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                        SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                             this.UserConfig.Options.IsBluetoothActive          &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                             this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                            SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                    }
                    if (SourceString == "" && this._repositorty.Pdi.SerialNo.Trim() != "") {
                        SourceString = this._repositorty.Pdi.SerialNo.Trim();
                    }
                }
                else if (this._repositorty.Pdi.SerialNo.Trim() != "") {
                        SourceString = this._repositorty.Pdi.SerialNo.Trim();
                }
                else if (this._repositorty.Pdi.Mac.Trim() != "" && this._repositorty.Pdi.Mac.Trim().Length >= 12) {
                    SourceString = this._repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6).ToUpper();
                }
                else if (this.UserConfig.Parameters.BTDeviceAddress.Active  && 
                         this.UserConfig.Options.IsBluetoothActive          &&
                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != ""     &&
                         this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12) {

                        SourceString = this.UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6).ToUpper();
                }

                if ((nameTemp.Length + SourceString.Length) > 15)
                    newName = nameTemp.Substring(0, 15 - SourceString.Length) + SourceString;
                else
                    newName = nameTemp + SourceString;
            }

            return newName;
        }

        public override UiElementExecute Execute {
            get {
                return null;
            }
        }

        /// <summary>
        /// Builds the element list in display order: the media, serial and system subsystems are
        /// always added, the other subsystems depend on the active options, and the tools appear
        /// only for a connected, connection-preferring device or with the debug switch on; the
        /// file, font and image subsystems come last.
        /// </summary>
        public override IUiElement[] GetUiElements() {
            ArrayList aList = new ArrayList();
            aList.Add(new MediaSubsystem(this));
            aList.Add(new SerialcommSubsystem(this));
            
            // The LAN subsystem appears when the user set has LAN or the stored set has WLAN.
            if (this.UserConfig.Options.IsLanActive || this.StoredConfig.Options.IsWlanActive) {
                aList.Add(new LanSubsystem(this));
            }

            if (this.UserConfig.Options.IsWlanActive) {
                aList.Add(new WlanSubsystem(this));
            }

            if (this.UserConfig.Options.IsBluetoothActive) {
                aList.Add(new BluetoothSubsystem(this));
            }

            if (this.UserConfig.Options.IsLanActive || this.UserConfig.Options.IsWlanActive) {
                aList.Add(new MailSubsystem(this));
                aList.Add(new AlertsSubsystem(this));
                aList.Add(new AvalancheSubsystem(this));
            }

            if (this.UserConfig.Options.IsRfidActive) {
                aList.Add(new RfidSubsystem(this));
            }

            aList.Add(new SystemSubsystem(this));

            if ((PreferConnectedMode && ConnectionInfo.CommType != CommType.Disconnected) || DebugSwitches.FPReviewSwitch.Enabled) {
                aList.Add(new Tool("apply", "Apply", "Apply settings to your printer",
                        new UiElementExecute(Apply), new Icons("Apply")));

                aList.Add(new Tool("refresh", "Refresh", "Refresh setting for your printer",
                        new UiElementExecute(Refresh), new Icons("Refresh")));

                // The print-quality wizard is left out for models whose text contains PB.
                if (!(this._repositorty.Pdi.Model.Contains("PB")))
                    aList.Add(new PQWizTool(this));

                if (this.UserConfig.Options.IsWlanActive) {
                    aList.Add(new NetworkWizTool(this));
                }

                // The language wizard appears only when the printer lists its languages.
                if (this.UserConfig.Parameters.Languages.ToString().Length != 0) {
                    aList.Add(new LanguageWizTool(this));
                }

                aList.Add(new FactoryDefaultWizTool(this));
            }

            ItemHeaders headers = new ItemHeaders(new string[] { "Description" });

            FileSubsystem fs = new FileSubsystem(this);
            aList.Add(fs);

            FontSubsystem fonts = new FontSubsystem(this);
            aList.Add(fonts);

            ImageSubsystem images = new ImageSubsystem(this);
            aList.Add(images);

            return (IUiElement[])aList.ToArray(typeof(IUiElement));
        }
        /// <summary>
        /// Only the Description header has a value; any other header gives an empty string.
        /// </summary>
        public override string GetValue(string header) {
            string headerStr = header;
            switch (headerStr) {
                case "Description":
                    return this.Description;
            }
            return "";
        }
        public override ItemHeaders ItemHeaders {
            get {
                return new ItemHeaders(new string[] { "Description" });
            }
        }
        public override bool Enabled { get { return true; } }

#endregion
#region IDialog Members

        public bool CanAccept() {
            return true;
        }

        /// <summary>
        /// True only for a connection-preferring device whose proxy exists and answers CanConnect,
        /// so it talks to the printer on each call.
        /// </summary>
        public bool CanApply() {
            bool isOk = false;

            if (_repositorty.PreferConnectedMode && GetPrinterObj() != null && GetPrinterObj().CanConnect())
                isOk = true;

            return isOk;
        }

        public bool CanDiscard() {
            return true;
        }

        public void DoAccept() {
            if (CanAccept()) {
                Accept();
            } else {
                throw new ApplicationException("Accept method can not be called");
            }
        }

        /// <summary>
        /// Throws instead of applying when CanApply is false.
        /// </summary>
        public void DoApply() {
            if (CanApply()) {
                Apply();
            } else {
                throw new ApplicationException("Apply method can not be called");
            }
        }

        public void DoDiscard() {
            if (CanDiscard()) {
                Discard();
            } else {
                throw new ApplicationException("Discard method can not be called");
            }
        }

        public void OnDialogOpen() { }
        public void OnDialogClose() { }
#endregion
#region IProgressProvider Members

		/// <summary>
		/// Passed to every TimerDrivenTask, so cancelling a progress task aborts the proxy.
		/// </summary>
		public void Abort() {
			GetPrinterObj().Abort();
		}
		event ProgressProviderEventHandler _addTask;
        event ProgressProviderEventHandler _killTask;
		/// <summary>
		/// OnAddTask and OnKillTask are also subscribed to each FirmwareInstaller, so its tasks
		/// reach the same listeners.
		/// </summary>
		public event ProgressProviderEventHandler AddTask {
			add { _addTask += value; }
			remove { _addTask -= value; }
		} 
		public event ProgressProviderEventHandler KillTask {
			add { _killTask += value; }
			remove { _killTask -= value; }
		}
        protected internal void OnAddTask(object sender, ProgressProviderEventArgs e) { if (this._addTask != null) this._addTask(sender, e); }
        protected internal void OnKillTask(object sender, ProgressProviderEventArgs e) { if (this._killTask != null) this._killTask(sender, e); }
#endregion
#region INotification Members

		event MessageHandler _message;
        public event MessageHandler Message {
			add { _message += value; }
			remove { _message -= value; }
		}

        /// <summary>
        /// Raised on the calling thread, which for Update and Refresh is the worker; Update reads
        /// the handler's Result right after, so handlers must answer before they return.
        /// </summary>
        public void OnMessage(object sender, MessageEventArgs e) { if (this._message != null) this._message(sender, e); }

        event LogMessageHandler _logMessage;
        public event LogMessageHandler LogMessage {
            add { _logMessage += value; }
            remove { _logMessage -= value; }
        }

		protected void OnLogMessage(object sender, LogMessageEventArgs e) {
			if (this._logMessage != null) {
				this._logMessage(sender, e);
			}
		}
		event ShowFormHandler _showForm;
        public event ShowFormHandler ShowForm {
			add { _showForm += value; }
			remove { _showForm -= value; }
		}
        public void OnShowForm(object sender, ShowFormEventArgs e) {
            if (this._showForm != null) {
                this._showForm(sender, e);
            }
        }

#endregion
#region IFWWizard

		/// <summary>
		/// Set through FirmwareFile and passed to the installer by the firmware and bootloader
		/// workers.
		/// </summary>
		private string _firmwareFilename;
		
		private event AsyncResultEventHandler _updateFirmwareAsyncResult;

		/// <summary>
		/// Checks on the caller's thread and reports to the firmware wizard's listeners.
		/// </summary>
		public void CheckFWLogin(string username, string password) {
			CheckLogin(username, password, this.OnUpdateFirmwareAsyncResultEvent);
		}
		
		/// <summary>
		/// Always admin; the setter ignores its value.
		/// </summary>
		public string Username {
			get { return "admin"; }
			set {}
		}

		/// <summary>
		/// Reads and writes the device set's admin password, the one every login uses.
		/// </summary>
		public string Password {
			get { return _deviceConfig.Parameters.AdminPassword.ToString(); }
			set { _deviceConfig.Parameters.AdminPassword.FromString(value);}
		}

		/// <summary>
		/// A wizard-wide global chooses between bootloader and firmware upload.
		/// </summary>
		public void UpdateFirmware() {
		
			if (Quabedor.FWWizard.Globals.selectedTask == "Bootloader")
				UpdateBootloaderAsync();
			else
				UpdateFirmwareAsync();
		}

		/// <summary>
		/// Takes the worker slot or throws; the slot is freed by fwInstaller_AsyncResultEvent.
		/// </summary>
		internal void UpdateFirmwareAsync() {
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(DoFirmwareUpdate));
				_workerThread.Name = "Fingerprint Updatefirmware Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException();
			}
		}

		internal void UpdateBootloaderAsync() {
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(DoBootloaderUpdate));
				_workerThread.Name = "Fingerprint Updatebootloader Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException();
			}
		}

		/// <summary>
		/// Aborts the running worker, frees the slot and starts a reboot worker, which takes the
		/// slot just freed.
		/// </summary>
		public void AbortFirmwareUpdate() {
			if (_workerThread != null) {
				_workerThread.Abort();
				_workerThread = null;
			}
			RebootDeviceAsync();
		}
		
		internal void RebootDeviceAsync() {
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(DoDeviceReboot));
				_workerThread.Name = "Fingerprint RebootDevice Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException();
			}
		}

		/// <summary>
		/// Hands the work to a FirmwareInstaller wired to this device's progress events; the slot
		/// stays taken until the installer raises AsyncResultEvent.
		/// </summary>
		private void DoFirmwareUpdate() {
			FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
			fwInstaller.AddTask += new ProgressProviderEventHandler(OnAddTask);
			fwInstaller.KillTask += new ProgressProviderEventHandler(OnKillTask);
			fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
			fwInstaller.Flash(FirmwareFile, Username, Password, this._repositorty.Pdi.Model);
		}

		private void DoBootloaderUpdate() {
		FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
			fwInstaller.AddTask += new ProgressProviderEventHandler(OnAddTask);
			fwInstaller.KillTask += new ProgressProviderEventHandler(OnKillTask);
			fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
			fwInstaller.UploadBootloader(FirmwareFile, Username, Password, this._repositorty.Pdi.Model);
		
		}

		/// <summary>
		/// USB passes false and other connections true as the third Reboot argument; both pass 40
		/// and a final true.
		/// </summary>
		private void DoDeviceReboot() {
			FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
			fwInstaller.AddTask += new ProgressProviderEventHandler(OnAddTask);
			fwInstaller.KillTask += new ProgressProviderEventHandler(OnKillTask);
			fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
			if (this.ConnectionInfo.CommType == CommType.USB)
				fwInstaller.Reboot(Quabedor.Shared.Utilities.FirmwareInfo.enumPrinterLanguage.FP, 40, false, true);
			else
				fwInstaller.Reboot(Quabedor.Shared.Utilities.FirmwareInfo.enumPrinterLanguage.FP, 40, true, true);
		}

		public string FirmwareFile {
			set {
				_firmwareFilename = value;
			}
			get {
				return _firmwareFilename;
			}			
		}

		/// <summary>
		/// The parameter hides the FirmwareFile property. For the bootloader task the printer's
		/// bootloader date is read and, when longer than five characters and containing a 2, loses
		/// its first five characters, so a nine-character text keeps its last four. For firmware
		/// the file's full name is returned only when its platform matches the device's, and any
		/// error gives an empty string.
		/// </summary>
		public string GetFirmwareVersion(string FirmwareFile)
		{
			string fwVersion = "";

			if (Quabedor.FWWizard.Globals.selectedTask == "Bootloader")
			{
				FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
				fwVersion = fwInstaller.GetBootloaderDate();
				if (fwVersion.Length>5 && fwVersion.IndexOf('2') >= 0)
					fwVersion = fwInstaller.GetBootloaderDate().Substring(5);
			}
			else
			{
				try
				{
					Quabedor.Shared.Utilities.FirmwareInfo fwInfo = new Quabedor.Shared.Utilities.FirmwareInfo(FirmwareFile);

					if (this.DeviceInfo.GetPlatform() == "Fensanor")
					{
						if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Fensanor)
							fwVersion = fwInfo.FullName;
						else
							fwVersion = "";
					}
					else if (this.DeviceInfo.GetPlatform() == "Delta")
					{
						if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Delta)
							fwVersion = fwInfo.FullName;
						else
							fwVersion = "";
					}
					else if (this.DeviceInfo.GetPlatform() == "Carnival")
					{
						if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Carnival)
							fwVersion = fwInfo.FullName;
						else
							fwVersion = "";
					}
					else if (this.DeviceInfo.GetPlatform() == "LidoRhodes")
					{
						if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.LidoRhodes)
							fwVersion = fwInfo.FullName;
						else
							fwVersion = "";
					}
				}
				catch
				{
					fwVersion = "";
				}
			}
			return fwVersion;
		}

		/// <summary>
		/// Maps the device's platform text to the enum; any other text gives Unknown.
		/// </summary>
		public Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID PlatformID
		{
			get
			{
				if (this.DeviceInfo.GetPlatform() == "Fensanor")
					return Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Fensanor;
				else if (this.DeviceInfo.GetPlatform() == "Delta")
					return Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Delta;
				else if (this.DeviceInfo.GetPlatform() == "Carnival")
					return Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Carnival;
				else if (this.DeviceInfo.GetPlatform() == "LidoRhodes")
					return Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.LidoRhodes;
				else
					return Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Unknown;			
			}
		}


		public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent {
			add { _updateFirmwareAsyncResult += value; }
			remove { _updateFirmwareAsyncResult -= value; }
		}

		/// <summary>
		/// Invokes each subscriber separately because BeginInvoke accepts only a delegate with a
		/// single target.
		/// </summary>
		private void OnUpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e) {
			if (this._updateFirmwareAsyncResult != null) foreach (AsyncResultEventHandler handler in this._updateFirmwareAsyncResult.GetInvocationList()) handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
		}

		/// <summary>
		/// Frees the slot before passing the installer's result on, so a listener can start another
		/// operation.
		/// </summary>
		private void fwInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e) {
			_workerThread = null;
			OnUpdateFirmwareAsyncResultEvent(sender, e);
		}
#endregion
#region ILanguageWizard members

		/// <summary>
		/// Checks on the caller's thread and reports to the language wizard's listeners.
		/// </summary>
		public void CheckLanguageLogin(string username, string password) {
			CheckLogin(username, password, this.OnUpdateLanguageAsyncResultEvent);
		}

		private string _newLanguage;

		/// <summary>
		/// The last part of the working directory path, taken through FileInfo.Name.
		/// </summary>
		public string NodeID {
			get {
				FileInfo fileInfo = new FileInfo(_workingDirectory);
				return fileInfo.Name;
			}
		}

		public string CurrentLanguage {
			get { return "FP"; }
		}

		public string NewLanguage {
			set { _newLanguage = value; }
			get { return _newLanguage; }
		}

		public string[] PrintSetSupportedLanguages {
			get {
				return new string[] {"ESCP", "FP","IPL", "DaldeBex" };
			}
		}

		/// <summary>
		/// Split at commas without trimming, so a space after a comma stays in the next item.
		/// </summary>
		public string[] PrinterSupportedLanguages {
			get {
                return this.UserConfig.Parameters.Languages.ToString().Split(new char[] { ',' });
			}
		}

		public void SetLanguage() {
		    SetLanguageAsync();
		}

		internal void SetLanguageAsync() {
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(DoLanguageUpdate));
				_workerThread.Name = "Fingerprint Set Language Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException();
			}
		}

		/// <summary>
		/// Sends one request that switches user with Username and Password and then runs
		/// setlanguage with NewLanguage, each line ended by a carriage return, and after it returns
		/// reboots through FirmwareInstaller into the new language type; USB passes 30 with true
		/// and false, other connections 40 with true and true.
		/// </summary>
		private void DoLanguageUpdate() {
			Request req = new Request("run\"su -p " + Password + " " + Username + "\rrun\"setlanguage " + NewLanguage + "\r", 8000, ".*%DATAEND%");
			GetPrinterObj().Command.Execute(req);       // Will be executed synchroniosly wait for %DATAEND% max 8 Seconds
			FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
			fwInstaller.AddTask += new ProgressProviderEventHandler(OnAddTask);
			fwInstaller.KillTask += new ProgressProviderEventHandler(OnKillTask);
			fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(languageInstaller_AsyncResultEvent);
            if (_repositorty.ConnectionInfo.CommType == CommType.USB)
                fwInstaller.Reboot(Quabedor.Shared.Utilities.FirmwareInfo.LanguageType(NewLanguage), 30, true, false);
            else
			    fwInstaller.Reboot(Quabedor.Shared.Utilities.FirmwareInfo.LanguageType(NewLanguage), 40, true, true);
		}

		/// <summary>
		/// Unlike AbortFirmwareUpdate, no reboot follows.
		/// </summary>
		public void AbortSetLanguage() {
			if (_workerThread != null) {
				_workerThread.Abort();
				_workerThread = null;
			}
		}

		private event AsyncResultEventHandler _updateLanguageAsyncResult;

		public event AsyncResultEventHandler UpdateLanguageAsyncResultEvent {
			add { _updateLanguageAsyncResult += value; }
			remove { _updateLanguageAsyncResult -= value; }
		}

		private void OnUpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e) {
			if (this._updateLanguageAsyncResult != null) foreach (AsyncResultEventHandler handler in this._updateLanguageAsyncResult.GetInvocationList()) handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
		}

		private void languageInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e) {
			_workerThread = null;
			OnUpdateLanguageAsyncResultEvent(sender, e);
		}
#endregion
#region IPQWizard

		private AsyncResultEventHandler _pqWizardResult;
		public event AsyncResultEventHandler ResultEvent {
			add { _pqWizardResult += value; }
			remove { _pqWizardResult -= value; }
		}
		/// <summary>
		/// Created on first use and subscribed once, so every print-quality result reaches the
		/// ResultEvent listeners.
		/// </summary>
		private PQWizardSupport PQWizardSupportObj {
			get {
				if (_pqWizSupport == null) {
					_pqWizSupport = new PQWizardSupport(this);
					_pqWizSupport.ResultEvent += new AsyncResultEventHandler(_pqWizSupport_ResultEvent);
				}
				return _pqWizSupport;
			}
		}

		private void _pqWizSupport_ResultEvent(object sender, AsyncResultEventArgs e) {
			// Each subscriber is invoked separately, since BeginInvoke needs a single-target
			// delegate.
			if (this._pqWizardResult != null) foreach (AsyncResultEventHandler handler in this._pqWizardResult.GetInvocationList()) handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
        }

		public int LabelsInBatch1 { get { return PQWizardSupportObj.LabelsInBatch1; } }
		public int LabelsInBatch2 { get { return PQWizardSupportObj.LabelsInBatch2; } }

		/// <summary>
		/// These explicit interface members forward to the support object.
		/// </summary>
		void IPQWizard.PrintBatch1() {
			PQWizardSupportObj.PrintBatch1();
		}

		void IPQWizard.PrintBatch2(int selection) {
			PQWizardSupportObj.PrintBatch2(selection);
		}

		void IPQWizard.SetValues(int selection) {
			PQWizardSupportObj.SetValues(selection);
		}


		string[] IPQWizard.CurrentMediaSettings {
			get { return PQWizardSupportObj.CurrentMediaSettings; }
		}

		void IPQWizard.Abort() {
			PQWizardSupportObj.Abort();
		}
#endregion
#region INetworkWizard
        private AsyncResultEventHandler _networkWizardResult;
        /// <summary>
        /// The network wizard properties read and write only the user set; nothing reaches the
        /// printer until Apply.
        /// </summary>
        public string ServerCommonName1 {
            get { return this.UserConfig.Parameters.ServerCommonName1.ToString(); }
            set { this.UserConfig.Parameters.ServerCommonName1.FromString(value); }
        }
        
        /// <summary>
        /// Reads CertValidation but writes ON or OFF to both CertValidation and
        /// ValidateServerCertificate, keeping the two in step; any text other than ON reads as
        /// false.
        /// </summary>
        public bool ValidateServerCertificate {
			get 
			{ 
				bool result = false; 
				if (this.UserConfig.Parameters.CertValidation.ToString().Equals("ON")) {
					result = true;
				}

				return result;
			}
			set 
			{ 
				if (value) {
					this.UserConfig.Parameters.CertValidation.FromString("ON");
					this.UserConfig.Parameters.ValidateServerCertificate.FromString("ON");
				}
				else {
					this.UserConfig.Parameters.CertValidation.FromString("OFF");
					this.UserConfig.Parameters.ValidateServerCertificate.FromString("OFF");
				}
            }
        }
        /// <summary>
        /// Same pattern as ValidateServerCertificate, for PACValidation and ValidateServerPAC.
        /// </summary>
        public bool ValidateServerPAC
        {
            get
            {
                bool result = false;
                if (this.UserConfig.Parameters.PACValidation.ToString().Equals("ON"))
                {
                    result = true;
                }

                return result;
            }
            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.PACValidation.FromString("ON");
                    this.UserConfig.Parameters.ValidateServerPAC.FromString("ON");
                }
                else {
                    this.UserConfig.Parameters.PACValidation.FromString("OFF");
                    this.UserConfig.Parameters.ValidateServerPAC.FromString("OFF");
                }
            }
        }
        public string InnerAuthentication {
            get { return this.UserConfig.Parameters.InnerAuthentication.ToString(); }
            set { this.UserConfig.Parameters.InnerAuthentication.FromString(value); }
        }

        public string EAP_Password {
            get { return this.UserConfig.Parameters.EapPassword.ToString(); }
            set { this.UserConfig.Parameters.EapPassword.FromString(value); }
        }

        public string IPNameServer { 
            get { return this.UserConfig.Parameters.NameServer.ToString(); }
            set { this.UserConfig.Parameters.NameServer.FromString(value); }
        }

        public string Certificate {
            get { return this.UserConfig.Parameters.CertificateName.ToString(); }
            set { this.UserConfig.Parameters.CertificateName.FromString(value); }
        }

        public string ClientCertificate {
            get { return this.UserConfig.Parameters.ClientCertificateName.ToString(); }
            set { this.UserConfig.Parameters.ClientCertificateName.FromString(value); }
        }

        public string ClientKey {
            get { return this.UserConfig.Parameters.ClientKeyName.ToString(); }
            set { this.UserConfig.Parameters.ClientKeyName.FromString(value); }
        }

        public string PAC {
            get { return this.UserConfig.Parameters.PACName.ToString(); }
            set { this.UserConfig.Parameters.PACName.FromString(value); }
        }

        public string OuterName {
            get { return this.UserConfig.Parameters.OuterName.ToString(); }
            set { this.UserConfig.Parameters.OuterName.FromString(value); }
        }
         
        public event AsyncResultEventHandler WWAsyncResultEvent {
            add { _networkWizardResult += value; }
            remove { _networkWizardResult -= value; }
        }

        private void onWWAsyncResultEvent(object sender, AsyncResultEventArgs e) {
            if (this._networkWizardResult != null) foreach (AsyncResultEventHandler handler in this._networkWizardResult.GetInvocationList()) handler.BeginInvoke(sender, e, new System.AsyncCallback(ScanResultReceived), null);
        }

        public string WEPKey1 {
            get { return this.UserConfig.Parameters.Wep1.ToString(); }
            set { this.UserConfig.Parameters.Wep1.FromString(value); }
        }

        public string WEPKey2 {
            get { return this.UserConfig.Parameters.Wep2.ToString(); }
            set { this.UserConfig.Parameters.Wep2.FromString(value); }
        }
        public string WEPKey4 {
            get { return this.UserConfig.Parameters.Wep4.ToString(); }
            set { this.UserConfig.Parameters.Wep4.FromString(value); }
        }

        /// <summary>
        /// Uses Authentication when that parameter is active and AuthenticationWithoutAuto
        /// otherwise, for both reading and writing.
        /// </summary>
        public string Auth {
            get { if (this.UserConfig.Parameters.Authentication.Active) return this.UserConfig.Parameters.Authentication.ToString(); else return this.UserConfig.Parameters.AuthenticationWithoutAuto.ToString(); }
            set { if (this.UserConfig.Parameters.Authentication.Active) this.UserConfig.Parameters.Authentication.FromString(value); else this.UserConfig.Parameters.AuthenticationWithoutAuto.FromString(value); }
        }

        public string IPAddress {
            get { return this.UserConfig.Parameters.IpAddress.ToString(); }
            set { this.UserConfig.Parameters.IpAddress.FromString(value); }
        }

        public string RegionUnlockCode {
            get { return this.UserConfig.Parameters.RegionUnlockCode.ToString(); }
        }

        public string CertificatePassword {
            get { return this.UserConfig.Parameters.CertificatePassword.ToString(); }
            set { this.UserConfig.Parameters.CertificatePassword.FromString(value); }
        }

        public string ClientCertificatePassword {
            get { return this.UserConfig.Parameters.ClientCertificatePassword.ToString(); }
            set { this.UserConfig.Parameters.ClientCertificatePassword.FromString(value); }
        }

        public string ClientKeyPassword {
            get { return this.UserConfig.Parameters.ClientKeyPassword.ToString(); }
            set { this.UserConfig.Parameters.ClientKeyPassword.FromString(value); }
        }

        public string PACPassword {
            get { return this.UserConfig.Parameters.PACPassword.ToString(); }
            set { this.UserConfig.Parameters.PACPassword.FromString(value); }
        }

        public string EAP_Username {
            get { return this.UserConfig.Parameters.EapUser.ToString(); }
            set { this.UserConfig.Parameters.EapUser.FromString(value); }
        }
        public string IPDefaultRouter {
            get { return this.UserConfig.Parameters.DefaultRouter.ToString(); }
            set { this.UserConfig.Parameters.DefaultRouter.FromString(value); }
        }

        public string SetRegion {
            get { return this.UserConfig.Parameters.Region.ToString(); }
            set { this.UserConfig.Parameters.Region.FromString(value); }
        }
		
        public string CertificatePath {
            get { return this.UserConfig.Parameters.CertificatePath.ToString(); }
            set { this.UserConfig.Parameters.CertificatePath.FromString(value); }
        }

        public string ClientCertificatePath {
            get { return this.UserConfig.Parameters.ClientCertificatePath.ToString(); }
            set { this.UserConfig.Parameters.ClientCertificatePath.FromString(value); }
        }

        public string ClientKeyPath {
            get { return this.UserConfig.Parameters.ClientKeyPath.ToString(); }
            set { this.UserConfig.Parameters.ClientKeyPath.FromString(value); }
        }

        public string PACPath {
            get { return this.UserConfig.Parameters.PACPath.ToString(); }
            set { this.UserConfig.Parameters.PACPath.FromString(value); }
        }

        /// <summary>
        /// The value as decimal text; the setter throws FormatException for text that is not a
        /// number, and the action properties below behave the same way.
        /// </summary>
        public string CertValidation {
            get { return this.UserConfig.Parameters.CertValidation.Value.ToString(); }
            set { this.UserConfig.Parameters.CertValidation.Value = Int32.Parse(value); }
        }

        public string CertificateAction {
            get { return this.UserConfig.Parameters.CertificateAction.Value.ToString(); }
            set { this.UserConfig.Parameters.CertificateAction.Value = Int32.Parse(value); }
        }

        /// <summary>
        /// Update compares this text with "1" when deciding whether a client certificate is
        /// uploaded.
        /// </summary>
        public string ClientCertificateAction {
            get { return this.UserConfig.Parameters.ClientCertificateAction.Value.ToString(); }
            set { this.UserConfig.Parameters.ClientCertificateAction.Value = Int32.Parse(value); }
        }

        public string ClientKeyAction {
            get { return this.UserConfig.Parameters.ClientKeyAction.Value.ToString(); }
            set { this.UserConfig.Parameters.ClientKeyAction.Value = Int32.Parse(value); }
        }

        public string PACAction {
            get { return this.UserConfig.Parameters.PACAction.Value.ToString(); }
            set { this.UserConfig.Parameters.PACAction.Value = Int32.Parse(value); }
        }

        public string IPNetmask {
            get { return this.UserConfig.Parameters.Netmask.ToString(); }
            set { this.UserConfig.Parameters.Netmask.FromString(value); }
        }

        public string PresharedKey {
            get { return this.UserConfig.Parameters.WpaPresharedKey.ToString(); }
            set { this.UserConfig.Parameters.WpaPresharedKey.FromString(value); }
        }

        public string WPAEnable {
            get { return this.UserConfig.Parameters.WpaEnable.ToString(); }
            set { this.UserConfig.Parameters.WpaEnable.FromString(value); }
        }

        /// <summary>
        /// Available only when the parameter is active and either no CPU board revision is known or
        /// it is one of the two upgrade revisions; otherwise it reads as empty and writes are
        /// dropped.
        /// </summary>
        public string WPA2Enable {
            get { if (this.UserConfig.Parameters.Wpa2Enable.Active && ((!this.UserConfig.Parameters.CPUBoardRev.Active) ||
                                                     (this.UserConfig.Parameters.CPUBoardRev.Active &&
                                                    (   this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade ||
														this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade)))) {
                  return this.UserConfig.Parameters.Wpa2Enable.ToString(); } else { return ""; }
                }
            set { if (this.UserConfig.Parameters.Wpa2Enable.Active  && ((!this.UserConfig.Parameters.CPUBoardRev.Active) || 
                                                    (this.UserConfig.Parameters.CPUBoardRev.Active &&
                                                    (   this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade ||
														this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade))))
                  { this.UserConfig.Parameters.Wpa2Enable.FromString(value); }
                }
        }

        /// <summary>
        /// An inactive parameter reads as empty and ignores writes; Mode, Band, WPAWPA2MixedEnable
        /// and Channel follow the same pattern.
        /// </summary>
        public string AdHoc {
            get { if (this.UserConfig.Parameters.AdHoc.Active) { return this.UserConfig.Parameters.AdHoc.ToString(); } else { return ""; } }
            set { if (this.UserConfig.Parameters.AdHoc.Active) this.UserConfig.Parameters.AdHoc.FromString(value); }
        }

        public string Mode {
            get { if (this.UserConfig.Parameters.Mode.Active) { return this.UserConfig.Parameters.Mode.ToString(); } else { return ""; } }
            set { if (this.UserConfig.Parameters.Mode.Active) this.UserConfig.Parameters.Mode.FromString(value); }
        }

        public string Band {
            get { if (this.UserConfig.Parameters.Band.Active) { return this.UserConfig.Parameters.Band.ToString(); } else { return ""; } }
            set { if (this.UserConfig.Parameters.Band.Active) this.UserConfig.Parameters.Band.FromString(value); }
        }

        public string WPAWPA2MixedEnable {
            get { if (this.UserConfig.Parameters.WpaWpa2Mixed.Active) { return this.UserConfig.Parameters.WpaWpa2Mixed.ToString(); } else { return ""; } }
            set { if (this.UserConfig.Parameters.WpaWpa2Mixed.Active) this.UserConfig.Parameters.WpaWpa2Mixed.FromString(value); }
        }

        public string WepOnOff {
            get { return this.UserConfig.Parameters.WepOnOff.ToString(); }
            set { this.UserConfig.Parameters.WepOnOff.FromString(value); }
        }

        public string Channel {
            get { if (this.UserConfig.Parameters.Channel.Active) {return this.UserConfig.Parameters.Channel.ToString(); } else { return ""; } }
            set { if (this.UserConfig.Parameters.Channel.Active) this.UserConfig.Parameters.Channel.FromString(value); }
        }

        public string Region {
            get { return this.UserConfig.Parameters.Region.ToString(); }
            set { this.UserConfig.Parameters.Region.FromString(value.ToString()); }
        }

        public string Region2 {
            get { return this.UserConfig.Parameters.Region2.ToString(); }
            set { this.UserConfig.Parameters.Region2.FromString(value); }
        }

        public string Region2InPrinter {
            get { return this.UserConfig.Parameters.Region2.ToString(); }
        }

        public string EAPType {
            get { return this.UserConfig.Parameters.EapType.ToString(); }
            set { this.UserConfig.Parameters.EapType.FromString(value); }
        }

        public string ActiveWEPkey {
            get { return this.UserConfig.Parameters.WepActiveKey.ToString(); }
            set { this.UserConfig.Parameters.WepActiveKey.FromString(value); }
        }

        public string WEPKey3 {
            get { return this.UserConfig.Parameters.Wep3.ToString(); }
            set { this.UserConfig.Parameters.Wep3.FromString(value); }
        }

        public string IPSelection {
            get { return this.UserConfig.Parameters.IpSelection.ToString(); }
            set { this.UserConfig.Parameters.IpSelection.FromString(value); }
        }

        /// <summary>
        /// Reads as empty when inactive, but the setter writes in either case.
        /// </summary>
        public string IPv6Selection {
            get { 
                if (this.UserConfig.Parameters.Ipv6Selection.Active)
                    return this.UserConfig.Parameters.Ipv6Selection.ToString();
                else
                    return string.Empty;
            }
            set { this.UserConfig.Parameters.Ipv6Selection.FromString(value); }
        }

        public string IPv6Address {
            get { return this.UserConfig.Parameters.Ipv6Address.ToString(); }
            set { this.UserConfig.Parameters.Ipv6Address.FromString(value); }
        }

        public string IPv6NameServer {
            get { return this.UserConfig.Parameters.Ipv6NameServer.ToString(); }
            set { this.UserConfig.Parameters.Ipv6NameServer.FromString(value); }
        }

        public string ServerCommonName2 {
            get { return this.UserConfig.Parameters.ServerCommonName2.ToString(); }
            set { this.UserConfig.Parameters.ServerCommonName2.FromString(value); }
        }

        public string SSID {
            get { return this.UserConfig.Parameters.Ssid.ToString(); }
            set { this.UserConfig.Parameters.Ssid.FromString(value); }
        }

        public void ChangeConnectionToSerial() {

        }

        public void ChangeConnectionToNetwork() {

        }

        /// <summary>
        /// The error text includes the parameter's own description as the hint for valid input.
        /// </summary>
        public void ValidatePresharedKey(string key) {
            if (!this.UserConfig.Parameters.WpaPresharedKey.IsValid(key))
                throw new ApplicationException("Invalid input for preshared key.\n" + this.UserConfig.Parameters.WpaPresharedKey.Description);
        }

        public bool IsWireless {
            get {
                return this.UserConfig.Options.IsWlanActive;
            }
        }

        public bool IsBluetooth {
            get {
                return this.UserConfig.Options.IsBluetoothActive;
            }
        }

        /// <summary>
        /// False when the stored admin password is accepted or the session is already admin, true
        /// when the wizard has to ask for a login; every read talks to the printer.
        /// </summary>
        public bool UseNetworkLogin {
            get { bool use = true;
                  if (GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString())) {
                        use = false;
                  }
                   else
                       if (GetPrinterObj().IsAdmin())
                        use = false;

                return use;
            }
        }

        public void ValidateSSID(string ssid) {
            if (!this.UserConfig.Parameters.Ssid.IsValid(ssid))
                throw new ApplicationException("Invalid input for SSID.\n" + this.UserConfig.Parameters.Ssid.Description);
        }

        /// <summary>
        /// All four WEP keys are checked against the rules of the first key parameter.
        /// </summary>
        public void ValidateWepKey(string key) {
            if (!this.UserConfig.Parameters.Wep1.IsValid(key))
                throw new ApplicationException("Invalid input for WEP key.\n" + this.UserConfig.Parameters.Wep1.Description);
        }

        /// <summary>
        /// Starts the worker with the wizard's handler, so results go to WWAsyncResultEvent
        /// listeners, and skips the network-type confirmation that Apply(object) shows.
        /// </summary>
        void INetworkWizard.Apply() {
            this.UpdateAsync(this.onWWAsyncResultEvent);
        }

        public void CheckNWLogin(string username, string password) {
            this.CheckLogin(username, password, this.onWWAsyncResultEvent);
        }

        /// <summary>
        /// These properties give the user set's name parameter, or an empty string when that
        /// parameter is inactive.
        /// </summary>
        public string CertificateInPrinter {
            get
            {
                if (this.UserConfig.Parameters.CertificateName.Active) 
                    return this.UserConfig.Parameters.CertificateName.ToString();
                else 
                    return string.Empty;
            }
        }

        public string ClientCertificateInPrinter {
            get 
            {
                if (this.UserConfig.Parameters.ClientCertificateName.Active)
                    return this.UserConfig.Parameters.ClientCertificateName.ToString();
                else
                    return string.Empty;
            }
        }

        public string ClientKeyInPrinter {
            get 
            {
                if (this.UserConfig.Parameters.ClientKeyName.Active)
                    return this.UserConfig.Parameters.ClientKeyName.ToString();
                else
                    return string.Empty;
            }
        }

        public string PACInPrinter {
            get {
                if (this.UserConfig.Parameters.PACName.Active)
                    return this.UserConfig.Parameters.PACName.ToString();
                else
                    return string.Empty;
            }
        }

        public string CPUBoardRev
        {
            get {
                if (this.UserConfig.Parameters.CPUBoardRev.Active)
                    return this.UserConfig.Parameters.CPUBoardRev.ToString();
                else
                    return string.Empty;
            }
            set { }
        }
        
        /// <summary>
        /// EAP-FAST counts as supported only when both the PAC name and PAC validation parameters
        /// are active.
        /// </summary>
        public bool SupportEAPFAST
        {
            get 
            {
                bool result = false;
                if (this.UserConfig.Parameters.PACName.Active && this.UserConfig.Parameters.PACValidation.Active)
                {
                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// EAP-TLS counts as supported only when both the client certificate and client key name
        /// parameters are active.
        /// </summary>
        public bool SupportEAPTLS
        {
            get
            {
                bool result = false;
                if (this.UserConfig.Parameters.ClientCertificateName.Active && this.UserConfig.Parameters.ClientKeyName.Active)
                {
                    result = true;
                }

                return result;
            }
        }

        public string NetworkType
        {
            get {
                if (this.UserConfig.Parameters.NetworkType.Active)
                    return this.UserConfig.Parameters.NetworkType.ToString();
                else
                    return string.Empty;
            }
            set { }
        }

        public string LastNetworkType
        {
            get {
                if (this.UserConfig.Parameters.LastNetworkType.Active)
                    return this.UserConfig.Parameters.LastNetworkType.ToString();
                else
                    return string.Empty;
            }
            set { }
        }

        /// <summary>
        /// True selects the Default certificate action and false selects Current.
        /// </summary>
        public bool UseDefaultCertificate
        {
            get { return this.UserConfig.Parameters.CertificateAction.Value == (int)ParameterCertificateAction.Default; }
            set { if (value)
                    this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Default;
                  else
                      this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Current;
                }
        }

        public bool UseCurrentCertificate
        {
            get { return this.UserConfig.Parameters.CertificateAction.Value == (int)ParameterCertificateAction.Current; }
            set
            {
                if (value)
                    this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Current;
                else
                    this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Current;
            }
        }

        public bool UseCurrentPAC
        {
            get { return this.UserConfig.Parameters.PACAction.Value == (int)ParameterPACAction.Current; }
            set
            {
                if (value)
                    this.UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Current;
                else
                    this.UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Current;
            }
        }

        /// <summary>
        /// True selects Upload and false Current; Update adds a certificate step only for Upload
        /// with a path set.
        /// </summary>
        public bool InstallNewCertificate
        {
            get { return this.UserConfig.Parameters.CertificateAction.Value == (int)ParameterCertificateAction.Upload; }
            set { if (value)
                    this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Upload;
                  else
                      this.UserConfig.Parameters.CertificateAction.Value = (int)ParameterCertificateAction.Current;
                }
        }

        /// <summary>
        /// True selects the Upload PAC action and false Current; Update adds a PAC step only for
        /// Upload with a path set.
        /// </summary>
        public bool InstallNewPAC
        {
            get { return this.UserConfig.Parameters.PACAction.Value == (int)ParameterPACAction.Upload; }
            set
            {
                if (value)
                    this.UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Upload;
                else
                    this.UserConfig.Parameters.PACAction.Value = (int)ParameterPACAction.Current;
            }
        }

#endregion
#region IDataExchange Members

		/// <summary>
		/// Reads the whole file; a disconnected device loads it into the repository as a whole,
		/// while a connected one imports only parameters into the stored set, passing the
		/// ImportIPOption setting, or NotImport when it is empty. In both cases the file is saved,
		/// the user set recopied and the device set's admin password taken from it.
		/// </summary>
		public void Import(string path) {
            System.IO.StreamReader file = new System.IO.StreamReader(path);
            string support = file.ReadToEnd();
			file.Close();
			if (this._repositorty.ConnectionInfo.CommType == CommType.Disconnected) {
				this._repositorty.LoadXml(support);
			} else {
			    string importOption = Quabedor.Application.Instance.Settings.ImportIPOption;
			    if (importOption == "")
			        importOption = "NotImport";
                this.StoredConfig.Parameters.ImportXml(support, false, importOption);
			}
            _repositorty.WriteXMLfile(this.DataFilename);
            UserConfig.CopyData(StoredConfig, false);
            this.DeviceConfig.Parameters.AdminPassword.FromString(UserConfig.Parameters.AdminPassword.ToString());
            this.onChange();
        }

		public bool CanExport() {
			return true;
		}

		public bool CanImport(string path) {
			return true;
		}

		/// <summary>
		/// Writes the repository to ExportFilename, which depends on Text at this moment, and
		/// returns that path.
		/// </summary>
		public string Export() {
			string exportedFilename = ExportFilename;
            _repositorty.WriteXMLfile(exportedFilename);
			return exportedFilename;
		}
#endregion
#region IFactoryDefaultWizard Members

        /// <summary>
        /// Kept from CheckFactoryDefaultLogin and put into the su commands of the factory-default
        /// script; it is the password typed in the wizard, not the device set's.
        /// </summary>
        private string _tempAdminPassword;
        /// <summary>
        /// Set through the write-only KeepConnectionRelatedSettings before SetFactoryDefault;
        /// decides whether the script also rebuilds communication settings.
        /// </summary>
        private bool _keepConnectionRelatedSettings;

        /// <summary>
        /// The password is stored before it is checked, so it is kept even when the check fails.
        /// </summary>
        public void CheckFactoryDefaultLogin(string username, string password)
        {
            this._tempAdminPassword = password;
            this.CheckLogin(username, password, this.onFactoryDefaultWizardResultEvent);
        }

        private event AsyncResultEventHandler _factoryDefaultWizardResult;

        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent
        {
            add { _factoryDefaultWizardResult += value; }
            remove { _factoryDefaultWizardResult -= value; }
        }

        private void onFactoryDefaultWizardResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this._factoryDefaultWizardResult != null) foreach (AsyncResultEventHandler handler in this._factoryDefaultWizardResult.GetInvocationList()) handler.BeginInvoke(sender, e, new System.AsyncCallback(ScanResultReceived), null);
        }

        /// <summary>
        /// The result handler is set only when the thread slot is free, so a rejected call leaves
        /// the handler of any operation already running.
        /// </summary>
        public void SetFactoryDefault()
        {
            if (_workerThread == null) {
                this._currentAsyncResultHandler = this.onFactoryDefaultWizardResultEvent;
                _workerThread = new Thread(new ThreadStart(RunAsync_SetFactoryDefault));
                _workerThread.Name = "Fingerprint SetFactoryDefault Thread";
                _workerThread.Start();
            } else {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the factory-default sequence on the caller's thread with the given handler; the
        /// finally still clears _workerThread.
        /// </summary>
        internal void RunAsync_SetFactoryDefault(AsyncResultEventHandler resultHandler) {
            _currentAsyncResultHandler = resultHandler;
            RunAsync_SetFactoryDefault();
        }
        
        /// <summary>
        /// Builds one printer script, sends it in a single request, runs Accept whatever the send
        /// did, then waits for the progress task to reach 100 percent before freeing the slot and
        /// reporting.
        /// </summary>
        private void RunAsync_SetFactoryDefault()
        {
            bool isOk = true;
            Exception err = null;
            int stdio = -1;

            // 30 is the task's duration value, and the method waits for the task to finish before
            // it reports.
            TimerDrivenTask task = new TimerDrivenTask("Setting Factory defaults", 30, new Shared.Progress.Task.AbortDelegate(Abort));
            OnAddTask(this, new ProgressProviderEventArgs(task));
            try {
                task.Started = true;
                bool wasPortOpen = false;
                try {
                    wasPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!wasPortOpen)
                        this.GetPrinterObj().Command.PortOpen();

                    System.Text.StringBuilder requestBuilder = new System.Text.StringBuilder();
                    // The script switches verbose output off and backs up AUTOEXEC.BAT to tmp:
                    // before FORMAT on c:, then after the format copies that backup to
                    // c:AUTOEXEC.BAT.BAK.
                    requestBuilder.Append("VERBOFF\r");
                    requestBuilder.Append("COPY\"c:AUTOEXEC.BAT\",\"tmp:AUTOEXEC.BAT.BAK\"\r");

                    // Without keeping connection settings the format runs after switching to admin
                    // with the wizard password, then the script returns to user; when keeping them
                    // it runs as user, and admin is taken only for the network SETUP lines.
                    if (!this._keepConnectionRelatedSettings)
                        requestBuilder.Append(String.Format("RUN\"su -p {0} admin\"\r", this._tempAdminPassword));
                    else
                        requestBuilder.Append("RUN\"su user\"\r");

                    requestBuilder.Append("FORMAT\"c:\",A\r");

                    if (!this._keepConnectionRelatedSettings)
                        requestBuilder.Append("RUN\"su user\"\r");

                    requestBuilder.Append("COPY\"tmp:AUTOEXEC.BAT.BAK\",\"c:AUTOEXEC.BAT.BAK\"\r");
                    // Writes a new AUTOEXEC.BAT through file #92 whose lines read four characters
                    // from STDIO, when it is not empty, and pass their value to SETSTDIO, run and
                    // delete PRESERVECOMM.PRG when settings are kept, delete themselves, copy the
                    // backup back as AUTOEXEC.BAT and run displayname.
                    requestBuilder.Append("OPEN\"c:AUTOEXEC.BAT\" FOR OUTPUT AS #92\r");
                    requestBuilder.Append("PRINT#92,\"VERBOFF\"\r");
                    requestBuilder.Append("PRINT#92,\"ERROR 0\"\r");
                    requestBuilder.Append("PRINT#92,\"OPEN\"+CHR$(34)+\"STDIO\"+CHR$(34)+\"FOR INPUT AS#1\"\r");
                    requestBuilder.Append("PRINT#92,\"IF LOF(1)>0 THEN SETSTDIO VAL(INPUT$(4,1))\"\r");
                    requestBuilder.Append("PRINT#92,\"CLOSE 1\"\r");
                    if (this._keepConnectionRelatedSettings) {
                        requestBuilder.Append("PRINT#92,\"run\"+CHR$(34)+\"c:PRESERVECOMM.PRG\"\r");
                        requestBuilder.Append("PRINT#92,\"KILL\"+CHR$(34)+\"c:PRESERVECOMM.PRG\"\r");
                    }
                    requestBuilder.Append("PRINT#92,\"KILL\"+CHR$(34)+\"c:AUTOEXEC.BAT\"\r");
                    requestBuilder.Append("PRINT#92,\"COPY\"+CHR$(34)+\"c:AUTOEXEC.BAT.BAK\"+CHR$(34)+\",\"+CHR$(34)+\"c:AUTOEXEC.BAT\"\r");
                    requestBuilder.Append("PRINT#92,\"run\"+CHR$(34)+\"displayname -c > console:\"\r");
                    requestBuilder.Append("PRINT#92,\"VERBON\"\r");
                    requestBuilder.Append("CLOSE\r");

                    // Only when connection settings are kept does the script start a new program
                    // with NEW and IMMEDIATE OFF, add SETUP lines for the channel in use, then
                    // IMMEDIATE ON and save it as PRESERVECOMM.PRG, the program the new
                    // AUTOEXEC.BAT runs and deletes.
                    if (this._keepConnectionRelatedSettings) {

                    requestBuilder.Append("NEW\r");

                    requestBuilder.Append("IMMEDIATE OFF\r");

                    // The channel in use is read from the printer while the script is built,
                    // before it is sent.
                    stdio = this.GetPrinterObj().CurStdio();

                    // Channels 1, 2, 3, 7 and 8 get eight SER-COM SETUP lines copied from the user
                    // set; 7 and 8 are renamed to UART 4 and 5, so channel 7 reads Baudrate4 and
                    // writes SER-COM,UART4,BAUDRATE. Channel 5 writes network settings, and any
                    // other channel adds nothing.
                    switch (stdio) {
                        case 1:
                        case 2:
                        case 3:
                        case 7:
                        case 8:
                            stdio = stdio == 7 ? 4 : stdio; // Refer to UART# 4
                            stdio = stdio == 8 ? 5 : stdio; // Refer to UART# 5
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},BAUDRATE,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("Baudrate{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},CHAR LENGTH,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("Databits{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},PARITY,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("Parity{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},STOPBITS,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("Stopbits{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,RTS/CTS,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("RtsCtsHandshake{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,ENQ/ACK,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("EnqAckHandshake{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA TO HOST,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("XonXoffHandshakeToHost{0}", stdio.ToString())).ToString()));
                            requestBuilder.Append(String.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA FROM HOST,{1}\"\r", stdio.ToString(), this.UserConfig.Parameters.GetParameterByName(String.Format("XonXoffHandshakeFromHost{0}", stdio.ToString())).ToString()));
                            break;
                        // Channel 5 writes network settings as admin: a manual IPv4 address,
                        // netmask and router only when the address is set and the selection is
                        // MANUAL, and a manual IPv6 address only when that selection is active and
                        // MANUAL.
                        case 5:
                            requestBuilder.Append(String.Format("SOUND 10000,300\r"));
                            requestBuilder.Append(String.Format("run\"su -p {0} admin\"\r", this._tempAdminPassword));
                            if ((!this.UserConfig.Parameters.IpAddress.ToString().Equals("")) && (this.UserConfig.Parameters.IpSelection.ToString().ToUpper() == "MANUAL")) {
                                requestBuilder.Append(String.Format("SETUP\"NETWORK,IP SELECTION,MANUAL\"\r"));
                                requestBuilder.Append(String.Format("SETUP\"NETWORK,IP ADDRESS,{0}\"\r", this.UserConfig.Parameters.IpAddress.ToString()));
                                requestBuilder.Append(String.Format("SETUP\"NETWORK,NETMASK,{0}\"\r", this.UserConfig.Parameters.Netmask.ToString()));
                                requestBuilder.Append(String.Format("SETUP\"NETWORK,DEFAULT ROUTER,{0}\"\r", this.UserConfig.Parameters.DefaultRouter.ToString()));
                            }

                            if (this.UserConfig.Parameters.Ipv6Selection.Active && this.UserConfig.Parameters.Ipv6Selection.ToString().ToUpper() == "MANUAL") {
                                    requestBuilder.Append(String.Format("SETUP\"NETWORK,IPV6 SELECTION,MANUAL\"\r"));
                                    requestBuilder.Append(String.Format("SETUP\"NETWORK,IPV6 ADDRESS,{0}\"\r", this.UserConfig.Parameters.Ipv6Address.ToString()));
                            }

                            requestBuilder.Append(String.Format("run\"su user\"\r"));
                            break;
                        default:
                            break;
                    }
                    requestBuilder.Append("IMMEDIATE ON\r");
                    requestBuilder.Append("SAVE\"PRESERVECOMM.PRG\",P\r");
                }

                    // When settings are kept on a network connection to an upgrade board with a
                    // manual IPv4 address and an active Ethernet network type, the script also
                    // sets the network type to Ethernet as admin.
                    if (this._keepConnectionRelatedSettings && // Keep connection related parameters
                        this._repositorty.ConnectionInfo.CommType == CommType.Network &&
                        (!this.UserConfig.Parameters.IpAddress.ToString().Equals("")) && this.UserConfig.Parameters.IpSelection.ToString().ToUpper() == "MANUAL" &&
                        this.UserConfig.Parameters.CPUBoardRev.Active && (this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.FensanorUpgrade || this.UserConfig.Parameters.CPUBoardRev.Value == (int)CPUBoardRevParameter.enumedValueList.DeltaUpgrade) &&
                        this.UserConfig.Parameters.NetworkType.Active && this.UserConfig.Parameters.NetworkType.ToString() == "Ethernet") {

                        requestBuilder.Append(String.Format("RUN\"su -p {0} admin\"\r", this._tempAdminPassword));
                        requestBuilder.Append(String.Format("SETUP\"NETWORK,NETWORK TYPE,Ethernet\"\r"));
                        requestBuilder.Append(String.Format("RUN\"su user\"\r"));
                    }

                    // The script ends with REBOOT in every case.
                    requestBuilder.Append("REBOOT\r");

                    Request request = null;

                    // Only USB requests pass a reply pattern; other connections send the same text
                    // without one.
                    if (this.ConnectionInfo.CommType == CommType.USB)
                        request = new Request(requestBuilder.ToString(), true, ".*CMD");
                    else
                        request = new Request(requestBuilder.ToString(), true);

                    this.GetPrinterObj().Command.Execute(request);
                }
                catch (Exception sendEx) {
                    isOk = false;
                    err = sendEx;
                }
                finally {
                    // Only a port this method opened is closed, after a two-second pause.
                    if (!wasPortOpen) {
                        Thread.Sleep(2000);
                        this.GetPrinterObj().Command.PortClose();
                    }
                    // Accept saves any local changes no matter whether the script was sent. Errors
                    // from sending are reported as a failure.
                    this.Accept();
                }

                // Polls every 100 ms until the task reports 100 percent, so the result comes after
                // the task's duration has run out; the printer itself is not checked.
                while (task.PercentageCompleted < 100)
                {
                    System.Threading.Thread.Sleep(100);
                }
                task.Completed = true;
            }
            catch (Exception e) {
                isOk = false;
                err = e;
            }
            finally {
                // Freed before the task is killed and the result sent, so the wizard can start its
                // next step at once.
                _workerThread = null;
                this.OnKillTask(this, new ProgressProviderEventArgs(task));
                if (this._currentAsyncResultHandler != null) {
                    this._currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(isOk, err), new AsyncCallback(ScanResultReceived), null);
                    this._currentAsyncResultHandler = null;
                }
            }
        }

        /// <summary>
        /// Write-only; SetFactoryDefault reads the field when it builds the script.
        /// </summary>
        public bool KeepConnectionRelatedSettings
        {
            set {
                this._keepConnectionRelatedSettings = value;
            }
        }
#endregion
    }
}
