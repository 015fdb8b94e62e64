/*
 * Keeps one process-wide application object that owns the settings, the tool list, the device
 * system, the progress manager and the message relays, and wraps each device plug-in in a Device
 * that the rest of the program uses. Application is created once in its static constructor. Init
 * must then run: it loads the supported device and printer-model lists and connects the device
 * system's message, show-form and progress callbacks. Messages travel from the device system
 * through ExternalMessageManager and back into Application's Message and ShowForm events. Each
 * Device mirrors its inner device's UI elements into subsystems, tools and lists, rebuilds them
 * when the inner device changes, and forwards notifications and progress through static delegates
 * that all devices share. Serialize and Deserialize turn a Device into a single XML Device element
 * and back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.DeviceInfoCollector;
using Quabedor.DeviceSystem;
using Quabedor.AddPrinterWizard;
using System.Globalization;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor
{
	/// <summary>
	/// Singleton: the constructor is private, and the only instance is the one the static
	/// constructor stores and Instance returns.
	/// </summary>
	public sealed class Application : IDisposable
    {
        /// <summary>
        /// These three handlers point into ExternalMessageManager. Init gives the message and
        /// show-form handlers to the device system, so device messages enter the manager through
        /// them.
        /// </summary>
        private MessageHandler _messageHandler;
        private ShowFormHandler _showFormHandler;
        private LogMessageHandler _logMessageHandler;
		/// <summary>
		/// Init reads DevicesWorkingDirectory from these settings, Device.Deserialize uses it to
		/// build each device's data path, and Save persists the settings.
		/// </summary>
		private Settings _settings = new Settings("a");
		/// <summary>
		/// The constructor puts the add-printer wizard here, keyed by its Id.
		/// </summary>
		private ToolCollection _tools = new ToolCollection();// This is where the tools go.
		/// <summary>
		/// Raises Message only when it has subscribers. Init makes this method
		/// ExternalMessageManager's MessageDelegate, which closes the loop from device system to UI
		/// subscribers.
		/// </summary>
		internal void InvokeMessage(object sender, MessageEventArgs e ) 
		{
			if(Message!=null)
			{
				Message(sender, e);
			}
		}
		/// <summary>
		/// Same relay as InvokeMessage, for show-form requests. Nothing happens when ShowForm has
		/// no subscribers.
		/// </summary>
		internal void InvokeShowForm(object sender, ShowFormEventArgs e)
		{
			if(ShowForm != null)
			{
				ShowForm(sender, e);
			}
		}
        /// <summary>
        /// The instance exists before any caller can read it, because the static constructor runs
        /// before the first static member access.
        /// </summary>
        public static Application Instance  
		{
			get
			{
				return application;
			}
		}
		public event MessageHandler Message;
		public event ShowFormHandler ShowForm;


		/// <summary>
		/// Readonly and assigned only in the static constructor, so every caller sees the same
		/// object for the life of the process.
		/// </summary>
		private static readonly Application application;
		private static readonly ApplicationLoader loader;

		/// <summary>
		/// Runs once per AppDomain. Creating the instance here runs the private constructor, so
		/// external events are attached and the add-printer wizard is registered before Instance is
		/// first returned.
		/// </summary>
		static Application()
		{
			application = new Application();
			loader = new ApplicationLoader();
		}
		
        /// <summary>
        /// Field initializers run before the constructor body, so these three objects already exist
        /// when the constructor calls AttachEvents and builds handlers on _externalMessages.
        /// </summary>
        private ExternalEventsManager _externalEvents = new ExternalEventsManager();
        private DeviceSystem.DeviceSystem _deviceSystem = new DeviceSystem.DeviceSystem();
        private ExternalMessageManager _externalMessages = new ExternalMessageManager();

		/// <summary>
		/// Builds only what needs no files or settings. Loading the lists and wiring the device
		/// system wait for Init.
		/// </summary>
		private Application()
		{
            _externalEvents.AttachEvents();
            _messageHandler = new MessageHandler(_externalMessages.ProcessMessage);
            _showFormHandler = new ShowFormHandler(_externalMessages.ProcessShowForm);
            _logMessageHandler = new LogMessageHandler(_externalMessages.ProcessLogMessage); 
			AddPrinterWizardTool AddPrinterWizard = new AddPrinterWizardTool();
			this.Tools.Add(AddPrinterWizard.Id, AddPrinterWizard);
            // Stores the shared ProgressManager before Init gives the device system handlers that
            // call AddTask and RemoveTask on it.
            _progressManager = ProgressManager.GetInstance();
		}
		//Reference to the ExternalEventsManager, serves as communications between features.
		//reference tdo the externalMessagesInterface, links to the main UI
		

		public void Init()
		{
			// The order matters: the supported-device list must be filled before devices are
			// deserialized, because Deserialize passes SupportedDevices to AliasFactory.
			UpdateSupportedDevices();
            UpdateSupportedPrinterModels();
			// With these set, a device message takes this path: DeviceSystem, then
			// _messageHandler, then ExternalMessageManager.ProcessMessage, then MessageDelegate,
			// then InvokeMessage, then the Message subscribers.
			_externalMessages.MessageDelegate = new MessageHandler(InvokeMessage);
			_externalMessages.ShowFormDelegate = new ShowFormHandler(InvokeShowForm);

			DeviceSystem.MessageDelegate = _messageHandler;
			DeviceSystem.ShowFormDelegate = _showFormHandler;
			// The working directory is assigned before Initialize runs.
			DeviceSystem.DevicesWorkingDirectory = this.Settings.DevicesWorkingDirectory;
			DeviceSystem.Initialize();
            // The progress delegates are assigned only after Initialize has returned.
            DeviceSystem.ProgressAddTaskDelegate = new ProgressProviderEventHandler(ProgressProvider_AddTask);
            DeviceSystem.ProgressKillTaskDelegate = new ProgressProviderEventHandler(ProgressProvider_KillTask);
		}
        /// <summary>
        /// Persists the application settings first and then the device system's own state.
        /// </summary>
        public void Save()
        {
            
            Settings.SaveSettings();

            DeviceSystem.Save();
        }

		/// <summary>
		/// Scans the application base directory and replaces the whole collection on each call.
		/// Until the first call, SupportedDevices is null.
		/// </summary>
		public void UpdateSupportedDevices()
		{
			this._supportedDevices = SupportedDeviceCollection.GetSupportedDevices(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);

		}

        /// <summary>
        /// Null until UpdateSupportedDevices runs, which Init does first.
        /// </summary>
        private SupportedDeviceCollection _supportedDevices;

		#region Get supported printer model from XMLfile
		/// <summary>
		/// Updates array of supported printer models based on PrinterModelInfoFile.xml file
		/// </summary>
		public void UpdateSupportedPrinterModels()
		{
            // The result goes into a static global of the add-printer wizard, so every wizard
            // instance sees the latest list.
            Quabedor.AddPrinterWizard.Globals.SupportedPrinterModel = GetSupportedPrinterModels(System.Windows.Forms.Application.StartupPath + "\\Resources\\PrinterModelInfo.xml");			
		}

		/// <summary>
		/// This function runs through the xmlFile and returns a string-array
		/// with the model-details
		/// </summary>
		/// <param name="printerModelInfoFilePath">Path to XML-file to parse information
		/// out of.</param>
		private string[] GetSupportedPrinterModels(string printerModelInfoFilePath)
		{
			// Model names collect here and are turned into a string array by
			// ToArray(typeof(string)) on every return path.
			ArrayList _printerModelItems = new ArrayList();
			try
			{
				if (File.Exists(printerModelInfoFilePath))
				{
					XmlDocument _xmlDoc = new XmlDocument();
					// A null resolver stops the document from fetching external DTDs or entities
					// while it loads.
					_xmlDoc.XmlResolver = null;
					_xmlDoc.Load(printerModelInfoFilePath);
					// Finds PrinterModel elements at any depth, in document order. Each element's
					// InnerText becomes one entry, so <PrinterModel>PM43</PrinterModel> yields
					// "PM43". A file that exists but has no such elements gives an empty array,
					// not the built-in list.
					XmlNodeList _supportedPrinterModels = _xmlDoc.GetElementsByTagName("PrinterModel");
					for(int fileIndex = 0; fileIndex<_supportedPrinterModels.Count ; fileIndex++)
					{
						_printerModelItems.Add( _supportedPrinterModels[fileIndex].InnerText );
					}
					
					return (string[])_printerModelItems.ToArray( typeof(string) );
				}
				// Reached only when the file is missing. It shows an error box and then returns
				// the built-in list of eleven model names.
				CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("Application_GetSupportedPrinterModels_CannotFindPrinter"), AppCfg.Globals.GetString("General_String_Error"), AppCfg.Globals.GetString("Dialog_Button_OK"));
				_printerModelItems.Add("PM43");
				_printerModelItems.Add("PM43c");
				_printerModelItems.Add("PM23c");
				_printerModelItems.Add("PC23d");
				_printerModelItems.Add("PC43d");
				_printerModelItems.Add("PC43t");
				_printerModelItems.Add("PD43");
				_printerModelItems.Add("PD43c");
				_printerModelItems.Add("PR2");
				_printerModelItems.Add("PR3");
				_printerModelItems.Add("PM42");
				
				return (string[])_printerModelItems.ToArray( typeof(string) );
			}
			catch
			{
				// Any exception while loading or reading the file ends here. The same eleven names
				// are returned without a message box, and any names gathered before the failure
				// stay ahead of them.
				_printerModelItems.Add("PM43");
				_printerModelItems.Add("PM43c");
				_printerModelItems.Add("PM23c");
				_printerModelItems.Add("PC23d");
				_printerModelItems.Add("PC43d");
				_printerModelItems.Add("PC43t");
				_printerModelItems.Add("PD43");
				_printerModelItems.Add("PD43c");
				_printerModelItems.Add("PR2");
				_printerModelItems.Add("PR3");
				_printerModelItems.Add("PM42");
				
				return (string[])_printerModelItems.ToArray( typeof(string) );
			}
		}
		#endregion
		/// <summary>
		/// Method for Changing the App. Languages
		/// </summary>
		public void SetLanguage(Settings.Languages language)
		{
			// Sets only CurrentUICulture, which picks localized resources, and leaves
			// CurrentCulture (number and date formats) alone. It affects only the calling thread,
			// and an enum value with no case leaves the culture as it was.
			switch (language)
			{
				case Settings.Languages.English:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("en"); 
					break;
				case Settings.Languages.SimlifiedChinese:
					// "zh-Hans" and "zh-Hant" are the neutral culture names for Simplified and
					// Traditional Chinese scripts.
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-Hans"); 
					break;
				case Settings.Languages.German:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("de"); 
					break;
				case Settings.Languages.TraditionalChinese:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-Hant"); 
					break;
				case Settings.Languages.Spanish:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("es"); 
					break;
				case Settings.Languages.French:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr"); 
					break;
				case Settings.Languages.Korean:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko"); 
					break;
				case Settings.Languages.Italian:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("it"); 
					break;
				case Settings.Languages.Portuguese:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt"); 
					break;
				case Settings.Languages.Russian:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru"); 
					break;
				case Settings.Languages.Japanese:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja"); 
					break;
				case Settings.Languages.Thai:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("th"); 
					break;
			}
		}
		
		#region Properties
		
		/// <summary>
		/// Created as a field initializer. Init configures it, and Dispose disposes it.
		/// </summary>
		public DeviceSystem.DeviceSystem DeviceSystem
		{
			get{return _deviceSystem;}
		}
        
		/// <summary>
		/// Null until UpdateSupportedDevices has run.
		/// </summary>
		public SupportedDeviceCollection SupportedDevices
        {
            get{return _supportedDevices;}
        }

		public Settings Settings
		{
			get{return _settings;}
		}
		public ToolCollection Tools
		{
			get{return _tools;}
		}
        #endregion
        #region Progress Tracking

       /// <summary>
       /// Set once in the constructor from ProgressManager.GetInstance.
       /// </summary>
       private ProgressManager _progressManager;

        public ProgressManager ProgressManager { get { return _progressManager; } }
		#endregion

        
        #region DeviceSystem Progress Handlers

        /// <summary>
        /// Init assigns this to the device system's ProgressAddTaskDelegate, so the task it reports
        /// is added to the shared progress manager.
        /// </summary>
        void ProgressProvider_AddTask(object sender, ProgressProviderEventArgs e)
        {            
            _progressManager.AddTask( e.Task );
        }

        /// <summary>
        /// The counterpart of ProgressProvider_AddTask: it removes the reported task from the
        /// progress manager.
        /// </summary>
        void ProgressProvider_KillTask(object sender, ProgressProviderEventArgs e)
        {
            _progressManager.RemoveTask( e.Task );
        }
        #endregion
        
        #region IDisposable Members

        /// <summary>
        /// SuppressFinalize is called after the managed cleanup, so the finalizer does not run
        /// Dispose(false) a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        //Flag: Has Dispose already been called? 
        bool disposed = false;

        /// <summary>
        /// With disposing true, the device system is disposed. From the finalizer, disposing is
        /// false and only the flag is set, because other managed objects may already have been
        /// finalized. Once the flag is set, later calls do nothing.
        /// </summary>
        void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if(!this.disposed)
            {
                if(disposing)
                {
                    // Dispose managed resources.
                    if (_deviceSystem != null) { _deviceSystem.Dispose();}
                }
            }
            disposed = true;
            
        }

        // Use C# destructor syntax for finalization code.
        ~Application()      
        {
            // Simply call Dispose(false).
            Dispose (false);
        }

        #endregion
	}     // End class Application
    
	/// <summary>
	/// Wraps one plug-in IDevice. It exposes the device's data, keeps Subsystems, Tools and Lists
	/// in step with the device's UI elements, and can hold a user-given name that overrides the
	/// device's own text.
	/// </summary>
	public class Device : IDisposable, IDataExchange
    {
        #region Static Fields

        /// <summary>
        /// Request handler that gives CreateDevice a data path and an id for a new device.
        /// </summary>
        static Device.DeviceDataRequestHandler deviceDataDelegate;
                
        /// <summary>
        /// The static delegates below are shared by every Device. Each instance handler forwards to
        /// them only when they are set, so events raised before they are assigned are dropped.
        /// </summary>
        static Quabedor.Shared.MessageHandler _messageDelegate;

        static Quabedor.Shared.ShowFormHandler _showFormDelegate;

        static Quabedor.Shared.LogMessageHandler _logMessageDelegate;

        static DeviceRefreshHandler _deviceRefresh;
      
        static Quabedor.Shared.Progress.ProgressProviderEventHandler _progressAddTaskDelegate;

        static Quabedor.Shared.Progress.ProgressProviderEventHandler _progressKillTaskDelegate;

        #endregion
        #region Static Properties

        /// <summary>
        /// Custom accessors over the static field, so subscribers are added to a delegate shared by
        /// all devices.
        /// </summary>
        internal static event DeviceDataRequestHandler OnDeviceDataPathRequest
        {
            add { deviceDataDelegate += value; }
            remove { deviceDataDelegate -= value; }
        }
               
        internal static MessageHandler MessageDelegate
        {
            get{ return _messageDelegate;}
            set{ _messageDelegate = value;}
        }
        
        internal static ShowFormHandler ShowFormDelegate
        {
            get{ return _showFormDelegate;}
            set{ _showFormDelegate = value;}
        }

        internal static LogMessageHandler LogMessageDelegate
        {
            get { return _logMessageDelegate; }
            set { _logMessageDelegate = value; }
        }

        
        internal static DeviceRefreshHandler DeviceRefreshDelegate
        {
            get{ return _deviceRefresh;}
            set{ _deviceRefresh = value;}
        }


        internal static Quabedor.Shared.Progress.ProgressProviderEventHandler ProgressAddTaskDelegate
        {
            get { return _progressAddTaskDelegate; }
            set { _progressAddTaskDelegate = value; }
        }

        internal static Quabedor.Shared.Progress.ProgressProviderEventHandler ProgressKillTaskDelegate
        {
            get { return _progressKillTaskDelegate; }
            set { _progressKillTaskDelegate = value; }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Uses the device info carried by the firmware, then follows the path of the two-argument
        /// overload.
        /// </summary>
        public static Device CreateDevice(Firmware firmware, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            return CreateDevice(firmware.DeviceInfo, connectionInfo);
        }

        /// <summary>
        /// Gets the data path and id by raising the static request handler with a null sender and
        /// fresh args, which the subscriber fills in. It then builds the inner device from the
        /// device info and wraps it.
        /// </summary>
        public static Device CreateDevice(Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
        {
            DeviceDataRequestEventArgs args = null;                        
            if( deviceDataDelegate != null) // We should always have this method subscribed.
            {  
                args = new DeviceDataRequestEventArgs();
                deviceDataDelegate(null, args);
            }                 

            Quabedor.Shared.IDevice innerDevice = deviceInfo.CreateDevice( args.DataPath, deviceInfo, connectionInfo );
            Device dev = new Device(innerDevice, args.Id);
            dev._name = innerDevice.Text;

            return dev;
        }

        /// <summary>
        /// The caller gives the data path and id directly, so the request handler is not raised.
        /// </summary>
        public static Device CreateDevice(Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo, string dataPath, string id)
        {
            Quabedor.Shared.IDevice innerDevice = deviceInfo.CreateDevice(dataPath, deviceInfo, connectionInfo);            
            Device dev = new Device(innerDevice, id);
            dev._name = innerDevice.Text;

            return dev;
        }  
     
        internal static Device Deserialize(string xml)
        {
            try 
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(xml);

                // Takes the root element by name. A root with another name gives null, and the
                // next line then fails inside the try.
                XmlElement devEl = xDoc["Device"];
                XmlAttribute devAttrib = devEl.Attributes["Assembly"];                

                // BaseDirectory is where the Assembly attribute's file name is looked for below.
                AppDomain domain = AppDomain.CurrentDomain;                
                string assemblyPath = devAttrib.Value;
                                
                devAttrib = devEl.Attributes["Type"];
                string devType = devAttrib.Value;
                
                devAttrib = devEl.Attributes["Model"];
                string model = devAttrib.Value;
                
                devAttrib = devEl.Attributes["Firmware"];
                string firmware = devAttrib.Value;
                
                // The inner device is built from the DeviceInfo class named by Type, in the
                // assembly file named by Assembly beside the program, so each device comes back as
                // the kind it was saved as. An HCD DeviceInfo takes its firmware and model from
                // the attributes; the others carry their own. An alias (firmware that no plug-in
                // names exactly) lives in a dynamic assembly, so it is made again from both.
                Quabedor.Shared.IDeviceInfo devInfo = File.Exists(Path.Combine(domain.BaseDirectory, assemblyPath))
                    ? (Quabedor.Shared.IDeviceInfo)domain.CreateInstanceFromAndUnwrap(Path.Combine(domain.BaseDirectory, assemblyPath), devType)
                    : Quabedor.DeviceInfoCollector.AliasFactory.CreateAlias(firmware, model, Application.Instance.SupportedDevices);
                if (devInfo is Quabedor.HCD.Core.Device.DeviceInfo)
                {
                    ((Quabedor.HCD.Core.Device.DeviceInfo)devInfo).Firmware = firmware;
                    ((Quabedor.HCD.Core.Device.DeviceInfo)devInfo).Model = model;
                }

                // The data path is the working directory plus a backslash plus DeviceId, so
                // "D:\Devices" and "7" give "D:\Devices\7". No connection info is passed to this
                // overload.
                Quabedor.Shared.IDevice dev = devInfo.CreateDevice(Application.Instance.Settings.DevicesWorkingDirectory + @"\" + devEl.Attributes["DeviceId"].Value, devInfo);                 
                    

                // The saved DeviceId becomes the Id again, so the device keeps the same data
                // folder across save and load.
                Device dev2 = new Device( dev, devEl.Attributes["DeviceId"].Value);
                
                
                try 
                {
                                // Checking for exceptions is faster than using an IF structure;
                                // since these should be exceptional situations not "normal" with 
                                // the Quabedor Dx system.
                                // This condition would only occur on devices that are not using the
                                // Quabedor DX system since all such data will have the proper tags.
                    dev2._name = devEl.Attributes["Name"].Value;
                    // A saved Name means the user renamed the device, so it is pinned again and
                    // the Name getter returns it instead of the device text.
                    dev2._nameFromDevice = false;
                }
                catch (NullReferenceException)
                {
                    // Without a Name attribute the indexer returns null, and .Value throws. The
                    // name then stays taken from the device, and _nameFromDevice keeps its initial
                    // true.
                    dev2._name = dev.Text;
                }
           
                return dev2;
            }
            catch (Exception ex) 
            {
                throw new ApplicationException("Error during deserialization of device", ex);
            }
        }

        #endregion
        #region Instance Fields

        /// <summary>
        /// Used as the display name only while _nameFromDevice is false. Otherwise Name reads the
        /// inner device's text live.
        /// </summary>
        string _name = "";
        string _id = "";
        
        Quabedor.Shared.IDevice _innerDevice;
      
        SubsystemCollection _subsystems = new SubsystemCollection();
        ToolCollection _tools = new ToolCollection();
        /// <summary>
        /// Replaced by a new array on every FillLists call, so callers holding the old array do not
        /// see later changes.
        /// </summary>
        Quabedor.DeviceSystem.List[] _list;
        /// <summary>
        /// True means Name follows the inner device's Text. The Name setter and Deserialize clear
        /// it, and ResetName sets it again.
        /// </summary>
        bool _nameFromDevice = true;

        #endregion
        #region Constructors

        /// <summary>
        /// Subscribes to OnChange and, when the device supports them, to notification and progress
        /// events, before the UI elements are read. The three Fill methods then build the initial
        /// subsystems, tools and lists from one GetUiElements snapshot.
        /// </summary>
        public Device(Quabedor.Shared.IDevice device, string id)
        {
            _innerDevice = device;          
            _innerDevice.OnChange += new ChangeEventHandler(_innerDevice_OnChange);
            _id = id;
            
            
            if( _innerDevice is INotification)
            {
                INotification notification = _innerDevice as INotification;
                notification.Message += new MessageHandler( notification_Message );
                notification.ShowForm +=new ShowFormHandler( notification_ShowForm );
                notification.LogMessage += new LogMessageHandler( notification_LogMessage );
            }
                         
            if( _innerDevice is IProgressProvider )
            {
                Quabedor.Shared.Progress.IProgressProvider provider = _innerDevice as Quabedor.Shared.Progress.IProgressProvider;
                provider.AddTask += new ProgressProviderEventHandler( progressProvider_AddTask );
                provider.KillTask += new ProgressProviderEventHandler( progressProvider_KillTask );
            }

            IUiElement[] list = _innerDevice.GetUiElements();
            // Any value here is only a starting point, because the Name getter keeps reading the
            // device's text while _nameFromDevice is true.
            this._name = InnerDevice.Text;		// Copy the display text of the device.  
           
            FillSubSystems(list);
            FillTools(list);
            FillLists(list);
        }
        #endregion
        #region Properties
		internal IDevice InnerDevice
		{
			get{return _innerDevice;} 
		}
        public string Description
        {
            get { return _innerDevice.Description; }
        }

        public string Model
        {
            get { return _innerDevice.Model; }
        }

        public string Firmware
        {
            get { return _innerDevice.Firmware; }
        }

        public string WorkingDirectory
        {
            get { return _innerDevice.WorkingDirectory; }
        }

        public string Name
        {
            get
            {
                // Returns the stored name only while a rename is pinned. Otherwise it asks the
                // device every time.
                if (_nameFromDevice == false)
                {
                    // The name has been changed, We cannot call the device.
                    return _name;
                }
                return _innerDevice.Text;
            }
            // Any assignment, even of the same text, pins the name and makes Serialize write a
            // Name attribute.
            set
            {
                _name = value;
                // The name was changed, so we cannot read it from the device any longer.
                _nameFromDevice = false;

            }
        }

        public string Status
        {
            get { return _innerDevice.Status; }
        }

        public SubsystemCollection Subsystems
        {
            get { return _subsystems; }
        }

        public ToolCollection Tools
        {
            get { return _tools; }
        }

        //store list information
        public Quabedor.DeviceSystem.List[] Lists
        {
            get { return _list; }
        }

        public Quabedor.Shared.Icons Icons
        {
            // An empty Model falls back to the inner device's own icons. Any other model builds a
            // new Icons object from the model name on every read.
            get
            {
                //we should have got here if the firmware is unloadable, we have no icons to load
                if (_innerDevice.Model == "")
                {
                    return _innerDevice.Icons;
                }
                return new Quabedor.Shared.Icons(_innerDevice.Model);
            }
        }

        public Quabedor.Shared.ItemHeaders ItemHeaders
        {
            get { return _innerDevice.ItemHeaders; }
        }
        
        public string GetValue(string header)
        {
            return _innerDevice.GetValue(header);
        }

        /// <summary>
        /// This is the inner device's own Id, which is separate from the Id property that names the
        /// device's data folder.
        /// </summary>
        public string Signature
        {
            get { return _innerDevice.Id; }
        }

        #endregion
        
        #region Instance Methods
		/// <summary>
		/// Only the flag changes. The old _name stays stored but is ignored, and Serialize stops
		/// writing a Name attribute. The refresh delegate is then raised so the panel shows the
		/// device's text again.
		/// </summary>
		public void ResetName()
		{
			_nameFromDevice = true;
			// force device panel refresh
			if (DeviceRefreshDelegate != null) 
				DeviceRefreshDelegate(this, new EventArgs());
		}
        /// <summary>
        /// Returns true for every device.
        /// </summary>
        public bool IsMovable()
        {
            return true;
        }
        
        /// <summary>
        /// Writes one Device element with attributes in this order: Name (only when pinned), Type,
        /// Assembly, Firmware, Model, DeviceId. Deserialize reads each of them back by name, so the
        /// order itself does not matter.
        /// </summary>
        public string Serialize()
        {
            XmlDocument xDoc = new XmlDocument();
            XmlElement devEl = xDoc.CreateElement("Device");
            xDoc.AppendChild(devEl);

            XmlAttribute attrib = null; 
            if( this._nameFromDevice == false )
            {
                // Name has been changed, so save it in the XML.
                attrib = xDoc.CreateAttribute("Name");
                attrib.Value = this._name;
                devEl.Attributes.Append(attrib);
            }



            attrib = xDoc.CreateAttribute("Type");
            // The full type name of the DeviceInfo, which Deserialize passes to
            // CreateInstanceFromAndUnwrap.
            attrib.Value = this._innerDevice.DeviceInfo.GetType().FullName;
            devEl.Attributes.Append(attrib);

            // Get the correct assembly file name for the attribute.
            attrib = xDoc.CreateAttribute("Assembly");
            // Module.Name is only the file name, with no directory, so Deserialize looks for the
            // file in the application base directory.
            attrib.Value = this.InnerDevice.DeviceInfo.GetType().Module.Name;
            devEl.Attributes.Append(attrib);
            
            attrib = xDoc.CreateAttribute("Firmware");
            attrib.Value = this._innerDevice.DeviceInfo.Firmware;
            devEl.Attributes.Append(attrib);
            
            attrib = xDoc.CreateAttribute("Model");
            attrib.Value = this._innerDevice.DeviceInfo.Model;
            devEl.Attributes.Append(attrib);

            attrib = xDoc.CreateAttribute("DeviceId");
            attrib.Value = this._id;
            devEl.Attributes.Append(attrib);            

            return xDoc.OuterXml.ToString();            
        }

		/// <summary>
		/// This allows Quabedor DX to find the device's folder and files, etc.
		/// </summary>
		public string Id
		{
			get{return _id;}
		}
		#endregion

		/// <summary>
		/// Rebuilds tools, subsystems and lists from a fresh GetUiElements call, then tells
		/// listeners through the shared refresh delegate.
		/// </summary>
		public void Refresh()
         // This method makes sure that tools, lists, and subsystems are exposed properly even if something
         // on the IDevice has changed a tool, etc.
        {
            IUiElement[] list = _innerDevice.GetUiElements();

            // Note that this can get EXPENSIVE.  We should see if we can have a means of identifying
            // what has been changed and only update that...
            FillTools(list);
            FillSubSystems(list);
            FillLists(list);

            // Raised after all three collections are rebuilt, so a listener reads a consistent
            // state.
            if( DeviceRefreshDelegate != null)
            {               
                DeviceRefreshDelegate(this, new EventArgs());
            }
        }
		#region Private methods
        
        /// <summary>
        /// Clears and refills the collection with each element that implements ISubsystem, keyed by
        /// the element's Name. Elements of other kinds are skipped, and so are null entries,
        /// because "is" is false for null.
        /// </summary>
        private void FillSubSystems(IUiElement[] elements)
        {
            this.Subsystems.Clear();
            if( elements.Length > 0 ) 
            {
                for( int i = 0; i < elements.Length; i++ )
                {
                    if( elements[i] is ISubsystem)
                    {
                        this.Subsystems.Add( elements[i].Name, new Subsystem( (ISubsystem)elements[i] ));
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each IList element in a DeviceSystem.List. With no list elements, the result is an
        /// empty array, not null.
        /// </summary>
        private void FillLists( IUiElement[] elements)
        {
            ArrayList temp = new ArrayList();
          
            if( elements.Length > 0 ) 
            {
                for( int i = 0; i < elements.Length; i++ )
                {
                    if( elements[i] is Quabedor.Shared.IList )
                    {                        
                        // Creating a list auto-registers the list with the device system.
                        // This list MUST be unregistered when the device is unloaded.
                        Quabedor.DeviceSystem.List tempList = new Quabedor.DeviceSystem.List((Quabedor.Shared.IList)elements[i]);
                        temp.Add( tempList );
                    }
                }
            }

            // Builds a new, correctly typed array, replacing the one that Lists returned before.
            this._list = (Quabedor.DeviceSystem.List[])temp.ToArray( typeof(Quabedor.DeviceSystem.List) );
            // Remember, the _list is used outside of this class.
          
        }

        /// <summary>
        /// Clears the tools and adds, in this order: each ITool element keyed by its Name, the
        /// firmware wizard when its conditions hold, the reset-name tool every time, and the
        /// fake-refresh tool only when the debug switch is on.
        /// </summary>
        private void FillTools(IUiElement[] elements)
        {
            this.Tools.Clear();
            if( elements.Length > 0 ) 
            {
                for( int i = 0; i < elements.Length; i++ )
                {
                    if( elements[i] is ITool)
                    {
                        this.Tools.Add(elements[i].Name, new DeviceTool( (ITool)elements[i] ));
                    }
                }
            }
            
			if (this.InnerDevice is IFWWizard)
			{
				IFWWizard temp = (IFWWizard)this.InnerDevice;
                // A firmware wizard is offered only when an HCD device's SupportsFirmwareUpgrade
                // (the only device that reports it) is not the literal "false" and the device has
                // a connection that is not DisconnectedInfo; the null check comes last, which is
                // harmless because "is" is false for null.
                if ((!(temp is Quabedor.HCD.Core.Device.HcdDevice) || ((Quabedor.HCD.Core.Device.HcdDevice)temp).SupportsFirmwareUpgrade != "false")
                    && temp.ConnectionInfo is DisconnectedInfo == false
                    && temp.ConnectionInfo != null)
				{
                    // Attempt to catch devices that do not support firmware upgrades
                    // so that we do not add a tool for them
                    if (temp.Firmware.ToString().IndexOf("DaldeBex") != -1 && (temp.Model.ToString().IndexOf("TALRETOR") !=-1 || temp.Model.ToString().IndexOf("PD42") !=-1) || temp.Firmware.ToString().IndexOf("IPL") != -1)
                    {
                        // Reached when the firmware contains the first marker and the model
                        // contains one of the two model markers, or when the firmware contains
                        // "IPL", because && binds before ||. These devices get the wizard only
                        // when their CommType is not Disconnected.
                        if (temp.ConnectionInfo.CommType != CommType.Disconnected)
                        {
                            Tool tool1 = new FirmwareWizardTool(this);
                            this.Tools.Add(tool1.Id, tool1);
                        }
                    }
                    else
                    {

                        // Every other device that passed the outer checks gets the firmware wizard
                        // with no CommType check.
                        Tool tool = new FirmwareWizardTool(this);
                        this.Tools.Add(tool.Id, tool);
                    }
				}
			}
           
			// Added on every rebuild under the fixed id "ResetTool", so Clear at the top keeps
			// only one copy.
			Tool resetNameTool = new Quabedor.Tools.ResetDeviceNameTool( "ResetTool", "Reset Name", "Resets name of device", this );
            this.Tools.Add( resetNameTool.Id, resetNameTool);

			// If the fake refresh switch is enabled, then pass through a method to refresh the device panel.
			if (DebugSwitches.devicesSystemDebugSwitch.Enabled)
			{
				// Passes FakeRefresh as a callback, so the tool can make the device panel redraw
				// without the inner device changing.
				Quabedor.Tools.FakeRefreshTool fakeRefreshTool = new Quabedor.Tools.FakeRefreshTool( "Refresh2", "Faked refresh", "Fakes a refresh", new Quabedor.Tools.FakeRefreshTool.DeviceFakeRefreshHandler(FakeRefresh));
				this.Tools.Add(fakeRefreshTool.Id, fakeRefreshTool);
			}
		}
        #endregion
		#region Event Handlers

		/// <summary>
		/// Does the same rebuild as Refresh, but passes the inner device's own event args to the
		/// refresh delegate.
		/// </summary>
		void _innerDevice_OnChange(object sender, EventArgs e)
		{
			IUiElement[] list = _innerDevice.GetUiElements();
            FillTools(list);
            FillSubSystems(list);
            FillLists(list);
            
            if( DeviceRefreshDelegate != null)
            {
                DeviceRefreshDelegate(this, e);
            }
		}
		/// <summary>
		/// Only raises the refresh delegate and rebuilds nothing. The fake-refresh tool calls it.
		/// </summary>
		private void FakeRefresh()
		{
			if( DeviceRefreshDelegate != null)
			{
				DeviceRefreshDelegate(this, new EventArgs());
			}
		}
        /// <summary>
        /// The property check and the field call use the same static storage. The original sender
        /// is kept, so receivers see the inner device, not this wrapper.
        /// </summary>
        void notification_Message( object sender, MessageEventArgs e)
        {
            if( MessageDelegate != null)
            {
                _messageDelegate(sender, e);
            }
        }
        
        void notification_ShowForm( object sender, ShowFormEventArgs e)
        {
            if( ShowFormDelegate != null)
            {
                _showFormDelegate(sender, e);
            }
        }

        void notification_LogMessage(object sender, LogMessageEventArgs e)
        {
            if (LogMessageDelegate != null)
            {
                _logMessageDelegate(sender, e);
            }
        }

        /// <summary>
        /// Forwards the inner device's progress tasks to the shared add delegate, which the device
        /// system sets.
        /// </summary>
        void progressProvider_AddTask( object sender, ProgressProviderEventArgs e)
        {
            if( _progressAddTaskDelegate != null)
            {
                _progressAddTaskDelegate(sender, e);
            }
        }

        /// <summary>
        /// Forwards task removal in the same way as progressProvider_AddTask.
        /// </summary>
        void progressProvider_KillTask( object sender, ProgressProviderEventArgs e)
        {
            if( _progressKillTaskDelegate != null)
            {
                _progressKillTaskDelegate(sender, e);
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Finalizer path: with disposing false, the inner device is not touched.
        /// </summary>
        ~Device() 
        {
            Dispose(false);
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;
        /// <summary>
        /// Disposes the inner device only when it implements IDisposable, and then sets the
        /// reference to null. Repeated calls do nothing once the flag is set.
        /// </summary>
        private void Dispose(bool disposing) 
        {
            if( !this.disposed ) 
            {
                if(disposing) 
                {
                    // Get rid of managed resources
                    if( _innerDevice is IDisposable ) 
                    {
                        ((IDisposable)_innerDevice).Dispose();
                        _innerDevice = null;                      
                    }
                }

            }
            this.disposed = true;
        }
        #endregion

        #region IDataExchange Members
        /// <summary>
        /// Unlike the other data-exchange members, which return false or null, Import throws when
        /// the inner device cannot exchange data.
        /// </summary>
        public void Import (string path)
        {
            if( _innerDevice is IDataExchange) 
            {
                IDataExchange importer = (IDataExchange)_innerDevice;
                importer.Import( path );
            }
            else 
            {
                throw new ApplicationException("The object is not IDataExchange");
            }
        }

        /// <summary>
        /// False when the inner device does not implement IDataExchange. Otherwise it reports what
        /// the inner device answers.
        /// </summary>
        public bool CanExport() 
        {
            if( _innerDevice is IDataExchange ) 
            {
                IDataExchange importer = (IDataExchange)_innerDevice;
                return importer.CanExport();
            }

            return false;
        }

        /// <summary>
        /// Passes the path to the inner device, or returns false without looking at the path.
        /// </summary>
        public bool CanImport(string path) 
        {
            if( _innerDevice is IDataExchange ) 
            {
                IDataExchange importer = (IDataExchange)_innerDevice;
                return importer.CanImport(path);
            }

            return false;
        }

        /// <summary>
        /// Returns null when the inner device cannot exchange data, so callers should check
        /// CanExport first.
        /// </summary>
        public string Export() 
        {
            if( _innerDevice is IDataExchange ) 
            {
                IDataExchange importer = (IDataExchange)_innerDevice;
                return importer.Export();
            }

            return null;
        }
        
        #endregion

        /// <summary>
        /// Signature of the static refresh delegate that Refresh, ResetName, FakeRefresh and the
        /// change handler raise.
        /// </summary>
        public delegate void DeviceRefreshHandler(object sender, EventArgs e);

        /// <summary>
        /// The subscriber fills DataPath and Id in the args it receives, and CreateDevice reads
        /// them back.
        /// </summary>
        internal delegate void DeviceDataRequestHandler(object sender, DeviceDataRequestEventArgs e);
	}
}
