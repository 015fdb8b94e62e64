/*
 * Represents one ESC/P printer for the configuration UI and keeps three configuration sets: a
 * stored set persisted to the per-device data file, a user set that the UI and wizards edit, and a
 * device set filled from what is read from the printer. Accept, Discard, Import and Export move
 * data between the user set, the stored set and the file. Update, Refresh, the login checks, the
 * factory-default routine and the firmware and language wizards talk to the printer through a
 * lazily created Proxy.Printer. Background operations share the single _workerThread slot, and the
 * *Async starters throw MultipleThreadDeviceException while it is occupied. Progress goes out
 * through AddTask and KillTask, prompts and errors through Message and ShowForm, and results
 * through AsyncResultEventHandler delegates started with BeginInvoke.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Exceptions;
using PhysicalDeviceInfo = Quabedor.Fingerprint.Core.PhysicalDeviceInfo;
using Quabedor.ESCP.Core.Configuration;
using System.Collections;
using System.Threading;
using System.IO;
using Quabedor.Shared.Progress;
using Quabedor.Shared;
using System.Reflection;
using Quabedor.Shared.Async;
using System.Windows.Forms;
using Quabedor.Shared.Utilities;

namespace Quabedor.ESCP.Core.Device
{
    /// <summary>
    /// Abstract base for ESC/P devices: a derived class supplies IconName, CreateOptionSet,
    /// CreateConfigSet and GetDeviceAssembly, and may replace PrinterObjFactory and Init. Init is
    /// called from the base constructors, so the overrides of IconName and CreateConfigSet run
    /// before the derived constructor body and must not depend on anything that body sets up.
    /// </summary>
    public abstract class ESCPDevice :DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, INetworkWizard, IFWWizard, IDataExchange,IFactoryDefaultWizard
    {
        /// <summary>
        /// File name of the per-device data file. DataFilename combines it with the working
        /// directory, so each device instance needs its own directory, or two devices would write
        /// the same file.
        /// </summary>
        protected const string deviceDataFilename = "deviceData.xml";

        /// <summary>
        /// Lower-case extensions compared with the last three characters of ClientKeyPath in
        /// Update. A client key with either ending gets no extra progress entry: "client.P12"
        /// lowercases to "p12" and is skipped.
        /// </summary>
        private const string PFX_FILE_EXTENSION = "pfx";
        private const string P12_FILE_EXTENSION = "p12";

        /// <summary>
        /// Directory owned by this device instance; DataFilename, ExportFilename and NodeID are all
        /// derived from it.
        /// </summary>
        protected string _workingDirectory;
        /// <summary>
        /// The three sets built in Init. _storedConfig is the repository's Configset and is what
        /// gets persisted. _userConfig holds the values the UI edits. _deviceConfig receives values
        /// read back from the printer and is compared with _userConfig to decide PendingChanges,
        /// and whether a refresh overwrites the user's values.
        /// </summary>
        protected Configset _userConfig;
        protected Configset _storedConfig;
        protected Configset _deviceConfig;
        protected Quabedor.Shared.Icons _icons;
        /// <summary>
        /// Created on demand by GetPrinterObj and dropped by ChangeConnection when switching to
        /// Disconnected. Most printer-facing code goes through GetPrinterObj so that a missing
        /// instance is built for Network, Serial or USB connections.
        /// </summary>
        protected Proxy.Printer _printer;
        /// <summary>
        /// Holds the physical device info (Pdi), the connection info, the stored set and the
        /// PreferConnectedMode, PendingChanges and Dirty state. LoadXmlFile, LoadXml and
        /// WriteXMLfile move it to and from files.
        /// </summary>
        protected Repository _repositorty = null;
        /// <summary>
        /// Worker slot shared by every background operation: login check, update, refresh,
        /// firmware, bootloader, language and factory default. Each starter refuses to start
        /// another thread while this is non-null. The worker bodies, the installer result handlers
        /// or the abort methods set it back to null.
        /// </summary>
        internal Thread _workerThread = null;
        /// <summary>
        /// Result callback for the running operation. The worker reads it in its finally block,
        /// starts it with BeginInvoke and resets it to null so a later operation does not reuse it.
        /// When it is null, Update and Refresh show errors through OnMessage instead.
        /// </summary>
        protected AsyncResultEventHandler _currentAsyncResultHandler = null;

        /// <summary>
        /// Credentials handed to the parameterless CheckLogin, which must take no arguments to
        /// serve as a ThreadStart target.
        /// </summary>
        private string _checkLoginUsername;
        private string _checkLoginPassword;

        public abstract string IconName
        {
            get;
        }
        protected abstract Configuration.Option.OptionSetBase CreateOptionSet();
        /// <summary>
        /// Called from Init once each with the keys "stored", "user" and "device" to build the
        /// three configuration sets.
        /// </summary>
        protected abstract Configset CreateConfigSet(string key);
        protected abstract Assembly GetDeviceAssembly();

        /// <summary>
        /// Name last computed from the application's naming prefix and suffix. The Text getter
        /// recomputes it on every read when ChangePrinterName is "Yes". Refresh sets it after a
        /// rename or clears it otherwise.
        /// </summary>
        private string _newPrinterName = "";
        /// <summary>
        /// One-shot request for Refresh to build a new printer name and write it to the printer.
        /// Only the connecting constructor can set it to true; Refresh clears it after renaming,
        /// and Refresh(object) clears it before starting.
        /// </summary>
        private bool _updatePrinterName = false;

        /// <summary>
        /// Builds a device without connection info. Init creates the repository and the
        /// configuration sets first, and only afterwards is the device info attached, so Init
        /// cannot rely on _repositorty.DeviceInfo.
        /// </summary>
        public ESCPDevice(string workingDirectory, Shared.IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
            _workingDirectory = workingDirectory;
            Init();

            _repositorty.DeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Builds a device bound to a connection. After Init, if the repository prefers connected
        /// mode and the connection is not Disconnected, it probes the printer and, when it answers,
        /// starts a background refresh with no handler, so refresh errors later appear through
        /// OnMessage. Exceptions from the probe or the start, including
        /// MultipleThreadDeviceException, are swallowed, so construction completes even for an
        /// unreachable printer.
        /// </summary>
        public ESCPDevice(string workingDirectory, Shared.IDeviceInfo deviceInfo, Shared.IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
            _workingDirectory = workingDirectory;
            Init();

            _repositorty.DeviceInfo = deviceInfo;
            _repositorty.ConnectionInfo = connectionInfo;
            if (_repositorty.PreferConnectedMode && _repositorty.ConnectionInfo.CommType!=CommType.Disconnected)
            {
                try
                {
                    if (this.GetPrinterObj().CanConnect()==true)
                    {
                        Thread.Sleep(1000);//the updatePrinterName() after refreshAsync() required longer time than 1000ms
                        // The rename is requested only from here, driven by the ChangePrinterName
                        // application setting; the refresh started two steps later consumes the
                        // flag.
                        if (Quabedor.Application.Instance.Settings.ChangePrinterName == "Yes")
                        {
                            _updatePrinterName = true;
                        }
                        else
                        {
                            _updatePrinterName = false;
                        }
                        RefreshAsync(null);
                    }
                }
                catch (Exception )
                {
                    //swallow
                }
            }
        }

        #region Dispose pattern

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer, which would otherwise call Dispose(false) later for an
            // object already cleaned up.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Releases the repository, the three configuration sets and the printer proxy, setting
        /// each field to null after disposing it. The disposed flag is checked first, so a second
        /// call does nothing. The flag is set outside the if, so Dispose(false) from the finalizer
        /// also marks the object as done without touching managed members.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_repositorty != null)
                    {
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
                        // The worker thread is stopped before the printer proxy it may be using
                        // is disposed.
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

        ~ESCPDevice()
        {
            // The finalizer passes false, so managed members are not touched from the finalizer
            // thread.
            Dispose(false);
        }

        #endregion

        protected virtual void Init()
        {
            // The icons come from the derived class's IconName override, which runs here during
            // base construction.
            _icons = new Icons(IconName);
            // The repository starts with all-empty physical device info. Update and Refresh accept
            // whichever printer answers while the stored serial number is empty, and adopt its
            // identity.
            _repositorty = new Repository();
            _repositorty.Pdi = new PhysicalDeviceInfo("", "", "", "");

            //1 _storedConfig
            _storedConfig = CreateConfigSet("stored");
            _repositorty.Configset = _storedConfig;

            // Without a data file (a new device) the stored set keeps the defaults from
            // CreateConfigSet. With one, the repository is loaded and the set's changed flags are
            // cleared, so loaded values do not count as edits.
            if (File.Exists(DataFilename))
            {
                _repositorty.LoadXmlFile(DataFilename);
                _repositorty.Configset.ResetChangedStatus();

            }

            //2 _userConfig
            _userConfig = this.CreateConfigSet("user");
            _userConfig.Change += new Configuration.ChangeEventHandler(_userConfig_Change);
            // The user set starts as a copy of the stored set and is then marked unchanged.
            // UserConfig.Changed therefore reflects only later edits, which Accept relies on.
            UserConfig.CopyData(StoredConfig, false);

            UserConfig.ResetChangedStatus();

            //3 _deviceConfig
            _deviceConfig = this.CreateConfigSet("device");
            // Only the admin password is seeded into the device set, copied from the user set. The
            // first login attempt in Update, Refresh or SendTestMail uses the saved password
            // before any dialog is shown.
            DeviceConfig.Parameters.AdminPassword.FromString(UserConfig.Parameters.AdminPassword.ToString());
            DeviceConfig.ResetChangedStatus();
        }

        public string DataFilename
        {
            get
            {
                return Path.Combine(_workingDirectory, deviceDataFilename);
            }
        }

        public string ExportFilename
        {
            get
            {
                // Export file named after Text, so the file name follows the displayed device
                // name. A serial device shown as "<model>@COM3" exports to "<model>@COM3.xml" in
                // the working directory.
                return Path.Combine(_workingDirectory, Text + ".xml");
            }
        }

        /// <summary>
        /// Parses the first dotted number found in Firmware into a Version, with missing build and
        /// revision parts set to 0. A firmware text containing "7.3.1" gives major 7, minor 3,
        /// build 3 and revision 0, that is 7.3.1.0. A text without any "n.n" sequence gives
        /// 0.0.0.0.
        /// </summary>
        public Version FirmwareVersion
        {
            get
            {
                Match m;
                // Build and revision are alternation groups with an empty branch, so their Success
                // flags tell whether those parts were present.
                m = Regex.Match(Firmware, @"(?<major>\d+)\.(?<minor>\d+)(\.(?<build>\d+)|)(\.(?<revision>\d+)|)");
                if (m.Success)
                {
                    int build = 0;
                    if (m.Groups["build"].Success)
                    {
                        build = int.Parse(m.Groups["build"].ToString());
                    }
                    int revision = 0;
                    if (m.Groups["revision"].Success)
                    {
                        revision = int.Parse(m.Groups["revision"].ToString());
                    }
                    return new Version(
                                       int.Parse(m.Groups["major"].ToString()),
                                       int.Parse(m.Groups["minor"].ToString()),
                                       build,
                                       revision
                        );
                }
                else
                {
                    return new Version("0.0.0.0");
                }
            }
        }

        /// <summary>
        /// Kept in the repository. It gates the constructor's automatic refresh, CanApply, and
        /// whether GetUiElements offers the Apply, Refresh and wizard tools.
        /// </summary>
        public bool PreferConnectedMode
        {
            get
            {
                return _repositorty.PreferConnectedMode;
            }
            set
            {
                _repositorty.PreferConnectedMode = value;
            }
        }

        /// <summary>
        /// Repository state, not a configuration parameter. Accept raises it when the stored and
        /// user sets differ, Discard sets it from comparing the user and device sets, Update sets
        /// it to the inverse of success, and a successful Refresh clears it. Status reports it
        /// before anything else.
        /// </summary>
        public bool PendingChanges
        {
            get
            {
                return _repositorty.PendingChanges;
            }
            set
            {
                _repositorty.PendingChanges = value;
            }
        }

        /// <summary>
        /// The connection information used for the current communication channel
        /// </summary>
        public IConnectionInfo ConnectionInfo
        {
            get
            {
                return _repositorty.ConnectionInfo;
            }
            set
            {
                _repositorty.ConnectionInfo = value;
            }
        }

        // Create the right type of printer object.
        protected virtual Proxy.Printer PrinterObjFactory(IConnectionInfo connectionInfo)
        {
            return new Proxy.Printer(connectionInfo);
        }
 
        /// <summary>
        /// Returns the cached proxy, creating it through PrinterObjFactory on first use when the
        /// connection is Network, Serial or USB. For a Disconnected connection no proxy is created,
        /// and the result is null unless one already exists. Callers that dereference the result
        /// therefore assume a live connection type.
        /// </summary>
        internal Proxy.Printer GetPrinterObj()
        {
            if (_printer == null)
            {
                if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                {
                    _printer = this.PrinterObjFactory(_repositorty.ConnectionInfo);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                {
                    _printer = PrinterObjFactory(_repositorty.ConnectionInfo);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
                {
                    _printer = this.PrinterObjFactory(_repositorty.ConnectionInfo);
                }
            }
            return _printer;
        }

        /// <summary>
        /// Switches connection kinds and returns whether the printer answers on the new one.
        /// Disconnected to connected stores the new info and probes through a newly built proxy.
        /// Connected to Disconnected stores the info, drops the proxy and returns true. Connected
        /// to connected asks the existing proxy to switch and probes it, leaving ConnectionInfo as
        /// it was, which is why SetConnection and Update assign ConnectionInfo themselves after
        /// success. Disconnected to Disconnected returns false. Any exception also yields false,
        /// and OnChange is raised in every case.
        /// </summary>
        public bool ChangeConnection(IConnectionInfo newConnInfo)
        {
            bool ok = false;
            try
            {
                if ((ConnectionInfo is DisconnectedInfo) == true)
                {
                    if ((newConnInfo is DisconnectedInfo) == false)
                    {
                        //Attempt a connection in connectionless mode
                        ConnectionInfo = newConnInfo;
                        // GetPrinterObj builds the proxy from the connection info stored on the
                        // previous step, because it reads that info from the repository.
                        if (GetPrinterObj().CanConnect() == true)
                        {
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                }
                else
                {
                    if ((newConnInfo is DisconnectedInfo) == true)
                    {
                        //Connectionless mode
                        ConnectionInfo = newConnInfo;
                        // Disposing and clearing the proxy means the next switch to a real
                        // transport builds a new one from the new connection info.
                        _printer.Dispose();
                        _printer = null;
                        ok = true;
                    }
                    else
                    {
                        GetPrinterObj().ChangeConnection(newConnInfo);
                        if (GetPrinterObj().CanConnect() == true)
                        {
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }

                }

            }
            catch
            {
            }
            finally
            {
                this.onChange();
            }
            return ok;
        }

        /// <summary>
        /// Builds PC-side serial settings from a configuration set and a port name, with stop bits
        /// always one. A non-numeric baud rate, or an unexpected parity or handshake value, raises
        /// an exception that is swallowed here. That field and every later one stay at 0, so the
        /// caller receives a SerialInfo with partly defaulted values instead of an error.
        /// </summary>
        public SerialInfo ExtractSerialInfo(Configset config, string commPortName)
        {
            int baudrate = 0;
            DataBits dataBits = 0;
            StopBits stopBits = 0;
            Parity parity = 0;
            FlowControl flowControl = 0;

            try
            {   //baudrate    
                // The parameter holds the rate divided by 100, except for 115: a stored 96 becomes
                // 9600 and 384 becomes 38400, while 115 maps to 115200 instead of 11500.
                baudrate = int.Parse(config.Parameters.Baudrate.ToString());
                if (baudrate != 115)
                {
                    baudrate *= 100;
                }
                else
                {
                    baudrate = 115200;
                }

                //dataBits
                if (config.Parameters.Databits.Value == 1)
                {
                    // Databits value 1 selects eight data bits and 0 selects seven. Any other
                    // value leaves dataBits at 0 without raising an error.
                    dataBits = Shared.DataBits.Eight;
                }
                else if (config.Parameters.Databits.Value == 0)
                {
                    dataBits = Shared.DataBits.Seven;
                }

                //stopBits
                stopBits = Shared.StopBits.One;

                //parity
                if (config.Parameters.Parity.Value == 1)
                {
                    // Parity values: 1 even, 2 odd, 0 none. Anything else throws, and the
                    // exception is swallowed below.
                    parity = Shared.Parity.Even;
                }
                else if (config.Parameters.Parity.Value == 2)
                {
                    parity = Shared.Parity.Odd;
                }
                else if (config.Parameters.Parity.Value == 0)
                {
                    parity = Shared.Parity.None;
                }
                else
                {
                    throw new Exception("Serial communications: Parity is not valid.");
                }

                //flowControl
                if (config.Parameters.Handshake.Value == 0)
                {
                    // Handshake values: 0 none, 1 hardware, 2 software.
                    flowControl = FlowControl.None;
                }
                else if (config.Parameters.Handshake.Value == 1)
                {
                    flowControl = FlowControl.Hardware;
                }
                else if (config.Parameters.Handshake.Value == 2)
                {
                    flowControl = FlowControl.Software;
                }
                else
                {
                    throw new Exception("Serial communications: Handshake is not valid.");
                }

            }
            catch (Exception)
            {
                //SWALLOW
            }

            return new SerialInfo(commPortName, baudrate, dataBits, stopBits, parity, flowControl);
        }

        /// <summary>
        /// Takes the USB identifiers from the physical device's model and serial number, not from
        /// the configuration set, then looks up the Windows printer name for that VID/PID pair.
        /// </summary>
        public USBInfo ExtractUSBInfo(Configset config)
        {
            UsbRegPrinter usbReg = new UsbRegPrinter();

            string vid = "";
            string pid = "";
            string windowsPrinterName = "";
            usbReg.GetVidPidAndCPU(_repositorty.Pdi.Model, "ESCP", _repositorty.Pdi.SerialNo, out vid, out pid);

            windowsPrinterName = usbReg.GetUsbPrinter(vid, pid);
            USBInfo ci = new USBInfo(vid, pid);
            ci.WindowsPrinterName = windowsPrinterName;
            return ci;
        }

        /// <summary>
        /// TcpPort goes through int.Parse, so a non-numeric port throws here. Update uses this to
        /// rebuild a network connection after the link was lost.
        /// </summary>
        public NetworkInfo ExtractNetworkInfo(Configset config)
        {
            return new NetworkInfo(config.Parameters.IpAddress.ToString(), int.Parse(config.Parameters.TcpPort.ToString()));
        }

        /// <summary>
        /// Raises OnChange without the guard of the EventArgs overload, so an exception from a
        /// subscriber reaches the caller, for example out of the finally block in ChangeConnection.
        /// </summary>
        protected virtual void onChange()
        {
            if (this.onChangeImpl != null)
            {
                this.onChangeImpl(this, new EventArgs());
            }
        }

        /// <summary>
        /// Get the connectionstatus and convert it to a formatted string for display 
        /// </summary>
        private string ConnectionStatusText
        {
            // Returns null for a connection type outside the four handled; Description then shows
            // an empty third line, because string.Format renders a null argument as empty text.
            get
            {
            	string status=null;
                if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo ci = (SerialInfo)_repositorty.ConnectionInfo;
                    // In the format, {1} is the port and {0} the rate: port 3 at 9600 baud reads
                    // "Serial connection (com3: 9600)".
                    status = string.Format("Serial connection (com{1}: {0})", ci.BaudRate, ci.CommPort);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                {
                    NetworkInfo ci = (NetworkInfo)_repositorty.ConnectionInfo;
                    status = string.Format("Network connection ({0})", ci.IPAddress);
                }
                else if( _repositorty.ConnectionInfo.CommType == CommType.USB)
                {
                    USBInfo  ci = (USBInfo )_repositorty.ConnectionInfo;
                    status = string.Format("USB connection ({0})", ci.WindowsPrinterName);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                {
                    status = "Disconnected";
                }
                return status;
            }
        }
        /// <summary>
        /// Login check on the caller's thread with no result handler; it reports only through its
        /// progress task. Its finally block still sets _workerThread to null.
        /// </summary>
        internal void CheckLogin(string username, string password)
        {
            this.CheckLogin(username, password, null);
        }
        #region Scan methodes
        /// <summary>
        /// Stores the credentials and handler in fields, because the thread entry point takes no
        /// arguments, and then runs the check on the shared worker slot.
        /// </summary>
        internal void CheckLoginAsync(string username, string password, AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _checkLoginUsername = username;
                _checkLoginPassword = password;
                _currentAsyncResultHandler = resultHandler;

                _workerThread = new Thread(new ThreadStart(CheckLogin));
                _workerThread.Name = "Fingerprint CheckLogin Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the check on the calling thread. The wizard login methods use this overload, so
        /// their result events fire asynchronously even though the check itself blocks the caller.
        /// </summary>
        internal void CheckLogin(string username, string password, AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            _checkLoginUsername = username;
            _checkLoginPassword = password;
            CheckLogin();
        }

        /// <summary>
        /// Verifies the admin password against the printer while a timer-driven progress task runs.
        /// A refused password becomes LoginDeviceException, so it takes the same path as transport
        /// errors. The finally block frees the worker slot, removes the task and posts the outcome
        /// to the stored handler, if any.
        /// </summary>
        private void CheckLogin()
        {
            bool ok = true;
            Exception exception = null;

            //Use a fake progress task to collect TCP/IP timeout's
            TimerDrivenTask task = new TimerDrivenTask("Verifying login", 5, new Shared.Progress.Task.AbortDelegate(this.Abort));
            // The task is given Abort as its abort delegate, and Abort forwards to the printer
            // proxy.
            this.OnAddTask(this, new ProgressProviderEventArgs(task));
            try
            {
                if (this.GetPrinterObj().AdminCanLogin(_checkLoginPassword) == false)
                {
                    throw new LoginDeviceException("Login failed");
                }
            }
            catch (Exception x)
            {
                ok = false;
                exception = x;
            }
            finally
            {
                _workerThread = null;
                this.OnKillTask(this, new ProgressProviderEventArgs(task));
                if(_currentAsyncResultHandler != null)
                {
                    // BeginInvoke posts the result without waiting. The handler runs on a
                    // thread-pool thread, so it has to marshal to the UI thread itself before
                    // touching controls.
                    IAsyncResult marker = _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(ok, exception), new AsyncCallback(this.ScanResultReceived), null);
                    _currentAsyncResultHandler = null;
                }
            }
        }
        #endregion

        #region Properties



        private void _userConfig_Change(object sender, Configuration.ChangeEventArgs e)
        {
        }

        private void ScanResultReceived(IAsyncResult ar)
        {
        }

        /// <summary>
        /// Set edited by the UI and the wizards; the INetworkWizard properties below read and write
        /// it directly.
        /// </summary>
        public Configset UserConfig
        {
            get
            {
                return _userConfig;
            }

        }

        /// <summary>
        /// Set persisted in the data file. Accept, Update and Refresh copy the user set into it
        /// before writing.
        /// </summary>
        public Configset StoredConfig
        {
            get
            {
                return _storedConfig;
            }

        }

        /// <summary>
        /// Set filled from the printer; it also carries the admin password used for every login
        /// attempt.
        /// </summary>
        public Configset DeviceConfig
        {
            get
            {
                return _deviceConfig;
            }

        }

        #endregion

        #region Thread-oriented methods

        /// <summary>
        /// Apply the user configuration to the device, no async. 
        /// Note, this function is used only when the device already
        /// exists. Therefore, do not modify _repository.Pdi, otherwise,
        /// the model, serial number, mac address, bt device address and 
        /// PrintSet version will be changed. 
        /// </summary>
        public void Accept()
        {
            try
            {
                // The comparison runs before the copy below, so it detects user edits that are not
                // yet stored. PendingChanges is only raised here, never cleared.
                if (_storedConfig.CompareEquals(_userConfig) == false)
                {
                    this.PendingChanges = true;//the PendingChange is not parameter, it is a state
                }

                // If the proxy's transport type differs from the repository's, the repository
                // adopts the proxy's connection info, so both agree before the data file is
                // written. GetPrinterObj creates the proxy if none exists yet.
                if (ConnectionInfo.CommType != CommType.Disconnected)
                {
                    if (GetPrinterObj().ConnectionInfo.CommType.Equals(ConnectionInfo.CommType) == false)
                    {
                        _repositorty.ConnectionInfo = GetPrinterObj().ConnectionInfo;
                    }
                }

                // Copies only when the user set has changes, then clears its flags, so repeating
                // Accept copies nothing.
                if (UserConfig.Changed == true)
                {
                    StoredConfig.CopyData(UserConfig, false);
                    UserConfig.ResetChangedStatus();
                }
                
                // Writing depends on the repository's Dirty flag rather than on the comparison
                // above. Stored changes reach the file only when the repository counts itself
                // dirty.
                if (_repositorty.Dirty == true)
                {
                    _repositorty.WriteXMLfile(DataFilename);
                    this.onChange();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handler for the Apply tool; UiElementExecute passes a sender. It starts a background
        /// Update with no result handler, so errors appear through OnMessage. A click while another
        /// operation runs is ignored.
        /// </summary>
        public void Apply(object sender)
        {
            try
            {
                UpdateAsync(null);
            }
            catch (MultipleThreadDeviceException)
            {
                //Ignore this exception.
            }
            catch
            {
                throw;
            }
        }

        public void Apply()
        {
            this.Apply(null);
        }

        /// <summary>
        /// Starts Update on the shared worker slot, or throws MultipleThreadDeviceException while
        /// another worker is running.
        /// </summary>
        internal void UpdateAsync(AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = resultHandler;

                _workerThread = new Thread(new ThreadStart(Update));
                _workerThread.Name = "Fingerprint Apply Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs Update on the caller's thread with the given handler; the worker slot is not
        /// checked.
        /// </summary>
        internal void Update(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            Update();
        }

        /// <summary>
        /// Applies the user set to the printer and reads the result back. Order: register progress
        /// entries sized to the uploads, open the port if needed, reset print mode, verify the
        /// printer and its serial number, log in as admin, write resources, write parameters
        /// (reconnecting if the link drops), align the serial link, read options, resources and
        /// parameters back into the device set, then restore print mode. Whatever the outcome, the
        /// finally blocks log out, close the port, set PendingChanges, save the user set as the
        /// stored set and report.
        /// </summary>
        private void Update()
        {
            bool ok = true;
            Exception exception = null;

            ArrayList tasks = new ArrayList();

            // Without a proxy, that is for a Disconnected connection, nothing below runs.
            if (GetPrinterObj() != null)
            {
                //Fake task for not estimable network timeouts
                ITask task = null;
                // TaskPlaceholder entries only give the progress display a count of steps; each is
                // removed together with the timer tasks in the final loop. With no certificate, no
                // client files and two host files, the list holds 1 + 2 + 2 = 5 entries before the
                // three timer-driven tasks are added.
                task = new TaskPlaceholder();
                tasks.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));

                #region Estimate time required for upload resources
                //Fake task for certificate
                if (UserConfig.Parameters.CertificateAction.Value == 2 && UserConfig.Parameters.CertificatePath.ToString().Length > 0)
                {
                    // CertificateAction 2 is the value InstallNewCertificate sets, so an entry is
                    // added only when a new server certificate with a path is to be uploaded.
                    task = new TaskPlaceholder();
                    tasks.Add(task);
                    this.OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                if (UserConfig.Parameters.ClientCertificateAction.Active == true
                    && ClientCertificateAction == "1"
                    && ClientCertificatePath.Length > 0)
                {
                    // ClientCertificateAction is compared as the string "1" through the property,
                    // which returns the numeric value as text.
                    task = new TaskPlaceholder();
                    tasks.Add(task);
                    this.OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                if (UserConfig.Parameters.ClientKeyAction.Active == true
                    && ClientKeyAction == "1"
                    && ClientKeyPath.Length > 0)
                {
                    // Uses the last three characters of the key path in lower case. A .pfx or .p12
                    // key gets no entry; any other key file gets one.
                    string extension = this.ClientKeyPath.Substring(this.ClientKeyPath.Length - 3, 3).ToLower();
                    if (extension!=PFX_FILE_EXTENSION && extension!=P12_FILE_EXTENSION)
                    {
                        task = new TaskPlaceholder();
                        tasks.Add(task);
                        this.OnAddTask(this, new ProgressProviderEventArgs(task));
                    }
                }

                //Fake task for custom files to beuploaded
                for (int n = 0; n < UserConfig.Resources.CountHostFiles(); n++)
                {
                    // One entry per host file held in the user set's resources.
                    task = new TaskPlaceholder();
                    tasks.Add(task);
                    this.OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                //Fake task for reading options second pass
                task = new TaskPlaceholder();
                tasks.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));

                //Fake task for last communication calls
                task = new TaskPlaceholder();
                tasks.Add(task);
                this.OnAddTask(this, new ProgressProviderEventArgs(task));
                #endregion

                // Records whether this call opened the port and whether it logged in, so the
                // finally blocks undo only its own actions and leave a port or session opened
                // elsewhere in place.
                bool beenOpen = false;
                bool iLogedInHere = false;

                try
                {
                    #region Establish initial connections

                    // This create a even progress on the progress meter.
                    TimerDrivenTask tdt = new TimerDrivenTask("Applying setting to your device", 5, new Shared.Progress.Task.AbortDelegate(this.Abort));
                    // This timer task covers connecting and logging in. It is marked completed
                    // once login succeeds, just before resources are written.
                    tasks.Add(tdt);
                    this.OnAddTask(this, new ProgressProviderEventArgs(tdt));
                    tdt.Started = true;

                    //No login until the post communication string are communicated, since they might set new connection parameteres.
                    beenOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!beenOpen)
                    {
                        GetPrinterObj().Command.PortOpen();
                    }
                    // Print mode is reset here and restored with RestorePrintMode(UserConfig) in
                    // the read-back block's finally.
                    GetPrinterObj().ResetPrintMode();

                    // CanConnect receives the user set here, whereas Refresh passes the device
                    // set.
                    if (GetPrinterObj().CanConnect(UserConfig) == true)
                    {
                        //verify serial number is the one which we selected
                        PhysicalDeviceInfo pdi = GetPrinterObj().GetPhysicalDeviceInfo();
                        // An empty stored serial number means no printer is bound yet, so the
                        // first one that answers is adopted. Otherwise only the same printer is
                        // accepted; a different one aborts the update with
                        // SnMismatchDeviceException, and ok ends false.
                        if (pdi.SerialNo.Equals(_repositorty.Pdi.SerialNo) || _repositorty.Pdi.SerialNo == "")
                        {
                            _repositorty.Pdi = pdi;
                        }
                        else
                        {
                            throw new SnMismatchDeviceException("Device serial number mismatch.\\Stored device serial number don not match\\" +
                                "r serial number of the currently connected device.");
                        }
                    #endregion

                        #region Login
                        //Login as admin
                        while (GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString()) == false)
                        {
                            // Each failed attempt prompts for a password, starting from the device
                            // set's current one. OK stores the new password in the device set and,
                            // with remember checked, in the user set too, from where the finally
                            // block carries it into the stored set and the data file. Cancel
                            // throws and the update ends with ok false.
                            string password = DeviceConfig.Parameters.AdminPassword.ToString();
                            bool save = false;
                            if (ShowLoginDlg("admin", ref password, ref save) == DialogResult.OK)
                            {
                                DeviceConfig.Parameters.AdminPassword.FromString(password);
                                if (save == true)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(password);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
                        }

                        // AdminLogin is sent only when the proxy is not already admin.
                        // iLogedInHere is set only if admin rights are confirmed afterwards, so
                        // the logout in the finally block ends only a session this call opened.
                        if (GetPrinterObj().IsAdmin() == false)
                        {
                            GetPrinterObj().AdminLogin(DeviceConfig.Parameters.AdminPassword.ToString());
                            if (GetPrinterObj().IsAdmin() == true)
                            {
                                //Yes, Iloged in!
                                iLogedInHere = true;
                            }
                        }


                        #endregion

                        #region commincate UserConfig to device
                        tdt.Completed = true;
                        try
                        {
                            GetPrinterObj().WriteResources(UserConfig, _repositorty.DeviceInfo);
                        }
                        catch (Exception)
                        {
                            throw;
                        }

                        //Create and add the progress task representing applying parameters to device
                        int baudrate;
                        // Only a serial link has a real baud rate; every other transport is timed
                        // as if it ran at 115200.
                        if (ConnectionInfo.CommType == CommType.Serial)
                        {
                            SerialInfo ci = (SerialInfo)ConnectionInfo;
                            baudrate = ci.BaudRate;
                        }
                        else baudrate = 115200;

                        int estimate;
                        // Maps the baud rate to a time estimate for the progress tasks; slower
                        // links get larger values, and any rate not listed, such as 1200, gets
                        // 120. The write task uses twice the value, so at 9600 baud the write task
                        // gets 80 and the read-back task 40.
                        switch (baudrate)
                        {
                            case 115200:
                                estimate = 10;
                                break;
                            case 57600:
                                estimate = 15;
                                break;
                            case 38400:
                                estimate = 20;
                                break;
                            case 19200:
                                estimate = 25;
                                break;
                            case 9600:
                                estimate = 40;
                                break;
                            case 4800:
                                estimate = 60;
                                break;
                            case 2400:
                                estimate = 80;
                                break;
                            default:
                                estimate = 120;
                                break;
                        }

                        TimerDrivenTask t = new TimerDrivenTask("Applying settings to your printer", estimate * 2, new Shared.Progress.Task.AbortDelegate(this.Abort));
                        tasks.Add(t);
                        this.OnAddTask(this, new ProgressProviderEventArgs(t));
                        t.Started = true;
                        try
                        {
                            // The user set's changed flags are cleared only after a successful
                            // write; after a reconnect they stay set.
                            GetPrinterObj().WriteParameters(UserConfig);
                            UserConfig.ResetChangedStatus();
                        }
                        catch (ConnectionLostException)
                        {
                            //Find new connection
                            IConnectionInfo conn = null;
                            // Writing parameters can change the printer's own communication
                            // settings, so a new connection is built from the user set just
                            // written. That is serial settings on the same port, the new IP
                            // address and TCP port, or a fresh USB lookup. If switching succeeds,
                            // the update continues on the new link.
                            if (ConnectionInfo.CommType == CommType.Serial)
                            {
                                SerialInfo serialCi = ExtractSerialInfo(UserConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                                conn = serialCi;
                            }
                            else if (ConnectionInfo.CommType == CommType.Network)
                            {
                                NetworkInfo networkCi = ExtractNetworkInfo(UserConfig);
                                conn = networkCi;
                            }
                            else if (ConnectionInfo.CommType == CommType.USB)
                            {
                                USBInfo usbInfo = ExtractUSBInfo(UserConfig);
                                conn = usbInfo;
                            }

                            //Change connection settings in this class and (delete and) recreate proxyobj.
                            if (ChangeConnection(conn) == true)
                            {
                                ConnectionInfo = conn;
                            }
                            else
                            {
                                // The rethrown exception reaches the outer ConnectionLostException
                                // handler. That handler shows a message but leaves ok true, so
                                // PendingChanges ends false and any handler receives a success
                                // result.
                                throw;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            t.Completed = true;
                        }
                        #endregion

                        #region Take care of serial parameter properties from the system menu group
                        SerialInfo serialInfo1, serialInfo2;
                        // Compares the serial settings in the user set with those in the device
                        // set, which still holds values from before this update's read-back, and
                        // switches the PC side when they differ. The repository then records the
                        // user's settings whether or not the switch succeeded.
                        if (ConnectionInfo.CommType == CommType.Serial)
                        {
                            serialInfo1 = ExtractSerialInfo(UserConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                            serialInfo2 = ExtractSerialInfo(DeviceConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                            if (serialInfo1.IsEqual(serialInfo2) == false)
                            {
                                ChangeConnection(serialInfo1);
                            }

                            _repositorty.ConnectionInfo = serialInfo1;
                        }
                        #endregion

                        System.Threading.Thread.Sleep(2000);

                        #region Read back data from device
                        Quabedor.Shared.Progress.TimerDrivenTask t2 = new TimerDrivenTask("Refreshing settings for your printer", estimate, new Shared.Progress.Task.AbortDelegate(this.Abort));
                        tasks.Add(t2);
                        this.OnAddTask(this, new ProgressProviderEventArgs(t2));
                        t2.Started = true;
                        try
                        {
                            // The device set is first seeded with the user set's parameters, so
                            // parameters the following reads do not return keep the values just
                            // written.
                            DeviceConfig.Parameters.CopyData(UserConfig.Parameters, true);
                            _printer.ReadOptions(DeviceConfig);
                            _printer.ReadResources(DeviceConfig, UserConfig);
                            _printer.ReadParameters(DeviceConfig);
                            //for wlan reboot message
                            if (DeviceConfig.Parameters.A8021xActive.ToString() == "0")
                            {
                                // When A8021xActive reads "0" after the write, the user is asked
                                // to reboot. Confirming sends the escape command below and waits
                                // one second.
                                String notesString = "This printer has to be rebooted\rto make the new configuartion active.\rPress 'Ok' to reboot now.";
                                MessageEventArgs meaa = new MessageEventArgs(notesString, "Message", MessageEventArgs.Buttons.OKCancel, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Exclamation);
                                OnMessage(this, meaa);
                                
                                if (meaa.Result == MessageEventArgs.Results.OK)
                                {
                                    Proxy.Request command = new Proxy.Request((char)27 + "{RE!}", "");
                                    this.GetPrinterObj().Command.Execute(command);
                                    Thread.Sleep(1000);
                                    // After that command, the finally block attempts no admin
                                    // logout.
                                    iLogedInHere = false;
                                }
                            }
                            // The resources read back replace the user set's resources, so the UI
                            // shows what the printer holds.
                            UserConfig.Resources.CopyData(DeviceConfig.Resources);
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // Print mode is restored from the user set even when the read-back
                            // throws.
                            GetPrinterObj().RestorePrintMode(UserConfig);
                            t2.Completed = true;
                        }
                        #endregion
                    }
                    else
                    {
                        // A printer that does not answer CanConnect ends the update with
                        // ConnectionException, so ok becomes false.
                        throw new ConnectionException();
                    }
                }
                catch (ConnectionLostException)
                {
                    // Catches a ConnectionLostException from anywhere in the try, not only the
                    // rethrow above; ok and exception keep their initial values.
                    OnMessage(this, new MessageEventArgs("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer."
                        , "Message"));

                }
                catch (Exception x)
                {
                    ok = false;
                    exception = x;
                }
                finally
                {
                    try
                    {
                        try
                        {
                            //We only log out if we have logged in here. Otherwise this will cause an error,
                            //since some other program may be logged in (something which should not happen)
                            if (iLogedInHere)
                            {
                                GetPrinterObj().AdminLogout();
                            }
                        }
                        catch (Exception)
                        {
                            //Swallow printerobj-exceptions
                        }
                    }
                    finally
                    {
                        if(!beenOpen) {GetPrinterObj().Command.PortClose();}

                        //Update device status to PendingChanges only in case errors happened.
                        PendingChanges = !ok;

                        //Refresh StoredConfig
                        StoredConfig.CopyData(UserConfig);
                        // The user set is copied into the stored set and the file is written even
                        // after a failed update, so edits survive. PendingChanges, set just before
                        // from ok, marks whether they still need applying.
                        _repositorty.WriteXMLfile(DataFilename);

                        this.onChange();
                        _workerThread = null;
                        // Every task registered during this run, TaskPlaceholder entries and timer
                        // tasks alike, is removed here.
                        foreach (ITask t in tasks)
                        {
                            this.OnKillTask(this, new ProgressProviderEventArgs(t));
                        }
                            
                        // With a handler, the result goes to it; without one, an error is shown
                        // directly as a message.
                        if(_currentAsyncResultHandler != null)
                        {
                            IAsyncResult marker = _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(ok, exception), new AsyncCallback(this.ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        else if( exception != null)
                        {
                            //Display applying setting error message.
                            OnMessage(this, new MessageEventArgs(exception.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Exclamation));
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Throws away user edits by copying the stored set back, then recomputes PendingChanges by
        /// comparing the user set with the device set. Stored values that were never applied
        /// therefore still count as pending.
        /// </summary>
        public void Discard()
        {
            try
            {
                //NOTE, The UI should be designed so the user do not have to think about whether this is valid or not.
                UserConfig.CopyData(StoredConfig);
                if (UserConfig.CompareEquals(DeviceConfig) == true)
                {
                    PendingChanges = false;
                }
                else
                {
                    PendingChanges = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handler for the Refresh tool. It clears the rename request first, so only the
        /// constructor's automatic refresh can rename the printer, then starts a background refresh
        /// with no handler. A click while busy is ignored.
        /// </summary>
        public void Refresh(object sender)
        {
            try
            {
                _updatePrinterName = false;
                RefreshAsync(null);
            }
            catch (MultipleThreadDeviceException)
            {
                //Ignore this exception.
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Starts Refresh on the shared worker slot, or throws MultipleThreadDeviceException while
        /// another worker is running.
        /// </summary>
        public void RefreshAsync(AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = resultHandler;

                _workerThread = new Thread(new ThreadStart(Refresh));
                _workerThread.Name = "ESC/P Refresh Thread.";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs Refresh on the caller's thread with the given handler, without checking the worker
        /// slot.
        /// </summary>
        internal void Refresh(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            Refresh();
        }

        /// <summary>
        /// Reads the printer into the device set and, when the values differ, into the user set,
        /// optionally renames the printer, and rewrites the stored set when something it holds has
        /// changed. It opens the port and logs in like Update. Its finally blocks log out, close
        /// the port, raise OnChange, free the worker slot and report the result. Unlike Update, a
        /// failure leaves PendingChanges as it was.
        /// </summary>
        private void Refresh()
        {
            bool ok = true;
            Exception exception = null;

            // Without this delay, there are some parameters that can not be read immediately after changing IP address and gateway.
            System.Threading.Thread.Sleep(200);

            // Without a proxy, that is for a Disconnected connection, nothing below runs.
            if (GetPrinterObj() != null)
            {
                //Create and add the progress task representing reading parameters from device
                int estimate = 15;
                // Non-serial links keep the estimate of 15. Serial links use the same baud-rate
                // table as Update, so 19200 baud gives 25.
                if (ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo ci = (SerialInfo)ConnectionInfo;
                    switch (ci.BaudRate)
                    {
                        case 115200:
                            estimate = 10;
                            break;
                        case 57600:
                            estimate = 15;
                            break;
                        case 38400:
                            estimate = 20;
                            break;
                        case 19200:
                            estimate = 25;
                            break;
                        case 9600:
                            estimate = 40;
                            break;
                        case 4800:
                            estimate = 60;
                            break;
                        case 2400:
                            estimate = 80;
                            break;
                        default:
                            estimate = 120;
                            break;
                    }
                }
                // This single timer task is the only progress entry for a refresh; it is removed
                // in the final block.
                TimerDrivenTask t = new TimerDrivenTask("Reading Device..", estimate, new Shared.Progress.Task.AbortDelegate(this.Abort));
                this.OnAddTask(this, new ProgressProviderEventArgs(t));

                bool beenOpen = false;
                bool iLogedInHere = false;
                // Set when the stored set must be rewritten at the end: after a remembered
                // password, after device values replaced user values, or after a rename.
                bool isWepNeedUpdate = false;

                try
                {
                    t.Started = true;

                    //No login until the post communication string are communicated, since they might set new connection parameteres.
                    beenOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!beenOpen)
                    {
                        GetPrinterObj().Command.PortOpen();
                    }
                    GetPrinterObj().ResetPrintMode();

                    if (GetPrinterObj().CanConnect(DeviceConfig) == true)
                    {
                        PhysicalDeviceInfo pdi = GetPrinterObj().GetPhysicalDeviceInfo();
                        // Same serial-number rule as Update: an empty stored number adopts the
                        // answering printer, and a different number aborts with
                        // SnMismatchDeviceException.
                        if (pdi.SerialNo.Equals(_repositorty.Pdi.SerialNo) || _repositorty.Pdi.SerialNo == "")
                        {
                            _repositorty.Pdi = pdi;
                        }
                        else
                        {
                            throw new SnMismatchDeviceException("Device serial number mismatch.");
                        }

                        //Login as admin
                        while (GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString()) == false)
                        {
                            string password = DeviceConfig.Parameters.AdminPassword.ToString();
                            bool save = false;
                            if (ShowLoginDlg("admin", ref password, ref save) == DialogResult.OK)
                            {
                                DeviceConfig.Parameters.AdminPassword.FromString(password);
                                if (save == true)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(password);
                                    // A remembered password changes the user set, so the stored
                                    // set and data file are rewritten at the end.
                                    isWepNeedUpdate = true;
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
                        }
                        // Unlike Update, iLogedInHere is set as soon as AdminLogin is sent,
                        // without checking IsAdmin afterwards.
                        if (GetPrinterObj().IsAdmin() == false)
                        {
                            GetPrinterObj().AdminLogin(DeviceConfig.Parameters.AdminPassword.ToString());
                            iLogedInHere = true;
                        }

                        GetPrinterObj().Read(DeviceConfig, UserConfig);

                        // Stamps the device set with the local time of this read, as text.
                        DeviceConfig.Parameters.LastTcomTime.FromString(DateTime.Now.ToLocalTime().ToString());

                        // When the printer's values differ from the user set they replace it, so a
                        // refresh overwrites user edits that were never applied. The resource part
                        // of the copy is bracketed by BeginBatchUpdate and EndBatchUpdate.
                        if (!UserConfig.CompareEquals(DeviceConfig))
                        {
                             UserConfig.Resources.BeginBatchUpdate();
                             UserConfig.CopyData(DeviceConfig, true);
                             UserConfig.Resources.EndBatchUpdate();
                             isWepNeedUpdate = true; //Update the wep key.
                        }
                       
                        #region Update Printer Name
                        // Builds a name of at most 15 characters from a base and an address part
                        // and writes it to the printer. If the prefix setting starts with "Text",
                        // the base is that setting minus its first five characters; otherwise it
                        // is the model. With the "MACBDA" suffix the address prefers the MAC, then
                        // the Bluetooth address, then the serial number; any other suffix puts the
                        // serial number first. GetPrinterName holds the same rules, so a change
                        // must be made in both places.
                        if (_updatePrinterName == true)
                        {
                            //logic to get printer name
                            String printerName = "", nameString = "", addressString="";
                            
                            // Empty settings are replaced by defaults and written back to the
                            // application settings, so later reads see the defaults.
                            if (Quabedor.Application.Instance.Settings.PrinterNamePrefix == "")
                            {
                                Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
                            }
                            if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "")
                            {
                                Quabedor.Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
                            }
                            if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text"))
                            {
                                // Skips the first five characters, so a prefix of "Text-ABC" gives
                                // the base "ABC".
                                nameString = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);
                                if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA")
                                {
                                    if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                                    {
                                        // For a MAC written as six colon-separated pairs, removing
                                        // the colons leaves 12 characters, and Substring(6, 6)
                                        // keeps the last six.
                                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                                    }
                                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                                    {
                                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                                    }

                                    // The serial number is the fallback when neither address gave
                                    // a value.
                                    if (addressString == "" && _repositorty.Pdi.SerialNo.Trim() != "")
                                    {
                                        addressString = _repositorty.Pdi.SerialNo.Trim();
                                    }

                                    // Truncates the base so the total stays at 15. A 12-character
                                    // base with a 6-character address keeps the first 9 base
                                    // characters, giving exactly 15; shorter totals are used
                                    // unchanged.
                                    if (nameString.Length + addressString.Length > 15)
                                    {
                                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                                    }
                                    else
                                    {
                                        printerName = nameString + addressString;
                                    }
                                }
                                else
                                {
                                    // With any suffix other than "MACBDA", the serial number comes
                                    // first and the MAC and Bluetooth address are only fallbacks.
                                    if (_repositorty.Pdi.SerialNo.Trim() != "")
                                    {
                                        addressString = _repositorty.Pdi.SerialNo.Trim();
                                    }
                                    else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                                    {
                                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                                    }
                                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive  && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                                    {
                                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                                    }

                                    if (nameString.Length + addressString.Length > 15)
                                    {
                                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                                    }
                                    else
                                    {
                                        printerName = nameString + addressString;
                                    }
                                }
                            
                            }
                            else // Text-ModelNumber-MACBDA
                            {
                                // Without the "Text" prefix, the model in the physical device info
                                // is the base.
                                nameString = _repositorty.Pdi.Model;
                                if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA")
                                {
                                    if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                                    {
                                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                                    }
                                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive  && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                                    {
                                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                                    }

                                    if (addressString == "" && _repositorty.Pdi.SerialNo.Trim() != "")
                                    {
                                        addressString = _repositorty.Pdi.SerialNo.Trim();
                                    }

                                    if (nameString.Length + addressString.Length > 15)
                                    {
                                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                                    }
                                    else
                                    {
                                        printerName = nameString + addressString;
                                    }
                                }
                                else
                                {
                                    if (_repositorty.Pdi.SerialNo.Trim() != "")
                                    {
                                        addressString = _repositorty.Pdi.SerialNo.Trim();
                                    }
                                    else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                                    {
                                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                                    }
                                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive  && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                                    {
                                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                                    }

                                    if (nameString.Length + addressString.Length > 15)
                                    {
                                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                                    }
                                    else
                                    {
                                        printerName = nameString + addressString;
                                    }
                                }
                            }
                            //logic to update printer name: printer name,bt device name
                            if (UserConfig.Options.IsLanActive || UserConfig.Options.IsWlanActive)
                            {
                                // The network printer name is replaced only when LAN or WLAN is
                                // active, the parameter is active and a name could be built.
                                if (UserConfig.Parameters.PrinterName.Active == true && printerName != "")
                                {
                                    UserConfig.Parameters.PrinterName.FromString(printerName);
                                }
                               
                            }
                            // The Bluetooth device name gets the same value when Bluetooth is
                            // active.
                            if (UserConfig.Parameters.BTDeviceName.Active && UserConfig.Options.IsBluetoothActive && printerName != "")
                            {
                                UserConfig.Parameters.BTDeviceName.FromString(printerName);
                            }
                            if (UserConfig.Options.IsLanActive || UserConfig.Options.IsWlanActive)
                            {
                                if (UserConfig.Parameters.PrinterName.Active == true && UserConfig.Parameters.PrinterName.ToString()!="")
                                {
                                    // Each name is sent to the printer and copied into the device
                                    // set, so both sets agree on it and the next comparison does
                                    // not count it as a difference.
                                    GetPrinterObj().updatePrinterName(UserConfig);
                                    DeviceConfig.Parameters.PrinterName.FromString(UserConfig.Parameters.PrinterName.ToString());
                                }
                                
                            }
                            if (UserConfig.Parameters.BTDeviceName.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceName.ToString() != "")
                            {
                                GetPrinterObj().updateBTDeviceName(UserConfig);
                                DeviceConfig.Parameters.BTDeviceName.FromString(UserConfig.Parameters.BTDeviceName.ToString());
                            }
                            // The request is served once. isWepNeedUpdate makes the new names
                            // reach the stored set and the data file.
                            _updatePrinterName = false;
                            isWepNeedUpdate = true;
                            _newPrinterName = printerName;
                        }
                        else
                        {
                            // Without a rename request, the computed name is cleared.
                            _newPrinterName = "";
                        }
                        #endregion
                        
                        //Update device status to ChangeConnectionless only in case errors happened.
                        PendingChanges = false;

                        //Change the fetched connection baudrate
                        if (ConnectionInfo.CommType == CommType.Serial)
                        {
                            // Rebuilds the serial settings from the freshly read user set and
                            // switches the PC side to them, so the link follows the printer's
                            // current settings.
                            SerialInfo ci = ExtractSerialInfo(UserConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                            ChangeConnection(ci);
                        }
                        
                        // Print mode is restored from the device set, and only on this successful
                        // path.
                        GetPrinterObj().RestorePrintMode(DeviceConfig);

                        //update the Device's config, if the wep key was updated.
                        if (isWepNeedUpdate == true)
                        { 
                            // The user set, now holding device values or new names, becomes the
                            // stored set, and the data file is rewritten.
                            StoredConfig.CopyData(UserConfig, false);
                            _repositorty.WriteXMLfile(DataFilename);
                        }
                    }
                    else
                    {
                        throw new ConnectionException();
                    }
                }
                catch (Exception x)
                {
                    ok = false;
                    exception = x;
                }
                finally
                {
                    try
                    {
                        try
                        {
                            //We only log out if we have logged in here. Otherwise this will cause an error,
                            //since some other program may be logged in (something which should not happen under normal
                            //circumstances, however - it may happen as a result of a crashed Ssmu application).
                            if (iLogedInHere)
                            {
                                GetPrinterObj().AdminLogout();
                            }
                        }
                        catch (Exception)
                        {
                            //Swallow printerobj-exceptions
                        }
                    }
                    finally
                    {
                        if (!beenOpen) { GetPrinterObj().Command.PortClose(); }

                        t.Completed = true;

                        System.Threading.Thread.Sleep(300);
                        onChange();
                        _workerThread = null;
                        this.OnKillTask(this, new ProgressProviderEventArgs(t));
                        // As in Update, errors go to the handler when one is set and are otherwise
                        // shown as a message.
                        if(_currentAsyncResultHandler != null)
                        {
                            IAsyncResult marker = _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(ok, exception), new AsyncCallback(this.ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        else if( exception != null)
                        {
                            OnMessage(this, new MessageEventArgs(exception.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Exclamation));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// this function performs the function of sending a test mail to the defined recepient
        /// </summary>
        /// <param name="smtpSelect"></param>
        /// <param name="smtpSrvAddress"></param>
        /// <param name="smtpSrvPort"></param>
        /// <param name="mailSender"></param>
        /// <param name="mailReceiver"></param>
        internal void SendTestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort, string mailSender, string mailReceiver)
        {
            // Runs on the caller's thread, without the worker slot or a progress task. It logs in
            // with the same prompt loop as Update, asks the printer to send the test mail, shows
            // any error as a message instead of throwing, and logs out and closes the port only
            // when it did those itself.
            if (GetPrinterObj() != null)
            {
                bool beenOpen = false;
                bool iLogedInHere = false;

                try
                {
                    beenOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!beenOpen) { GetPrinterObj().Command.PortOpen(); }

                    // If the printer does not answer CanConnect, nothing is sent and no message
                    // appears.
                    if (GetPrinterObj().CanConnect() == true)
                    {
                        //Login as admin
                        while (GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString()) == false)
                        {
                            string password = DeviceConfig.Parameters.AdminPassword.ToString();
                            bool save = false;
                            if (ShowLoginDlg("admin", ref password, ref save) == DialogResult.OK)
                            {
                                DeviceConfig.Parameters.AdminPassword.FromString(password);
                                if (save == true)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(password);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
                        }
                        if (GetPrinterObj().IsAdmin() == false)
                        {
                            GetPrinterObj().AdminLogin(DeviceConfig.Parameters.AdminPassword.ToString());
                            iLogedInHere = true;
                        }

                        GetPrinterObj().TestMail(smtpSelect, smtpSrvAddress, smtpSrvPort, mailSender, mailReceiver);
                    }
                }
                catch (Exception x)
                {
                    this.OnMessage(this, new MessageEventArgs(x.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1, MessageEventArgs.Icons.Exclamation));
                }
                finally
                {
                    try
                    {
                        try
                        {
                            //We only log out if we have logged in here. Otherwise this will cause an error,
                            //since some other program may be logged in (something which should not happen under normal
                            //circumstances, however - it may happen as a result of a crashed Ssmu application).
                            if (iLogedInHere)
                            {
                                GetPrinterObj().AdminLogout();
                            }
                        }
                        catch (Exception )
                        {
                            //Swallow printerobj-exceptions
                        }
                    }
                    finally
                    {
                        if (!beenOpen) { GetPrinterObj().Command.PortClose(); }

                    }
                }
            }

        }

        #region Dialog Manager
        /// <summary>
        /// Shows the login dialog through the ShowForm event and reads DialogResult as soon as the
        /// event returns, so a subscriber must show the form modally. The ref arguments change only
        /// when the user presses OK. Update, Refresh and SendTestMail call this from their loops,
        /// which can run on a worker thread.
        /// </summary>
        public DialogResult ShowLoginDlg(string username, ref string password, ref bool rememberPassword)
        {
            Quabedor.Fingerprint.Core.UserInterface.DeviceLoginDlg dlg = new Quabedor.Fingerprint.Core.UserInterface.DeviceLoginDlg(username, password);
            ShowFormEventArgs e = new ShowFormEventArgs(dlg);
            this.ShowForm(this, e);

            DialogResult result = dlg.DialogResult;

            if (result == DialogResult.OK)
            {
                password = dlg.Password;
                rememberPassword = dlg.RememberPassword;
            }
            return result;
        }
        #endregion

        #endregion

        #region IDeviceInfo Members
        /// <summary>
        /// Backing delegate for the OnChange event; both onChange overloads invoke it directly.
        /// </summary>
        private Shared.ChangeEventHandler onChangeImpl;

        public override event Shared.ChangeEventHandler OnChange
        {
            add
            {
                this.onChangeImpl += value;
            }
            remove
            {
                this.onChangeImpl -= value;
            }
        }

        /// <summary>
        /// Variant that swallows any exception thrown by a subscriber.
        /// </summary>
        protected virtual void onChange(EventArgs e)
        {
            try
            {
                if (this.onChangeImpl != null)
                {
                    this.onChangeImpl(this, e);
                }
            }
            catch (Exception )
            {
                //Swallow
            }
        }



        /// <summary>
        /// Serial number of the bound printer; empty until the data file or a successful Update or
        /// Refresh supplies one.
        /// </summary>
        public override string Id
        {
            get
            {
                return _repositorty.Pdi.SerialNo;
            }
        }

        public override string Model
        {
            get
            {
                return _repositorty.DeviceInfo.Model.ToString();
            }
        }

        public override string Firmware
        {
            get
            {
                return _repositorty.DeviceInfo.Firmware.ToString();
            }
        }

        /// <summary>
        /// ESC/P printers report no HCD version, so this is empty.
        /// </summary>
        public override string HCDVersion
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Null when no proxy exists, a pending-changes notice when PendingChanges is set, and an
        /// empty string when the proxy's last health check passed.
        /// </summary>
        public override string Status
        {
            get
            {
                string status = null;
                if (this.GetPrinterObj() != null)
                {
                    if (PendingChanges == true)
                    {
                        status = "This device has pending changes.";
                    }
                    else if (this.GetPrinterObj().LastSystemHealthOK == true)
                    {
                        status = "";
                    }
                    else
                    {
                        //if the system health is not ok, show status
                        status = string.Format("Printer reports: '{0}'", status);
                    }
                }
                return status;
            }
        }

        // By setting the Iconnection, the status is automatically updated. It is up to the user to list the device as to be configured.
        public override void SetConnection(IConnectionInfo connection)
        {
            // ChangeConnection leaves ConnectionInfo unchanged when switching between two live
            // transports, so it is stored here, and OnChange is raised a second time after
            // ChangeConnection's own.
            if (ChangeConnection(connection) == true)
            {
                ConnectionInfo = connection;
                onChange();
            }
        }

        public override IConnectionInfo CurrentConnection
        {
            get
            {
                return this.ConnectionInfo;
            }
        }

        public override Shared.Icons Icons
        {
            get
            {
                return _icons;
            }
        }

        public override string Name
        {
            get
            {
                return Text;
            }
        }

        public override string Description
        {
            get
            {
                // Model and firmware come from base.DeviceInfo, followed by the connection status
                // text, one per line.
                return string.Format("{0}\n{1}\n{2}", base.DeviceInfo.Model, base.DeviceInfo.Firmware, ConnectionStatusText);
            }
        }

        public override string Text
        {
            get
            {
                string val = null;
                // Each read recomputes the name, and GetPrinterName may write default prefix and
                // suffix values into the application settings.
                if (Quabedor.Application.Instance.Settings.ChangePrinterName == "Yes")
                {
                    _newPrinterName = GetPrinterName();
                }
                else
                {
                    _newPrinterName = "";
                }
                    if (_userConfig.Parameters.PrinterName.ToString().Length > 0)
                    {
                        val = _userConfig.Parameters.PrinterName.ToString();
                    }
                    else if (_userConfig.Parameters.BTDeviceName.ToString().Length > 0)
                    {
                        val = _userConfig.Parameters.BTDeviceName.ToString();
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                    {
                        val = string.Format("{0} ({1})", Model, "offline");
                    }
                    else if (_newPrinterName != "")
                    {
                        val = _newPrinterName;
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                    {
                        val = string.Format("{0}@{1}", Model, ((NetworkInfo)_repositorty.ConnectionInfo).IPAddress.ToString());
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
                    {
                        val = string.Format("{0}@{1}", Model, ((USBInfo)_repositorty.ConnectionInfo).WindowsPrinterName);
                    }
                    else if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                    {
                        val = string.Format("{0}@COM{1}", Model, ((SerialInfo)_repositorty.ConnectionInfo).CommPort.ToString());
                    }
                return val;
            }
        }
          /// <summary>
          /// Computes the configured name without sending it anywhere, using the same rules as the
          /// rename in Refresh. The base comes from the prefix or the model; the address part comes
          /// from the MAC, the Bluetooth address or the serial number in the order the suffix
          /// selects; the result is limited to 15 characters.
          /// </summary>
          private string GetPrinterName()
        {
            
            String printerName = "", nameString = "", addressString = "";
            
              if (Quabedor.Application.Instance.Settings.PrinterNamePrefix == "")
            {
                Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
            }
            if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "")
            {
                Quabedor.Application.Instance.Settings.PrinterNameSuffix = "MACBDA";
            }
            if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text"))
            {
                // A prefix such as "Text-ABC" loses its first five characters and leaves "ABC" as
                // the base.
                nameString = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);
                if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA")
                {
                    if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                    {
                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                    }
                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                    {
                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                    }

                    if (addressString == "" && _repositorty.Pdi.SerialNo.Trim() != "")
                    {
                        addressString = _repositorty.Pdi.SerialNo.Trim();
                    }

                    // A 10-character base with an 8-character serial number totals 18, so the base
                    // is cut to 7 characters and the result has 15.
                    if (nameString.Length + addressString.Length > 15)
                    {
                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                    }
                    else
                    {
                        printerName = nameString + addressString;
                    }
                }
                else
                {
                    // Non-"MACBDA" suffixes try the serial number before either address.
                    if (_repositorty.Pdi.SerialNo.Trim() != "")
                    {
                        addressString = _repositorty.Pdi.SerialNo.Trim();
                    }
                    else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                    {
                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                    }
                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                    {
                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                    }

                    if (nameString.Length + addressString.Length > 15)
                    {
                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                    }
                    else
                    {
                        printerName = nameString + addressString;
                    }
                }

            }
            else // Text-ModelNumber-MACBDA
            {
                // Without the "Text" prefix, the model becomes the base.
                nameString = _repositorty.Pdi.Model;
                if (Quabedor.Application.Instance.Settings.PrinterNameSuffix == "MACBDA")
                {
                    if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                    {
                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                    }
                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                    {
                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                    }

                    if (addressString == "" && _repositorty.Pdi.SerialNo.Trim() != "")
                    {
                        addressString = _repositorty.Pdi.SerialNo.Trim();
                    }

                    if (nameString.Length + addressString.Length > 15)
                    {
                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                    }
                    else
                    {
                        printerName = nameString + addressString;
                    }
                }
                else
                {
                    if (_repositorty.Pdi.SerialNo.Trim() != "")
                    {
                        addressString = _repositorty.Pdi.SerialNo.Trim();
                    }
                    else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length >= 12)
                    {
                        addressString = _repositorty.Pdi.Mac.Trim().Replace(":", "").Substring(6, 6);
                    }
                    else if (UserConfig.Parameters.BTDeviceAddress.Active && UserConfig.Options.IsBluetoothActive && UserConfig.Parameters.BTDeviceAddress.ToString().Trim() != "" && UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Length >= 12)
                    {
                        addressString = UserConfig.Parameters.BTDeviceAddress.ToString().Trim().Replace(":", "").Substring(6, 6);
                    }

                    if (nameString.Length + addressString.Length > 15)
                    {
                        printerName = nameString.Substring(0, 15 - addressString.Length) + addressString;
                    }
                    else
                    {
                        printerName = nameString + addressString;
                    }
                }
            }

            return printerName;

        }

        public override Shared.UiElementExecute Execute
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the panels and tools shown for this device. Media, serial, system, font and image
        /// panels are always present. The LAN panel appears when the user set has LAN or the stored
        /// set has WLAN; WLAN and Bluetooth panels follow their options; mail, alerts and the
        /// remaining network panel need LAN or WLAN. Apply, Refresh, the factory-default wizard
        /// and, where enabled, the network and language wizards appear only in connected mode with
        /// a live connection, or with the debug switch on.
        /// </summary>
        public override IUiElement[] GetUiElements()
        {
            ArrayList uiElement = new ArrayList();

            uiElement.Add(new UserInterface.MediaSubsystem(this)); ;

            uiElement.Add(new UserInterface.SerialcommSubsystem(this));

            if (UserConfig.Options.IsLanActive || StoredConfig.Options.IsWlanActive)
            {
                uiElement.Add(new UserInterface.LanSubsystem(this));
            }
            //Adding WLAN Subsystem
            if (UserConfig.Options.IsWlanActive)
            {
                uiElement.Add(new UserInterface.WlanSubsystem(this));
            }
            //Adding Bluetooth Subsystem
            if (UserConfig.Options.IsBluetoothActive)
            {
                uiElement.Add(new UserInterface.BluetoothSubsystem(this));
            }

            if (UserConfig.Options.IsLanActive || UserConfig.Options.IsWlanActive)
            {
                uiElement.Add(new UserInterface.MailSubsystem(this));
                uiElement.Add(new UserInterface.AlertsSubsystem(this));
                uiElement.Add(new UserInterface.AvalancheSubsystem(this));
            }
            uiElement.Add(new UserInterface.SystemSubsystem(this));
            if ((this.PreferConnectedMode == true && ConnectionInfo.CommType != CommType.Disconnected) || DebugSwitches.FPReviewSwitch.Enabled == true)
            {
                uiElement.Add(new Quabedor.Fingerprint.Core.Tool("apply", "Apply", "Apply settings to your printer", new UiElementExecute(this.Apply), new Quabedor.Shared.Icons("Apply")));
                uiElement.Add(new Quabedor.Fingerprint.Core.Tool("refresh", "Refresh", "Refresh setting for your printer", new UiElementExecute(this.Refresh), new Quabedor.Shared.Icons("Refresh")));
                //Add the NetWork Configuration Wizard
                if (UserConfig.Options.IsWlanActive)
                {
                    uiElement.Add(new UserInterface.NetworkWizTool(this));
                }

                //Add the Language Wizard
                if (UserConfig.Parameters.Languages.ToString().Length != 0)
                {
                    uiElement.Add(new UserInterface.LanguageWizTool(this));
                }

                uiElement.Add(new UserInterface.FactoryDefaultWizTool(this));

            }
            ItemHeaders topLevel = new ItemHeaders(new string[] { "Description" });

            UserInterface.FontSubsystem fontEditor = new UserInterface.FontSubsystem(this);
            uiElement.Add(fontEditor);

            UserInterface.ImageSubsystem imageEditor = new UserInterface.ImageSubsystem(this);
            uiElement.Add(imageEditor);            

            return (IUiElement[])uiElement.ToArray(typeof(IUiElement));
        }

        /// <summary>
        /// Only the "Description" header, the single one ItemHeaders lists, has a value; any other
        /// header gives an empty string.
        /// </summary>
        public override string GetValue(string header)
        {
            switch (header)
            {
                case "Description":
                    return Description;
            }
            return "";
        }

        /// <summary>
        /// Returns a new header list with the single Description column on every read.
        /// </summary>
        public override ItemHeaders ItemHeaders
        {
            get
            {
                return new ItemHeaders(new string[] { "Description" });
            }
        }
        #endregion

        #region Settings Members

        public override bool Enabled
        {
            get
            {
                return true;
            }
        }


        #endregion
        #region IDialog Members

        public bool CanAccept()
        {
            return true;
        }
        /// <summary>
        /// True only in connected mode when the printer answers. Short-circuit evaluation skips the
        /// probe when connected mode is off.
        /// </summary>
        public bool CanApply()
        {
            bool value = false;
            if (_repositorty.PreferConnectedMode == true &&
                GetPrinterObj().CanConnect() == true)
            {
                // the printer object must be initialized and the printer
                // must be able to respond.
                value = true;
            }
            return value;
        }
        public bool CanDiscard()
        {
            return true;
        }
        /// <summary>
        /// CanAccept and CanDiscard always return true, so of the three Do methods only DoApply can
        /// throw its ApplicationException.
        /// </summary>
        public void DoAccept()
        {
            if (this.CanAccept() == true)
            {
                this.Accept();
            }
            else
            {
                throw new ApplicationException("Accept method can not be called");
            }
        }
        public void DoApply()
        {
            if (this.CanApply() == true)
            {
                this.Apply();
            }
            else
            {
                throw new ApplicationException("Apply method can not be called");
            }
        }
        public void DoDiscard()
        {
            if (this.CanDiscard() == true)
            {
                this.Discard();
            }
            else
            {
                throw new ApplicationException("Discard method can not be called");
            }
        }
        public void OnDialogOpen()
        {
        }
        public void OnDialogClose()
        {
        }
        /// <summary>
        /// Abort delegate given to every TimerDrivenTask in this class; it forwards to the proxy.
        /// </summary>
        public void Abort()
        {
            GetPrinterObj().Abort();
        }
        #endregion

        #region IProgressProvider Members

        public event ProgressProviderEventHandler AddTask;
        /// <summary>
        /// Also subscribed to the firmware and language installers' AddTask events, so their
        /// progress tasks reach the same listeners.
        /// </summary>
        protected internal void OnAddTask(object sender, ProgressProviderEventArgs e)
        {
            if (this.AddTask != null)
            {
                this.AddTask(sender, e);
            }
        }
        public event ProgressProviderEventHandler KillTask;
        protected internal void OnKillTask(object sender, ProgressProviderEventArgs e)
        {
            if (this.KillTask != null)
            {
                this.KillTask(sender, e);
            }
        }
        #endregion
        #region INotification Members

        public event MessageHandler Message;
        /// <summary>
        /// Carries error reports, the reboot question in Update and connection-lost notices. A
        /// subscriber sets the MessageEventArgs result, which Update reads back.
        /// </summary>
        public void OnMessage(object sender, MessageEventArgs e)
        {
            if (this.Message != null)
            {
                this.Message(sender, e);
            }
        }
        public event LogMessageHandler LogMessage;
        protected void OnLogMessage(object sender, LogMessageEventArgs e)
        {
            if (this.LogMessage != null)
            {
                this.LogMessage(sender, e);
            }
        }
        #endregion
        #region ILanguageWizard Members
        public event ShowFormHandler ShowForm;
        public void OnShowForm(object sender, ShowFormEventArgs e)
        {
            if (this.ShowForm != null)
            {
                this.ShowForm(sender, e);
            }
        }
        #endregion
        #region IFWWizard Members
        private string _firmwareFilename;
        /// <summary>
        /// Checks the login on the caller's thread and reports through
        /// UpdateFirmwareAsyncResultEvent, the same event that later carries the installer's
        /// result.
        /// </summary>
        public void CheckFWLogin(string username, string password)
        {
            this.CheckLogin(username, password, new AsyncResultEventHandler(OnUpdateFirmwareAsyncResultEvent));
        }

        /// <summary>
        /// Fixed admin account name; assignments are ignored.
        /// </summary>
        public string Username
        {
            get { return "admin"; }
            set { }
        }

        /// <summary>
        /// Reads and writes the device set's admin password, the one every login attempt uses.
        /// </summary>
        public string Password
        {
            get { return _deviceConfig.Parameters.AdminPassword.ToString(); }
            set { _deviceConfig.Parameters.AdminPassword.FromString(value); }
        }

        /// <summary>
        /// Picks the bootloader or firmware path from the wizard's global selectedTask.
        /// </summary>
        public void UpdateFirmware()
        {
            if (Quabedor.FWWizard.Globals.selectedTask == "Bootloader")
            {
                UpdateBootloaderAsync();
            }
            else
            {
                UpdateFirmwareAsync();
            }
        }

        /// <summary>
        /// Starts the firmware flash on the shared worker slot. The slot is freed when the
        /// installer raises its result event or AbortFirmwareUpdate clears it, not when
        /// DoFirmwareUpdate returns.
        /// </summary>
        internal void UpdateFirmwareAsync()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(this.DoFirmwareUpdate));
                _workerThread.Name = "Fingerprint Updatefirmware Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Aborts whichever worker holds the slot, not necessarily a firmware update, and frees the
        /// slot.
        /// </summary>
        public void AbortFirmwareUpdate()
        {
            if (_workerThread != null)
            {
                _workerThread.Abort();
                _workerThread = null;
            }
        }

        /// <summary>
        /// Connects the installer's progress and result events to this device before flashing, so
        /// progress shows in the usual task list and the result frees the worker slot.
        /// </summary>
        private void DoFirmwareUpdate()
        {
            FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
            fwInstaller.AddTask += new ProgressProviderEventHandler(this.OnAddTask);
            fwInstaller.KillTask += new ProgressProviderEventHandler(this.OnKillTask);
            fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(this.fwInstaller_AsyncResultEvent);
            fwInstaller.Flash(this.FirmwareFile, Username, Password);
        }

        internal void UpdateBootloaderAsync()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(this.DoBootloaderUpdate));
                _workerThread.Name = "ESCP Updatebootloader Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Prepares the printer session with the two commands below, then uploads the bootloader
        /// with the same event wiring as DoFirmwareUpdate.
        /// </summary>
        private void DoBootloaderUpdate()
        {
            // log in as an Admin
            Proxy.Request command = new Proxy.Request("su -p " + Password + " " + Username + "\r", "");
            this.GetPrinterObj().Command.Execute(command);

            // go to the /tmp directory
            command = new Proxy.Request("cd /tmp \r", "");
            this.GetPrinterObj().Command.Execute(command);

            FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
            fwInstaller.AddTask += new ProgressProviderEventHandler(this.OnAddTask);
            fwInstaller.KillTask += new ProgressProviderEventHandler(this.OnKillTask);
            fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(this.fwInstaller_AsyncResultEvent);
            fwInstaller.UploadBootloader(this.FirmwareFile, Username, Password);
        }

        public string FirmwareFile
        {
            get
            {
                return _firmwareFilename;
            }
            set
            {
                _firmwareFilename = value;
            }
        }

        /// <summary>
        /// In bootloader mode, queries the printer and cuts a version out of its reply. Otherwise,
        /// reads the firmware file and returns its full name only when the file's platform matches
        /// the device's. Mismatches, other platforms and read failures give an empty string; a
        /// failed printer query gives "Not Available".
        /// </summary>
        public string GetFirmwareVersion(string FirmwareFile)
        {
            string str = "";
            if (Quabedor.FWWizard.Globals.selectedTask == "Bootloader")
            {
                try
                {
                    // read the version of the firmware in the printer
                    Proxy.Request command = new Proxy.Request((char)27 + "{SYS:USH}", "*");
                    string bootVersion = this.GetPrinterObj().Command.Execute(command).Text;
                    // catch exception since all printers does not reply to this command

                    command = new Proxy.Request("uname -b\r", "*");
                    bootVersion = this.GetPrinterObj().Command.Execute(command).Text;
                    // A reply containing "Boot" or longer than 17 characters is accepted, and the
                    // version is the 10 characters from the first '2'. With the '2' at index 5,
                    // the result is characters 5 to 14. If fewer than 10 characters remain,
                    // Substring throws and the result becomes "Not Available".
                    if (bootVersion.Contains("Boot") || bootVersion.Length > 17)
                    {
                        if (bootVersion.IndexOf('2') >= 0)
                        {
                            str = (bootVersion.Substring(bootVersion.IndexOf('2'), 10));
                        }
                    }
                }
                catch (Exception)
                {
                    str = "Not Available";
                }
            }
            else
            {
                try
                {
                    Quabedor.Shared.Utilities.FirmwareInfo fwInfo = new Shared.Utilities.FirmwareInfo(FirmwareFile);

                    // Four platform names are handled here; a device on any other platform,
                    // including the fifth name PlatformID maps, gets an empty string.
                    if (base.DeviceInfo.GetPlatform() == "Fensanor")
                    {
                        if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Fensanor)
                        {
                            str = fwInfo.FullName;
                        }
                        else
                        {
                            str = "";
                        }
                    }
                    else if (base.DeviceInfo.GetPlatform() == "Delta")
                    {
                        if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Delta)
                        {
                            str = fwInfo.FullName;
                        }
                        else
                        {
                            str = "";
                        }
                    }
                    else if (base.DeviceInfo.GetPlatform() == "Carnival")
                    {
                        if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.Carnival)
                        {
                            str = fwInfo.FullName;
                        }
                        else
                        {
                            str = "";
                        }
                    }
                    else if (base.DeviceInfo.GetPlatform() == "LidoRhodes")
                    {
                        if (fwInfo.PlatformID == Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID.LidoRhodes)
                        {
                            str = fwInfo.FullName;
                        }
                        else
                        {
                            str = "";
                        }
                    }
                }
                catch
                {
                    str = "";
                }
            }
            return str;
        }

        /// <summary>
        /// Maps the device's platform string to the firmware platform enum, or to UNKNOWN for any
        /// other string.
        /// </summary>
        public Quabedor.Shared.Utilities.FirmwareInfo.enumPlatformID PlatformID
        {
            get
            {
                if (base.DeviceInfo.GetPlatform() == "Fensanor")
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.Fensanor;
                }
                else if (base.DeviceInfo.GetPlatform() == "Delta")
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.Delta;
                }
                else if (base.DeviceInfo.GetPlatform() == "Carnival")
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.Carnival;
                }
                else if (base.DeviceInfo.GetPlatform() == "LidoRhodes")
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.LidoRhodes;
                }
                else if (base.DeviceInfo.GetPlatform() == "PB42")
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.PB42;
                }
                else
                {
                    return Shared.Utilities.FirmwareInfo.enumPlatformID.UNKNOWN;
                }
            }
        }

        public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;
        /// <summary>
        /// Starts each subscriber separately, because BeginInvoke on a delegate requires a single
        /// target; every handler runs asynchronously.
        /// </summary>
        private void OnUpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.UpdateFirmwareAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.UpdateFirmwareAsyncResultEvent.GetInvocationList())
                {
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
                }
            }
        }

        /// <summary>
        /// Frees the worker slot before forwarding, so a handler can start the next operation.
        /// </summary>
        private void fwInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            _workerThread = null;
            OnUpdateFirmwareAsyncResultEvent(sender, e);
        }

        #endregion


        #region  ILanguageWizard Members

        /// <summary>
        /// Login check on the caller's thread, reporting through UpdateLanguageAsyncResultEvent.
        /// </summary>
        public void CheckLanguageLogin(string username, string password)
        {
            this.CheckLogin(username, password, new AsyncResultEventHandler(this.OnUpdateLanguageAsyncResultEvent));
        }

        /// <summary>
        /// Last segment of the working directory path: a directory ending in "devices\node7" gives
        /// "node7".
        /// </summary>
        public string NodeID
        {
            get
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(_workingDirectory);

                return fi.Name;
            }
        }

        public string CurrentLanguage
        {
            get
            {
                return "ESCP";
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

        public string[] PrintSetSupportedLanguages
        {
            get
            {
                return new string[] { "ESCP", "FP", "IPL" };
            }
        }

        /// <summary>
        /// Splits the Languages parameter on commas; an empty parameter yields an array holding one
        /// empty string.
        /// </summary>
        public string[] PrinterSupportedLanguages
        {
            get
            {
                return UserConfig.Parameters.Languages.ToString().Split(new char[] { ',' });
            }
        }

        private string _newLanguage;

        public void SetLanguage()
        {
            this.SetLanguageAsync();
        }

        /// <summary>
        /// Starts the language change on the shared worker slot. As with firmware, the slot is
        /// freed when the installer reports back or AbortSetLanguage clears it.
        /// </summary>
        internal void SetLanguageAsync()
        {
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(this.DoLanguageUpdate));
                _workerThread.Name = "Fingerprint Set Language Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Sends two commands through the proxy, then lets the installer wait for the printer to
        /// come back in NewLanguage, reporting through languageInstaller_AsyncResultEvent.
        /// </summary>
        private void DoLanguageUpdate()
        {
            // log in as an Admin
            Proxy.Request command = new Proxy.Request((Char)27 + "{SYS:RUN:" + "su -p " + Password + " " + Username + "}", "{SYS:RUN:0}");
            this.GetPrinterObj().Command.Execute(command);

            // set the processor language
            command = new Proxy.Request((Char)27 + "{SYS:RUN:" + "setlanguage " + NewLanguage + " -r}", "");
            this.GetPrinterObj().Command.Execute(command);

            FirmwareInstaller langInstaller = new FirmwareInstaller(ConnectionInfo);
            langInstaller.AddTask += new ProgressProviderEventHandler(this.OnAddTask);
            langInstaller.KillTask += new ProgressProviderEventHandler(this.OnKillTask);
            langInstaller.AsyncResultEvent += new AsyncResultEventHandler(this.languageInstaller_AsyncResultEvent);
            // If the connection is with usb, Sleep about 2 seconds on the status checking
            // In the meanwhile, give more time on the probing setting
            if (_repositorty.ConnectionInfo.CommType == CommType.USB)
            {
                langInstaller.WaitForReboot(Shared.Utilities.FirmwareInfo.LanguageType(NewLanguage), 25, false);
            }
            else
            {
                langInstaller.WaitForReboot(Shared.Utilities.FirmwareInfo.LanguageType(NewLanguage), 25, true);
            }
        }

        /// <summary>
        /// Aborts whatever worker holds the slot and frees it.
        /// </summary>
        public void AbortSetLanguage()
        {
            if (_workerThread != null)
            {
                _workerThread.Abort();
                _workerThread = null;
            }
        }

        public event AsyncResultEventHandler UpdateLanguageAsyncResultEvent;
        private void OnUpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.UpdateLanguageAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.UpdateLanguageAsyncResultEvent.GetInvocationList())
                {
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
                }
            }
        }

        private void languageInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            _workerThread = null;
            OnUpdateLanguageAsyncResultEvent(sender, e);
        }

        #endregion

        #region INetworkWizard Members

        public string ServerCommonName1
        {
            get
            {
                return UserConfig.Parameters.ServerCommonName1.ToString();
            }

            set
            {
                UserConfig.Parameters.ServerCommonName1.FromString(value);
            }
        }

        /// <summary>
        /// Reads true when the stored text contains "ON" or equals "1". Writes "1"/"0" when the
        /// firmware string begins with "ESC" and "ON"/"OFF" otherwise.
        /// </summary>
        public bool ValidateServerCertificate
        {
            get
            {
                if (UserConfig.Parameters.CertValidation.ToString().IndexOf("ON") >= 0)
                {
                    return true;
                }
                else if (UserConfig.Parameters.CertValidation.ToString() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            set
            {
                if (base.DeviceInfo.Firmware.Substring(0, 3) == "ESC")
                {
                    UserConfig.Parameters.CertValidation.FromString(value ? "1" : "0");
                }
                else
                {
                    UserConfig.Parameters.CertValidation.FromString(value ? "ON" : "OFF");
                }
            }
        }

        /// <summary>
        /// Only the exact text "ON" reads as true.
        /// </summary>
        public bool ValidateServerPAC
        {
            get
            {
                bool bvalidatePAC=false;
                
                if (this.UserConfig.Parameters.PACValidation.ToString().Equals("ON"))
                {
                    bvalidatePAC = true;
                }

                return bvalidatePAC;
            }

            set
            {
                if (value)
                {
                    this.UserConfig.Parameters.PACValidation.FromString("ON");
                }
                else
                {
                    this.UserConfig.Parameters.PACValidation.FromString("OFF");
                }
            }
        }

        public string InnerAuthentication
        {
            get
            {
                return UserConfig.Parameters.InnerAuthentication.ToString();
            }

            set
            {
                UserConfig.Parameters.InnerAuthentication.FromString(value);
            }
        }

        public string EAP_Password
        {
            get
            {
                return UserConfig.Parameters.EapPassword.ToString();
            }

            set
            {
                UserConfig.Parameters.EapPassword.FromString(value);
            }
        }

        public string IPNameServer
        {
            get
            {
                return UserConfig.Parameters.NameServer.ToString();
            }

            set
            {
                UserConfig.Parameters.NameServer.FromString(value);
            }
        }

        /// <summary>
        /// IPv6 values are not kept for this device: reads give an empty string and writes are
        /// ignored. RootPAC, CPUBoardRev, NetworkType and LastNetworkType behave the same way.
        /// </summary>
        public string IPv6Address
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string IPv6Selection
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string IPv6NameServer
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string Certificate
        {
            get
            {
                return UserConfig.Parameters.CertificateName.ToString();
            }

            set
            {
                UserConfig.Parameters.CertificateName.FromString(value);            
            }
        }

        public string OuterName
        {
            get
            {
                return UserConfig.Parameters.OuterName.ToString();
            }

            set
            {
                UserConfig.Parameters.OuterName.FromString(value);
            }
        }

        public event AsyncResultEventHandler WWAsyncResultEvent;
        /// <summary>
        /// Passes network wizard results to each subscriber, one BeginInvoke per handler.
        /// </summary>
        private void onWWAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.WWAsyncResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.WWAsyncResultEvent.GetInvocationList())
                {
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
                }
            }
        }

        public string WEPKey1
        {
            get
            {
                return UserConfig.Parameters.Wep1.ToString();
            }

            set
            {
                UserConfig.Parameters.Wep1.FromString(value);
            }
        }

        public string WEPKey2
        {
            get
            {
                return UserConfig.Parameters.Wep2.ToString();
            }

            set
            {
                UserConfig.Parameters.Wep2.FromString(value);
            }
        }

        public string WEPKey4
        {
            get
            {
                return UserConfig.Parameters.Wep4.ToString();
            }

            set
            {
                UserConfig.Parameters.Wep4.FromString(value);
            }
        }

        /// <summary>
        /// Uses the Authentication parameter when it is active and AuthenticationWithoutAuto
        /// otherwise, for both reading and writing.
        /// </summary>
        public string Auth
        {
            get
            {
                if (UserConfig.Parameters.Authentication.Active == true)
                {
                    return UserConfig.Parameters.Authentication.ToString();
                }
                else
                {
                    return UserConfig.Parameters.AuthenticationWithoutAuto.ToString();
                }
            }

            set
            {
                if (UserConfig.Parameters.Authentication.Active == true)
                {
                    UserConfig.Parameters.Authentication.FromString(value);
                }
                else
                {
                    UserConfig.Parameters.AuthenticationWithoutAuto.FromString(value);
                }
            }
        }

        public string IPAddress
        {
            get
            {
                return UserConfig.Parameters.IpAddress.ToString();
            }

            set
            {
                UserConfig.Parameters.IpAddress.FromString(value);
            }
        }

        public string RegionUnlockCode
        {
            get
            {
                return UserConfig.Parameters.RegionUnlockCode.ToString();
            }
        }

        public string CertificatePassword
        {
            get
            {
                return UserConfig.Parameters.CertificatePassword.ToString();
            }

            set
            {
                UserConfig.Parameters.CertificatePassword.FromString(value);
            }
        }

        public string ClientCertificatePassword
        {
            get
            {
                return UserConfig.Parameters.ClientCertificatePassword.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientCertificatePassword.FromString(value);
            }
        }

        public string ClientKeyPassword
        {
            get
            {
                return UserConfig.Parameters.ClientKeyPassword.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientKeyPassword.FromString(value);
            }
        }

        public string PACPassword
        {
            get
            {
                return UserConfig.Parameters.PACPassword.ToString();
            }

            set
            {
                UserConfig.Parameters.PACPassword.FromString(value);
            }
        }

        public string EAP_Username
        {
            get
            {
                return UserConfig.Parameters.EapUser.ToString();
            }

            set
            {
                UserConfig.Parameters.EapUser.FromString(value);
            }
        }

        public string IPDefaultRouter
        {
            get
            {
                return UserConfig.Parameters.DefaultRouter.ToString();
            }

            set
            {
                UserConfig.Parameters.DefaultRouter.FromString(value);
            }
        }

        public string SetRegion
        {
            get
            {
                return UserConfig.Parameters.Region.ToString();
            }

            set
            {
                UserConfig.Parameters.Region.FromString(value);
            }
        }

        public string CertificatePath
        {
            get
            {
                return UserConfig.Parameters.CertificatePath.ToString();
            }

            set
            {
                UserConfig.Parameters.CertificatePath.FromString(value);
            }
        }

        public string ClientCertificatePath
        {
            get
            {
                return UserConfig.Parameters.ClientCertificatePath.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientCertificatePath.FromString(value);
            }
        }

        public string ClientKeyPath
        {
            get
            {
                return UserConfig.Parameters.ClientKeyPath.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientKeyPath.FromString(value);
            }
        }

        public string PACPath
        {
            get
            {
                return UserConfig.Parameters.PACPath.ToString();
            }

            set
            {
                UserConfig.Parameters.PACPath.FromString(value);
            }
        }

        public string RootPAC
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        /// <summary>
        /// Numeric action parameters are exposed as strings. The setter uses int.Parse, so a
        /// non-numeric string throws FormatException. Update treats value 2 as a certificate to
        /// upload.
        /// </summary>
        public string CertificateAction
        {
            get
            {
                return UserConfig.Parameters.CertificateAction.Value.ToString();
            }

            set
            {
                UserConfig.Parameters.CertificateAction.Value = int.Parse(value);
            }
        }

        /// <summary>
        /// Update adds an upload progress entry when this reads "1" and a path is set.
        /// </summary>
        public string ClientCertificateAction
        {
            get
            {
                return UserConfig.Parameters.ClientCertificateAction.Value.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientCertificateAction.Value = int.Parse(value);
            }
        }

        public string ClientKeyAction
        {
            get
            {
                return UserConfig.Parameters.ClientKeyAction.Value.ToString();
            }

            set
            {
                UserConfig.Parameters.ClientKeyAction.Value = int.Parse(value);
            }
        }

        public string PACAction
        {
            get
            {
                return UserConfig.Parameters.PACAction.Value.ToString();
            }

            set
            {
                UserConfig.Parameters.PACAction.Value = int.Parse(value);
            }
        }

        public string IPNetmask
        {
            get
            {
                return UserConfig.Parameters.Netmask.ToString();
            }

            set
            {
                UserConfig.Parameters.Netmask.FromString(value);
            }
        }

        public string PresharedKey
        {
            get
            {
                return UserConfig.Parameters.WpaPresharedKey.ToString();
            }

            set
            {
                UserConfig.Parameters.WpaPresharedKey.FromString(value);
            }
        }

        public string WPAEnable
        {
            get
            {
                return UserConfig.Parameters.WpaEnable.ToString();
            }

            set
            {
                UserConfig.Parameters.WpaEnable.FromString(value);
            }
        }

        /// <summary>
        /// Pattern shared by the optional wireless parameters: when the parameter is inactive, the
        /// getter returns an empty string and the setter ignores the value.
        /// </summary>
        public string WPA2Enable
        {
            get
            {
                if (UserConfig.Parameters.Wpa2Enable.Active)
                {
                    return UserConfig.Parameters.Wpa2Enable.ToString();
                }
                
                return "";
            }

            set
            {
                if (UserConfig.Parameters.Wpa2Enable.Active)
                {
                    UserConfig.Parameters.Wpa2Enable.FromString(value);
                }
            }
        }

        public string AdHoc
        {
            get
            {
                if (UserConfig.Parameters.AdHoc.Active)
                {
                    return UserConfig.Parameters.AdHoc.ToString();
                }

                return "";
            }

            set
            {
                if (UserConfig.Parameters.AdHoc.Active)
                {
                    UserConfig.Parameters.AdHoc.FromString(value);
                }
            }
        }

        public string Mode
        {
            get
            {
                if (UserConfig.Parameters.Mode.Active)
                {
                    return UserConfig.Parameters.Mode.ToString();
                }

                return "";
            }

            set
            {
                if (UserConfig.Parameters.Mode.Active)
                {
                    UserConfig.Parameters.Mode.FromString(value);
                }
            }
        }

        public string Band
        {
            get
            {
                if (UserConfig.Parameters.Band.Active)
                {
                    return UserConfig.Parameters.Band.ToString();
                }

                return "";
            }

            set
            {
                if (UserConfig.Parameters.Band.Active)
                {
                    UserConfig.Parameters.Band.FromString(value);
                }
            }
        }

        public string WPAWPA2MixedEnable
        {
            get
            {
                if (UserConfig.Parameters.WpaWpa2Mixed.Active)
                {
                    return UserConfig.Parameters.WpaWpa2Mixed.ToString();
                }

                return "";

            }

            set
            {
                if (UserConfig.Parameters.WpaWpa2Mixed.Active)
                {
                    UserConfig.Parameters.WpaWpa2Mixed.FromString(value);
                }
            }
        }

        public string WepOnOff
        {
            get
            {
                return UserConfig.Parameters.WepOnOff.ToString();
            }

            set
            {
                UserConfig.Parameters.WepOnOff.FromString(value);
            }
        }

        public string Channel
        {
            get
            {
                if (UserConfig.Parameters.Channel.Active)
                {
                    return UserConfig.Parameters.Channel.ToString();
                }

                return "";
            }

            set
            {
                if (UserConfig.Parameters.Channel.Active)
                {
                    UserConfig.Parameters.Channel.FromString(value);
                }
            }
        }

        public string Region
        {
            get
            {
                return UserConfig.Parameters.Region.ToString();
            }

            set
            {
                UserConfig.Parameters.Region.FromString(value.ToString());
            }
        }

        public string EAPType
        {
            get
            {
                return UserConfig.Parameters.EapType.ToString();
            }

            set
            {
                UserConfig.Parameters.EapType.FromString(value);
            }
        }

        public string ActiveWEPkey
        {
            get
            {
                return UserConfig.Parameters.WepActiveKey.ToString();
            }

            set
            {
                UserConfig.Parameters.WepActiveKey.FromString(value);
            }
        }

        public string WEPKey3
        {
            get
            {
                return UserConfig.Parameters.Wep3.ToString();
            }

            set
            {
                UserConfig.Parameters.Wep3.FromString(value);
            }
        }

        public string IPSelection
        {
            get
            {
                return UserConfig.Parameters.IpSelection.ToString();
            }

            set
            {
                UserConfig.Parameters.IpSelection.FromString(value);
            }
        }

        public string ServerCommonName2
        {
            get
            {
                return UserConfig.Parameters.ServerCommonName2.ToString();
            }

            set
            {
                UserConfig.Parameters.ServerCommonName2.FromString(value);
            }
        }

        public string SSID
        {
            get
            {
                return UserConfig.Parameters.Ssid.ToString();
            }

            set
            {
                UserConfig.Parameters.Ssid.FromString(value);
            }
        }

        public void ChangeConnectionToSerial()
        {
            // Do nothing
        }

        public void ChangeConnectionToNetwork()
        {
            // Do nothing
        } 

        /// <summary>
        /// Throws ApplicationException with the parameter's description when the key fails the
        /// parameter's validation.
        /// </summary>
        public void ValidatePresharedKey(string key)
        {
            if (!UserConfig.Parameters.WpaPresharedKey.IsValid(key))
            {
                throw new ApplicationException("Invalid input for preshared key.\n" + UserConfig.Parameters.WpaPresharedKey.Description);
            }

        }

        public bool IsWireless
        {
            get
            {
                return UserConfig.Options.IsWlanActive;
            }
        }

        public bool IsBluetooth
        {
            get
            {
                return UserConfig.Options.IsBluetoothActive;
            }
        }

        /// <summary>
        /// True only when the printer rejects the stored admin password and the proxy is not
        /// already admin; every read queries the printer.
        /// </summary>
        public bool UseNetworkLogin
        {
            get
            {
                bool useNetworkLogin = true;

                if (GetPrinterObj().AdminCanLogin(DeviceConfig.Parameters.AdminPassword.ToString()) == true)
                {
                    useNetworkLogin = false;
                }
                else if (GetPrinterObj().IsAdmin() == true)
                {
                    useNetworkLogin = false;
                }

                return useNetworkLogin;
            }
        }

        public void ValidateSSID(string ssid)
        {
            if (!UserConfig.Parameters.Ssid.IsValid(ssid))
            {
                throw new ApplicationException("Invalid input for SSID.\n" + UserConfig.Parameters.Ssid.Description);
            }
        }

        /// <summary>
        /// Every WEP key is checked against the rule of key 1.
        /// </summary>
        public void ValidateWepKey(string key)
        {
            if (!UserConfig.Parameters.Wep1.IsValid(key))
            {
                throw new ApplicationException("Invalid input for WEP key.\n" + UserConfig.Parameters.Wep1.Description);
            }
        }

        #region INetworkWizard Members


        /// <summary>
        /// Network wizard apply runs a background update whose result goes to WWAsyncResultEvent
        /// subscribers instead of a message box.
        /// </summary>
        void INetworkWizard.Apply()
        {
            this.UpdateAsync(new AsyncResultEventHandler(this.onWWAsyncResultEvent));
        }

        #endregion

        #region INetworkWizard Members


        /// <summary>
        /// Login check on the caller's thread, reporting through WWAsyncResultEvent.
        /// </summary>
        public void CheckNWLogin(string username, string password)
        {
            this.CheckLogin(username, password, new AsyncResultEventHandler(this.onWWAsyncResultEvent));
        }

        #endregion

        #region INetworkWizard Members
        public string CertificateInPrinter
        {
            get 
            {
                return UserConfig.Parameters.CertificateName.ToString();
            }
        }

        /// <summary>
        /// Returns an empty string when the client certificate parameter is inactive.
        /// </summary>
        public string ClientCertificateInPrinter
        {
            get
            {
                if (UserConfig.Parameters.ClientCertificateName.Active)
                {
                    return UserConfig.Parameters.ClientCertificateName.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        public string ClientKeyInPrinter
        {
            get
            {
                if (UserConfig.Parameters.ClientKeyName.Active)
                {
                    return UserConfig.Parameters.ClientKeyName.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        public string ClientCertificate
        {
            get
            {
                if (UserConfig.Parameters.ClientCertificateName.Active)
                {
                    return UserConfig.Parameters.ClientCertificateName.ToString();
                }
                else
                {
                    return "";
                }
            }

            set
            {
                if (UserConfig.Parameters.ClientCertificateName.Active)
                {
                    UserConfig.Parameters.ClientCertificateName.FromString(value);
                }
            }
        }

        public string ClientKey 
        {
            get
            {
                if (UserConfig.Parameters.ClientKeyName.Active)
                {
                    return UserConfig.Parameters.ClientKeyName.ToString();
                }
                else
                {
                    return "";
                }
            }

            set 
            {
                if (UserConfig.Parameters.ClientKeyName.Active)
                {
                    UserConfig.Parameters.ClientKeyName.FromString(value);
                }
            }
        }

        public string PAC 
        {
            get
            {
                return UserConfig.Parameters.PACName.ToString();
            }

            set
            {
                UserConfig.Parameters.PACName.FromString(value);
            }
        }

        public string CPUBoardRev
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        /// <summary>
        /// EAP-FAST counts as supported when both PAC parameters are active and the PAC name is not
        /// the text "Not Supported".
        /// </summary>
        public bool SupportEAPFAST
        {
            get 
            {
                bool isSupport=false;
                
                if( this.UserConfig.Parameters.PACName.Active && this.UserConfig.Parameters.PACValidation.Active && !UserConfig.Parameters.PACName.ToString().Equals("Not Supported"))
                {
                    isSupport = true;
                }
                
                return isSupport;
            }
        }

        /// <summary>
        /// EAP-TLS needs both the client certificate and client key parameters to be active.
        /// </summary>
        public bool SupportEAPTLS
        {
            get
            {
                bool isSupport = false;

                if (this.UserConfig.Parameters.ClientCertificateName.Active && this.UserConfig.Parameters.ClientKeyName.Active)
                {
                    isSupport = true;
                }

                return isSupport;
            }
        }

        public string NetworkType
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string LastNetworkType
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string PACInPrinter
        {
            get
            {
                return UserConfig.Parameters.PACName.ToString();
            }
        }

        /// <summary>
        /// CertificateAction values here: 0 for the current certificate, 1 for the default, 2 for
        /// installing a new one. Clearing UseDefaultCertificate or InstallNewCertificate falls back
        /// to 0.
        /// </summary>
        public bool UseDefaultCertificate
        {
            get
            {
                return (UserConfig.Parameters.CertificateAction.Value == 1) ? true : false;
            }

            set 
            {
                if (value)
                {
                    UserConfig.Parameters.CertificateAction.Value = 1;
                }
                else
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
            }
        }

        public bool UseCurrentCertificate
        {
            get
            {
                return (UserConfig.Parameters.CertificateAction.Value == 0) ? true : false;
            }

            set
            {
                if (value)
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
                else
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
            }
        }

        public bool UseCurrentPAC
        {
            get
            {
                return (UserConfig.Parameters.PACAction.Value == 0) ? true : false;
            }

            set
            {
                if (value)
                {
                    UserConfig.Parameters.PACAction.Value = 0;
                }
                else
                {
                    UserConfig.Parameters.PACAction.Value = 0;
                }
            }
        }

        public bool InstallNewCertificate
        {
            get
            {
                return (UserConfig.Parameters.CertificateAction.Value == 2) ? true : false;
            }

            set
            {
                if (value)
                {
                    UserConfig.Parameters.CertificateAction.Value = 2;
                }
                else
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
            }
        }

        /// <summary>
        /// PACAction 1 installs a new PAC and 0 keeps the current one.
        /// </summary>
        public bool InstallNewPAC
        {
            get
            {
                return (UserConfig.Parameters.PACAction.Value == 1) ? true : false;
            }

            set
            {
                if (value)
                {
                    UserConfig.Parameters.PACAction.Value = 1;
                }
                else
                {
                    UserConfig.Parameters.PACAction.Value = 0;
                }
            }
        }

        #endregion

        #endregion

        #region IDataExchange Members


        /// <summary>
        /// Reads the whole file and imports it one of two ways. When disconnected, the whole
        /// repository is loaded from it; when connected, only the stored set's parameters are
        /// imported, using the IP import option from the application settings. Either way the data
        /// file is rewritten, the user set is reset from the stored set, and the admin password is
        /// copied into the device set as in Init.
        /// </summary>
        public void Import(string path)
        {
            StreamReader reader = new StreamReader(path);
            string xml = reader.ReadToEnd();
            reader.Close();
            if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
            {
                _repositorty.LoadXml(xml);

            }
            else
            {
                string ipOption = Quabedor.Application.Instance.Settings.ImportIPOption;
                // An empty setting is treated as "NotImport".
                if (ipOption == "") ipOption = "NotImport";
                this.StoredConfig.Parameters.ImportXml(xml, false, ipOption);
            }
            _repositorty.WriteXMLfile(DataFilename);

            UserConfig.CopyData(StoredConfig, false);
            DeviceConfig.Parameters.AdminPassword.FromString(UserConfig.Parameters.AdminPassword.ToString());

            onChange();
        }

        public bool CanExport()
        {
            return true;
        }

        public bool CanImport(string path)
        {
            return true;
        }

        /// <summary>
        /// Writes the repository to ExportFilename and returns that path.
        /// </summary>
        public string Export()
        {
            string fileName = this.ExportFilename;
            _repositorty.WriteXMLfile(fileName);
            return fileName;
        }

        #endregion

        #region IFactoryDefaultWizard Members
        private string _tempAdminPassword = null;
        private bool _keepConnectionRelatedSettings;

        /// <summary>
        /// Stores the password in _tempAdminPassword and checks it on the caller's thread,
        /// reporting through FactoryDefaultWizardResultEvent.
        /// </summary>
        public void CheckFactoryDefaultLogin(string username, string password)
        {
            _tempAdminPassword = password;
            this.CheckLogin(username, password, new AsyncResultEventHandler(this.onFactoryDefaultWizardResultEvent));
        }

        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent; 
        private void onFactoryDefaultWizardResultEvent(object sender,AsyncResultEventArgs e)
        {
            if (this.FactoryDefaultWizardResultEvent != null)
            {
                foreach (AsyncResultEventHandler handler in this.FactoryDefaultWizardResultEvent.GetInvocationList())
                {
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
                }
            }
        }


        /// <summary>
        /// Starts the factory reset on the shared worker slot, reporting through
        /// FactoryDefaultWizardResultEvent; throws MultipleThreadDeviceException while another
        /// worker runs.
        /// </summary>
        public void SetFactoryDefault()
        {
            _currentAsyncResultHandler = new AsyncResultEventHandler(this.onFactoryDefaultWizardResultEvent);
            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(this.RunAsync_SetFactoryDefault));
                _workerThread.Name = "Fingerprint SetFactoryDefault Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the reset on the caller's thread with the given handler.
        /// </summary>
        internal void RunAsync_SetFactoryDefault(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            RunAsync_SetFactoryDefault();
        }

        /// <summary>
        /// Sends the factory-default command string and waits 15 seconds. On a serial link it then
        /// moves the PC side to 115200 baud, eight data bits, one stop bit, no parity and no flow
        /// control; if connection settings are kept, it writes the user's serial settings back and
        /// returns to the previous link. Errors in this phase are swallowed. Accept then runs, and
        /// the method waits for the progress task to reach 100 percent before reporting.
        /// </summary>
        private void RunAsync_SetFactoryDefault()
        {
            bool ok=true;
            Exception exception = null;

            TimerDrivenTask t = new TimerDrivenTask("Setting Factory defaults", 18, new Shared.Progress.Task.AbortDelegate(this.Abort));
            this.OnAddTask(this, new ProgressProviderEventArgs(t));

            try
            {
                t.Started = true;

                bool isPortOpen = false;
                try
                {
                    isPortOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!isPortOpen) { this.GetPrinterObj().Command.PortOpen(); }

                    Proxy.Request command = new Proxy.Request((char)27 + "{SDV}" + (char)27 + "EZ{COMMIT}{LP}", "");
                    this.GetPrinterObj().Command.Execute(command);

                    // The printer gets 15 seconds after the command before anything else is sent.
                    System.Threading.Thread.Sleep(15000);

                    //change serial baudrate back to 115200
                    if (ConnectionInfo.CommType == CommType.Serial)
                    {
                        SerialInfo bi = (SerialInfo)_repositorty.ConnectionInfo;
                        SerialInfo ci = new SerialInfo(bi.CommPort, 115200, Shared.DataBits.Eight, Shared.StopBits.One, Shared.Parity.None, Shared.FlowControl.None);
                   
                        // If the link already uses these settings, the method returns at once. The
                        // finally blocks still close the port, run Accept, free the slot and
                        // report, but the wait for 100 percent and the task completion are
                        // skipped.
                        if (bi.IsEqual(ci) == true)
                        {
                            return;
                        }
                        // Moves the PC side to the default serial settings, as the comment above
                        // describes.
                        this.ChangeConnection(ci);

                        // With KeepConnectionRelatedSettings, the user's serial settings are
                        // written and committed over the default link, and the PC side then
                        // returns to the previous settings.
                        if (_keepConnectionRelatedSettings)
                        {
                            //write new serial parameters
                            GetPrinterObj().WriteSerailParameters(this._userConfig);
                            GetPrinterObj().Command.Execute(new Proxy.Request((char)27 + "EZ{COMMIT}{LP}", ""));
                            this.ChangeConnection(bi);
                        }
                    }
                }
                catch (Exception)
                {
                    //swallow
                }
                finally
                {
                    // Waits two seconds before closing a port that this method opened.
                    if (!isPortOpen)
                    {
                        System.Threading.Thread.Sleep(2000);
                        GetPrinterObj().Command.PortClose();
                    }
                    this.Accept();//for refresh string of device

                }
                // Polls every 100 ms until the timer task reports 100 percent, so the reset is not
                // reported before the task's estimate has run out.
                while (t.PercentageCompleted < 100)
                {
                    System.Threading.Thread.Sleep(100);
                }
                t.Completed = true;
            }
            catch (Exception x)
            {
                ok = false;
                exception = x;
            }
            finally
            {
                // Frees the slot, removes the task and posts ok and any exception from Accept or
                // the wait to the handler.
                _workerThread = null;
                this.OnKillTask(this, new ProgressProviderEventArgs(t));
                if(_currentAsyncResultHandler != null)
                {
                    IAsyncResult marker = _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(ok, exception), new AsyncCallback(this.ScanResultReceived), null);
                    _currentAsyncResultHandler = null;
                }
               
            }
        }

        /// <summary>
        /// Write-only flag read by the factory-default routine.
        /// </summary>
        public bool KeepConnectionRelatedSettings
        {
            set
            {
                _keepConnectionRelatedSettings = value;
            }
        }
        #endregion
    }//END CLASS ESCPDevice

} //END NAMESPACE Quabedor.ESCP.Core.Device
