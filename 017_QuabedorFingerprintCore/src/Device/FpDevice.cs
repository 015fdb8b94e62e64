/*
 * Represents one label printer for the setup tool and keeps three configuration sets. The stored
 * set is persisted in deviceData.xml through the repository, the user set is what the UI edits,
 * and the device set is filled from the printer. Accept and Discard move data between the user and
 * stored sets locally. Update, Refresh, login checks, firmware flashing and factory reset each run
 * as one job on _workerThread and talk to the printer through a lazily created proxy. A job opens
 * the port if needed, logs in as admin with the device set's password (prompting through ShowForm
 * while it fails), and in its finally block restores port and login state, clears the job slot and
 * sends an AsyncResultEventArgs to the pending result handler.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Response;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Exceptions;
using System.Runtime.CompilerServices;
using Quabedor.Shared.Progress;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fingerprint.Core.Device
{
	public abstract class FpDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {
        #region members_and_construction
        /// <summary>
        /// File name of the persisted repository; DataFilename combines it with the working
        /// directory.
        /// </summary>
        protected const string deviceDataFilename = "deviceData.xml";
        
        /// <summary>
        /// Settings as edited in the UI. Accept and Update copy them into _storedConfig, and Update
        /// writes them to the printer.
        /// </summary>
        private Configset _userConfig;
        /// <summary>
        /// Settings as last persisted. This is the Configset the repository loads from and writes
        /// to deviceData.xml.
        /// </summary>
        private Configset _storedConfig;
        /// <summary>
        /// Settings read back from the printer. At start it holds only the admin password, and
        /// every printer login in this class is tried with that password.
        /// </summary>
        private Configset _deviceConfig;

        private Icons _icons;  

        protected string _workingDirectory = null;
        /// <summary>
        /// Lazily created printer proxy, null while disconnected. GetPrinterObj creates it, and
        /// ChangeConnection disposes it when the link switches to disconnected.
        /// </summary>
        private Proxy.Printer _printer = null;

        /// <summary>
        /// Holds the stored config, device and connection info, the physical device info with its
        /// serial number, and the PendingChanges and Dirty flags; this is the object written to
        /// XML.
        /// </summary>
        private Repository _repositorty;
   
       /// <summary>
       /// Single job slot. Every *Async starter throws MultipleThreadDeviceException while it is
       /// non-null, and each job body clears it in its finally block, so only one printer job runs
       /// at a time.
       /// </summary>
       internal Thread _workerThread = null;

        private PQWizardSupport _pqWizSupport = null;

        /// <summary>
        /// Supplied by each printer model and read in Init to load the icon set. Init runs inside
        /// the base constructor, so the value can't depend on fields the derived constructor sets.
        /// </summary>
        public abstract string IconName { get;}

        /// <summary>
        /// Handler for the job now running. The job's finally block invokes it with BeginInvoke and
        /// then clears it.
        /// </summary>
        private AsyncResultEventHandler _currentAsyncResultHandler = null;

        private Quabedor.Shared.ChangeEventHandler _change;

        /// <summary>
        /// Model-specific factory hooks. Init calls CreateConfigSet with "stored", "user" and
        /// "device", in that order.
        /// </summary>
        protected abstract OptionSetBase CreateOptionSet();
        protected abstract Configset CreateConfigSet(string key);
        protected abstract Assembly GetDeviceAssembly();

        // Track whether Dispose has been called.
        private bool disposed = false;


        // username and password is temporary!!
        // they are used for passing user credentials
        // to CheckLogin()
        string _checkLoginUsername = null;
        /// <summary>
        /// The CheckLogin overloads fill these fields for the parameterless worker, because a
        /// ThreadStart takes no arguments; only the password reaches the printer.
        /// </summary>
        string _checkLoginPassword = null;
        /// <summary>
        /// Set through FirmwareFile before UpdateFirmware and passed to the installer's Flash call.
        /// </summary>
        string _firmwareFilename = null;
        /// <summary>
        /// Admin password captured by CheckFactoryDefaultLogin and written into the factory reset
        /// script, so that login check has to come before SetFactoryDefault.
        /// </summary>
        string _tempAdminPassword = null;
        /// <summary>
        /// Set through KeepConnectionRelatedSettings; it chooses which factory reset script is
        /// sent.
        /// </summary>
        bool _keepConnectionRelatedSettings = false;
        #endregion members_and_construction

        #region creation/destruction

		/// <summary>
		/// Builds a device with no connection info on the repository. Init runs first so that the
		/// repository exists before DeviceInfo is assigned to it.
		/// </summary>
		public FpDevice(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
		{
			_workingDirectory = workingDirectory;

			Init();
		    _repositorty.DeviceInfo = deviceInfo;
		}

        /// <summary>
        /// Builds a device for a known connection. When connected mode is preferred and the link
        /// isn't Disconnected, it probes the printer and starts a background refresh.
        /// </summary>
        public FpDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
            _workingDirectory = workingDirectory;

            Init();
            _repositorty.DeviceInfo = deviceInfo;
            _repositorty.ConnectionInfo = connectionInfo;


            // ConnectionInfo must already be on the repository here, because both this check and
            // GetPrinterObj read it.
            if(_repositorty.PreferConnectedMode && this._repositorty.ConnectionInfo.CommType != CommType.Disconnected)
            {
                try
                {
                    // Any failure while probing, such as a port that can't be opened, is ignored,
                    // and the device is created without a refresh.
                    if(GetPrinterObj().CanConnect())
                    {
                        System.Threading.Thread.Sleep(1000);
                        // After a successful probe the refresh runs on the job thread. With a null
                        // handler, its errors are shown through the Message event instead of a
                        // result event.
                        RefreshAsync(null);
                    }
                }
                catch(Exception ){} // CommPortException

            }
        }

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
  
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }


        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the 
        // runtime from inside the finalizer and you should not reference 
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if(!this.disposed)
            {

                // If disposing equals true, dispose all managed // and unmanaged resources.
                if(disposing)
                {
                   
                    // Releases the repository and the three config sets, then the printer proxy.
                    // Each owned object is released once and its field cleared.
                    if(_repositorty!=null)
                    {
                        _repositorty.Dispose();
                        _repositorty = null;
                    }
                 
                    if(_storedConfig!=null)
                    {
                        _storedConfig.Dispose();
                        _storedConfig = null;
                    }

                    if(_userConfig!=null)
                    {
                        _userConfig.Dispose();
                        _userConfig = null;
                    }

                    if(_deviceConfig!=null)
                    {
                        this._deviceConfig.Dispose();
                        this._deviceConfig = null;
                    }

                    if(_printer!=null)
                    {
                        // A running job thread is waited for before the proxy it uses is disposed.
                        Thread worker = this._workerThread;
                        if(worker!=null)
                        {
                            worker.Join();
                        }
                        _printer.Dispose();
                        _printer = null;
                    }
                }

                // Note disposing has been done.

            }
            disposed = true;
        }

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method
        // does not get called.
        // It gives your base class the opportunity to finalize.
        // Do not provide destructors in types derived from this class.
        ~FpDevice()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs inside the constructor, so derived overrides of IconName and CreateConfigSet are
        /// called before the derived constructor body. The stored set is created and attached to
        /// the repository before the XML file loads, so the loaded data lands in it. The user set
        /// then copies the stored set, and the device set takes only the admin password.
        /// </summary>
        private void Init()
        {            
            _icons = new Icons(IconName);

            _repositorty = new Repository();
            // An empty serial number marks a device never seen. While it stays empty, Update and
            // Refresh accept any printer's serial, and Import loads the whole repository.
            _repositorty.Pdi = new PhysicalDeviceInfo("","","","");

            _storedConfig = CreateConfigSet("stored");
            _repositorty.Configset = this.StoredConfig;
            // With no data file yet, the stored set keeps the values CreateConfigSet gave it.
            if(File.Exists(DataFilename))
            {
                _repositorty.LoadXmlFile(DataFilename);
                // Clears the change flags so that freshly loaded values don't count as edits.
                _repositorty.Configset.ResetChangedStatus();
            }

            _userConfig = CreateConfigSet("user");
            _userConfig.Change +=new Core.Configuration.ChangeEventHandler(_userConfig_Change);
            UserConfig.CopyData(StoredConfig, false);
            UserConfig.ResetChangedStatus();

            _deviceConfig = CreateConfigSet("device");
            // Seeds the device set's password from the remembered one, so the first printer login
            // tries it before prompting.
            DeviceConfig.Parameters.AdminPassword.FromString(UserConfig.Parameters.AdminPassword.ToString());
            DeviceConfig.ResetChangedStatus();    
        }

        public string DataFilename
        {
            get
            {
                // For example, working directory "work" gives "work\deviceData.xml".
                return Path.Combine(_workingDirectory, deviceDataFilename);
            }
        }

        public string ExportFilename
        {
            get
            {
                return Path.Combine(_workingDirectory, this.Text + ".xml");
            }
        }
						             
        #endregion creation/destruction

        #region connection status

        /// <summary>
        /// Persisted on the repository. The constructor, CanApply and GetUiElements read it to
        /// decide whether to talk to the printer.
        /// </summary>
        public bool PreferConnectedMode
        {
            get
            {
                return this._repositorty.PreferConnectedMode;
            }
            set
            {
                this._repositorty.PreferConnectedMode = value;
            }
        }

        /// <summary>
        /// Accept sets it when the stored and user sets differ, Update sets it when it fails, and a
        /// successful Refresh clears it. Status reports it before anything else.
        /// </summary>
        public bool PendingChanges
        {
            get
            {
                return this._repositorty.PendingChanges;
            }
            set
            {
                this._repositorty.PendingChanges = value;
            }
        }

        /// <summary>
        /// Stored on the repository so it is persisted with the settings. Setting it leaves an
        /// existing printer proxy untouched; ChangeConnection retargets the proxy.
        /// </summary>
        public IConnectionInfo ConnectionInfo
        {
            get
            {
                return this._repositorty.ConnectionInfo;
            }
            set
            {
                _repositorty.ConnectionInfo = value;
            }
        }

        /// <summary>
        /// Creates the proxy on first use for a Serial or Network connection, both with the same
        /// constructor. For any other CommType it returns null, which is why callers test for null
        /// before starting a job. Once created, the same proxy is returned until ChangeConnection
        /// disposes it.
        /// </summary>
        internal Quabedor.Fingerprint.Core.Proxy.Printer GetPrinterObj()
        {
            if(_printer ==null)
            {
                if(_repositorty.ConnectionInfo.CommType == CommType.Serial)
                {
                    _printer = new Quabedor.Fingerprint.Core.Proxy.Printer(this._repositorty.ConnectionInfo);
                }
                else if(_repositorty.ConnectionInfo.CommType == CommType.Network)
                {
                    _printer = new Quabedor.Fingerprint.Core.Proxy.Printer(this._repositorty.ConnectionInfo);
                }
            }
            return _printer;
        }

        /// <summary>
        /// Switches between disconnected and connected states and reports whether the printer can
        /// be reached afterwards. Coming from disconnected, the new info is stored before
        /// GetPrinterObj so the proxy is built from it. Going to disconnected disposes the proxy.
        /// Between two live links the proxy is retargeted, but the repository's ConnectionInfo is
        /// left for the caller to set when the result is true. Disconnected to disconnected returns
        /// false and changes nothing. Exceptions give false, and onChange fires in every case.
        /// </summary>
        public bool ChangeConnection(IConnectionInfo newConnInfo)
        {
            bool rv = false;
            try
            {
                if(ConnectionInfo is DisconnectedInfo)
                {
                    if(!(newConnInfo is DisconnectedInfo))
                    {
                        ConnectionInfo = newConnInfo;
                        if(this.GetPrinterObj().CanConnect())
                        {
                            rv = true;
                        }
                        else
                        {
                            rv = false;
                        }
                    }
                }
                else
                {
                    if(newConnInfo is DisconnectedInfo)
                    {
                        ConnectionInfo = newConnInfo;
                        _printer.Dispose();
                        _printer = null;
                        rv = true;
                    }
                    else
                    {
                        this.GetPrinterObj().ChangeConnection(newConnInfo);
                        if(this.GetPrinterObj().CanConnect())
                        {
                            rv = true;
                        }
                        else
                        {
                            rv = false;
                        }
                    }
                }
            }
            catch{}
            finally
            {
                this.onChange();
            }
            return rv;
        }

        /// <summary>
        /// Builds serial port settings for one UART by reflecting over the parameter properties and
        /// matching names that end in the UART number. For example, uartNo 2 matches Baudrate2,
        /// Databits2, Stopbits2, Parity2, RtsCtsHandshake2 and XonXoffHandshakeFromHost2. The comm
        /// port name is passed through unchanged.
        /// </summary>
        public SerialInfo ExtractSerialInfo(Configset config, int uartNo, string commPortName)
        {
            int baudrate = 0;
            DataBits databits = DataBits.Off;
            StopBits stopbits = StopBits.Off;
            Parity parity = Parity.Off;
           
            FlowControl flowControl = FlowControl.None;

            // Counts matched names; the loop stops as soon as all six are found.
            int found=0;           

            try
            {
                foreach (PropertyInfo p in config.Parameters.GetProperties())
                {

                    if (p.Name.Equals(string.Format("Baudrate{0}", uartNo.ToString())))
                    {
                        baudrate = int.Parse(p.GetValue(config.Parameters, null).ToString());
                        found +=1;
                    }
                    else if (p.Name.Equals(string.Format("Databits{0}", uartNo.ToString())))
                    {
                        // Enum names are parsed ignoring case, so the parameter text must equal a
                        // member name apart from letter case.
                        databits = (DataBits)Enum.Parse(typeof(DataBits), p.GetValue(config.Parameters, null).ToString(), true);
                        found +=1;
                    }
                    else if (p.Name.Equals(string.Format("Stopbits{0}", uartNo.ToString())))
                    {
                        stopbits = (StopBits)Enum.Parse(typeof(StopBits), p.GetValue(config.Parameters, null).ToString(), true);
                        found +=1;
                    }
                    else if (p.Name.Equals(string.Format("Parity{0}", uartNo.ToString())))
                    {
                        parity = (Parity)Enum.Parse(typeof(Parity), p.GetValue(config.Parameters, null).ToString(), true);
                        found +=1;
                    }
                    else if (p.Name.Equals(string.Format("RtsCtsHandshake{0}", uartNo.ToString())))
                    {
                        // Flow control is built up as flags. Only the exact text ENABLE adds a
                        // flag, so both handshakes enabled give RtsCts | XonXoff.
                        flowControl |= p.GetValue(config.Parameters, null).ToString().Equals("ENABLE") ? FlowControl.RtsCts : FlowControl.None;
                        found +=1;
                    }
                    
                    else if (p.Name.Equals(string.Format("XonXoffHandshakeFromHost{0}", uartNo.ToString())))
                    {
                        flowControl |= p.GetValue(config.Parameters, null).ToString().Equals("ENABLE") ? FlowControl.XonXoff : FlowControl.None;
                        found +=1;
                    }
                    if(found == 6)
                    {
                        break;
                    }
                }
                // Fewer than six matches, or any parse failure, is caught below. The result is
                // then built from whatever was read, with unmatched fields left at 0, Off or None.
                if(found !=6)
                {
                    throw new ApplicationException("Can't parse serial communications parameters");
                }
            }
            catch(Exception )
            {
            }
            return new SerialInfo(commPortName, baudrate, databits, stopbits, parity, flowControl);
        }

        /// <summary>
        /// Reads the IP address and TCP port from the given set. A port that isn't an integer makes
        /// int.Parse throw to the caller.
        /// </summary>
        public NetworkInfo ExtractNetworkInfo(Configset config)
        {
            return new NetworkInfo(config.Parameters.IpAddress.ToString(), int.Parse(config.Parameters.TcpPort.ToString()));
        }
        #endregion connection status

        #region event_handling
        /// <summary>
        /// Raises OnChange with empty args. Unlike onChange(EventArgs), it lets exceptions from
        /// handlers reach the caller.
        /// </summary>
        protected virtual void onChange()
        {
            if(_change!=null)
            {
                // fire the event
                _change(this, new System.EventArgs());
            }
        }
        #endregion event_handling

        /// <summary>
        /// Used only by Description. A serial link on port 1 at 9600 baud gives "Serial connection
        /// (com1: 9600)", because the port fills the second placeholder and the baud rate the
        /// first. Any other CommType gives null.
        /// </summary>
        private string ConnectionStatusText
        {
            get
            {
                string connectionStatusText = null;
                if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo connectionInfo = (SerialInfo)_repositorty.ConnectionInfo;
                    connectionStatusText = string.Format("Serial connection (com{1}: {0})", connectionInfo.BaudRate, connectionInfo.CommPort);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
                {
                    NetworkInfo connectionInfo = (NetworkInfo)_repositorty.ConnectionInfo;
                    connectionStatusText = string.Format("Network connection ({0})", connectionInfo.IPAddress);
                }
                else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                {
                    connectionStatusText = "Disconnected";
                }

                
                return connectionStatusText;
            }
        }


        #region Login

        /// <summary>
        /// Runs the login check on the caller's thread and sends no result.
        /// </summary>
        internal void CheckLogin(string username, string password)
        {
            CheckLogin(username, password, null);
        }

        /// <summary>
        /// Starts the login check on the job thread. Credentials and handler go into fields because
        /// the thread entry takes no arguments.
        /// </summary>
        internal void CheckLoginAsync(string username, string password, AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _checkLoginUsername = username;
                _checkLoginPassword = password;
                _currentAsyncResultHandler = resultHandler;

                _workerThread = new Thread(new ThreadStart(this.CheckLogin));
                _workerThread.Name = "Fingerprint CheckLogin Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the check on the caller's thread and then invokes the given handler. The wizard
        /// login checks use it, each passing its own result forwarder.
        /// </summary>
        internal void CheckLogin(string username, string password, AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;

            _checkLoginUsername = username;
            _checkLoginPassword = password;

            this.CheckLogin();
        }

        /// <summary>
        /// Checks that the stored password lets the printer accept an admin login, and raises
        /// LoginDeviceException when it doesn't. Any exception becomes the unsuccessful result. The
        /// finally block always clears the job slot, removes the progress task and passes the
        /// result to the handler if one is set.
        /// </summary>
        private void CheckLogin()
        {
            bool success = true;
            Exception exception = null;

            // Abort is given to the task as its way to reach the printer proxy.
            TimerDrivenTask task = new TimerDrivenTask("Verifying login", 5, this.Abort);
            OnAddTask(this, new ProgressProviderEventArgs(task));

            try
            {
                if(!GetPrinterObj().AdminCanLogin(_checkLoginPassword))
                {
                    throw new LoginDeviceException("Login failed");
                }
            }
            catch(Exception ex)
            {
                success = false;
                exception = ex;
            }
            finally
            {
                _workerThread = null;
                OnKillTask(this, new ProgressProviderEventArgs(task));

                if (_currentAsyncResultHandler != null)
                {
                    // BeginInvoke runs the handler on a thread-pool thread, so a handler that
                    // touches Windows Forms controls must marshal to the UI thread itself.
                    _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(success, exception), new System.AsyncCallback(ScanResultReceived), null);
                    _currentAsyncResultHandler = null;
                }
            }
        }

        #endregion Login


        // UserConfig event handler
        private void _userConfig_Change(object sender, Core.Configuration.ChangeEventArgs e)
        {
        }


        /// <summary>
        /// Shared completion callback for every result-handler BeginInvoke in this class; it does
        /// nothing with the result.
        /// </summary>
        private void ScanResultReceived(System.IAsyncResult ar)
        {
            // don't care 
        }

		#region IFpDevInfo Members


        public Configset UserConfig
        {
            get
            {
                return _userConfig;
            }
        }

        public Configset StoredConfig
        {
            get
            {
                return _storedConfig;
            }
        }

        public Configset DeviceConfig
        {
            get
            {
                return _deviceConfig;
            }
        }

        /// <summary>
        /// Commits the user set locally without touching the printer. PendingChanges is raised
        /// before copying, because after the copy the two sets compare equal; it is never cleared
        /// here. If the proxy's connection type differs from the repository's, the proxy's info is
        /// taken over, so a link changed during a job is persisted. The XML file is written only
        /// when the repository reports itself dirty.
        /// </summary>
        public void Accept()
        {
            try
            {
                if(!_storedConfig.CompareEquals(_userConfig))
                {
                    this.PendingChanges = true;
                }

                if( this.ConnectionInfo.CommType!=CommType.Disconnected && !this.GetPrinterObj().ConnectionInfo.CommType.Equals(this.ConnectionInfo.CommType))
                {
                    _repositorty.ConnectionInfo = this.GetPrinterObj().ConnectionInfo;
                }

                if(this.UserConfig.Changed)
                {
                    StoredConfig.CopyData(UserConfig,false);
                    UserConfig.ResetChangedStatus();
                }

                if(this._repositorty.Dirty)
                {
                    _repositorty.WriteXMLfile(this.DataFilename);
                    this.onChange();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Starts Update on the job thread with no handler. A request made while another job runs
        /// is dropped, and other exceptions reach the caller.
        /// </summary>
        public void Apply(object sender)
        {
            try
            {
                UpdateAsync(null);
            }
            catch(MultipleThreadDeviceException )
            {  }
            catch
            {
                throw;
            }
        }

        public void Apply()
        {
            Apply(null);
        }


        /// <summary>
        /// Claims the job slot and runs Update on a new thread. It throws
        /// MultipleThreadDeviceException while another job holds the slot.
        /// </summary>
        internal void UpdateAsync(AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(this.Update));
                _workerThread.Name = "Fingerprint Apply Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs Update on the caller's thread with the given handler.
        /// </summary>
        internal void Update(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;            
            this.Update();

        }

        /// <summary>
        /// Writes the user set to the printer and reads the result back into the device set. It
        /// checks the serial number, logs in as admin, writes resources then parameters (rebuilding
        /// the link if that drops it), reads everything back and may offer a reboot. The finally
        /// block logs out if this call logged in, closes a port it opened, copies the user set into
        /// the stored set, writes the data file and reports the result. With no proxy
        /// (disconnected) nothing happens and no result is sent.
        /// </summary>
        private void Update()
        {
            bool success = true;
            Exception exception = null;

            if(GetPrinterObj() != null)
            {
                // prepare a task collection
                ArrayList taskList = new ArrayList();
                // Placeholder tasks are registered up front, one for each expected step. For
                // example, certificate action 2 with a path and three host files gives 1 + 1 + 3 +
                // 1 + 1 = 7 placeholders before the timed tasks. All tasks sit in taskList, and
                // the finally block kills them together.
                ITask task = null;

                // A1 - Uploading
                task = new TaskPlaceholder();
                taskList.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                // A2 - Installing Certificate
                if((int)this.UserConfig.Parameters.CertificateAction.Value == 2 && this.UserConfig.Parameters.CertificatePath.ToString().Length > 0)
                {
                    task = new TaskPlaceholder();
                    taskList.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }

                // Download again
                for(int i=0; i< this.UserConfig.Resources.CountHostFiles();i++)
                {
                    task = new TaskPlaceholder();
                    taskList.Add(task);
                    OnAddTask(this, new ProgressProviderEventArgs(task));
                }
                //A3 - Restart printer this takes 7 seconds
                task = new TaskPlaceholder();
                taskList.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                //A4 - Update printer
                task = new TaskPlaceholder();
                taskList.Add(task);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                // Records whether the port was already open, so the finally block closes it only
                // if this call opened it.
                bool wasOpen = false;

                // True only when this call switched the printer to admin mode. Only then does the
                // finally block log out, so an admin session that already existed is left alone.
                bool switchedToAdmin = false;

                try
                {
                    TimerDrivenTask wt = new TimerDrivenTask("Applying setting to your device", 5, this.Abort);
                    taskList.Add(wt);
                    OnAddTask(this, new ProgressProviderEventArgs(wt));

                    wt.Started = true;
                    wasOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if(!wasOpen) 
                    {
                        this.GetPrinterObj().Command.PortOpen();
                    }

                    if(this.GetPrinterObj().CanConnect())
                    {
                        PhysicalDeviceInfo ddi = this.GetPrinterObj().GetPhysicalDeviceInfo();

                        // perform payload and completion task
                        if(ddi.SerialNo.Equals(this._repositorty.Pdi.SerialNo) || this._repositorty.Pdi.SerialNo =="")
                        {
                            // A blank stored serial number means no printer has been seen yet, so
                            // the first one contacted is taken over. After that, any other serial
                            // stops the job with SnMismatchDeviceException before anything is
                            // written.
                            this._repositorty.Pdi = ddi;
                        }
                        else
                        {
                            throw new Quabedor.Fingerprint.Core.Exceptions.SnMismatchDeviceException("Device serial number mismatch.\\Stored device serial number don not match\\r serial number of the currently connected device.");
                        }

				        // Loops until the device set's password is accepted. Each OK in the login
				        // dialog replaces it, and "remember" also copies it into the user set,
				        // which the finally block persists through the stored set. Cancel throws
				        // and ends the job as a failure.
				        while(!this.GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
				        {
                            string login = this.DeviceConfig.Parameters.AdminPassword.ToString();
                            bool loginStore = false;

                            if(this.ShowLoginDlg("admin", ref login, ref loginStore) == DialogResult.OK)
                            {
                                this.DeviceConfig.Parameters.AdminPassword.FromString(login);
                                if(loginStore)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(login);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
				        }

                        // If the printer isn't already in admin mode, it logs in and records the
                        // switch only when IsAdmin confirms it.
                        if(!this.GetPrinterObj().IsAdmin())
                        {
                            this.GetPrinterObj().AdminLogin(this.DeviceConfig.Parameters.AdminPassword.ToString());
                            if(this.GetPrinterObj().IsAdmin())
                            {
                                switchedToAdmin = true;
                            }
                        }
                        wt.Completed = true;

                        try
                        {
                            // Resources are written first, so a failure here ends the job before
                            // any parameter is written.
                            this.GetPrinterObj().WriteResources(this.UserConfig);
                        }
                        catch
                        {
                            throw;
                        }


                        // Time budget for the timed tasks, scaled by baud rate. For example, 9600
                        // gives 40, so the write task gets 80 and the read-back task 40. Unlisted
                        // rates get 120, and network links keep the default of 10.
                        int timeout = 10;
                        if(ConnectionInfo.CommType == CommType.Serial)
                        {
                            SerialInfo i = (SerialInfo)ConnectionInfo;
                            switch(i.BaudRate)
                            {
                                case 115200:
                                    timeout = 10;
                                    break;
                                case 57600:
                                    timeout = 15;
                                    break;
                                case 38400:
                                    timeout = 20;
                                    break;
                                case 19200:
                                    timeout = 25;
                                    break;
                                case 9600:
                                    timeout = 40;
                                    break;
                                case 4800:
                                    timeout = 60;
                                    break;
                                case 2400:
                                    timeout = 80;
                                    break;
                                default:
                                    timeout = 120;
                                    break;
                            }
                        }
                        TimerDrivenTask wt2 = new TimerDrivenTask("Applying settings to your printer", timeout*2, this.Abort);
                        taskList.Add(wt2);
                        OnAddTask(this, new ProgressProviderEventArgs(wt2));

                        wt2.Started = true;

                        try
                        {

                            // ResetChangedStatus runs only after a complete write, so a failed
                            // write leaves the user set's edits flagged.
                            GetPrinterObj().WriteParameters(this.UserConfig);
                            this.UserConfig.ResetChangedStatus();
                        }
                        catch(ConnectionLostException )
                        {
                            // When the write loses the connection, the new link is taken from the
                            // user set just written. For serial, it uses the printer's standard
                            // I/O UART (values above 3 reduced by 3, so 5 becomes UART 2) with the
                            // same PC comm port. For network, it uses the new IP address and TCP
                            // port. If reconnecting fails, the original exception is rethrown.
                            IConnectionInfo newConnectionInfo = null;
                            // look for the communications settings
                            if(this.ConnectionInfo.CommType == CommType.Serial)
                            {
                                int uartNo = this.GetPrinterObj().CurStdio();
                                if(uartNo > 3)
                                {
                                    uartNo = uartNo - 3;
                                }
                                SerialInfo tmp = this.ExtractSerialInfo(this.UserConfig, uartNo, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                                newConnectionInfo = tmp;
                            }
                            else if(this.ConnectionInfo.CommType == CommType.Network)
                            {
                                NetworkInfo tmp = this.ExtractNetworkInfo(this.UserConfig);
                                newConnectionInfo = tmp;
                            }
                            // ChangeConnection retargets the proxy but leaves the repository as it
                            // was, so ConnectionInfo is set here after success.
                            if(this.ChangeConnection(newConnectionInfo))
                            {
                                this.ConnectionInfo = newConnectionInfo;
                            }
                            else
                            {
                                throw;
                            }
                        }
                        catch
                        {
                            // rethrow
                            throw;
                        }
                        finally
                        {
                            wt2.Completed = true;
                        }
                        // The read-back below uses the proxy field directly; it is non-null here
                        // because GetPrinterObj already created it.
                        TimerDrivenTask wt3 = new TimerDrivenTask("Refreshing settings for your printer", timeout, this.Abort);
                        taskList.Add(wt3);
                        OnAddTask(this, new ProgressProviderEventArgs(wt3));

                        wt3.Started = true;

                        try
                        {

                            // Read back data from device
                            _printer.ReadOptions(this.DeviceConfig);
                            _printer.ReadResources(this.DeviceConfig);
                            _printer.ReadParameters(this.DeviceConfig);

                            //Prompt to reboot if 802.1x active
                            if(this.DeviceConfig.Parameters.A8021xActive.Value == 0)
                            {
                                string msg = "This printer has to be rebooted\rto make the new configuartion active.\rPress 'Ok' to reboot now.";
                                MessageEventArgs mea = new MessageEventArgs(msg, "Message", MessageEventArgs.Buttons.OkCancel, MessageEventArgs.DefaultButtons.First, MessageEventArgs.Icons.Warning);
                                OnMessage(this, mea);
                                if (mea.Result == MessageEventArgs.Results.Ok)
                                {
                                    // The command string ends in REBOOT. switchedToAdmin is
                                    // cleared so that the finally block doesn't try to log out of
                                    // a printer that is restarting.
                                    Proxy.Request r = new Proxy.Request("SOUND 10000,50:REBOOT\r", true);
                                    this.GetPrinterObj().Command.Execute(r);
                                    System.Threading.Thread.Sleep(1000);
                                    switchedToAdmin = false;
                                }
                            }
                            // Copies the resource list as read from the printer into the user set,
                            // so the stored set saved in the finally block matches what the
                            // printer holds.
                            UserConfig.Resources.CopyData(DeviceConfig.Resources);
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            wt3.Completed = true;
                        }
                    }
                    else
                    {
                        throw new ConnectionException();
                    }
                }
                catch(ConnectionLostException )
                {
                    // A lost connection is reported to the user here and fails the job; exception
                    // is left unchanged.
                    OnMessage(this, new MessageEventArgs("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer.", "Message"));
                    success = false;
                }
                catch(Exception ex)
                {
                    success = false;
                    exception = ex;
                }
                finally
                {
                    try
                    {
                        try
                        {
                            if(switchedToAdmin)
                            {
                                this.GetPrinterObj().AdminLogout();
                            }
                        }
                        catch(Exception)
                        {
                        }
                    }
                    finally
                    {
                        if(!wasOpen)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }

                        // write changes back to disc
                        this.PendingChanges = !success;
                        // A failed apply sets PendingChanges. The user set is copied to the stored
                        // set and persisted even on failure, so the edits survive for the next
                        // attempt.
                        this.StoredConfig.CopyData(UserConfig);

                        _repositorty.WriteXMLfile(DataFilename);
                        this.onChange();

                        // The slot is cleared before the result is sent, so a handler may start
                        // the next job.
                        _workerThread = null;
                        foreach (ITask t in taskList)
                        {
                            OnKillTask(this, new ProgressProviderEventArgs(t));
                        }

                        // cleanup
                        if (_currentAsyncResultHandler != null)
                        {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(success, exception), new System.AsyncCallback(ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        else if (exception != null)
                        {
                            // Without a handler, an error is shown through the Message event
                            // instead.
                            this.OnMessage(this, new MessageEventArgs(exception.Message, "Message", MessageEventArgs.Buttons.Ok, MessageEventArgs.DefaultButtons.First, MessageEventArgs.Icons.Warning));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Resets the user set to the stored set. PendingChanges then shows whether that differs
        /// from what was last read from the printer. No file is written.
        /// </summary>
        public void Discard()
        {
            try
            {
                UserConfig.CopyData(StoredConfig);

                if(UserConfig.CompareEquals(this.DeviceConfig))
                {
                    this.PendingChanges = false;
                }
                else
                {
                    this.PendingChanges = true;
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Starts a refresh job with no handler; a request made while another job runs is dropped.
        /// </summary>
        public void Refresh(object sender)
        {
            try
            {
                RefreshAsync(null);
            }
            catch(MultipleThreadDeviceException )
            {
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Claims the job slot for Refresh in the same way UpdateAsync does.
        /// </summary>
        public void RefreshAsync(AsyncResultEventHandler resultHandler)
        {
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = resultHandler;
                _workerThread = new Thread(new ThreadStart(this.Refresh));
                _workerThread.Name = "Fingerprint Refreah Thread.";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        internal void Refresh(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            this.Refresh();
            
        }

        /// <summary>
        /// refreshes the data object
        /// </summary>
        private void Refresh()
        {
            // Reads options, resources and parameters from the printer into the device set and
            // takes them into the user set when they differ. It saves the stored set when anything
            // was taken over or a remembered password changed. The serial check, admin login loop
            // and finally-block cleanup follow the same pattern as Update.
            bool success = true;
            Exception exception = null;

            if (this.GetPrinterObj() != null)
            {
                // Network links use 15. Serial links pick from the baud table, so 19200 gives 25
                // and an unlisted rate gives 120.
                int timeout = 15;

                if (this.ConnectionInfo.CommType == CommType.Serial)
                {
                    SerialInfo i = (SerialInfo)this.ConnectionInfo;
                    switch (i.BaudRate)
                    {
                        case 115200:
                            timeout = 10;
                            break;
                        case 57600:
                            timeout = 15;
                            break;
                        case 38400:
                            timeout = 20;
                            break;
                        case 19200:
                            timeout = 25;
                            break;
                        case 9600:
                            timeout = 40;
                            break;
                        case 4800:
                            timeout = 60;
                            break;
                        case 2400:
                            timeout = 80;
                            break;
                        default:
                            timeout = 120;
                            break;
                    }
                }

                TimerDrivenTask task = new TimerDrivenTask("Reading Device..", timeout, this.Abort);
                OnAddTask(this, new ProgressProviderEventArgs(task));

                bool wasOpen = false;

                bool updateStoredConfig = false;
                bool switchedToAdmin = false;

                try
                {
                    task.Started = true;

                    wasOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if (!wasOpen)
                    {
                        this.GetPrinterObj().Command.PortOpen();
                    }

                    if (this.GetPrinterObj().CanConnect())
                    {

                        // perform payload and completion task
                        PhysicalDeviceInfo ddi = this.GetPrinterObj().GetPhysicalDeviceInfo();
                        // Same serial rule as Update: the printer is taken over when the stored
                        // serial is blank or matches.
                        if (ddi.SerialNo.Equals(this._repositorty.Pdi.SerialNo) || this._repositorty.Pdi.SerialNo == "")
                        {
                            this._repositorty.Pdi = ddi;
                        }
                        else
                        {
                            throw new Quabedor.Fingerprint.Core.Exceptions.SnMismatchDeviceException("Device serial no mismatch.");
                        }

                        while (!this.GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
                        {
                            string login = this.DeviceConfig.Parameters.AdminPassword.ToString();
                            bool loginStore = false;

                            if (this.ShowLoginDlg("admin", ref login, ref loginStore) == DialogResult.OK)
                            {
                                this.DeviceConfig.Parameters.AdminPassword.FromString(login);
                                if (loginStore)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(login);
                                    // A remembered password is persisted through
                                    // updateStoredConfig even when the printer's settings already
                                    // match.
                                    updateStoredConfig = true;
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
                        }

                        if (!this.GetPrinterObj().IsAdmin())
                        {
                            this.GetPrinterObj().AdminLogin(this.DeviceConfig.Parameters.AdminPassword.ToString());
                            // The switch is recorded without checking IsAdmin, so after a login
                            // here the finally block always tries to log out. Logout failures are
                            // ignored.
                            switchedToAdmin = true;
                        }

                        GetPrinterObj().Read(this.DeviceConfig);

                        // Only when the sets differ is the user set replaced: printer-side
                        // resource info is dropped first and the device data copied, all inside a
                        // batch update. PendingChanges is cleared either way, so user edits not
                        // yet applied are replaced by the printer's values.
                        if (!UserConfig.CompareEquals(this.DeviceConfig))
                        {
                            UserConfig.Resources.BeginBatchUpdate();
                            UserConfig.Resources.RemovePrinterSideInfo();
                            UserConfig.CopyData(DeviceConfig, true);
                            UserConfig.Resources.EndBatchUpdate();
                            updateStoredConfig = true;
                        }
                        this.PendingChanges = false;

                        // Works out the serial settings the printer now reports for its standard
                        // I/O UART, and retargets the proxy when they differ from the current
                        // link, compared by ToString. For example, CurStdio 4 reads Baudrate1 and
                        // the other UART 1 parameters.
                        if (ConnectionInfo.CommType == CommType.Serial)
                        {
                            int uartNo = this.GetPrinterObj().CurStdio();
                            if (uartNo > 3)
                            {
                                uartNo = uartNo - 3;
                            }
                            SerialInfo si = this.ExtractSerialInfo(this.UserConfig, uartNo, ((SerialInfo)this.ConnectionInfo).CommPort.ToString());

                            if (!this.ConnectionInfo.ToString().Equals(si.ToString()))
                            {
                                if (this.ChangeConnection(si))
                                {
                                    this.ConnectionInfo = si;
                                }
                            }
                        }

                        if (updateStoredConfig)
                        {
                            // The stored set drops printer-side resource info before it takes the
                            // user set and is written.
                            this.StoredConfig.Resources.RemovePrinterSideInfo();
                            this.StoredConfig.CopyData(UserConfig, false);
                            _repositorty.WriteXMLfile(DataFilename);
                        }
                    }
                    else
                    {
                        throw new ConnectionException();
                    }
                }
                catch (Exception ex)
                {
                    success = false;
                    exception = ex;
                }
                finally
                {
                    try
                    {
                        try
                        {
                            if (switchedToAdmin)
                            {
                                this.GetPrinterObj().AdminLogout();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }

                        task.Completed = true;

                        System.Threading.Thread.Sleep(300);
                        this.onChange();

                        _workerThread = null;
                        OnKillTask(this, new ProgressProviderEventArgs(task));

                        // cleanup
                        if (_currentAsyncResultHandler != null)
                        {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(success, exception), new System.AsyncCallback(ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                        else if (exception != null)
                        {
                            this.OnMessage(this, new MessageEventArgs(exception.Message, "Message", MessageEventArgs.Buttons.Ok, MessageEventArgs.DefaultButtons.First, MessageEventArgs.Icons.Warning));
                        }

                    }

                }
            }
        }


        /// <summary>
        /// Sends a test mail through the printer on the caller's thread, without the job slot or
        /// progress tasks. It opens the port and logs in as admin as the jobs do, and any error is
        /// shown through the Message event. The finally block logs out only if it logged in and
        /// closes the port only if it opened it. When the printer can't connect, nothing is sent
        /// and no message appears.
        /// </summary>
        internal void SendTestMail(string smtpSelect,
            string smtpSrvAddress, string smtpSrvPort, string mailSender,
            string mailReceiver)
        {
            if(GetPrinterObj()!=null)
            {
                bool wasOpen = false;
                bool switchedToAdmin = false;
                try
                {

                    wasOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if(!wasOpen) 
                    {
                        this.GetPrinterObj().Command.PortOpen();
                    }

                    if(this.GetPrinterObj().CanConnect())
                    {

                        while(!this.GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
                        {
                            string login = this.DeviceConfig.Parameters.AdminPassword.ToString();
                            bool loginStore = false;

                            if(this.ShowLoginDlg("admin", ref login, ref loginStore) == DialogResult.OK)
                            {
                                this.DeviceConfig.Parameters.AdminPassword.FromString(login);
                                if(loginStore)
                                {
                                    UserConfig.Parameters.AdminPassword.FromString(login);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Login cancelled");
                            }
                        }

                        if(!this.GetPrinterObj().IsAdmin())
                        {
                            this.GetPrinterObj().AdminLogin(this.DeviceConfig.Parameters.AdminPassword.ToString());
                            switchedToAdmin = true;
                        }

                        this.GetPrinterObj().TestMail(smtpSelect, smtpSrvAddress, smtpSrvPort, mailSender, mailReceiver);
                    }
                }
                catch(Exception ex)
                {
                    OnMessage(this, new MessageEventArgs(ex.Message, "Message", MessageEventArgs.Buttons.Ok, MessageEventArgs.DefaultButtons.First, MessageEventArgs.Icons.Warning));
                }
                finally
                {

                    try
                    {
                        if(switchedToAdmin)
                        {
                            this.GetPrinterObj().AdminLogout();
                        }
                    }
                    catch(Exception)
                    {
                    }
                    finally
                    {
                        if(!wasOpen)
                        {
                            this.GetPrinterObj().Command.PortClose();
                        }
                    }
                }
            }
        }

		#endregion        

        #region IForm
        /// <summary>
        /// Raises ShowForm with a new login dialog filled with the given password, then reads its
        /// DialogResult once the handlers return, so a handler must show the dialog modally. Only
        /// on OK are the password and remember flag written back; otherwise the ref values keep
        /// what they had.
        /// </summary>
        public DialogResult ShowLoginDlg(string username,  ref string password, ref bool rememberPassword)
        {
            DeviceLoginDlg dlg = new DeviceLoginDlg(username, password);
            ShowFormEventArgs args = new ShowFormEventArgs(dlg);
            _showForm(this, args);

            DialogResult dr = dlg.DialogResult;
            if(dr == DialogResult.OK)
            {
                password = dlg.Password;
                rememberPassword = dlg.RememberPassword;
            }
            return dr;
        }
        
        #endregion IForm
		#region IUi members

		/// <summary>
		/// The accessors are synchronized on this instance, as are all custom events in this class;
		/// raising an event reads the field without that lock.
		/// </summary>
		public override event Quabedor.Shared.ChangeEventHandler OnChange
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _change += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _change -= value;
            }
		}

        /// <summary>
        /// Raises OnChange with the given args and swallows any handler exception.
        /// </summary>
        protected virtual void onChange(EventArgs e)
        {
            try
            {
                if(_change != null)
                {
                    _change(this, e);
                }
            }
            catch(Exception)
            {
            }
        }


		/// <summary>
		/// The printer's serial number from the physical device info. It stays empty until a job
		/// reads it or it is loaded from the data file.
		/// </summary>
		public override string Id
		{
			get 
			{
                return this._repositorty.Pdi.SerialNo;
			}
		}

		public override string Model
		{
			get 
			{
				return this._repositorty.DeviceInfo.Model.ToString();
			}
		}

		public override string Firmware
		{
			get 
	        {
		        return this._repositorty.DeviceInfo.Firmware.ToString();
	        }
		}

		/// <summary>
		/// Returns null when no proxy exists (disconnected). Otherwise pending changes come first.
		/// After that, the proxy's last reported health is shown: "Operational" or empty becomes an
		/// empty string, and anything else is wrapped, so "Paper out" gives "Printer reports:
		/// 'Paper out'".
		/// </summary>
		public override string Status
		{
			get
			{
				string status = null;
				if(this.GetPrinterObj()!= null)
				{
					if(PendingChanges)
					{
						status = "This device has pending changes.";
					}
					else
					{
						status = GetPrinterObj().LastSystemHealth;
						if(status.Equals("Operational") || status.Equals(""))
						{
							status ="";
						}
						else
						{
							status = string.Format("Printer reports: '{0}'",status);
						}
					}
				}
				return status;
			}
		}

        /// <summary>
        /// Applies a new connection through ChangeConnection and records it only when the printer
        /// can be reached. onChange then fires a second time, since ChangeConnection fires it too.
        /// </summary>
        public override void SetConnection( IConnectionInfo connection )
        {
            
            if(ChangeConnection(connection))
            {
                ConnectionInfo = connection;
                onChange();
            }
        }

        public override IConnectionInfo CurrentConnection
        {
            get
            {
                return ConnectionInfo;
            }
        }


        public override Icons Icons
		{
            get
            {
                return this._icons;
            }
		}

        public override string Name
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Three lines: model, firmware and the connection text. For example, a network link ends
        /// with "Network connection (" plus the IP address and ")".
        /// </summary>
        public override string Description
		{
			get
			{
			    return string.Format("{0}\n{1}\n{2}", this.DeviceInfo.Model, this.DeviceInfo.Firmware, this.ConnectionStatusText);
			}
		}

        /// <summary>
        /// Display name. It is the user set's PrinterName when that is non-empty; otherwise it is
        /// built from model and connection. Serial port 1 gives "M@COM1", network gives "M@" plus
        /// the IP address, and disconnected gives "M (offline)". It also names the export file.
        /// </summary>
        public override string Text
        {
            get { 
                string name = null;

                if(this._userConfig.Parameters.PrinterName.ToString().Length > 0)
                {
                    name = this._userConfig.Parameters.PrinterName.ToString();
                }
                else 
                {
                    if(this._repositorty.ConnectionInfo.CommType == CommType.Network)
                    {
                        name = string.Format("{0}@{1}", this.Model, ((NetworkInfo)this._repositorty.ConnectionInfo).IPAddress.ToString());
                    }
                    else if(_repositorty.ConnectionInfo.CommType == CommType.Serial)
                    {
                        name = string.Format("{0}@COM{1}", this.Model, ((SerialInfo)this._repositorty.ConnectionInfo).CommPort.ToString());
                    }
                    else if(_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
                    {
                        name = string.Format("{0} ({1})", this.Model, "offline");
                    }
                }
                return name;
            }
        }

        public override UiElementExecute Execute
        {
            get { return null; }
        }

        /// <summary>
        /// Builds the list of subsystems and tools in the order of the printer's config modes. LAN
        /// settings appear when the user set has LAN active or the stored set has WLAN active.
        /// Mail, alerts and AvalancheSubsystem need LAN or WLAN in the user set. Apply, Refresh and
        /// the wizards appear only in connected mode with a live link, or when the review debug
        /// switch is on. File, font and image subsystems always come last.
        /// </summary>
        public override IUiElement[] GetUiElements()
        {
            ArrayList list = new ArrayList();

            // preserve same order as in config modes
            list.Add(new MediaSubsystem(this));
            list.Add(new SerialcommSubsystem(this));
            
            if(UserConfig.Options.IsLanActive  || StoredConfig.Options.IsWlanActive)
            {
                list.Add(new LanSubsystem(this));
            }
    
            if(UserConfig.Options.IsWlanActive)
            {
                list.Add(new WlanSubsystem(this));
            }

            if(UserConfig.Options.IsLanActive || UserConfig.Options.IsWlanActive)
            {
                list.Add(new MailSubsystem(this));
                list.Add(new AlertsSubsystem(this));
                list.Add(new AvalancheSubsystem(this));
            }

            if(UserConfig.Options.IsRfidActive)
            {
            list.Add(new RfidSubsystem(this));
            }
            list.Add(new SystemSubsystem(this));

            // throw in same tools as well
            if((PreferConnectedMode && ConnectionInfo.CommType != CommType.Disconnected)  || DebugSwitches.FPReviewSwitch.Enabled)
            {
                list.Add(new Tool("apply", 
                    "Apply", "Apply settings to your printer", 
                    new Quabedor.Shared.UiElementExecute(this.Apply),
                    new Icons("Apply")));
                list.Add(new Tool("refresh", 
                    "Refresh", "Refresh setting for your printer", 
                    new Quabedor.Shared.UiElementExecute(this.Refresh), 
                    new Icons("Refresh")));
                list.Add(new PQWizTool(this));
                if(this.UserConfig.Options.IsWlanActive || this.UserConfig.Options.IsLanActive)
                {
                    list.Add(new NetworkWizTool(this));
                }
                list.Add(new FactoryDefaultWizTool(this));
            }

            ItemHeaders defaultItemHeaders = new ItemHeaders("Description");

            list.Add(new FileSubsystem(this));
            list.Add(new FontSubsystem(this));
            list.Add(new ImageSubsystem(this));

            return (IUiElement[])list.ToArray(typeof(IUiElement));
        }

        /// <summary>
        /// Only the Description column is supported; any other header gives an empty string.
        /// </summary>
        public override string GetValue(string header)
        {
            switch(header)
            {
                case "Description":
                    return Description;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// A new header set that names only Description, matching GetValue.
        /// </summary>
        public override ItemHeaders ItemHeaders
        {
            get { return new ItemHeaders("Description"); }
        }

        public override bool Enabled
        {
            get { return true; }
        }

		#endregion IUiElement 

		#region accept and discard
        public bool CanAccept()
        {
            return true;
        }

        /// <summary>
        /// True only in connected mode with a reachable printer. The probe is skipped when
        /// connected mode is off.
        /// </summary>
        public bool CanApply()
        {
            bool result = false;
            if (_repositorty.PreferConnectedMode && GetPrinterObj() != null && GetPrinterObj().CanConnect())
            {
                result = true;
            }
            return result;
        }

        public bool CanDiscard()
        {
            return true;
        }

		/// <summary>
		/// Each Do method checks its Can counterpart first and throws ApplicationException when it
		/// is false; of the three, only CanApply can return false.
		/// </summary>
		public void DoAccept()
		{
            if(CanAccept())
            {
                Accept();
            }
            else
            {
                throw new ApplicationException("Accept method can not be called");
            }
			
		}

		public void DoApply()
		{
            if (CanApply())
            {
                Apply();
            }
            else
            {
                throw new ApplicationException("Apply method can not be called");
            }
		}

		public void DoDiscard()
		{
            if(CanDiscard())
            {
                Discard();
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

        #endregion accep and discard
		#region Interface IProgressProvider

        /// <summary>
        /// Given to every TimerDrivenTask; it forwards to the printer proxy's Abort.
        /// </summary>
        public void Abort()
        {
            GetPrinterObj().Abort();
        }


        private ProgressProviderEventHandler _addTask;
        public event ProgressProviderEventHandler AddTask
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _addTask += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _addTask -= value;
            }
        }

        private ProgressProviderEventHandler _killTask;
        public event ProgressProviderEventHandler KillTask
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
               _killTask += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _killTask -= value;
            }
        }

        /// <summary>
        /// Raised from job threads as well as the caller's thread, so listeners get it on whichever
        /// thread runs the job.
        /// </summary>
        protected internal void OnAddTask(object sender, ProgressProviderEventArgs e)
        {
            if (_addTask != null)
            {
                _addTask(sender, e);
            }
        }

        protected internal void OnKillTask(object sender, ProgressProviderEventArgs e)
        {
            if (_killTask != null)
            {
                _killTask(sender, e);
            }
        }

		#endregion IProgressProvider

		#region INotification Members

        private MessageHandler _message;
		public event MessageHandler Message
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _message += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _message -= value;
            }
		}

        /// <summary>
        /// Also raised from job threads. Update reads MessageEventArgs.Result right after this
        /// returns, so the reboot prompt needs a handler that fills the result before returning.
        /// </summary>
        public void OnMessage(object sender, MessageEventArgs e)
		{
            if(_message != null)
			{
                _message(sender, e);
			}
		}

        private LogMessageHandler _logMessage;
		public event LogMessageHandler LogMessage
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _logMessage += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _logMessage -= value;
            }
		}

		protected void OnLogMessage(object sender, LogMessageEventArgs e)
		{
            if(_logMessage != null)
			{
                _logMessage(sender, e);
			}
		}

        private ShowFormHandler _showForm;
		public event ShowFormHandler ShowForm
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _showForm += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _showForm -= value;
            }
		}

        public void OnShowForm(object sender, ShowFormEventArgs e)
		{
            if(_showForm != null)
			{
                _showForm(sender, e);
			}
		}

		#endregion

		#region IFwWizard Members

        /// <summary>
        /// Runs the login check on the caller's thread and forwards its result to
        /// UpdateFirmwareAsyncResultEvent.
        /// </summary>
        public void CheckFWLogin(string username, string password)
        {
            CheckLogin(username, password, new AsyncResultEventHandler(this.OnUpdateFirmwareAsyncResultEvent));
        }

        /// <summary>
        /// Always "admin"; the setter ignores its value.
        /// </summary>
        public string Username
        {
            get { return "admin"; }
            set{}
        }

        /// <summary>
        /// Reads and writes the device set's admin password, which every printer login here uses.
        /// </summary>
        public string Password
        {
            get { return this.DeviceConfig.Parameters.AdminPassword.ToString(); }
            set { this.DeviceConfig.Parameters.AdminPassword.FromString(value); }
        }

        public void UpdateFirmware()
		{
            UpdateFirmwareAsync();
		}

        /// <summary>
        /// Claims the job slot for the firmware installer. The slot is freed only when the
        /// installer raises its result event, not when DoFirmwareUpdate returns.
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
        /// Connects the installer's progress events to this device's AddTask and KillTask
        /// listeners, then flashes FirmwareFile with the admin credentials on the job thread.
        /// </summary>
        private void DoFirmwareUpdate()
        {
            FirmwareInstaller fwInstaller = new FirmwareInstaller(this.ConnectionInfo);
			
			//Attach device to FW updater events
			fwInstaller.AddTask +=new ProgressProviderEventHandler(this.OnAddTask);
			fwInstaller.KillTask +=new ProgressProviderEventHandler(this.OnKillTask);
			fwInstaller.AsyncResultEvent +=new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);

            fwInstaller.Flash(FirmwareFile, Username, Password);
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
        /// Returns the file's full version name only when its platform ID matches the device's
        /// platform, Fensanor or Delta. A mismatch, any other platform, or a file that can't be read
        /// gives an empty string; for example, a DELTA file for an Fensanor device gives an empty
        /// string.
        /// </summary>
        public string GetFirmwareVersion(string FirmwareFile)
        {
            string firmwareVersion ="";
            try
            {
                FirmwareInfo fwInfo = new FirmwareInfo(FirmwareFile);

                if(this.DeviceInfo.GetPlatform() == "Fensanor")
                {
                    if(fwInfo.PlatformID == FirmwareInfo.enumPlatformID.FENSANOR)
                    {
                        firmwareVersion = fwInfo.Fullname;
                    }
                    else
                    {
                        firmwareVersion = "";
                    }
                }
                else if(this.DeviceInfo.GetPlatform() == "Delta")
                {
                    if(fwInfo.PlatformID == FirmwareInfo.enumPlatformID.DELTA)
                    {
                        firmwareVersion = fwInfo.Fullname;
                    }
                    else
                    {
                        firmwareVersion = "";
                    }
                }
            }
            catch
            {
                firmwareVersion ="";
            }
            return firmwareVersion;
        }

        private AsyncResultEventHandler _updateFirmwareResult;
        /// <summary>
        /// Sent when the update process was completed
        /// </summary>
        public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _updateFirmwareResult += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _updateFirmwareResult -= value;
            }
        }

        /// <summary>
        /// Forwards the result on a thread-pool thread; with no subscribers it is dropped.
        /// </summary>
        private void OnUpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (_updateFirmwareResult != null)
            {
                foreach (AsyncResultEventHandler handler in _updateFirmwareResult.GetInvocationList())
                    handler.BeginInvoke(sender, e, new System.AsyncCallback(ScanResultReceived), null);
            }
        }

        /// <summary>
        /// Frees the job slot before forwarding, so a subscriber may start another job.
        /// </summary>
        private void fwInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            _workerThread = null;                    
            this.OnUpdateFirmwareAsyncResultEvent(sender, e);
        }
		#endregion IFwWizard


        #region IPQWizard Members

        /// <summary>
        /// Created on first use and subscribed once, so its results always reach ResultEvent
        /// subscribers.
        /// </summary>
        private PQWizardSupport PQWizardSupportObj
        {
            get
            {
                if(_pqWizSupport==null)
                {
                    _pqWizSupport = new PQWizardSupport(this);
                    _pqWizSupport.ResultEvent +=new AsyncResultEventHandler(this.OnPQWizardSupportResultEvent);
                }
                return _pqWizSupport;
            }
        }

        /// <summary>
        /// Forwards wizard results on a thread-pool thread; they are dropped when nobody has
        /// subscribed.
        /// </summary>
        private void OnPQWizardSupportResultEvent(object sender, AsyncResultEventArgs e)
        {
            if(_pqWizardResult!=null)
            {
                foreach (AsyncResultEventHandler handler in _pqWizardResult.GetInvocationList())
                    handler.BeginInvoke( sender, e, new System.AsyncCallback(ScanResultReceived), null);
            }
        }

        public int LabelsInBatch1
        {
            get { return PQWizardSupportObj.LabelsInBatch1; }
        }

        public int LabelsInBatch2
        {
            get { return PQWizardSupportObj.LabelsInBatch2; }
        }

        void IPQWizard.PrintBatch1()
        {
            PQWizardSupportObj.PrintBatch1();
        }

        void IPQWizard.PrintBatch2(int selection)
        {
            PQWizardSupportObj.PrintBatch2(selection);
        }

        void IPQWizard.SetValues(int selection)
        {
            PQWizardSupportObj.SetValues(selection);
        }

        string[] IPQWizard.CurrentMediaSettings
        {
            get { return PQWizardSupportObj.CurrentMediaSettings; }
        }

        void IPQWizard.Abort()
        {
            PQWizardSupportObj.Abort();
        }

        private AsyncResultEventHandler _pqWizardResult;
        public event AsyncResultEventHandler ResultEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add{_pqWizardResult+=value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove{_pqWizardResult-=value;}
        }
        #endregion IPQWizard

        #region network wizard
        /// <summary>
        /// The network wizard properties read and write user-set parameters only. Nothing reaches
        /// the printer until INetworkWizard.Apply or Apply runs Update.
        /// </summary>
        public string ServerCommonName1
        {
            get
            {
                return this.UserConfig.Parameters.ServerCommonName1.ToString();
            }
            set
            {
                this.UserConfig.Parameters.ServerCommonName1.FromString(value);
            }
        }

        public bool ValidateServerCertificate
        {
            get
            {
                // This is a contains test, not an equality test, so any value with ON in it reads
                // as true. Setting true writes "ON" and false writes "OFF".
                return this.UserConfig.Parameters.CertValidation.ToString().IndexOf("ON") >= 0;
            }
            set
            {
                this.UserConfig.Parameters.CertValidation.FromString(value ? "ON" : "OFF");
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
                this.UserConfig.Parameters.InnerAuthentication.FromString(value);
            }
        }

        public string EAP_Password
        {
            get
            {
                return this.UserConfig.Parameters.EapPassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EapPassword.FromString(value);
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
                this.UserConfig.Parameters.NameServer.FromString(value);
            }
        }

        public string Certificate
        {
            get
            {
                return this.UserConfig.Parameters.CertificateName.ToString();
            }
            set
            {
                this.UserConfig.Parameters.CertificateName.FromString(value);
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
                this.UserConfig.Parameters.OuterName.FromString(value);
            }
        }

		#region INetworkWizard Members

        public event AsyncResultEventHandler WWAsyncResultEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _networkWizardResult += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _networkWizardResult -= value;
            }
        }
        private AsyncResultEventHandler _networkWizardResult;
        /// <summary>
        /// Sends Update and login results to the network wizard on a thread-pool thread.
        /// </summary>
        private void onWWAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if(_networkWizardResult != null)
            {
                foreach (AsyncResultEventHandler handler in _networkWizardResult.GetInvocationList())
                    handler.BeginInvoke( sender, e, new System.AsyncCallback(ScanResultReceived), null);
            }
        }

        public string WEPKey1
        {
            get
            {
                return this.UserConfig.Parameters.Wep1.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Wep1.FromString(value);
            }
        }

        public string WEPKey2
        {
            get
            {
                return this.UserConfig.Parameters.Wep2.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Wep2.FromString(value);
            }
        }

        public string WEPKey4
        {
            get
            {
                return this.UserConfig.Parameters.Wep4.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Wep4.FromString(value);
            }
        }

        public string IPAddress
        {
            get
            {
                return this.UserConfig.Parameters.IpAddress.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IpAddress.FromString(value);
            }
        }

        public string RegionUnlockCode
        {
            get
            {
                return this.UserConfig.Parameters.RegionUnlockCode.ToString();
            }
        }

        public string CertificatePassword
        {
            get
            {
                return this.UserConfig.Parameters.CertificatePassword.ToString();
            }
            set
            {
                this.UserConfig.Parameters.CertificatePassword.FromString(value);
            }
        }

        public string EAP_Username
        {
            get
            {
                return this.UserConfig.Parameters.EapUser.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EapUser.FromString(value);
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
                this.UserConfig.Parameters.DefaultRouter.FromString(value);
            }
        }

        public string SetRegion
        {
            get
            {
                return this.UserConfig.Parameters.Region.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Region.FromString(value);
            }
        }

        public string CertificatePath
        {
            get
            {
                return this.UserConfig.Parameters.CertificatePath.ToString();
            }
            set
            {
                this.UserConfig.Parameters.CertificatePath.FromString(value);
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
                this.UserConfig.Parameters.Netmask.FromString(value);
            }
        }

        public string PresharedKey
        {
            get
            {
                return this.UserConfig.Parameters.WpaPresharedKey.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WpaPresharedKey.FromString(value);
            }
        }

        public string WPAEnable
        {
            get
            {
                return this.UserConfig.Parameters.WpaEnable.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WpaEnable.FromString(value);
            }
        }

        public string EAPType
        {
            get
            {
                return this.UserConfig.Parameters.EapType.ToString();
            }
            set
            {
                this.UserConfig.Parameters.EapType.FromString(value);
            }
        }

        public string ActiveWEPkey
        {
            get
            {
                return this.UserConfig.Parameters.WepActiveKey.ToString();
            }
            set
            {
                this.UserConfig.Parameters.WepActiveKey.FromString(value);
            }
        }

        public string WEPKey3
        {
            get
            {
                return this.UserConfig.Parameters.Wep3.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Wep3.FromString(value);
            }
        }

        public string IPSelection
        {
            get
            {
                return this.UserConfig.Parameters.IpSelection.ToString();
            }
            set
            {
                this.UserConfig.Parameters.IpSelection.FromString(value);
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
                this.UserConfig.Parameters.ServerCommonName2.FromString(value);
            }
        }

        public string SSID
        {
            get
            {
                return this.UserConfig.Parameters.Ssid.ToString();
            }
            set
            {
                this.UserConfig.Parameters.Ssid.FromString(value);
            }
        }

        public void ChangeConnectionToSerial()
        {
        }

        public void ChangeConnectionToNetwork()
        {
        }

        /// <summary>
        /// Throws, with the parameter's own description appended, when the key fails
        /// WpaPresharedKey's validation.
        /// </summary>
        public void ValidatePresharedKey(string key)
        {
            if(!this.UserConfig.Parameters.WpaPresharedKey.IsValid(key))
            {
                throw new ApplicationException("Invalid input for preshared key.\n" + this.UserConfig.Parameters.WpaPresharedKey.Description);
            }
        }

        public bool IsWireless
        {
            get
            {
                return this.UserConfig.Options.IsWlanActive;
            }
        }

        /// <summary>
        /// True when the device set's password is refused and the printer isn't already in admin
        /// mode; either a working password or an admin session makes it false. Each read queries
        /// the printer.
        /// </summary>
        public bool UseNetworkLogin
        {
            get
            {
                bool result = true;
                if(this.GetPrinterObj().AdminCanLogin(this.DeviceConfig.Parameters.AdminPassword.ToString()))
                {
                    result = false;
                }
                else if(this.GetPrinterObj().IsAdmin())
                {
                    result = false;
                }
                return result;
            }
        }

        public void ValidateSSID(string ssid)
        {
            if(!this.UserConfig.Parameters.Ssid.IsValid(ssid))
            {
                throw new ApplicationException("Invalid input for SSID.\n" + this.UserConfig.Parameters.Ssid.Description);
            }
        }

        /// <summary>
        /// Every WEP key is checked against Wep1's rules, whichever key slot it is meant for.
        /// </summary>
        public void ValidateWepKey(string key)
        {
            if(!this.UserConfig.Parameters.Wep1.IsValid(key))
            {
                throw new ApplicationException("Invalid input for WEP key.\n" + this.UserConfig.Parameters.Wep1.Description);
            }
        }

        /// <summary>
        /// Applies the wizard's edits by running Update on the job thread. It throws
        /// MultipleThreadDeviceException if a job is running.
        /// </summary>
        void INetworkWizard.Apply()
        {
            this.UpdateAsync(new AsyncResultEventHandler(this.onWWAsyncResultEvent));
        }

        #endregion
  
        /// <summary>
        /// A synchronous login check whose result goes to WWAsyncResultEvent.
        /// </summary>
        public void CheckNWLogin(string username, string password)
        {
            CheckLogin(username, password, new AsyncResultEventHandler(this.onWWAsyncResultEvent));
        }

        public string CertificateInPrinter
        {
            get
            {
                return UserConfig.Parameters.CertificateName.ToString();
            }
        }

        /// <summary>
        /// CertificateAction selects the certificate step: 1 reads as default, 0 as current and 2
        /// as install. Update adds a certificate step only for 2 with a non-empty path. Clearing
        /// UseDefaultCertificate or InstallNewCertificate sets 0.
        /// </summary>
        public bool UseDefaultCertificate
        {
            get
            {
                return UserConfig.Parameters.CertificateAction.Value == 1;
            }
            set
            {
                if(value)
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
                return UserConfig.Parameters.CertificateAction.Value == 0;
            }
            set
            {
                if(value)
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
                else
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
            }
        }

        public bool InstallNewCertificate
        {
            get
            {
                return UserConfig.Parameters.CertificateAction.Value == 2;
            }
            set
            {
                if(value)
                {
                    UserConfig.Parameters.CertificateAction.Value = 2;
                }
                else
                {
                    UserConfig.Parameters.CertificateAction.Value = 0;
                }
            }
        }
        #endregion

		#region export / import

        /// <summary>
        /// Loads settings from an XML file. A device with no known serial number takes the whole
        /// repository from it. A known device loads only options, parameters and resources into the
        /// stored set and keeps its own device info. The file is then saved, the stored set is
        /// copied into the user set, and the admin password is copied into the device set; the
        /// printer itself is not touched.
        /// </summary>
        public void Import(string path)
		{
            StreamReader r = new StreamReader(path);
            string importXml = r.ReadToEnd();
            r.Close();

            // new device?
            if(this._repositorty.Pdi.SerialNo == "")
            {
                this._repositorty.LoadXml(importXml);
            }
            // existant device
            else
            {
                this.StoredConfig.Options.LoadXml(importXml);
                this.StoredConfig.Parameters.LoadXml(importXml, false);
                this.StoredConfig.Resources.LoadXml(importXml, false);
            }

            _repositorty.WriteXMLfile(DataFilename);
            this.UserConfig.CopyData(this.StoredConfig, false);
            this.DeviceConfig.Parameters.AdminPassword.FromString(this.UserConfig.Parameters.AdminPassword.ToString());

            this.onChange();
		}

		#region IDataExchange Members

        /// <summary>
        /// Always true; the file is not checked.
        /// </summary>
        public bool CanExport()
        {
            return true;
        }

        public bool CanImport(string path)
        {
            return true;
        }

        /// <summary>
        /// Writes the full repository to ExportFilename and returns that path.
        /// </summary>
        public string Export()
        {
            string path = ExportFilename;
            _repositorty.WriteXMLfile(path);
            return path;
        }

		#endregion

		#endregion

        #region factorydefaultwizard

        /// <summary>
        /// Keeps the password for the reset script, then checks it synchronously and forwards the
        /// result to FactoryDefaultWizardResultEvent.
        /// </summary>
        public void CheckFactoryDefaultLogin(string username, string password)
        {
            _tempAdminPassword = password;
            CheckLogin(username, password, new AsyncResultEventHandler(this.onFactoryDefaultWizardResultEvent));
        }

        private AsyncResultEventHandler _factoryDefaultResult;
        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _factoryDefaultResult += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _factoryDefaultResult -= value;
            }
        }

        private void onFactoryDefaultWizardResultEvent(object sender, AsyncResultEventArgs e)
        {
            if(_factoryDefaultResult != null)
            {
                foreach (AsyncResultEventHandler handler in _factoryDefaultResult.GetInvocationList())
                    handler.BeginInvoke( sender, e, new System.AsyncCallback(ScanResultReceived), null);
            }
        }


        /// <summary>
        /// Starts the factory reset job with FactoryDefaultWizardResultEvent as its result target.
        /// CheckFactoryDefaultLogin must run first, because the script includes the password it
        /// captured.
        /// </summary>
        public void SetFactoryDefault()
        {
            if (_workerThread == null)
            {
                _currentAsyncResultHandler = new AsyncResultEventHandler(this.onFactoryDefaultWizardResultEvent);
                _workerThread = new Thread(new ThreadStart(this.RunAsync_SetFactoryDefault));
                _workerThread.Name = "Fingerprint SetFactoryDefault Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        internal void RunAsync_SetFactoryDefault(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            RunAsync_SetFactoryDefault();
        }

        /// <summary>
        /// Builds one command script, sends it in a single request and waits for the progress task
        /// to finish. The script backs up AUTOEXEC.BAT, formats c: and restores the backup as
        /// AUTOEXEC.BAT.BAK. It then writes a new AUTOEXEC.BAT that on next start reads the STDIO
        /// file into SETSTDIO, may run and delete PRESERVECOMM.PRG, and puts the original
        /// AUTOEXEC.BAT back. Errors while sending are reported as a failure, and Accept still runs afterwards.
        /// </summary>
        private void RunAsync_SetFactoryDefault()
        {
            bool success = true;
            Exception exception = null;

            int uartNo = -1;

            TimerDrivenTask wt = new TimerDrivenTask("Setting Factory defaults", 30, this.Abort);
            OnAddTask(this, new ProgressProviderEventArgs(wt));

            try
            {
                wt.Started = true;
                bool wasOpen = false;

                try
                {
                    wasOpen = this.GetPrinterObj().Command.IsPortOpen();
                    if(!wasOpen) 
                    {
                        this.GetPrinterObj().Command.PortOpen();
                    }

                    // Every command ends in a carriage return, as in the other requests in this
                    // class.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("VERBOFF\r");
                    sb.Append("COPY\"c:AUTOEXEC.BAT\",\"tmp:AUTOEXEC.BAT.BAK\"\r");
                    // Without keeping settings, the format runs at admin level with the captured
                    // password and returns to user level afterwards. When keeping settings, the
                    // script switches to user level before formatting.
                    if(!_keepConnectionRelatedSettings)
                    {
                        sb.Append(string.Format("RUN\"su -p {0} admin\"\r", this._tempAdminPassword));
                    } 
                    else 
                    {
                        sb.Append("RUN\"su user\"\r");
                    }
                    sb.Append("FORMAT\"c:\",A\r");
                    if(!_keepConnectionRelatedSettings)
                    {
                        sb.Append("RUN\"su user\"\r");
                    }
                    sb.Append("COPY\"tmp:AUTOEXEC.BAT.BAK\",\"c:AUTOEXEC.BAT.BAK\"\r");
                    sb.Append("OPEN\"c:AUTOEXEC.BAT\" FOR OUTPUT AS #92\r");
                    sb.Append("PRINT#92,\"VERBOFF\"\r");
                    sb.Append("PRINT#92,\"ERROR 0\"\r");
                    sb.Append("PRINT#92,\"OPEN\"+CHR$(34)+\"STDIO\"+CHR$(34)+\"FOR INPUT AS#1\"\r");
                    sb.Append("PRINT#92,\"IF LOF(1)>0 THEN SETSTDIO VAL(INPUT$(4,1))\"\r");
                    sb.Append("PRINT#92,\"CLOSE 1\"\r");
                    if(_keepConnectionRelatedSettings)
                    {
                        sb.Append("PRINT#92,\"run\"+CHR$(34)+\"c:PRESERVECOMM.PRG\"\r");
                        sb.Append("PRINT#92,\"KILL\"+CHR$(34)+\"c:PRESERVECOMM.PRG\"\r");
                    }
                    sb.Append("PRINT#92,\"KILL\"+CHR$(34)+\"c:AUTOEXEC.BAT\"\r");
                    sb.Append("PRINT#92,\"COPY\"+CHR$(34)+\"c:AUTOEXEC.BAT.BAK\"+CHR$(34)+\",\"+CHR$(34)+\"c:AUTOEXEC.BAT\"\r");
                    sb.Append("PRINT#92,\"run\"+CHR$(34)+\"displayname -c > console:\"\r");
                    sb.Append("PRINT#92,\"VERBON\"\r");
                    sb.Append("CLOSE\r");
                    Proxy.Request r;
                    // When keeping connection settings, the lines between IMMEDIATE OFF and
                    // IMMEDIATE ON rebuild the current link's settings from the user set and are
                    // saved as PRESERVECOMM.PRG, which the new AUTOEXEC.BAT runs once after the
                    // reboot.
                    if(_keepConnectionRelatedSettings)
                    {
                        sb.Append("NEW\r");
                        sb.Append("IMMEDIATE OFF\r");

                        // get std io for uart showing response in matrixprinter factory default
                        uartNo = this.GetPrinterObj().CurStdio();
                        // Chooses the settings by the printer's standard I/O value. Values 1 to 3
                        // use that UART number, 7 uses UART 4 and 8 uses UART 5, each reading
                        // eight serial values from the user set by name; for example, 2 reads
                        // Baudrate2 through XonXoffHandshakeFromHost2. Value 5 writes the network
                        // IP selection, address, netmask and router between admin and user
                        // switches. Any other value adds nothing.
                        switch(uartNo)
                        {
                            //  Most printers are 'STDIO' value of '1'
                            case 1:
                            case 2:
                            case 3:
                            {
                                // perform: SetupMode for serial communications for all ports

                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},BAUDRATE,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Baudrate{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},CHAR LENGTH,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Databits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},PARITY,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Parity{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},STOPBITS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Stopbits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,RTS/CTS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("RtsCtsHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,ENQ/ACK,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("EnqAckHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA TO HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeToHost{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA FROM HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeFromHost{0}", uartNo.ToString())).ToString()));
                                break;
                            }

                            case 7:
                                uartNo = 4;
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},BAUDRATE,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Baudrate{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},CHAR LENGTH,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Databits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},PARITY,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Parity{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},STOPBITS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Stopbits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,RTS/CTS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("RtsCtsHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,ENQ/ACK,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("EnqAckHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA TO HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeToHost{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA FROM HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeFromHost{0}", uartNo.ToString())).ToString()));
                                break;

                            case 8:
                                uartNo = 5;
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},BAUDRATE,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Baudrate{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},CHAR LENGTH,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Databits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},PARITY,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Parity{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},STOPBITS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("Stopbits{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,RTS/CTS,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("RtsCtsHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,ENQ/ACK,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("EnqAckHandshake{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA TO HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeToHost{0}", uartNo.ToString())).ToString()));
                                sb.Append(string.Format("SETUP\"SER-COM,UART{0},FLOWCONTROL,XON/XOFF,DATA FROM HOST,{1}\"\r", uartNo.ToString(), this.UserConfig.Parameters.GetParameterByName(string.Format("XonXoffHandshakeFromHost{0}", uartNo.ToString())).ToString()));
                                break;
                            case 5:
                            {
                                sb.Append("SOUND 10000,300\r");
                                sb.Append(string.Format("run\"su -p {0} admin\"\r", this._tempAdminPassword));
				
                                // perform: SetupMode for network communications
                                sb.Append(string.Format("SETUP\"NETWORK,IP SELECTION,{0}\"\r", this.UserConfig.Parameters.IpSelection.ToString()));
                                sb.Append(string.Format("SETUP\"NETWORK,IP ADDRESS,{0}\"\r", this.UserConfig.Parameters.IpAddress.ToString()));
                                sb.Append(string.Format("SETUP\"NETWORK,NETMASK,{0}\"\r", this.UserConfig.Parameters.Netmask.ToString()));
                                sb.Append(string.Format("SETUP\"NETWORK,DEFAULT ROUTER,{0}\"\r", this.UserConfig.Parameters.DefaultRouter.ToString()));

                                sb.Append(string.Format("run\"su user\"\r"));
                            }
                                break;
                        }
                        sb.Append("IMMEDIATE ON\r");

                        sb.Append("SAVE\"PRESERVECOMM.PRG\",P\r");
                    }

                    sb.Append("REBOOT\r");

                    r = new Proxy.Request(sb.ToString(),true);
                    this.GetPrinterObj().Command.Execute(r);
                }
                catch(Exception sendEx)
                {
                    success = false;
                    exception = sendEx;
                }
                finally
                {
                    if(!wasOpen) 
                    {
                        // Wait so PC side buffer can be flushed
                        Thread.Sleep(2000);
                        this.GetPrinterObj().Command.PortClose();
                    }
                    // Accept runs whether or not the script was sent, committing any user edits to
                    // the stored set and the data file.
                    this.Accept();

                }

                // Polls every 100 ms until the progress task reports 100 percent, so the job holds
                // the slot for the task's whole run.
                for(int percent=0;wt.PercentageCompleted < 100; percent+=(100/30))
                {
                    Thread.Sleep(100);
                }

                wt.Completed = true;
            }
            catch(Exception ex)
            {
                success = false;
                exception = ex;
            }
            finally
            {

                // Clears the slot and reports the result. Exceptions from the sending block or
                // from Accept reach the handler as a failure.
                _workerThread = null;
                OnKillTask(this, new ProgressProviderEventArgs(wt));

                // cleanup
                if (_currentAsyncResultHandler != null)
                {
                    _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(success, exception), new System.AsyncCallback(ScanResultReceived), null);
                    _currentAsyncResultHandler = null;
                }
            }
        }

        /// <summary>
        /// Write-only. Set it before SetFactoryDefault to choose the script that keeps connection
        /// settings.
        /// </summary>
        public bool KeepConnectionRelatedSettings
        {
            set { _keepConnectionRelatedSettings = value; }
        }
        #endregion factorydefaultwizard

    }
}
