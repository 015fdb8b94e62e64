/*
 * Represents one DaldeBex printer as a UI element and a data-exchange endpoint, and holds three
 * configuration sets: stored (persisted with the repository in deviceData.xml), user (the edited
 * copy) and device (the values last read from the printer). Accept copies edits from user to
 * stored. Apply sends the user set to the printer. Refresh reads the printer into the device set
 * and then into the user set, using a Printer proxy that is created lazily for the repository's
 * connection type. Apply, Refresh, configuration printing, firmware update and factory default all
 * run on _workerThread, and starting one while that field is set throws
 * MultipleThreadDeviceException. Outcomes go back through _currentAsyncResultHandler via
 * BeginInvoke or as OnMessage notices, and progress is reported as tasks through the AddTask and
 * KillTask events.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Quabedor.PrireVex.Core.UserInterface;
using Quabedor.PrireVex.Core.Proxy;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.Shared.Utilities;
using Quabedor.Shared;
using PhysicalDeviceInfo = Quabedor.Fingerprint.Core.PhysicalDeviceInfo;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Configuration.Option;

namespace Quabedor.PrireVex.Core.Device {
	/// <summary>
	/// Top-level class for DaldeBex printer devices.
	/// Note: Thread-safety for individual methods not guaranteed.
	/// Thread safety for member properties is not guaranteed. Use only single-
	/// thread environments, or provide explicit synchronization meachanism
	/// in client-level code.
	/// </summary>
	public abstract class DALDEBEXDevice : DeviceBase ,IDisposable ,IDialog ,IProgressProvider ,INotification ,IFWWizard ,IDataExchange ,IFactoryDefaultWizard  
	{
		#region constants
		/// <summary>
		/// DataFilename joins this name with the working directory to give the path that Init reads
		/// and that later saves rewrite.
		/// </summary>
		protected const string deviceDataFilename = "deviceData.xml";
		#endregion

		#region attributes
		/// <summary>
		/// Base directory for DataFilename, ExportFilename and resource writing; each constructor
		/// sets it before calling Init, because Init already reads DataFilename.
		/// </summary>
		protected string _workingDirectory;

		/// <summary>
		/// Edited copy of the settings; Init fills it from _storedConfig, and it is compared with
		/// the other two sets to decide PendingChanges.
		/// </summary>
		protected Configset _userConfig;
		/// <summary>
		/// Settings persisted to the data file: Init attaches this set to the repository as its
		/// Configset, so LoadXmlFile and WriteXMLfile read and write it.
		/// </summary>
		protected Configset _storedConfig;
		/// <summary>
		/// Values last read from the printer by Refresh or Update; its admin password is kept equal
		/// to the user set's password because NetworkLogin reads it from here.
		/// </summary>
		protected Configset _deviceConfig;
		
		protected Icons _icons;
		/// <summary>
		/// Connection proxy. GetPrinterObj creates it on first use, ChangeConnection disposes and
		/// clears it when the link moves to disconnected or parallel, and Dispose releases it.
		/// </summary>
		protected Printer _printer;
		/// <summary>
		/// Holds the physical device info, connection info, connected-mode flag, pending-changes
		/// flag and the stored configuration, and reads and writes the XML data file.
		/// </summary>
		protected Repository _repositorty; 
		/// <summary>
		/// Non-null while a background operation runs; every async starter checks it for null and
		/// otherwise throws MultipleThreadDeviceException, and the operation sets it back to null
		/// when it ends.
		/// </summary>
		internal Thread _workerThread; 

		/// <summary>
		/// Result callback of the running operation; the worker invokes it once with BeginInvoke
		/// and clears it, and when it is null an error is shown through OnMessage instead.
		/// </summary>
		protected AsyncResultEventHandler _currentAsyncResultHandler;
		
		/// <summary>
		/// When true, the next Refresh builds a new printer name from the device info into
		/// _newPrinterName; only the constructor sets it true, and Refresh(object) and Refresh
		/// itself clear it.
		/// </summary>
		bool _updatePrinterName = false;
		#endregion
		
		#region abstract  methods
		/// <summary>
		/// Read by Init during construction to build _icons, so an override runs before the derived
		/// constructor body and must not depend on state that body sets.
		/// </summary>
		public abstract string IconName {get;}
		protected abstract OptionSetBase CreateOptionSet();
		/// <summary>
		/// Called by Init with the keys "stored", "user" and "device" to build the three
		/// configuration sets; like IconName it runs during construction.
		/// </summary>
		protected abstract Configset CreateConfigSet(string key);
		protected abstract Assembly GetDeviceAssembly();
		#endregion

		#region ctor
		/// <summary>
		/// Builds the device without a connection: Init loads or defaults the settings, then the
		/// device info is stored in the repository.
		/// </summary>
		public DALDEBEXDevice(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo){
			_workingDirectory = workingDirectory;
			Init();
			_repositorty.DeviceInfo = deviceInfo;
		}
		
		/// <summary>
		/// Builds the device for a given connection. The info is stored after Init has loaded the
		/// data file, so it takes precedence, and a parallel connection is saved without being
		/// contacted.
		/// </summary>
		public DALDEBEXDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo){
			_workingDirectory = workingDirectory;
			Init();
			_repositorty.DeviceInfo = deviceInfo;
            _repositorty.ConnectionInfo = connectionInfo;
			
			// if parallel port just  save info... 
			if (_repositorty.ConnectionInfo.CommType == CommType.Parallel) {
				// Parallel links are written to the data file at once, and the constructor returns
				// without a connection attempt or refresh.
				_repositorty.WriteXMLfile (DataFilename);
				return;
			}
 			// PreferConnectedMode comes from the data file loaded in Init; only in that mode, and
 			// with a real link, is the printer probed and an initial refresh started.
 			if (_repositorty.PreferConnectedMode && _repositorty.ConnectionInfo.CommType != CommType.Disconnected) {
				// Any failure while probing or starting the refresh is swallowed, so construction
				// still succeeds with the loaded settings.
				try {
					if (GetPrinterObj().CanConnect()) {
						// need to wait here for previous printer connection close complete
						Thread.Sleep(1000);
						// Only the exact string "Yes" turns renaming on for the initial refresh;
						// any other value leaves _updatePrinterName false.
						if (Quabedor.Application.Instance.Settings.ChangePrinterName=="Yes")
						{
							_updatePrinterName=true;
						}	
						else
						{
							_updatePrinterName=false;	
						}
						// Starts the background Refresh with no result handler, so a failure is
						// shown through OnMessage; if a worker is already running this throws
						// MultipleThreadDeviceException, which the catch absorbs.
						RefreshAsync (null);
					}
				}catch (Exception) {
				}
			}
		}

		/// <summary>
		/// The order matters: the stored set must be attached to the repository before LoadXmlFile
		/// fills it, and the user set copies the stored set only after loading.
		/// </summary>
		protected virtual void Init() {
			_icons = new Shared.Icons(IconName);
			_repositorty = new Repository();
			// Starts with an empty physical device info, so Id is blank and the serial-number
			// check in Refresh and Update accepts the first printer it meets.
			_repositorty.Pdi = new PhysicalDeviceInfo("", "", "", "");
			_storedConfig = CreateConfigSet("stored");
			_repositorty.Configset = StoredConfig;
			bool dataFileLoaded = false;
			if (File.Exists(DataFilename)) {
				dataFileLoaded = true;
				_repositorty.LoadXmlFile(DataFilename);
				// Marks the freshly loaded values as unchanged so they do not count as edits.
				_repositorty.Configset.ResetChangedStatus();
			}
			_userConfig = CreateConfigSet("user");
			_userConfig.Change += new Configuration.ChangeEventHandler(_userConfig_Change);
			// The user set starts as a copy of the stored values and is then marked unchanged, so
			// UserConfig.Changed later reflects only the user's own edits.
			UserConfig.CopyData(StoredConfig, false);
			UserConfig.ResetChangedStatus();
			_deviceConfig = CreateConfigSet("device");
			// Without a data file, every set is reset to its defaults.
			if (!dataFileLoaded) {
				_deviceConfig.Parameters.ResetValueToDefault();
				_userConfig.Parameters.ResetValueToDefault();
				_storedConfig.Parameters.ResetValueToDefault();
			}
			// The device set gets the admin password here, before any device read, because
			// NetworkLogin and the Password property read it from that set.
			DeviceConfig.Parameters.AdminPassword.FromString(UserConfig.Parameters.AdminPassword.ToString());
			DeviceConfig.ResetChangedStatus();
		}

        #endregion

        #region dispose

        private bool disposed = false;
        /// <summary>
        /// Standard dispose pattern: releases the managed objects, then suppresses the finalizer,
        /// which would otherwise call Dispose(false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Actual cleanup
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose (bool disposing) 
        {
            // Guarded by the disposed flag, so a second call releases nothing.
            if (!disposed) 
            {
                // Only the disposing path releases the repository, the configuration sets and the
                // printer; the finalizer path touches none of them.
                if (disposing)
                {	
                    if (_repositorty!= null){
                        _repositorty.Dispose();
                        _repositorty = null;
                    }

                    if (_storedConfig != null){
                        _storedConfig.Dispose();
                        _storedConfig = null;
                    }

                    if (_userConfig != null) {
                        _userConfig.Dispose();
                        _userConfig = null ;
                    }

                    if (_deviceConfig != null) {
                        _deviceConfig.Dispose();
                        _deviceConfig = null;
                    }
                    // The worker thread is aborted before the printer is disposed, so it does
                    // not keep using the connection.
                    if (_printer != null) {
                        if (_workerThread != null) 
                            _workerThread.Abort();
                        _printer.Dispose();
                        _printer = null;
                    }
                }
            }
            disposed = true;
        }

		/// <summary>
		/// The finalizer passes false, so it leaves the managed objects alone.
		/// </summary>
		~DALDEBEXDevice() {
			Dispose (false);
		}
		#endregion

		#region --public--
	
		
		#region local IO operation public methods

		#region public Properties
		/// <summary>
		/// Full path of the persisted repository inside the working directory. Init reads it, and
		/// Accept, Update, Refresh, Import and the parallel constructor path rewrite it.
		/// </summary>
		public string DataFilename { 
			get {return Path.Combine(_workingDirectory,deviceDataFilename);}
		}

		// File path to which daldebex xml setting will be exported
		public string ExportFilename {
			get {return Path.Combine(_workingDirectory,(Text + ".xml"));}
		}
		
		/// <summary>
		/// Stored in the repository and so persisted; it gates the initial refresh, CanApply and
		/// the device tools listed by GetUiElements.
		/// </summary>
		public bool PreferConnectedMode {
			get {return _repositorty.PreferConnectedMode; }
			set {_repositorty.PreferConnectedMode = value; }
		}

		/// <summary>
		/// Set by Accept when the stored and user settings differ, set from the outcome of Update,
		/// cleared by a successful Refresh, and shown by Status.
		/// </summary>
		public bool PendingChanges {
			get {return _repositorty.PendingChanges ;}
			set {_repositorty.PendingChanges = value;}
		}

        public IConnectionInfo ConnectionInfo {
			get {return _repositorty.ConnectionInfo; }
			set { _repositorty.ConnectionInfo = value; }
		}
		#endregion
		
		/// <summary>
		/// Factory hook so a subclass can supply its own Printer for a connection; GetPrinterObj
		/// calls it whenever the printer object is missing.
		/// </summary>
		protected virtual Printer PrinterObjFactory(IConnectionInfo connectionInfo) {
			return new Proxy.Printer(connectionInfo) ;
		}
		
		/// <summary>
		/// Creates the printer proxy lazily for serial, network, USB and parallel links, then
		/// reuses it. For a disconnected link with no existing printer it returns null, so callers
		/// that dereference the result need a real connection.
		/// </summary>
		internal Printer GetPrinterObj(){  
			if (_printer == null) {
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
                else if (_repositorty.ConnectionInfo.CommType == CommType.Parallel)
				{
						_printer = PrinterObjFactory(_repositorty.ConnectionInfo);
				}
				else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
				{
				}
			}	
			return _printer;
		}
		

		/// <summary>
		/// Switches the link and reports whether the printer answers. From disconnected, it adopts
		/// the new info and probes the printer. To disconnected or parallel, it adopts the info,
		/// drops the printer and returns true without contacting it. Otherwise it retargets the
		/// existing printer and probes. Any exception yields false, and OnChange fires in every
		/// case.
		/// </summary>
		public bool ChangeConnection(IConnectionInfo newConnInfo) {
			bool ok = false;  
			try {
				// Moving from disconnected to disconnected leaves everything unchanged and returns
				// false.
				if (ConnectionInfo is DisconnectedInfo) {
					if (!(newConnInfo is DisconnectedInfo)) {
						ConnectionInfo = newConnInfo;
						// GetPrinterObj creates the printer object here if it is still missing,
						// using the connection info just assigned.
						if (GetPrinterObj().CanConnect()) {
							ok = true;
						}else
						{
							ok = false	;
						}
					}
				} else if (newConnInfo is DisconnectedInfo || newConnInfo is ParallelInfo ) {
					// Disposing the printer makes GetPrinterObj build a new proxy for the next
					// real connection.
					ConnectionInfo = newConnInfo;
					if (_printer != null) {
						_printer.Dispose();
						_printer = null;
					}
					ok = true;
				} else {
					// In this branch the ConnectionInfo property is not updated; callers such as
					// SetConnection and Update assign it themselves after a true result.
					GetPrinterObj().ChangeConnection(newConnInfo);
					if (GetPrinterObj().CanConnect()) {
							ok = true;
						}
					else
						{
							ok = false	;
						}
				}
			} catch  {
				// do nothing.  Address exception there
			} finally {
				onChange();
			}
			return ok;
		}
		
		/// <summary>
		/// Builds serial settings from a configuration set. The baud-rate parameter holds an index
		/// into its presentation values, so values {"9600","19200"} with Value 1 give 19200.
		/// </summary>
		public SerialInfo ExtractSerialInfo (Configset config, string commPortName) {
			int baudRate =0;
			DataBits databits = 0;
			StopBits stopbits = 0;
			Parity parity = 0 ;
			FlowControl flowcontrol = 0;
			
			string[] pValues = config.Parameters.Baudrate.GetPresentationValues();
			baudRate = int.Parse(pValues[config.Parameters.Baudrate.Value]);
			// Data bits and stop bits are parsed by name from the parameters' string forms,
			// ignoring case; an unknown name makes Enum.Parse throw ArgumentException.
			databits = (DataBits) Enum.Parse(typeof(DataBits), config.Parameters.Databits.ToString(), true);
			stopbits = (StopBits) Enum.Parse(typeof(StopBits), config.Parameters.Stopbits.ToString(), true);
			string strParity =config.Parameters.Parity.ToString();
			// The single-letter parity codes N, E and O are expanded to the enum names; any other
			// string is parsed as it stands.
			if (strParity == "N")
			{
				strParity = "None";
			}
			else if (strParity =="E") 
			{
				strParity ="Even";
			}
			else if (strParity == "O")
			{
				strParity ="Odd";
			}
			parity=(Parity) Enum.Parse(typeof(Parity), strParity.ToString(), true);
			// Flow control is always hardware, whatever the configuration holds.
			flowcontrol = FlowControl.Hardware;

			return new SerialInfo (commPortName, baudRate, databits, stopbits, parity, flowcontrol);	
		}
		
		/// <summary>
		/// Looks up the USB vendor and product ids from the stored model and serial number, then
		/// asks for the Windows printer name that matches them.
		/// </summary>
		public USBInfo ExtractUSBInfo (Configset config ) {
			string VID="";
			string PID="";
			string serialNo="";

			UsbRegPrinter usbPrinter = new UsbRegPrinter();
			usbPrinter.GetVidPidAndCPU(_repositorty.Pdi.Model,"DALDEBEX", _repositorty.Pdi.SerialNo,out VID,out PID);	
			// The value returned here is used as the Windows printer name, as the next lines show.
			serialNo = usbPrinter.GetUsbPrinter(VID,PID)  ;	
			USBInfo updatedUSBInfo = new USBInfo (VID, PID);
			updatedUSBInfo.WindowsPrinterName = serialNo;
			return updatedUSBInfo;	
		}

		public NetworkInfo ExtractNetworkInfo (Configset config) {
			// The TCP port parameter is parsed with int.Parse, so a non-numeric value throws
			// FormatException.
			return new NetworkInfo (config.Parameters.IpAddress.ToString(),int.Parse(config.Parameters.TcpPort.ToString()));	
		}
		
		/// <summary>
		/// Copies the port of the current parallel connection; if the current connection is not
		/// parallel, the cast fails and an info with an empty port is returned.
		/// </summary>
		public ParallelInfo ExtractParallelInfo () {
			ParallelInfo parallelInfo = new ParallelInfo ("");	
			try {
				parallelInfo = new ParallelInfo (((ParallelInfo) ConnectionInfo).Port);
			}catch {}
			return parallelInfo;	
		}
		#endregion

		#region Notifications

		/// <summary>
		/// Raises OnChange without catching exceptions from handlers, unlike the overload that
		/// takes EventArgs.
		/// </summary>
		protected virtual void onChange() {
			if (m_change != null)
				m_change(this, new EventArgs());
		}

		/// <summary>
		/// One-line summary of the link for Description. Serial port 3 at 9600 baud gives "Serial
		/// connection (com3: 9600)", because the format puts argument 1, the port, first.
		/// </summary>
		private string ConnectionStatusText {
			get {
				string txt =null;
                if (_repositorty.ConnectionInfo.CommType == CommType.Serial)
				{
					SerialInfo currentInfo = (SerialInfo) _repositorty.ConnectionInfo;
					txt = String.Format("Serial connection (com{1}: {0})",currentInfo.BaudRate,currentInfo.CommPort);
				}
                else if (_repositorty.ConnectionInfo.CommType == CommType.Network)
				{
					NetworkInfo currentInfo = (NetworkInfo) _repositorty.ConnectionInfo;
					txt = String.Format("Network connection ({0})",currentInfo.IPAddress);
				}
                else if (_repositorty.ConnectionInfo.CommType == CommType.USB)
				{
					USBInfo currentInfo = (USBInfo) _repositorty.ConnectionInfo;
					txt = String.Format("USB connection ({0})",currentInfo.WindowsPrinterName);
				}
                else if (_repositorty.ConnectionInfo.CommType == CommType.Parallel)
				{
					ParallelInfo currentInfo = (ParallelInfo) _repositorty.ConnectionInfo;
					txt = String.Format("Parallel connection ({0})", currentInfo.Port);
				}
                else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected)
				{
					txt = "Disconnected";
				}
				return txt;
			}
		}

		private void _userConfig_Change(object sender, Configuration.ChangeEventArgs e) {
		}

		private void ScanResultReceived(IAsyncResult ar) {
		}

		#endregion
		
		#region Configuration

		public Configset UserConfig {
			get {return _userConfig;}
		}

		public Configset StoredConfig {
			get {return _storedConfig;}
		}

		public Configset DeviceConfig {
			get {return _deviceConfig;}
		}

		/// <summary>
		/// Synchronous interface
		/// </summary>
		public void Accept() {
			// Saves the user's edits locally without contacting the printer. It flags pending
			// changes, copies the user set to the stored set, and rewrites the data file only when
			// the repository reports itself dirty.
			try {
				// This only sets PendingChanges; Accept never clears it, so it stays true until an
				// Update or Refresh clears it.
				if (!_storedConfig.CompareEquals(_userConfig)) {
					PendingChanges = true;	
				}

                // When the printer object uses a different link type, its connection info is
                // copied into the repository. This step is skipped for a disconnected link, where
                // GetPrinterObj may return null.
                if (ConnectionInfo.CommType != CommType.Disconnected && !GetPrinterObj().ConnectionInfo.CommType.Equals(ConnectionInfo.CommType))
                    _repositorty.ConnectionInfo = GetPrinterObj().ConnectionInfo;

                if (UserConfig.Changed) {
					StoredConfig.CopyData(UserConfig, false);
					UserConfig.ResetChangedStatus();
				}
				// Dirty is a repository flag; if nothing made the repository dirty, neither the
				// file write nor OnChange happens.
				if (_repositorty.Dirty) {
					_repositorty.WriteXMLfile(DataFilename);
					onChange();
				}
			} catch (Exception) {
				throw;
			}
		}

		// Asynchronous interface
		public void Apply(object sender) {
			// Clears the printer's queued requests before the worker thread is started.
			GetPrinterObj().Command.ClearStoredRequests();
			try {
				// A second Apply while any worker is running is ignored here; other exceptions
				// from starting the thread propagate.
				UpdateAsync (null);
			} catch (MultipleThreadDeviceException) {	/* ignore */ } 
			catch {
				throw;
			}
		}

        public void Apply()
        {
            Apply(null);
        }

		/// <summary>
		/// Starts Update on a new thread when no worker is running; the handler, if one is given,
		/// is called once with the outcome.
		/// </summary>
		internal void UpdateAsync (AsyncResultEventHandler resultHandler) {
			if (_workerThread == null) 
			{
				_currentAsyncResultHandler = resultHandler;

				_workerThread = new Thread(new ThreadStart(Update));
				_workerThread.Name="DaldeBex Apply Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException ();
			}
		}

		/// <summary>
		/// Runs the whole apply on the calling thread with the given handler; it neither checks nor
		/// sets _workerThread, yet Update clears that field when it finishes.
		/// </summary>
		internal void Update(AsyncResultEventHandler resultHandler) {
			_currentAsyncResultHandler = resultHandler;
			Update ();
		}

		// Applicator asynchronous interface
		private void Update() {
			// Writes the user settings to the printer and, except on parallel links, reads them
			// back. ok and ex collect the outcome, which the finally block stores in
			// PendingChanges and reports.
			bool ok = true;
			Exception ex = null;

			ArrayList taskList = new ArrayList() ;
         // When no printer object exists, as for a disconnected link, nothing runs and no result
         // is reported.
         if (GetPrinterObj() != null) {   //failed to initialize because of misisng platform file.. 

				// Parallel links only receive resources: there is no identity check, no parameter
				// write and no read-back.
				if (ConnectionInfo.CommType == CommType.Parallel) {
					// nothing to do Writeresources will throw an exception..
					ITask dummyTask =null;;
					// Placeholder tasks reserve progress slots, one plus one per host file, so 3
					// host files give 4; the finally block kills every task in taskList.
					dummyTask = new TaskPlaceholder();
					taskList.Add (dummyTask);
					OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));

					for (int j = 0 ; j < UserConfig.Resources.CountHostFiles(); j++) {
						dummyTask = new TaskPlaceholder();
						taskList.Add (dummyTask);
						OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));
					}
					bool wasPortOpen = false;
					try {
						TimerDrivenTask applyTask =  new TimerDrivenTask ("Applying setting to your device", 5, new Task.AbortDelegate(Abort));
						taskList.Add (applyTask);
						OnAddTask (this, new ProgressProviderEventArgs(applyTask));
						applyTask.Started = true;
						// The port state is recorded so that the finally block closes the port
						// only if this method opened it.
						wasPortOpen = GetPrinterObj().Command.IsPortOpen();
						if (!wasPortOpen) 
							GetPrinterObj().Command.PortOpen();
						applyTask.Completed = true;
						// The apply task is marked complete once the port is open, before the
						// resources are written.
						GetPrinterObj().WriteResources (UserConfig, _workingDirectory);
					} catch (ConnectionLostException ){
						// A lost connection is only shown as a message; ok stays true, so
						// PendingChanges is cleared and any handler is told of success.
						OnMessage (this, new MessageEventArgs ("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer.",  "Message" ));
					}catch (System.Exception te) {
						ok = false;
						ex = te;
					}finally {
						if (!wasPortOpen)
							GetPrinterObj().Command.PortClose();
						PendingChanges = !ok;
						// Resources are cleared from the user set after writing, and the stored
						// set and the data file are updated even after a failure.
						UserConfig.Resources.Clear();
						StoredConfig.CopyData(UserConfig);
						_repositorty.WriteXMLfile(DataFilename);
						onChange();
						
						// Cleared before the handler runs, so the handler may start the next
						// operation.
						_workerThread = null;
						foreach (ITask t in taskList) 
							OnKillTask (this, new ProgressProviderEventArgs(t));
						
						// With a handler, the outcome goes to it through BeginInvoke on a
						// thread-pool thread; without one, an error is shown through OnMessage.
						if (_currentAsyncResultHandler != null) {
								_currentAsyncResultHandler.BeginInvoke (this, new AsyncResultEventArgs (ok, ex), new AsyncCallback(ScanResultReceived), null);	
								_currentAsyncResultHandler = null;
						} else if (ex != null) {
							OnMessage (this, new MessageEventArgs (ex.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1,MessageEventArgs.Icons.Error));
						}
					}
				}else {
					ITask dummyTask=null;;
					// Placeholders for this path are one slot, one per host file and two more, so
					// 3 host files give 6 slots besides the timed tasks.
					dummyTask = new TaskPlaceholder();
					taskList.Add (dummyTask);
					OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));	

					for (int j = 0 ; j < UserConfig.Resources.CountHostFiles(); j++) {
						dummyTask = new TaskPlaceholder();
						taskList.Add (dummyTask);
						OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));
					}

					dummyTask = new TaskPlaceholder();
					taskList.Add (dummyTask);
					OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));	

					dummyTask = new TaskPlaceholder();
					taskList.Add (dummyTask);
					OnAddTask (this, new ProgressProviderEventArgs(dummyTask ));	


					bool wasPortOpen = false;
					try { 
						
						TimerDrivenTask applyTask =  new TimerDrivenTask ("Applying setting to your device", 5, new Task.AbortDelegate(Abort));
						taskList.Add (applyTask);
						OnAddTask (this, new ProgressProviderEventArgs(applyTask));
						applyTask.Started = true;
						// Records whether the port was already open, so the finally block closes
						// it only if this method opened it.
						wasPortOpen = GetPrinterObj().Command.IsPortOpen();
						if (!wasPortOpen) 
							GetPrinterObj().Command.PortOpen();
						
						// If the printer does not answer, ConnectionException is thrown, and the
						// generic catch records it as a failure.
						if (GetPrinterObj().CanConnect()) {
							// Check if same serial no.
							PhysicalDeviceInfo pdi = GetPrinterObj().GetPhysicalDeviceInfo();
							// The connected device must carry the stored serial number unless none
							// is stored yet; on a match, the fresh physical device info replaces
							// the stored one.
							if (pdi.SerialNo.Equals(_repositorty.Pdi.SerialNo) || _repositorty.Pdi.SerialNo == "") {
								_repositorty.Pdi = pdi;
							} else {
								throw new SnMismatchDeviceException ("Device serial number mismatch.\\Stored device serial number don not match\\r serial number of the currently connected device.");
							}
						
							// For network links this logs in before writing, using the admin
							// password held in DeviceConfig.
							NetworkLogin ();

							applyTask.Completed = true;

							try {
								GetPrinterObj().WriteResources (UserConfig, _workingDirectory);
							} catch (Exception ) {
								throw;	
							}


							// Estimated duration for the timed progress tasks, longer on slower
							// serial links: 115200 baud gives 10, 9600 gives 40 and an unlisted
							// rate gives 120, while non-serial links keep 10. The apply task below
							// uses twice this value and the refresh task uses the value itself.
							int ApplyDelay = 10;
							if (ConnectionInfo.CommType == CommType.Serial)
							{
								SerialInfo serialInfo = (SerialInfo) ConnectionInfo; 
								switch (serialInfo.BaudRate)
								{
									case 115200: ApplyDelay = 10;
										break;
									case 57600: ApplyDelay = 15;
										break;
									case 38400: ApplyDelay = 20;
										break;
									case 19200: ApplyDelay = 25;
										break;
									case 9600: ApplyDelay = 40;
										break;
									case 4800: ApplyDelay = 60;
										break;
									case 2400: ApplyDelay = 80;
										break;
									default: ApplyDelay = 120;
										break;
								}
							}




							// Write Parameters to device
							TimerDrivenTask applyTask2 =  new TimerDrivenTask ("Applying settings to your printer", ApplyDelay *2, new Task.AbortDelegate (Abort));
							taskList.Add (applyTask2);
							OnAddTask (this, new ProgressProviderEventArgs(applyTask2));
							applyTask2.Started = true;
							
							try {
								// The device is read into DeviceConfig first, so WriteParameters
								// receives the current device values alongside the user values.
								GetPrinterObj().Read (DeviceConfig,UserConfig,false);
								GetPrinterObj().WriteParameters (UserConfig, DeviceConfig);

								UserConfig.ResetChangedStatus();

							} catch ( ConnectionLostException ) {
								// If the link is lost after writing, a new connection info is
								// built from UserConfig for the current link type and the link is
								// switched to it; if that switch fails, the original exception is
								// rethrown.
								IConnectionInfo newInfo = null; 
								if (ConnectionInfo.CommType == CommType.Serial) {
									SerialInfo serialInfo = ExtractSerialInfo (UserConfig, ((SerialInfo) ConnectionInfo).CommPort.ToString()) ;
									newInfo = serialInfo;
								}else if (ConnectionInfo.CommType == CommType.Network) {
									NetworkInfo networkInfo = ExtractNetworkInfo (UserConfig);
									newInfo = networkInfo;
								}else if (ConnectionInfo.CommType == CommType.USB) {
									USBInfo usbInfo = ExtractUSBInfo (UserConfig);
									newInfo = usbInfo;
								}
				
								if (ChangeConnection (newInfo)) {
									// ChangeConnection does not store the info when it retargets
									// an existing printer, so it is assigned here.
									ConnectionInfo = newInfo;
								
								} else {
									throw;	
								}
							} catch  {
								throw;
							}finally {
								applyTask2.Completed = true;
							}
							
							// When the user's serial settings differ from those read before
							// writing, the link is switched to the user's settings; either way the
							// repository keeps the user's serial info.
							if (ConnectionInfo.CommType == CommType.Serial) {
								SerialInfo userSerial = ExtractSerialInfo (UserConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
								SerialInfo deviceSerial = ExtractSerialInfo (DeviceConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
								if (!userSerial.IsEqual(deviceSerial)){
									if (!ChangeConnection (userSerial)) {
										throw new ConnectionLostException();
									}
								}
								_repositorty.ConnectionInfo = userSerial;
							} else if (ConnectionInfo.CommType == CommType.Network) {
								NetworkInfo userNetwork = ExtractNetworkInfo (UserConfig);
								// For network links, a change of TCP port, IP selection or IP
								// address moves the connection to the user's address before
								// reconnecting.
								if (UserConfig.Parameters.TcpPort.Value != DeviceConfig.Parameters.TcpPort.Value 
									||  UserConfig.Parameters.IpSelection.Value != DeviceConfig.Parameters.IpSelection.Value
									|| !UserConfig.Parameters.IpAddress.ToString().Equals(DeviceConfig.Parameters.IpAddress.ToString()) ) 
								{
									if (!ChangeConnection(userNetwork)) {
										throw new ConnectionLostException();
									}
								}
								_repositorty.ConnectionInfo = userNetwork;
							}

							// Re-Read Device
							
							int connectionAttempts=0;
							// Polls the printer with CanConnect(3000). The third failed attempt
							// throws ConnectionLostException, so a printer that answers on the
							// first, second or third call lets the read-back continue.
							while (!GetPrinterObj().CanConnect (3000)) {
								connectionAttempts++;
								if (connectionAttempts ==3) {
									throw new ConnectionLostException();
								}
							}
							
							// Logs in again, because the connection may have been switched above.
							NetworkLogin ();
							TimerDrivenTask refreshTask =  new TimerDrivenTask ("Refreshing settings for your printer", ApplyDelay, new Task.AbortDelegate (Abort));
							taskList.Add (refreshTask);
							OnAddTask (this, new ProgressProviderEventArgs(refreshTask));
							refreshTask.Started = true;
							
							try {
								// Reads options, resources and parameters back, then copies the
								// device parameters into the user set, so after an apply the user
								// set holds what the printer reports.
								_printer.Command.ClearStoredRequests();
								_printer.ReadOptions (DeviceConfig);
								_printer.ReadResources(DeviceConfig, UserConfig);
								_printer.ReadParameters(DeviceConfig);
								UserConfig.Parameters.CopyData (DeviceConfig.Parameters, true);
								
								
								// there is no need to update file/font/image.. only when apply 
								_printer.ReadResources (DeviceConfig, UserConfig);
							} catch  {
								throw;	
							}finally {
								refreshTask.Completed = true;
							}
							// Resources in the user set are also replaced by the device set's
							// resources.
							UserConfig.Resources.CopyData(DeviceConfig.Resources);
						} else {
							throw new ConnectionException();
						}  // END OF   if (GetPrinterObj().CanConnect()) 
					}catch (ConnectionLostException ){
						// As in the parallel branch, a lost connection only produces a message,
						// and ok remains true.
						OnMessage (this, new MessageEventArgs ("Connection was lost.\rMake sure your printer is connected to your PC.\rUse Add Printer Wizard to reconnect the printer.",  "Message" ));
					}
					catch (System.Exception te) {
						ok = false;
						ex = te;
					}finally {
						if (!wasPortOpen){
							GetPrinterObj().Command.PortClose();
						}
						// PendingChanges becomes false on success and true on failure; the user
						// set is persisted as the stored set either way.
						PendingChanges = !ok;
						StoredConfig.CopyData(UserConfig);
						_repositorty.WriteXMLfile(DataFilename);
						onChange();
						
						_workerThread = null;
						foreach (ITask t in taskList) 
							OnKillTask (this, new ProgressProviderEventArgs(t));
						
						if (_currentAsyncResultHandler != null) {
								_currentAsyncResultHandler.BeginInvoke (this, new AsyncResultEventArgs (ok, ex), new AsyncCallback(ScanResultReceived), null);	
								_currentAsyncResultHandler = null;
						} else if (ex != null) {
							OnMessage (this, new MessageEventArgs (ex.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1,MessageEventArgs.Icons.Error));
						}
					}
				}
			}
		}


		/// <summary>
		/// Runs only for network links. It closes the connection, logs in with the device set's
		/// admin password, and reopens the connection whether or not the login worked.
		/// </summary>
		private void NetworkLogin () {
			if (GetPrinterObj().ConnectionInfo.CommType == CommType.Network) {
				_printer.Command.Connection.Close();
				try {
					_printer.AdminLogin (DeviceConfig.Parameters.AdminPassword.ToString());
				} catch (LoginDeviceException) {
					// A rejected login becomes a message that tells the user how to reset the
					// credentials; any other failure carries the full exception text.
					throw new Exception ("Network login failed.\r\nUse the printer's web page to reset the administrator\r\nusername and password if they have change.\r\nThen reset the printer.");	
				} catch (Exception e) {
					throw new Exception ("Network login failed: " + e.ToString());	
				}finally {
					_printer.Command.Connection.Open();
				}
			}
		}

		/// <summary>
		/// Synchronous interface
		/// </summary>
		public void Discard() {
			// Drops the edits by copying the stored set back into the user set; PendingChanges
			// then records whether the user set still differs from the last device read.
			try {
				UserConfig.CopyData(StoredConfig);
				if (UserConfig.CompareEquals(DeviceConfig)) {
					PendingChanges = false;	
				} else {
					PendingChanges = true;
				}
			} catch (System.Exception) {
				throw;
			}
		}

		public void Refresh(object sender) {
			try {
				// A manual refresh never renames the printer; only the constructor sets
				// _updatePrinterName to true.
				_updatePrinterName = false;
				// If a refresh or another worker is already running, this call does nothing.
				RefreshAsync(null);
			} catch (MultipleThreadDeviceException) { /* do nothing -- another thread is working */ }
			catch {
				throw;
			}
		}

        public void Read()
        {
            RefreshAsync(null);
        }

		/// <summary>
		/// Starts Refresh on a new worker thread, or throws MultipleThreadDeviceException if one is
		/// already running.
		/// </summary>
		public void RefreshAsync(AsyncResultEventHandler resultHandler) {
			if (_workerThread == null) {

				_currentAsyncResultHandler = resultHandler;
				_workerThread = new Thread(new ThreadStart(Refresh));
				_workerThread.Name="DaldeBex Refresh Thread.";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException ();
			}
		}

		/// <summary>
		/// Synchronous variant on the caller's thread; it neither checks nor sets _workerThread,
		/// although Refresh clears that field at the end.
		/// </summary>
		internal void Refresh(AsyncResultEventHandler resultHandler) {
			_currentAsyncResultHandler = resultHandler;
			Refresh ();
		}

		private void Refresh() {
			// Reads the printer into the device set and, if it differs, into the user set,
			// optionally renames the printer, and saves; the printer's queued requests are cleared
			// first.
			GetPrinterObj().Command.ClearStoredRequests();

			bool ok = true;
			Exception ex = null;
			
			Thread.Sleep (200);
			if (GetPrinterObj() != null) {       //failed to initialize because of misisng platform file.. 
				// Estimated duration of the read task: 4 by default and 12 for network. For serial
				// it is 2 at 19200 baud or faster, 3 at 9600, 11 at 1200 and 12 for unlisted
				// rates.
				int ioBuffer=4;
                if (ConnectionInfo.CommType == CommType.Network) {
					ioBuffer = 12;								
                } else if (ConnectionInfo.CommType == CommType.Serial) {
					SerialInfo serialInfo = (SerialInfo) ConnectionInfo; 
					switch (serialInfo.BaudRate)
					{
						case 115200: ioBuffer = 2;
							break;
						case 57600: ioBuffer = 2;
							break;
						case 38400: ioBuffer = 2;
							break;
						case 19200: ioBuffer = 2;
							break;
						case 9600: ioBuffer = 3;
							break;
						case 4800: ioBuffer = 4;
							break;
						case 2400: ioBuffer = 5;
							break;
						case 1200: ioBuffer = 11;
							break;
						default: ioBuffer = 12;
							break;
					}
                }
				TimerDrivenTask readTask =  new TimerDrivenTask ("Reading Device..", ioBuffer, new Task.AbortDelegate (Abort)); 
				OnAddTask (this, new ProgressProviderEventArgs(readTask));
				bool wasPortOpen = false;
				bool configChanged = false;
				try { 
					readTask.Started = true;
					// Remembered so that the finally block restores the port state the caller had.
					wasPortOpen = GetPrinterObj().Command.IsPortOpen();
					if (!wasPortOpen) 
						GetPrinterObj().Command.PortOpen();

					if (GetPrinterObj().CanConnect()) {
						PhysicalDeviceInfo pdi = GetPrinterObj().GetPhysicalDeviceInfo();
						// Same identity rule as Update: a printer with a different serial number
						// is rejected unless none is stored yet.
						if (pdi.SerialNo.Equals(_repositorty.Pdi.SerialNo) || _repositorty.Pdi.SerialNo == "") {
							_repositorty.Pdi = pdi;
						} else {
							throw new SnMismatchDeviceException ("Device serial number mismatch.");
						}
						
						NetworkLogin ();
						
						// Reads the whole device into DeviceConfig; the last argument is true here
						// and false in Update.
						GetPrinterObj().Read (DeviceConfig,UserConfig, true);
						// Stamps the device set with the local time of this read.
						DeviceConfig.Parameters.LastTcomTime.FromString ( System.DateTime.Now.ToLocalTime().ToString());
						// When the printer differs from the user set, printer-side resource info
						// is removed and the device values are copied into the user set inside one
						// batch update, overwriting any unsaved user edits.
						if (!UserConfig.CompareEquals (DeviceConfig)) {
							UserConfig.Resources.BeginBatchUpdate();
							UserConfig.Resources.RemovePrinterSideInfo();
							UserConfig.CopyData(DeviceConfig, true);
							UserConfig.Resources.EndBatchUpdate();
							configChanged = true;
						}

						if (_updatePrinterName)
						{
							string newPrinterName="";
							string strPrefix = "";
							string strSuffix ="";
							// Empty prefix or suffix settings are replaced by defaults, and the
							// defaults are written back to the application settings.
							if (Quabedor.Application.Instance.Settings.PrinterNamePrefix =="") {
								Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
							}
							if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="") {
								Quabedor.Application.Instance.Settings.PrinterNameSuffix="MACBDA";
							}	

						
							// A prefix starting with "Text" loses its first five characters, so
							// "Text-LBL" gives "LBL"; any other prefix setting is replaced by the
							// device model.
							if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text")) {
								strPrefix = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);
								if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="MACBDA") {
									if (_repositorty.Pdi.Mac.Trim()!="" && _repositorty.Pdi.Mac.Trim().Length > 6) {
										// The MAC loses its colons, and the six characters from
										// index 6 are taken, so a twelve-digit MAC keeps its last
										// six digits.
										strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
									}
									else if (strSuffix=="" && _repositorty.Pdi.SerialNo.Trim()!="") {
										strSuffix = _repositorty.Pdi.SerialNo.Trim();
									}

									// Names are capped at 15 characters by cutting the prefix: a
									// 12-character prefix with a 6-character suffix keeps 9 prefix
									// characters.
									if ((strPrefix.Length + strSuffix.Length) > 15) {
										newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
									}
									else {
										newPrinterName = strPrefix + strSuffix;
									}
								}
								else {
									// With any other suffix setting, the serial number is
									// preferred and the MAC is used only when no serial number is
									// known.
									if (_repositorty.Pdi.SerialNo.Trim() != "") {
										strSuffix = _repositorty.Pdi.SerialNo.Trim();
									}
									else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length > 6) {
										strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
									}

									if ((strPrefix.Length + strSuffix.Length) > 15) {
										newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
									}
									else {
										newPrinterName = strPrefix + strSuffix;
									}

								}
							}
							else 
							{
								// The device model is the prefix here; unlike GetPrinterName, an
								// empty model is not replaced by Model.
								strPrefix = _repositorty.Pdi.Model;
								if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="MACBDA") {
									if (_repositorty.Pdi.Mac.Trim()!="" && _repositorty.Pdi.Mac.Trim().Length > 6) {
										strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
									}
									else if (strSuffix=="" && _repositorty.Pdi.SerialNo.Trim()!="") {
										strSuffix = _repositorty.Pdi.SerialNo.Trim();
									}

									if ((strPrefix.Length + strSuffix.Length) > 15) {
										newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
									}
									else {
										newPrinterName = strPrefix + strSuffix;
									}
								}
								else {
									if (_repositorty.Pdi.SerialNo.Trim() != "") {
										strSuffix = _repositorty.Pdi.SerialNo.Trim();
									}
									else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length > 6) {
										strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
									}

									if ((strPrefix.Length + strSuffix.Length) > 15) {
										newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
									}
									else {
										newPrinterName = strPrefix + strSuffix;
									}

								}
							
							}
							// Renaming happens once per request, and configChanged makes the
							// stored set and the data file be rewritten below.
							_updatePrinterName = false;
							configChanged = true;
							_newPrinterName = newPrinterName;
						}
						else
						{
							_newPrinterName="";
						}

						
						// Any successful read clears PendingChanges, since the user set now
						// matches the printer or has just been replaced by it.
						PendingChanges =  false;	

						// For serial links, if the settings now in the user set differ from the
						// live connection, the link is switched to them.
						if (ConnectionInfo.CommType == CommType.Serial) {
							SerialInfo connInfo = ExtractSerialInfo (UserConfig, ((SerialInfo)ConnectionInfo).CommPort.ToString());
							if (!connInfo.ToString().Equals(((SerialInfo)ConnectionInfo).ToString())) {
								ChangeConnection (connInfo);	
							}
						}
					
						if (configChanged) {
							// Only when something changed are printer-side resource entries
							// removed from the stored set, the user set copied into it and the
							// data file rewritten.
							StoredConfig.Resources.RemovePrinterSideInfo();
							StoredConfig.CopyData (UserConfig, false);
							_repositorty.WriteXMLfile(DataFilename);
						
						
						}
					}else {
						throw new ConnectionException();
					}
				
				}catch (System.Exception te) {
					ok = false;
					ex = te;
				}finally {
					if (!wasPortOpen) {
						GetPrinterObj().Command.PortClose();
					}
					else {
						// If the port was open on entry, PortOpen is called again so the caller
						// still finds it open.
						GetPrinterObj().Command.PortOpen();
					}
					readTask.Completed = true;
					Thread.Sleep(300);
					
					onChange();
					_workerThread = null;
					OnKillTask (this, new ProgressProviderEventArgs(readTask));
					// Same reporting rule as Update: the handler runs on a pool thread, or an
					// error message is shown when there is no handler.
					if (_currentAsyncResultHandler != null) {
						_currentAsyncResultHandler.BeginInvoke (this, new AsyncResultEventArgs (ok, ex), new AsyncCallback(ScanResultReceived), null);	
						_currentAsyncResultHandler = null;
					} else if (ex != null) {
						OnMessage (this, new MessageEventArgs (ex.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1,MessageEventArgs.Icons.Error));
					}
				}
			}
		}

		/// <summary>
		/// A print request made while another worker is running is silently ignored.
		/// </summary>
		public void PrintConfiguration(object sender) {
			try {
				PrintConfigurationAsync (null);
			} catch (MultipleThreadDeviceException) { /* do nothing -- another thread is working */ }
			catch {
				throw;
			}
		}


		public void PrintConfigurationAsync(AsyncResultEventHandler resultHandler) {
			if (_workerThread == null) {

				_currentAsyncResultHandler = resultHandler;
				_workerThread = new Thread(new ThreadStart(PrintConfiguration));
				_workerThread.Name="DaldeBex Print Settings Thread.";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException ();
			}
		}

		internal void PrintConfiguration(AsyncResultEventHandler resultHandler) {
			_currentAsyncResultHandler = resultHandler;
			PrintConfiguration ();
		}


		/// <summary>
		/// Sends a single request string to the printer, opening and closing the port around it
		/// when the port was closed. Errors are swallowed and no result handler is invoked, even
		/// when one was passed in.
		/// </summary>
		public void PrintConfiguration () {
			bool wasPortOpen = false;
			try {
				GetPrinterObj().Command.ClearStoredRequests();
				wasPortOpen = GetPrinterObj().Command.IsPortOpen();
				if (!wasPortOpen) 
					GetPrinterObj().Command.PortOpen();
				GetPrinterObj().Command.Execute(new Proxy.Request ("U\r", true));
			}catch {
				// do nothing.  bad design - should relay exceptions back to client
			}finally {
				if (!wasPortOpen) {
					GetPrinterObj().Command.PortClose();
				}
				// Clearing this ends the print operation; no AddTask or KillTask events are raised
				// for printing.
				_workerThread = null;
			}
			
		}

		/// <summary>
		/// Runs on the caller's thread without the worker check. The test mail is sent only if the
		/// printer answers, and errors are shown through OnMessage instead of being thrown.
		/// </summary>
		internal void SendTestMail(string smtpSelect, string smtpSrvAddress, string smtpSrvPort, string mailSender, string mailReceiver) {
			if (GetPrinterObj() != null) {
				bool wasPortOpen = false;
				try {
					wasPortOpen = GetPrinterObj().Command.IsPortOpen();
					if (!wasPortOpen) 
						GetPrinterObj().Command.PortOpen();
					if (GetPrinterObj().CanConnect()) {
						GetPrinterObj().TestMail (smtpSelect, smtpSrvAddress, smtpSrvPort, mailSender, mailReceiver );
					}
				}catch (Exception e) {
					OnMessage (this, new MessageEventArgs (e.Message, "Message", MessageEventArgs.Buttons.OK, MessageEventArgs.DefaultButtons.Button1,MessageEventArgs.Icons.Error));
				}finally {
					if (!wasPortOpen)
						GetPrinterObj().Command.PortClose();
				}
			}
		}

		#region UI
		/// <summary>
		/// Shows the login form through the ShowForm subscribers and reads the outcome from the
		/// form afterwards, so a subscriber must display it modally before returning; the password
		/// and the remember flag change only on OK.
		/// </summary>
		public DialogResult ShowLoginDlg (string username, ref string password, ref bool rememberPassword) {

			Quabedor.Fingerprint.Core.UserInterface.DeviceLoginDlg loginDlg = new Quabedor.Fingerprint.Core.UserInterface.DeviceLoginDlg (username, password);
			ShowFormEventArgs ea = new ShowFormEventArgs (loginDlg);

			m_showForm.Invoke (this, ea);
			
			
			DialogResult result = loginDlg.DialogResult;
			if (result == DialogResult.OK) {
				password = loginDlg.Password;
				rememberPassword = loginDlg.RememberPassword;
			}
			return result; 
		}
		#endregion

		#endregion
		#endregion
		#region --IDialog--

		#region --Change--

		/// <summary>
		/// Backing delegate of OnChange, invoked by both onChange overloads.
		/// </summary>
		private Shared.ChangeEventHandler m_change ;
		
		public override event Shared.ChangeEventHandler OnChange {
			add { m_change = (Shared.ChangeEventHandler) Delegate.Combine(m_change, value); }
			remove { m_change = (Shared.ChangeEventHandler) Delegate.Remove(m_change, value); }
		}
		#endregion
		
		#endregion

		#region --IUiElement (see also IDialog)--
		
		#region --Change--
		
		/// <summary>
		/// Unlike the parameterless overload, this one swallows exceptions thrown by handlers.
		/// </summary>
		protected virtual void onChange(EventArgs e) {
			try {
				if (m_change != null)
					m_change(this, e);
			} catch (Exception ) {
				// do nothig
			}
		}
		#endregion

		#region --Id--
		public override string Id {
			// Serial number of the stored physical device info; it is empty while Pdi is still the
			// blank info created in Init.
			get {return _repositorty.Pdi.SerialNo;}
		}
		#endregion

		#region --Model--
		public override string Model {    // should be in uiElement
			get {return _repositorty.DeviceInfo.Model.ToString();}
		}
		#endregion

		#region --Firmware
		public override string Firmware {
			get {return _repositorty.DeviceInfo.Firmware.ToString();}
		}

		/// <summary>
		/// DaldeBex printers have no HCD interface, so they report no HCD version.
		/// </summary>
		public override string HCDVersion {
			get {return string.Empty;}
		}
		#endregion

		#region --Status--
		/// <summary>
		/// Null when no printer object exists and a pending-changes notice when PendingChanges is
		/// set. Otherwise it is the printer's last health text, with "Operational" or an empty text
		/// shown as an empty string.
		/// </summary>
		public override string Status {
			get {
				string result = null;
				if (GetPrinterObj() != null) {
					if (PendingChanges) {
						result = "This device has pending changes.";
					} else {
						result = GetPrinterObj().LastSystemHealth ;
						if (result.Equals("Operational") || result.Equals("")) {
							result = "";
						} else {
							result = string.Format("Printer reports: '{0}'", result);
						}
					}
				}
				return result;
			}
		}
		#endregion

		#region --SetConnection--
		/// <summary>
		/// Only a connection that ChangeConnection accepts is stored, and OnChange then fires a
		/// second time.
		/// </summary>
		public override void SetConnection(IConnectionInfo connection) {
			if (ChangeConnection(connection)) {
				ConnectionInfo = connection;
				onChange();
			}
		}
		#endregion

		#region --CurrentConnection--
		public override IConnectionInfo CurrentConnection {
			get {return ConnectionInfo ;}
		}
		#endregion

		#region --Icons--
		public override Icons Icons {
			get {return _icons;}
		}
		#endregion

		#region --Name--
		public override string Name {
			get {return Text ;}
		}
		#endregion
		
		#region --Description--
		public override string Description {
			get {
                // Three lines: model, firmware and the connection summary.
                return String.Format("{0}\n{1}\n{2}", base.DeviceInfo.Model, base.DeviceInfo.Firmware, ConnectionStatusText);
			}
		}
		#endregion
		/// <summary>
		/// Generated printer name; Text rewrites it on every read and Refresh sets it, and it is
		/// empty when renaming is off.
		/// </summary>
		string _newPrinterName="";  

		#region --Text--
		/// <summary>
		/// The display name is chosen in this order. First comes the user set's PrinterName,
		/// replaced by the generated name when renaming is on and the two differ. Then "Model
		/// (offline)" for a disconnected link, then the generated name, then Model@link, so serial
		/// port 3 gives "Model@COM3" and a parallel port appears without its colons.
		/// </summary>
		public override string Text {
			get {
				string text  = null;
				// Each read regenerates the name when renaming is on, so the result follows the
				// current device info and settings.
				if (Quabedor.Application.Instance.Settings.ChangePrinterName == "Yes")
				{
					_newPrinterName = GetPrinterName();
				}	
				else
				{
					_newPrinterName ="";	
				}

				
				if (_userConfig.Parameters.PrinterName.ToString().Length > 0) {
					if (Quabedor.Application.Instance.Settings.ChangePrinterName=="Yes") {
						if (_userConfig.Parameters.PrinterName.ToString() != _newPrinterName){
							text = _newPrinterName;
						}
						else {
							text= _userConfig.Parameters.PrinterName.ToString();
						}
					}
					else {
						text = _userConfig.Parameters.PrinterName.ToString();
					}
				} else if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected) {
					// offline
					text = string.Format("{0} ({1})", Model, "offline");
				} else if (_newPrinterName != "")
				{
					text = _newPrinterName;

				}else if (_repositorty.ConnectionInfo.CommType == CommType.Network) {
					text = string.Format("{0}@{1}", Model, ((NetworkInfo) _repositorty.ConnectionInfo).IPAddress.ToString());
				} else if (_repositorty.ConnectionInfo.CommType == CommType.USB) {
					text = string.Format("{0}@{1}", Model, ((USBInfo) _repositorty.ConnectionInfo).WindowsPrinterName);					
				} else if (_repositorty.ConnectionInfo.CommType == CommType.Serial) {
					text = string.Format("{0}@COM{1}", Model, ((SerialInfo) _repositorty.ConnectionInfo).CommPort.ToString());				
				} else if (_repositorty.ConnectionInfo.CommType == CommType.Parallel) {
					text = string.Format("{0}@{1}", Model, ((ParallelInfo) _repositorty.ConnectionInfo).Port.Replace(":",""));				
				}
				return text;
			}
		}
		#endregion
		#region ulitity for newPrinterName 
		
		/// <summary>
		/// Builds the name from a prefix and a suffix taken from the application settings and the
		/// device info, capped at 15 characters. The rules match the block in Refresh, except that
		/// an empty device model is replaced by Model; prefix "Text-LBL" with the MAC suffix gives
		/// "LBL" plus the last six MAC digits.
		/// </summary>
		private string GetPrinterName()
		{
			string newPrinterName="";
			string strPrefix = "";
			string strSuffix ="";
			if (Quabedor.Application.Instance.Settings.PrinterNamePrefix =="") {
				Quabedor.Application.Instance.Settings.PrinterNamePrefix = "Text-INTERMEC";
			}
			if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="") {
				Quabedor.Application.Instance.Settings.PrinterNameSuffix="MACBDA";
			}	

			// A "Text" prefix drops its first five characters; otherwise the device model is the
			// prefix.
			if (Quabedor.Application.Instance.Settings.PrinterNamePrefix.StartsWith("Text")) 
			{
				strPrefix = Quabedor.Application.Instance.Settings.PrinterNamePrefix.Substring(5);
				if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="MACBDA") 
				{
					if (_repositorty.Pdi.Mac.Trim()!="" && _repositorty.Pdi.Mac.Trim().Length > 6) {
						strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
					}
					else if (strSuffix=="" && _repositorty.Pdi.SerialNo.Trim()!="") {
						strSuffix = _repositorty.Pdi.SerialNo.Trim();
					}

					// Cap example: a 13-character prefix with a 6-character suffix is cut to 9 + 6
					// = 15 characters.
					if ((strPrefix.Length + strSuffix.Length) > 15) {
						newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
					}
					else {
						newPrinterName = strPrefix + strSuffix;
					}
				}
				else 
				{
					// With any suffix setting other than the MAC one, the serial number is
					// preferred over the MAC.
					if (_repositorty.Pdi.SerialNo.Trim() != "") {
						strSuffix = _repositorty.Pdi.SerialNo.Trim();
					}
					else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length > 6) {
						strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
					}

					if ((strPrefix.Length + strSuffix.Length) > 15) {
						newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
					}
					else {
						newPrinterName = strPrefix + strSuffix;
					}

				}
			}
			else 
			{
				strPrefix = _repositorty.Pdi.Model;
				// An empty device model falls back to Model from the device info.
				if (strPrefix == "")
				{
					strPrefix = this.Model;
				}	
				if (Quabedor.Application.Instance.Settings.PrinterNameSuffix=="MACBDA") 
				{
					if (_repositorty.Pdi.Mac.Trim()!="" && _repositorty.Pdi.Mac.Trim().Length > 6) {
						strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
					}
					else if (strSuffix=="" && _repositorty.Pdi.SerialNo.Trim()!="") {
						strSuffix = _repositorty.Pdi.SerialNo.Trim();
					}

					if ((strPrefix.Length + strSuffix.Length) > 15) {
						newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
					}
					else {
						newPrinterName = strPrefix + strSuffix;
					}
				}
				else 
				{
					if (_repositorty.Pdi.SerialNo.Trim() != "") {
						strSuffix = _repositorty.Pdi.SerialNo.Trim();
					}
					else if (_repositorty.Pdi.Mac.Trim() != "" && _repositorty.Pdi.Mac.Trim().Length > 6) {
						strSuffix = _repositorty.Pdi.Mac.Trim().Replace(":","").Substring(6,6);
					}

					if ((strPrefix.Length + strSuffix.Length) > 15) {
						newPrinterName = strPrefix.Substring(0,15 - strSuffix.Length) + strSuffix;
					}
					else {
						newPrinterName = strPrefix + strSuffix;
					}

				}
							
			}
			return newPrinterName;
		}
		
		#endregion

		#region --Execute--
		/// <summary>
		/// The device has no direct execute action; its actions are the tools that GetUiElements
		/// lists.
		/// </summary>
		public override UiElementExecute Execute {
			get {return null;}
		}
		#endregion

		#region --GetUiElements--
		/// <summary>
		/// Built anew on every call. Media and serial subsystems are left out on parallel links,
		/// LAN needs the active LAN option, and alerts and mail also need a network link; system,
		/// fonts, images and forms are always added.
		/// </summary>
		public override IUiElement[] GetUiElements() {
			ArrayList result = new ArrayList();

			if (ConnectionInfo.CommType != CommType.Parallel) {
				result.Add (new MediaSubsystem (this));
				result.Add (new SerialcommSubsystem (this));
			}
			
			if (UserConfig.Options.IsLanActive) {
				result.Add (new LanSubsystem (this));
			}

			if (UserConfig.Options.IsLanActive && ConnectionInfo.CommType ==CommType.Network) {
				result.Add (new AlertsSubsystem (this));
				result.Add (new MailSubsystem (this));
			}

			result.Add (new SystemSubsystem (this));
			
			// Apply, print configuration and the factory default wizard appear in connected mode
			// with a real link, or when the debug switch is on; Refresh is left out for parallel
			// links.
			if ((PreferConnectedMode && ConnectionInfo.CommType != CommType.Disconnected) || DebugSwitches.FPReviewSwitch.Enabled) {
				result.Add (new Quabedor.Fingerprint.Core.Tool ("apply", "Apply", "Apply settings to your printer", new UiElementExecute (this.Apply), new Shared.Icons("Apply")));
				if (ConnectionInfo.CommType != CommType.Parallel ) {
					result.Add (new Quabedor.Fingerprint.Core.Tool ("refresh", "Refresh", "Refresh setting for your printer", new UiElementExecute(this.Refresh), new Shared.Icons("Refresh")));
				}
				result.Add (new Quabedor.Fingerprint.Core.Tool ("printconfiguration", "Print configuration", "Print your printer's configuration",  new UiElementExecute(this.PrintConfiguration), new Shared.Icons("Refresh")));
				result.Add (new FactoryDefaultWizTool (this));
			}
			
			ItemHeaders propHeaders = new ItemHeaders("Description");
			FontSubsystem fonts = new FontSubsystem(this);
			result.Add (fonts);
			ImageSubsystem images = new  ImageSubsystem (this);
			result.Add (images);


			FormSubsystem fs = new FormSubsystem (this);
			result.Add (fs);

			
			return (IUiElement[]) result.ToArray(typeof(IUiElement));
		}
		#endregion

		#region --GetValue--
		/// <summary>
		/// Only the "Description" column has a value; any other header gives an empty string.
		/// </summary>
		public override string GetValue(string header) {
			switch (header) {
				case "Description":
					return Description;

				default:
					return "";
			}
		}
		#endregion
		
		#region --ItemHeaders--
		public override ItemHeaders ItemHeaders {
			get { return new ItemHeaders("Description"); }
			}
		#endregion
		
		#region --Enabled--
		public override bool Enabled {
			get {return true;}
			}
		#endregion

		#endregion

		#region --IDataExchange--
		
		public bool CanAccept() {
			return true;
		}

		public bool CanApply() {
			bool ok = false;
			// Apply is allowed only in connected mode with a printer that answers now; when
			// connected mode is off, the short-circuit skips probing.
			if (_repositorty.PreferConnectedMode && GetPrinterObj().CanConnect()) {
				ok = true;
			}
			return ok;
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

		#endregion

		#region --IDialog--
		public void OnDialogOpen() {}

		public void OnDialogClose() {}

		/// <summary>
		/// Passed to every TimerDrivenTask as its abort delegate, so aborting a progress task
		/// aborts the printer's current work.
		/// </summary>
		public void Abort () {
			GetPrinterObj().Abort();
		}
		#endregion


		#region --IProgressProvider--

		private ProgressProviderEventHandler m_addTaskHandler;
		
		public  event ProgressProviderEventHandler AddTask {
			add { m_addTaskHandler = (ProgressProviderEventHandler) Delegate.Combine(m_addTaskHandler, value); }
			remove { m_addTaskHandler = (ProgressProviderEventHandler) Delegate.Remove(m_addTaskHandler, value); }
			}

		private ProgressProviderEventHandler m_killTaskHandler;
		
		public event ProgressProviderEventHandler KillTask {
			add { m_killTaskHandler = (ProgressProviderEventHandler) Delegate.Combine(m_killTaskHandler, value); }
			remove { m_killTaskHandler = (ProgressProviderEventHandler) Delegate.Remove(m_killTaskHandler, value); }
			}

		/// <summary>
		/// Called from worker threads by Update, Refresh and the factory reset, so subscribers run
		/// on those threads.
		/// </summary>
		protected internal void OnAddTask (object sender, ProgressProviderEventArgs e) {
			if (m_addTaskHandler != null) {
				m_addTaskHandler(sender, e);
			}
		}

		protected internal void OnKillTask (object sender, ProgressProviderEventArgs e) {
			if (m_killTaskHandler != null) {
				m_killTaskHandler (sender, e);
			}
		}
		#endregion

		#region --INotification--
		private MessageHandler m_messageHandler;
		
		public event MessageHandler Message {
			add { m_messageHandler = (MessageHandler) Delegate.Combine(m_messageHandler, value); }
			remove { m_messageHandler = (MessageHandler) Delegate.Remove(m_messageHandler, value); }
			}

		/// <summary>
		/// Called from worker threads by Update and Refresh, so handlers run on those threads.
		/// </summary>
		public void OnMessage(object sender, MessageEventArgs e) {
			if (m_messageHandler != null) {
				m_messageHandler(sender, e);
			}
		}

		private LogMessageHandler _logMessageHandler;
		public event LogMessageHandler LogMessage  {
			add { _logMessageHandler = (LogMessageHandler) Delegate.Combine(_logMessageHandler, value); }
			remove { _logMessageHandler = (LogMessageHandler) Delegate.Remove(_logMessageHandler, value); }
		}
		protected void OnLogMessage(object sender, LogMessageEventArgs e) {
			if (_logMessageHandler != null) { 
				_logMessageHandler(sender,e);
			}
		}

		private ShowFormHandler m_showForm;
		public event ShowFormHandler ShowForm {
			add { m_showForm = (ShowFormHandler) Delegate.Combine(m_showForm, value); }
			remove { m_showForm = (ShowFormHandler) Delegate.Remove(m_showForm, value); }
			}

		public void OnShowForm(object sender, ShowFormEventArgs e) {
			if (m_showForm != null) {
				m_showForm(sender, e);
			}
		}

		#endregion

		#region --IFWWizard--
		/// <summary>
		/// Accepts any credentials and reports success at once through
		/// UpdateFirmwareAsyncResultEvent.
		/// </summary>
		public void CheckFWLogin (string username, string password)  {
			// not being used, just accept it...
			OnUpdateFirmwareAsyncResultEvent(this, new AsyncResultEventArgs (true));
		}

		/// <summary>
		/// Always "admin"; assignments are ignored.
		/// </summary>
		public string Username {
			get {return "admin";}
			set { }
		}
		
		public string Password {
			// Reads and writes the admin password in the device set, the one that NetworkLogin
			// uses.
			get {return _deviceConfig.Parameters.AdminPassword.ToString();}
			set { _deviceConfig.Parameters.AdminPassword.FromString (value); }
		}

		public void UpdateFirmware() {
			UpdateFirmwareAsync();
		}

		/// <summary>
		/// Unlike the other starters, this one takes no result handler; the outcome arrives through
		/// UpdateFirmwareAsyncResultEvent.
		/// </summary>
		internal void UpdateFirmwareAsync() {
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(DoFirmwareUpdate));
				_workerThread.Name= "DaldeBex Updatefirmware Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException ();
			}
		}

		/// <summary>
		/// Aborts the firmware worker and frees the worker slot; when no worker is running it does
		/// nothing.
		/// </summary>
		public void AbortFirmwareUpdate () {


            if (_workerThread != null) {
				_workerThread.Abort();
				_workerThread = null;
			}
		}

		/// <summary>
		/// Hands the flash to FirmwareInstaller and forwards its progress events; _workerThread
		/// stays set after this method returns, until the installer reports its result.
		/// </summary>
		private void DoFirmwareUpdate() {
			// ask FW installer to install firmware FW...
			FirmwareInstaller fwInstaller = new FirmwareInstaller(ConnectionInfo);
			fwInstaller.AddTask += new ProgressProviderEventHandler(OnAddTask);
			fwInstaller.KillTask += new ProgressProviderEventHandler(OnKillTask);
			fwInstaller.AsyncResultEvent += new AsyncResultEventHandler(fwInstaller_AsyncResultEvent);
			fwInstaller.Flash (FirmwareFile, Username, Password, _repositorty.Pdi.SerialNo);
		}
	
		#region some utilities

		private string _firmwareFilename;
		public string FirmwareFile {
			get {return _firmwareFilename;}
			set {_firmwareFilename = value; }
		}
		
		/// <summary>
		/// Returns the firmware file's full name only when its platform matches this device's
		/// platform among Fensanor, Delta, Carnival and LidoRhodes. Any other platform, including
		/// Gallarex, a mismatch or an unreadable file gives an empty string.
		/// </summary>
		public string GetFirmwareVersion(string FirmwareFile) {
			string fwFullName = "";
			try {
				FirmwareInfo fwInfo = new FirmwareInfo(FirmwareFile);
				// Check if the fw is correct for our device... 
                if (base.DeviceInfo.GetPlatform() == "Fensanor") {
					if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.Fensanor) {
						fwFullName =fwInfo.FullName;
					} else {
						fwFullName = "";
					}
                } else if (base.DeviceInfo.GetPlatform() == "Delta") {
					if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.Delta) {
						fwFullName =fwInfo.FullName;
					} else {
						fwFullName = "";
					}
                } else if (base.DeviceInfo.GetPlatform() == "Carnival") {
					if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.Carnival) {
						fwFullName =fwInfo.FullName;
					} else {
						fwFullName = "";
					}
                } else if (base.DeviceInfo.GetPlatform() == "LidoRhodes") {
					if (fwInfo.PlatformID == FirmwareInfo.enumPlatformID.LidoRhodes) {
						fwFullName =fwInfo.FullName;
					} else {
						fwFullName = "";
					}
				} else {
					fwFullName = "";
				}
			} catch {
				fwFullName = "";	
			}
			return fwFullName;
		}

		/// <summary>
		/// Maps the device info's platform name to the enum, with NotApplicable for any unlisted
		/// name; unlike GetFirmwareVersion, it also recognizes Gallarex.
		/// </summary>
		public FirmwareInfo.enumPlatformID PlatformID {
			get { 
                if (base.DeviceInfo.GetPlatform() == "Fensanor") {
					return FirmwareInfo.enumPlatformID.Fensanor ;
                } else if (base.DeviceInfo.GetPlatform() == "Delta")  {
					return FirmwareInfo.enumPlatformID.Delta;
                } else if (base.DeviceInfo.GetPlatform() == "Carnival")  {
					return FirmwareInfo.enumPlatformID.Carnival ;
                } else if (base.DeviceInfo.GetPlatform() == "LidoRhodes")  {
					return FirmwareInfo.enumPlatformID.LidoRhodes;
                } else if (base.DeviceInfo.GetPlatform() == "Gallarex")  {
					return FirmwareInfo.enumPlatformID.Gallarex;
                } else {
					return FirmwareInfo.enumPlatformID.NotApplicable ;
				}
			}		
		}

		private AsyncResultEventHandler m_updateFirmwareResultHandler;
		public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent {
			add { m_updateFirmwareResultHandler = (AsyncResultEventHandler) Delegate.Combine(m_updateFirmwareResultHandler, value); }
			remove { m_updateFirmwareResultHandler = (AsyncResultEventHandler) Delegate.Remove(m_updateFirmwareResultHandler, value); }
		}

		/// <summary>
		/// Invoked with BeginInvoke, so subscribers run on a thread-pool thread.
		/// </summary>
		private void OnUpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e) {
			if (m_updateFirmwareResultHandler != null) {
				m_updateFirmwareResultHandler.BeginInvoke (sender, e, new AsyncCallback(ScanResultReceived), null);
			}
		}

		/// <summary>
		/// Frees the worker slot before passing the installer's result on.
		/// </summary>
		private void fwInstaller_AsyncResultEvent(object sender, AsyncResultEventArgs e) {
			_workerThread = null;
			OnUpdateFirmwareAsyncResultEvent(sender, e);
		}
		#endregion
		#endregion



		#region --IDataExchange--
		
		/// <summary>
		/// Reads the whole file as XML. With a disconnected link it replaces the entire repository;
		/// otherwise only the stored parameters are imported, with the IP handling taken from the
		/// ImportIPOption setting, or "NotImport" when that is empty.
		/// </summary>
		public void Import(string path) {
			// IoHandler not built.  Handle xml here
			System.IO.StreamReader fr = new System.IO.StreamReader (path);
			String xmlString = fr.ReadToEnd(); 
			fr.Close();
			
			if (_repositorty.ConnectionInfo.CommType == CommType.Disconnected) {
				// loads repository
				_repositorty.LoadXml (xmlString);
			} else {
                string strOptions = Quabedor.Application.Instance.Settings.ImportIPOption;
                if (strOptions == "")
                    strOptions = "NotImport";

                StoredConfig.Parameters.ImportXml (xmlString, false, strOptions);
                // loads configset/parameters
			}

            // Then persists the repository, copies the result into the user set and resyncs the
            // device set's admin password, as Init does.
            _repositorty.WriteXMLfile(DataFilename);
			UserConfig.CopyData(StoredConfig, false);
			DeviceConfig.Parameters.AdminPassword.FromString (UserConfig.Parameters.AdminPassword.ToString());
			onChange();
		}

		public bool CanExport() {
			return true;
		}

		public bool CanImport(string path) {
			return true;
		}

		/// <summary>
		/// Writes the repository to ExportFilename and returns that path.
		/// </summary>
		public string Export() {
			string newExportFile = ExportFilename;
			_repositorty.WriteXMLfile(newExportFile);
			return newExportFile; 
		}

		#endregion
		#region --IFactoryDefaultWizard--
		private string _tempAdminPassword;
		/// <summary>
		/// Keeps the given password in _tempAdminPassword without checking it.
		/// </summary>
		public void CheckFactoryDefaultLogin(string username, string password) {
			_tempAdminPassword = password;
			// accepted at once, as CheckFWLogin does; the wizard's login page waits for the result
			onFactoryDefaultWizardResultEvent(this, new AsyncResultEventArgs (true));
		}


		private AsyncResultEventHandler _ifwResultHandler;
		public event AsyncResultEventHandler FactoryDefaultWizardResultEvent {
			add { _ifwResultHandler = (AsyncResultEventHandler) Delegate.Combine (_ifwResultHandler, value); }
			remove {_ifwResultHandler = (AsyncResultEventHandler) Delegate.Remove (_ifwResultHandler, value); }
		}
		
		/// <summary>
		/// Invoked with BeginInvoke, so wizard subscribers run on a thread-pool thread.
		/// </summary>
		private void onFactoryDefaultWizardResultEvent(object sender, AsyncResultEventArgs e) {
			if (_ifwResultHandler != null) {
				_ifwResultHandler.BeginInvoke (sender, e, new AsyncCallback(ScanResultReceived), null);
			}
		}

		public void SetFactoryDefault () {
			// The result handler forwards to FactoryDefaultWizardResultEvent, and it is assigned
			// before the busy check.
			_currentAsyncResultHandler =  new AsyncResultEventHandler(onFactoryDefaultWizardResultEvent);
			if (_workerThread == null) {
				_workerThread = new Thread(new ThreadStart(RunAsync_SetFactoryDefault));
				_workerThread.Name="DaldeBex SetFactoryDefault Thread";
				_workerThread.Start();
			} else {
				throw new MultipleThreadDeviceException ();
			}
		}

		internal void RunAsync_SetFactoryDefault (AsyncResultEventHandler resultHandler ) {
			_currentAsyncResultHandler = resultHandler;
			RunAsync_SetFactoryDefault();
		}

		/// <summary>
		/// Write-only; when true, the factory reset writes the session's serial settings back after
		/// switching to the factory serial link.
		/// </summary>
		bool  _keepConnectionRelatedSettings=false;
		public  bool KeepConnectionRelatedSettings {
			set { _keepConnectionRelatedSettings = value; }
		}
		/// <summary>
		/// Resets the printer to factory defaults and re-reads it. It sends the reset request,
		/// waits, moves a serial link to the factory serial settings if needed, and saves with
		/// Accept. It then waits for the timed task to finish and runs Refresh on this same thread.
		/// </summary>
		private void RunAsync_SetFactoryDefault () {
			bool ok = true;
			Exception ex = null;
			// Timed progress task of 25 units; the method waits below until it reports 100
			// percent.
			TimerDrivenTask setFactoryDefaultTask =  new TimerDrivenTask ("Setting Factory defaults", 25, new Task.AbortDelegate(Abort));
			OnAddTask (this, new ProgressProviderEventArgs(setFactoryDefaultTask ));
			
			try {
				setFactoryDefaultTask.Started = true;
				bool wasPortOpen=false;
				try {
						wasPortOpen  =  GetPrinterObj().Command.IsPortOpen();
						if (!wasPortOpen) 
							GetPrinterObj().Command.PortOpen();
						GetPrinterObj().Command.Execute (new Proxy.Request ("^default\r", true));
						// Waits 8 seconds after the reset request before touching the link.
						Thread.Sleep (8000);
						if (ConnectionInfo.CommType == CommType.Serial) {
							SerialInfo curSerialInfo = (SerialInfo) _repositorty.ConnectionInfo;
							// Factory serial settings used for comparison: 9600 baud, eight data
							// bits, one stop bit, no parity and hardware flow control, on the
							// current port.
							SerialInfo factSerialInfo = new SerialInfo (curSerialInfo.CommPort, 9600, DataBits.Eight, StopBits.One, Parity.None, FlowControl.Hardware);
							
							// If the link already uses those settings, nothing changes. Otherwise
							// it waits another 25 seconds and switches to them; when
							// KeepConnectionRelatedSettings was set, it then writes the user's
							// serial settings and switches back.
							if (!curSerialInfo.IsEqual(factSerialInfo)){
								Thread.Sleep(25000);
								ChangeConnection (factSerialInfo);
								if (_keepConnectionRelatedSettings) {
									_printer.WriteSerailParameters(_userConfig);
									// write serial paramters with Sessions Serial Settings...
									ChangeConnection (curSerialInfo);
								}
							}
						}
				} catch(Exception ) {
				} finally {
					// Errors in the reset steps are swallowed. The port is closed after a 2-second
					// pause if this method opened it, and Accept saves the user settings in every
					// case.
					if (!wasPortOpen) {
						Thread.Sleep(2000);
						GetPrinterObj().Command.PortClose();
					}
					Accept();
				}
				// Polls every 100 ms until the timed task reaches 100 percent.
				while (setFactoryDefaultTask.PercentageCompleted < 100) {
					Thread.Sleep(100);
				}
				setFactoryDefaultTask.Completed = true;
				// Refresh reports through _currentAsyncResultHandler and clears it, so the wizard
				// normally receives the refresh outcome; the finally below reports only when
				// Refresh was never reached, for example because Accept threw.
				Refresh();
			}catch (System.Exception te) {
				ok = false;
				ex = te;
			}finally {
				_workerThread = null;
				OnKillTask (this, new ProgressProviderEventArgs(setFactoryDefaultTask));
				if(_currentAsyncResultHandler != null) {
					_currentAsyncResultHandler.BeginInvoke (this, new AsyncResultEventArgs (ok, ex), new AsyncCallback(ScanResultReceived), null);	
					_currentAsyncResultHandler = null;
				}
			}
		}

	}
	#endregion
}
