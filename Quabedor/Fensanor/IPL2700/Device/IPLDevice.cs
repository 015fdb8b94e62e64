/*
 * Represents one printer through three Config objects and an IPLPrinter command object bound to
 * the current connection; the user copy is persisted to device.xml in the working directory.
 * Properties read and write the user config, and wizard and menu methods mostly start a background
 * worker. All workers share the single _workerThread slot, so a request made while one runs is
 * dropped. Workers save and load the configs in a fixed order around each printer call, free the
 * slot in finally, and report through a result event or the Message event. The connection is saved
 * as flattened text so that Init can reconnect.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.UserInterface;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;
using Quabedor.Shared.Utilities;
using Quabedor.Communication;
using Quabedor.Communication.Connection2;

using Quabedor.Fensanor.IPL2700.PrinterCore;

namespace Quabedor.Fensanor.IPL2700.Device
{
	public class IPLDevice: Quabedor.Shared.IDevice, Quabedor.Fensanor.IPL2700.Shared.IIPLDevice, INotification, IPQWizard, IFWWizard, INetworkWizard, IDataExchange, IFactoryDefaultWizard, IProgressProvider
	{
		#region - References to components -
	
		/// <summary>
		/// The live connection. It is normally set through the Connection property. After a write,
		/// a firmware download or a reboot it is copied back from _cmd directly, which skips the
		/// setter and so does not persist anything.
		/// </summary>
		private Quabedor.Communication.Connection2.IConnection _connection = null;
		private Config _printerConfig= null; // in/output
		private Config _fileConfig=null; // input
		protected Config _userConfig=null; // Active configuartion
		private IPLPrinter _cmd=null;	
		
		/// <summary>
		/// Candidate values from GetSensitvity. PrintBatch1 and PrintBatch2 fill it, and
		/// ThreadPQPrint and SetValues read it. It stays null until a batch has been requested.
		/// </summary>
		private string[] _SensistivityValues=null;
		/// <summary>
		/// Batch number sent to the printer together with the candidates: 1 from PrintBatch1, 2
		/// from PrintBatch2.
		/// </summary>
		private int _BatchNumber=1;
		/// <summary>
		/// Single worker slot shared by every background operation. Each StartThread method starts
		/// a thread only while this is null, and each worker sets it back to null in its finally
		/// block.
		/// </summary>
		private Thread _workerThread=null;
		/// <summary>
		/// Last connection description passed to Connect. The ConnectionInfo getter overwrites it
		/// from the live connection; CurrentConnection returns it as stored.
		/// </summary>
		private IConnectionInfo _connectionInfo= new DisconnectedInfo();
		private string _workingDirectory = System.Windows.Forms.Application.StartupPath;

		/// <summary>
		/// Both names begin with a backslash because they are appended straight to WorkingDirectory
		/// with no separator in between.
		/// </summary>
		private string _fileName = @"\device.xml";
		private string _diffFileName = @"\diff.xml";
		private IDeviceInfo _deviceInfo=null;
		/// <summary>
		/// Set through the write-only KeepConnectionRelatedSettings property. The factory default
		/// worker reads it when it runs and passes it both to the in-memory reset and to the
		/// printer write.
		/// </summary>
		private bool _keepConnectionRelatedSettings=false;
		/// <summary>
		/// Expression for the execute-and-forget worker. StartThreadExecuteAndForget overwrites it
		/// even when the slot is busy and no thread starts.
		/// </summary>
		private string _expression="";
		
		/// <summary>
		/// Print head objects supplied by the caller. This class only hands them out again through
		/// PrintHead203 and PrintHead300.
		/// </summary>
		private PrintHead _printHead203=null;
		private PrintHead _printHead300=null;

		/// <summary>
		/// Page and tool elements are created once in CreateSubSystem. GetUiElements picks from
		/// them on each call.
		/// </summary>
		protected IUiElement _subMedia;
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
		protected IUiElement _wwizard;
		protected IUiElement _subRFID;
		protected IUiElement _subFactoryDefault;
		protected IUiElement _subDiagnostics;
		protected IUiElement _subTestPrint;
		protected IUiElement _subDiff;
		protected IUiElement _subReport;
		#endregion
		
		public Icons _icons;
		#region - Constructors/Destructors -
		/// <summary>
		/// Fields are assigned before Init because Init reads the connection info, the working
		/// directory and, through Model and Firmware, the device info.
		/// </summary>
		public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, PrintHead printHead203, PrintHead printHead300)
		{ 
			_deviceInfo=deviceInfo;
			_workingDirectory = workingDirectory;
			_connectionInfo =connectionInfo;
			_printHead203 = printHead203;
			_printHead300 = printHead300;
			Init();
		} 
		/// <summary>
		/// Passes null connection info. Init then starts no worker, and Connect falls back to the
		/// connection text saved in device.xml, if there is any.
		/// </summary>
		public IPLDevice(string workingDirectory, IDeviceInfo deviceInfo, PrintHead printHead203, PrintHead printHead300): this (workingDirectory, deviceInfo, null, printHead203, printHead300)
		{
		}
		public void Init()
		{
			CreateSubSystem();
			_icons = Icons.GetDefaultIcons();
			// Both flags must be decided before the Serialize call below. That call creates
			// device.xml when it is missing, and any later check would then always find the file.
			bool firstreadprinter=false;
			bool firstwriteprinter=false;
			
			// Only a real connection triggers the first exchange. With an existing device.xml the
			// saved settings are written to the printer; without one the printer is read to fill
			// the file.
			if (_connectionInfo!=null && _connectionInfo.GetType()!=typeof(DisconnectedInfo))
			{
				if (System.IO.File.Exists(WorkingDirectory + _fileName))
				{
					firstwriteprinter = true; 
				}
				else
				{
					firstreadprinter = true; 
				}
			}

			_printerConfig= new Config("device", _workingDirectory);
			_fileConfig= new Config("stored", _workingDirectory);
			_userConfig = new Config("user", _workingDirectory);
			// Model and firmware come from the device info. They are set again after loading so
			// that values stored in the file do not replace them.
			_userConfig.Model = this.Model;
			_userConfig.Firmware = this.Firmware;
			
			if (System.IO.File.Exists(WorkingDirectory + _fileName))
			{
				_userConfig.DeSerialize(WorkingDirectory + _fileName);
				_userConfig.Model = this.Model;
				_userConfig.Firmware = this.Firmware;
				_userConfig.WorkingDirectory= WorkingDirectory;
			}
			// Always writes device.xml: on first use this creates it, and otherwise it rewrites it
			// with the refreshed model, firmware and working directory.
			_userConfig.Serialize(WorkingDirectory + _fileName);
			
			// The command object must exist before Connect, because the Connection setter passes
			// the new connection on to _cmd only when _cmd is non-null.
			CreatCMD();
			
			Connect(_connectionInfo);
		
			if (firstreadprinter)
			{
				StartThreadRefresh();
			}
			if (firstwriteprinter)
			{
				// ID is set to zero before the saved settings are written back to the printer on
				// the worker.
				_userConfig.ID=0;
				StartThreadAcceptAndApplyConfiguartionChanges();
			}
		} 
		/// <summary>
		/// Drops the UI elements, unhooks and disposes the command object, then disposes the three
		/// configs. Members that read _userConfig or the other configs throw NullReferenceException
		/// after this.
		/// </summary>
		public void Dispose()
		{
			DisposeSubSystem();
			KillCMD();
			
			_printerConfig.Dispose(); _printerConfig= null; // in/output
			_userConfig.Dispose();	 _userConfig = null;
			_fileConfig.Dispose(); _fileConfig=null; // input
			_connectionInfo = null;
			_connection = null;
			_deviceInfo = null;  
		}
		#endregion
		
		#region - FW Methods -
		public event AsyncResultEventHandler UpdateFirmwareAsyncResultEvent;
		#region - FW Properties -

		public IConnectionInfo ConnectionInfo
		{
			get
			{
				// Rebuilds the info from the live connection's settings on every read, so it
				// matches the connection actually in use. For any other non-null connection type
				// the last stored value is returned unchanged.
				if (this.Connection is Communication.Connection2.NetworkConnection)
				{
					Quabedor.Shared.NetworkInfo ni = (Quabedor.Shared.NetworkInfo) ((Communication.Connection2.NetworkConnection) this.Connection).GetSettings();
					_connectionInfo= new Quabedor.Shared.NetworkInfo(ni.IPAddress, ni.Port);
				}
				else if (this.Connection is Communication.Connection2.SerialConnection)
				{
					Quabedor.Shared.SerialInfo si = (Quabedor.Shared.SerialInfo) ((Communication.Connection2.SerialConnection) this.Connection).GetSettings();
					_connectionInfo= new Quabedor.Shared.SerialInfo(si.CommPort, si.BaudRate, si.DataBits, si.StopBits, si.Parity, si.FlowControl);
				}
				else if (this.Connection== null)
				{
					_connectionInfo = new DisconnectedInfo();
				}
				return _connectionInfo;
			}
		}
		
		/// <summary>
		/// Any exception while reading the firmware file is swallowed and becomes an empty string,
		/// so a caller can't tell an unreadable file from one without a version.
		/// </summary>
		public string GetFirmwareVersion(string FirmwareFile)
		{
			HelpMethod help = new HelpMethod();
			
			string fwversion=null;
			
			try
			{
				fwversion = help.FirmwareVersion(FirmwareFile);
			}
			catch
			{
				fwversion = "";
			}
			
			return fwversion;
		}
		
		public FirmwareInfo.enumPlatformID PlatformID
		{
			// Compares the platform text from the device info with four fixed names, exactly and
			// case-sensitively. Any other text, including an empty one, gives Unknown.
			get
			{
				if (DeviceInfo.GetPlatform() == "Fensanor")
				{
					return FirmwareInfo.enumPlatformID.Fensanor;
				}
				else if (DeviceInfo.GetPlatform() == "Delta")
				{
					return FirmwareInfo.enumPlatformID.Delta;
				}
				else if (DeviceInfo.GetPlatform() == "Carnival")
				{
					return FirmwareInfo.enumPlatformID.Carnival;
				}
				else if (DeviceInfo.GetPlatform() == "LidoRhodes")
				{
					return FirmwareInfo.enumPlatformID.LidoRhodes;
				}
				else
				{
					return FirmwareInfo.enumPlatformID.Unknown;
				}
			}
		}
		
		public string FirmwareFile
		{
			get
			{
				// The firmware path is kept in the user config's file list, which the download
				// worker saves before it loads the printer config.
				return   UserConfig.Files.Firmware.ToString();
			}
			set
			{
				UserConfig.Files.Firmware.FromString(value.ToString());
			}
		}
		/// <summary>
		/// Credentials go into the user config first; the check worker then saves that config and
		/// reports through UpdateFirmwareAsyncResultEvent. If a worker is already running, the
		/// check does not start and no event follows.
		/// </summary>
		public void CheckFWLogin(string username, string password)
		{
			UserConfig.Parameters.LoginUser.FromString(username);
			UserConfig.Parameters.LoginPassword.FromString(password);
			StartThreadFWCheckLogin();
		}
		public string Password
		{
			get
			{
				return   UserConfig.Parameters.LoginPassword.ToString();
			}
			set
			{
				UserConfig.Parameters.LoginPassword.FromString(value.ToString());
			}
		}
		public string Username
		{
			get
			{
				return   UserConfig.Parameters.LoginUser.ToString();
			}
			set
			{
				UserConfig.Parameters.LoginUser.FromString(value.ToString());
			}
		}
		#endregion
			
		/// <summary>
		/// The outcome arrives through UpdateFirmwareAsyncResultEvent when the download thread
		/// ends, unless AbortFirmwareUpdate has handed the slot to a reboot first.
		/// </summary>
		public void UpdateFirmware()
		{
			// Start tread
			StartThreadFirmwareDownload();
		}
		private void AsyncFWResultEvent(Object sender, AsyncResultEventArgs e)
		{
			// Each subscriber is started separately with BeginInvoke, so the worker thread
			// finishes without waiting for the handlers. The completion callback,
			// ScanResultReceived, does nothing.
			if (UpdateFirmwareAsyncResultEvent != null)
			{
				foreach (AsyncResultEventHandler handler in UpdateFirmwareAsyncResultEvent.GetInvocationList())
					handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
			} 
		}
		
		/// <summary>
		/// The slot is cleared before the abort so the reboot below can claim it. Without
		/// that, StartThreadDeviceReboot would see a busy slot and do nothing.
		/// </summary>
		public void AbortFirmwareUpdate()
		{
			if (_workerThread!=null)
			{
				// A local copy is needed because the field is cleared before Abort is called on
				// the thread it referred to.
				Thread aborted = _workerThread;
				_workerThread=null;
				aborted.Abort();
			}
			
			// The reboot is requested even when no download was active, provided the slot is free
			// at this point.
			StartThreadDeviceReboot();				
		}

		#endregion
		
		#region - PQ Methods -
		public event AsyncResultEventHandler ResultEvent;
		#region - PQ Properties -
		/// <summary>
		/// Returns a single entry with the current sensitivity from the user config, prefixed with
		/// a label.
		/// </summary>
		public string[] CurrentMediaSettings
		{
			get
			{
				string[] valueList = new string[1];
				valueList[0] = "Sensitivity: " + UserConfig.Parameters.Sensitivity.ToString();
				return valueList;
			}
		}

		/// <summary>
		/// Both batch sizes are fixed at 5. GetSensitvity likewise supplies five table values per
		/// batch, followed by the current value.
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
		#endregion

		/// <summary>
		/// The first batch always uses table row 0. The candidates are kept in fields because the
		/// worker thread reads them, and a busy slot drops the print.
		/// </summary>
		public void PrintBatch1()
		{
			_SensistivityValues = GetSensitvity(0);
			_BatchNumber = 1;
			StartThreadPQPrint();	
		}
		
		/// <summary>
		/// selection picks the table row for the second batch. Rows 0 to 4 exist; any other value
		/// leaves only an empty entry followed by the current value.
		/// </summary>
		public void PrintBatch2(int selection)
		{
			_SensistivityValues = GetSensitvity(selection);
			_BatchNumber = 2;
			StartThreadPQPrint();	
		}
		
		public void SetValues(int selection)
		{
			// selection is 1-based. With six candidates the upper bound is 5, so 1 to 6 are
			// accepted, and 6 picks the current value appended last. PrintBatch1 or PrintBatch2
			// must have run first to fill the array.
			if (_SensistivityValues.GetUpperBound(0) >= ( selection -1 ) && selection > 0)
			{
				UserConfig.Parameters.Sensitivity.FromString(_SensistivityValues[selection - 1]);
				StartThreadPQApply();
			}
		}
	
		private void AsyncPQResultEvent(Object sender, AsyncResultEventArgs e)
		{
			if (ResultEvent != null)
			{
				foreach (AsyncResultEventHandler handler in ResultEvent.GetInvocationList())
					handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
			} 
		}
	
		public void ScanResultReceived(IAsyncResult ar)
		{
		}
	
		/// <summary>
		/// Looks up five comma-separated values by model text, print head resolution, paper type
		/// and batch row. It then appends the current sensitivity and splits the whole text on
		/// commas.
		/// </summary>
		private string[] GetSensitvity(int Batchnumber)
		{
			string[] result;
			string batchvalue="";
			// TTR paper selects the first table of each pair; any other paper type text uses the
			// second table.
			bool ttr=UserConfig.Parameters.PaperType.ToString().Equals("TTR");
			string current = UserConfig.Parameters.Sensitivity.ToString();
			
			string printheadtype="203";
			// The 300 tables apply when that hardware option reports installed; otherwise the 203
			// tables are used.
			if (UserConfig.Options.PrintHead300dpiHw.GetInstalled())
			{
				printheadtype="300";
			}
			
			string model=this.Model;
			// Model texts are matched exactly and case-sensitively. An unknown model leaves
			// batchvalue empty.
			switch (model)
			{
					case "EasyCoder PF2i":
					switch (printheadtype)
					{
						case "203":
						// The break inside this branch leaves the print head switch, just as the
						// break after the else does, so both paths end in the same place.
						if(ttr)
						{
							switch (Batchnumber)
							{
								case 0:
									batchvalue="677,854,527,533,513";
									break;
								case 1:
									batchvalue="677,563,567,854,623";
									break;
								case 2:
									batchvalue="854,623,565,527,647";
									break;
								case 3:
									batchvalue="527,647,369,533,222";
									break;
								case 4:
									batchvalue="647,369,533,222,513";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
								case 0:
									batchvalue="120,460,140,480,160";
									break;
								case 1:
									batchvalue="120,420,460,140,450";
									break;
								case 2:
									batchvalue="460,140,450,480,130";
									break;
								case 3:
									batchvalue="140,450,480,130,160";
									break;
								case 4:
									batchvalue="140,450,480,130,160";
									break;
							}
						}
						break;
						case "300":
						
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="677,854,527,533,513";
									break;
									case 1:
									batchvalue="677,563,567,854,623";
									break;
									case 2:
									batchvalue="854,623,565,527,647";
									break;
									case 3:
									batchvalue="527,647,369,533,222";
									break;
									case 4:
									batchvalue="647,369,533,222,513";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,460,140,480,160";
									break;
									case 1:
									batchvalue="120,420,460,140,450";
									break;
									case 2:
									batchvalue="460,140,450,480,130";
									break;
									case 3:
									batchvalue="140,450,480,130,160";
									break;
									case 4:
									batchvalue="140,450,480,130,160";
									break;
							}
						}
						break;
					}
					break;
					
					case "EasyCoder PF4i":
					switch (printheadtype)
					{
						case "203":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="563,623,647,222,369";
									break;
									case 1:
									batchvalue="563,567,623,527,565";
									break;
									case 2:
									batchvalue="623,527,565,647,687";
									break;
									case 3:
									batchvalue="647,687,222,533,513";
									break;
									case 4:
									batchvalue="687,222,533,513,369";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,420,130,160";
									break;
									case 1:
									batchvalue="120,450,720,470,420";
									break;
									case 2:
									batchvalue="720,470,420,180,130";
									break;
									case 3:
									batchvalue="420,180,130,140,160";
									break;
									case 4:
									batchvalue="420,180,130,140,160";
									break;
							}
						}
						break;
						case "300":
						if(ttr)
						{
							
							switch (Batchnumber)
							{
									case 0:
									batchvalue="563,627,623,533,369";
									break;
									case 1:
									batchvalue="563,527,627,565,623";
									break;
									case 2:
									batchvalue="627,565,623,222,533";
									break;
									case 3:
									batchvalue="623,222,533,513,369";
									break;
									case 4:
									batchvalue="623,222,533,513,369";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,420,140,160";
									break;
									case 1:
									batchvalue="120,450,720,420,130";
									break;
									case 2:
									batchvalue="720,420,130,140,170";
									break;
									case 3:
									batchvalue="420,130,140,170,160";
									break;
									case 4:
									batchvalue="420,130,140,170,160";
									break;
							}
						}
						break;
					}
					break;
					
					
					case "EasyCoder PM4i":
					switch (printheadtype)
					{
						case "203":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="563,623,647,222,369";
									break;
									case 1:
									batchvalue="563,567,623,527,565";
									break;
									case 2:
									batchvalue="623,527,565,647,687";
									break;
									case 3:
									batchvalue="647,687,222,533,513";
									break;
									case 4:
									batchvalue="687,222,533,513,369";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,420,130,160";
									break;
									case 1:
									batchvalue="120,450,720,470,420";
									break;
									case 2:
									batchvalue="720,470,420,180,130";
									break;
									case 3:
									batchvalue="420,180,130,140,160";
									break;
									case 4:
									batchvalue="420,180,130,140,160";
									break;
							}
						}
						break;
						case "300":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="563,627,623,533,369";
									break;
									case 1:
									batchvalue="563,527,627,565,623";
									break;
									case 2:
									batchvalue="627,565,623,222,533";
									break;
									case 3:
									batchvalue="623,222,533,513,369";
									break;
									case 4:
									batchvalue="623,222,533,513,369";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,420,140,160";
									break;
									case 1:
									batchvalue="120,450,720,420,130";
									break;
									case 2:
									batchvalue="720,420,130,140,170";
									break;
									case 3:
									batchvalue="420,130,140,170,160";
									break;
									case 4:
									batchvalue="420,130,140,170,160";
									break;
							}
						}
						break;
					}
					break;
					
					case "EasyCoder PX4i":
					switch (printheadtype)
					{
						case "203":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="563,567,633,533,366";
									break;
									case 1:
									batchvalue="563,523,623,567,527";
									break;
									case 2:
									batchvalue="567,527,677,633,565";
									break;
									case 3:
									batchvalue="633,565,627,513,533";
									break;
									case 4:
									batchvalue="513,533,369,226,366";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,130,460,170";
									break;
									case 1:
									batchvalue="120,160,720,140,130";
									break;
									case 2:
									batchvalue="720,140,130,180,460";
									break;
									case 3:
									batchvalue="130,180,460,480,170";
									break;
									case 4:
									batchvalue="130,180,460,480,170";
									break;
							}
						}
						break;
						case "300":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="673,567,627,513,533";
									break;
									case 1:
									batchvalue="673,563,523,623,567";
									break;
									case 2:
									batchvalue="567,527,633,627,565";
									break;
									case 3:
									batchvalue="627,565,687,369,513";
									break;
									case 4:
									batchvalue="369,513,366,226,533";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,440,720,130,480";
									break;
									case 1:
									batchvalue="120,160,440,450,720";
									break;
									case 2:
									batchvalue="440,450,720,130,170";
									break;
									case 3:
									batchvalue="450,720,130,170,480";
									break;
									case 4:
									batchvalue="450,720,130,170,480";
									break;
							}
						}
						break;
					}
					break;
					
					case "EasyCoder PX6i":
					switch (printheadtype)
					{
						case "203":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="673,567,633,369,226";
									break;
									case 1:
									batchvalue="673,563,523,567,677";
									break;
									case 2:
									batchvalue="567,677,864,633,527";
									break;
									case 3:
									batchvalue="633,527,513,687,369";
									break;
									case 4:
									batchvalue="687,369,533,366,226";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,440,130,180,480";
									break;
									case 1:
									batchvalue="120,440,160,130,180";
									break;
									case 2:
									batchvalue="440,160,130,180,170";
									break;
									case 3:
									batchvalue="160,130,180,170,480";
									break;
									case 4:
									batchvalue="160,130,180,170,480";
									break;
							}
						}
						break;
						case "300":
						if(ttr)
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="673,523,527,369,226";
									break;
									case 1:
									batchvalue="673,563,623,523,567";
									break;
									case 2:
									batchvalue="523,567,677,633,527";
									break;
									case 3:
									batchvalue="527,565,513,369,687";
									break;
									case 4:
									batchvalue="369,687,366,533,226";
									break;
							}
							break;
						}
						else
						{
							switch (Batchnumber)
							{
									case 0:
									batchvalue="120,720,130,170,480";
									break;
									case 1:
									batchvalue="120,160,720,140,130";
									break;
									case 2:
									batchvalue="720,140,130,170,460";
									break;
									case 3:
									batchvalue="140,130,170,460,480";
									break;
									case 4:
									batchvalue="140,130,170,460,480";
									break;
							}
						}
						break;
					}
					break;
					
			}
			// Example: non-TTR row 0 gives 120,460,140,480,160, and a current value of 300 makes
			// six entries, the last being 300. With no match the text is ",300", which splits into
			// an empty entry and 300.
			batchvalue=batchvalue + "," + current;

			result = batchvalue.Split(new Char[] {','});
			return result;
		}
		

		#endregion
		
		#region - WW Methods -
		public event Quabedor.Shared.Async.AsyncResultEventHandler WWAsyncResultEvent;
		#region - WW Properties -
		public bool UseNetworkLogin
		{
			get
			{
				// The wizard is always told to ask for a network login before it continues.
				return true;
			}
		}
		public bool IsWireless
		{
			get
			{
				// bool.Parse accepts only True or False, in any letter case. Other option text
				// throws FormatException.
				return bool.Parse(UserConfig.Options.Wiredless.ToString());
			}
		}
		/// <summary>
		/// Same flow as CheckFWLogin, but the result goes to WWAsyncResultEvent.
		/// </summary>
		public void CheckNWLogin(string username, string password)
		{
			UserConfig.Parameters.LoginUser.FromString(username);
			UserConfig.Parameters.LoginPassword.FromString(password);
			StartThreadWWCheckLogin();
		}
		/// <summary>
		/// Runs ThreadWWApply: it writes the user config to the printer, marks it unchanged and
		/// reports through WWAsyncResultEvent.
		/// </summary>
		public void Apply() // Specific
		{
			StartThreadWWApply();
		}

		/// <summary>
		/// Builds the target from the IP address and port stored in the user config, reconnects,
		/// and starts a login check. int.Parse throws FormatException if the port text is not a
		/// number.
		/// </summary>
		public void ChangeConnectionToNetwork()
		{
			
			IConnectionInfo printerInfo= new DisconnectedInfo();;
		
			printerInfo = ChangeParamterLan();

			VerifyWWPrinter(printerInfo);
		}

		/// <summary>
		/// Derives serial settings from the user config's parameters through ChangeParamterSer,
		/// reconnects, and starts a login check on the worker.
		/// </summary>
		public void ChangeConnectionToSerial()
		{
			IConnectionInfo printerInfo= new DisconnectedInfo();;
		
			printerInfo = ChangeParamterSer();

			VerifyWWPrinter(printerInfo);
		}

		public void ValidateWepKey(string key)
		{
			// The validators use the rules of the stored file config, not the user copy. They
			// throw a plain Exception on failure and change nothing on success.
			if (! _fileConfig.Parameters.WepKey1.IsValid(key))
			{
				throw new Exception("Wrong key error");
			}
		}
		public void ValidateRoaming(string roaming)
		{
			if (! _fileConfig.Parameters.Roaming.IsValid(roaming))
			{
				throw new Exception("Wrong roaming error");
			}
		}
		
		public void ValidateAuth(string auth)
		{
			if (! _fileConfig.Parameters.Auth.IsValid(auth))
			{
				throw new Exception("Wrong auth error");
			}
		}

		public void ValidateSSID(string ssid)
		{
			if (! _fileConfig.Parameters.SSID.IsValid(ssid))
			{
				throw new Exception("Wrong ssid error");
			}
		}
		
		public void ValidatePresharedKey(string key)
		{
			if (! _fileConfig.Parameters.PSK.IsValid(key))
			{
				throw new Exception("Wrong key error");
			}
		}
		
		#endregion
		
		private void AsyncWWResultEvent(Object sender, AsyncResultEventArgs e)
		{
			if (WWAsyncResultEvent != null)
			{
				foreach (AsyncResultEventHandler handler in WWAsyncResultEvent.GetInvocationList())
					handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
			} 
		}
		#region - NW Properties -
		
		public string SSID
		{
			get
			{
				return UserConfig.Parameters.SSID.ToString();
			}
			set
			{
				UserConfig.Parameters.SSID.FromString(value.ToString());
			}
		}
		
		
		/// <summary>
		/// Members that return constants and ignore their setters fill out the wizard interface;
		/// nothing written to them is stored.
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
				return UserConfig.Parameters.Roaming.ToString();
			}
			set
			{
				UserConfig.Parameters.Roaming.FromString(value.ToString());
			}
		}

		public string Auth
		{
			get
			{
				return UserConfig.Parameters.Auth.ToString();
			}
			set
			{
				UserConfig.Parameters.Auth.FromString(value.ToString());
			}
		}
		
		public string EAPType
		{
			get
			{
				return UserConfig.Parameters.EAPType.ToString();
			}
			set
			{
				UserConfig.Parameters.EAPType.FromString(value.ToString());
			}
		}
		
		public string WPAEnable
		{
			get
			{
				return UserConfig.Parameters.WPA.ToString();
			}
			set
			{
				UserConfig.Parameters.WPA.FromString(value.ToString());
			}
		}
		public string WPA2Enable
		{
			get
			{
				return string.Empty;
			}
			set
			{
				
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
		
		public string AdHoc
		{
			get
			{
				return string.Empty;
			}
			set
			{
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
				return string.Empty;
			}
			set
			{
			}
		}

	

		public string PresharedKey
		{
			get
			{
				return UserConfig.Parameters.PSK.ToString();
			}
			set
			{
				UserConfig.Parameters.PSK.FromString(value.ToString());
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
				UserConfig.Parameters.WepOnOff.FromString(value.ToString());
			}
		}
		
		public string WEPKey1
		{
			get
			{
				return UserConfig.Parameters.WepKey1.ToString();
			}
			set
			{
				UserConfig.Parameters.WepKey1.FromString(value.ToString());
			}
		}
		
		public string WEPKey2
		{
			get
			{
				return UserConfig.Parameters.WepKey2.ToString();
			}
			set
			{
				UserConfig.Parameters.WepKey2.FromString(value.ToString());
			}
		}
		
		public string WEPKey3
		{
			get
			{
				return UserConfig.Parameters.WepKey3.ToString();
			}
			set
			{
				UserConfig.Parameters.WepKey3.FromString(value.ToString());
			}
		}
		
		public string WEPKey4
		{
			get
			{
				return UserConfig.Parameters.WepKey4.ToString();
			}
			set
			{
				UserConfig.Parameters.WepKey4.FromString(value.ToString());
			}
		}

		public string ActiveWEPkey
		{
			get
			{
				return UserConfig.Parameters.ActiveWepKey.ToString();
			}
			set
			{
				UserConfig.Parameters.ActiveWepKey.FromString(value.ToString());
			}
		}
		
		public string EAP_Username
		{
			get
			{
				return UserConfig.Parameters.EAPUser.ToString();
			}
			set
			{
				UserConfig.Parameters.EAPUser.FromString(value.ToString());
			}
		}
		
		public string EAP_Password
		{
			get
			{
				return UserConfig.Parameters.EAPPassword.ToString();
			}
			set
			{
				UserConfig.Parameters.EAPPassword.FromString(value.ToString());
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
				UserConfig.Parameters.InnerAuthentication.FromString(value.ToString());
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
				UserConfig.Parameters.OuterName.FromString(value.ToString());
			}
		}
		
		public string ServerCommonName1
		{
			get
			{
				return UserConfig.Parameters.ServerCommonName1.ToString();
			}
			set
			{
				UserConfig.Parameters.ServerCommonName1.FromString(value.ToString());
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
				UserConfig.Parameters.ServerCommonName2.FromString(value.ToString());
			}
		}
		
		public bool ValidateServerCertificate
		{
			get
			{
				bool response = false;
				// Only the exact text ON reads as true, so OFF, an empty text or a different
				// letter case all read as false.
				if (UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
				}
				else
				{
					UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
				}
			}
			 
		}
		
		public bool ValidateServerPAC
		{
			get
			{
				bool response = false;
				if (UserConfig.Parameters.ServerPACValidation.ToString().Equals("ON"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.ServerPACValidation.FromString("ON");
				}
				else
				{
					UserConfig.Parameters.ServerPACValidation.FromString("OFF");
				}
			}
			 
		}

		public bool UseCurrentCertificate
		{
			get
			{
				bool response = false;
				// RootCertificateAction holds one text, so at most one of UseCurrentCertificate,
				// UseDefaultCertificate and InstallNewCertificate is true. Their setters act only
				// on true; assigning false leaves the current action unchanged.
				if (UserConfig.Parameters.RootCertificateAction.ToString().Equals("Current"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.RootCertificateAction.FromString("Current");
				}
			}
		}
		
		public bool UseCurrentPAC
		{
			get
			{
				bool response = false;
				// PACAction follows the same one-text rule, shared by UseCurrentPAC and
				// InstallNewPAC.
				if (UserConfig.Parameters.PACAction.ToString().Equals("Current"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.PACAction.FromString("Current");
				}
			}
		}
		
		public bool UseDefaultCertificate
		{
			get
			{
				bool response = false;
				if (UserConfig.Parameters.RootCertificateAction.ToString().Equals("Factory Default"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
				}
			}
		}

		public bool InstallNewCertificate
		{
			get
			{
				bool response = false;
				if (UserConfig.Parameters.RootCertificateAction.ToString().Equals("Install New"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.RootCertificateAction.FromString("Install New");
				}
			}
		}
		
		public bool InstallNewPAC
		{
			get
			{
				bool response = false;
				if (UserConfig.Parameters.PACAction.ToString().Equals("Install New"))
				{
					response = true;
				}
				
				return response;
			}
			set
			{
				if (value)
				{
					UserConfig.Parameters.PACAction.FromString("Install New");
				}
			}
		}
		
		public string CertificateInPrinter
		{
			get
			{
				string path = "";
				// Returns the stored certificate name only while the parameter is unchanged. Once
				// the user has picked a new certificate, this returns an empty string.
				if (!UserConfig.Parameters.RootCertificate.Changed)
				{
					path = UserConfig.Parameters.RootCertificate.ToString();
				}
				return path;
			}
		}
		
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
				return string.Empty;
			}
			set
			{
			}
		}
		
		public bool SupportEAPFAST
		{
			get
			{
				// EAP-FAST and EAP-TLS are reported as unsupported, so the wizard's options that
				// depend on them stay off.
				return false;
			}
			
		}
		public bool SupportEAPTLS
		{
			get
			{
				return false;
			}
			
		}
		
		#endregion

		#region - NW Properties (Not in use) -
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
				string path = "";
				// Same rule as CertificateInPrinter, applied to the PAC parameter.
				if (!UserConfig.Parameters.RootPAC.Changed)
				{
					path = UserConfig.Parameters.RootPAC.ToString();
				}
				return path;
			}
		}
		
		public string CertificatePath
		{
			get
			{
				return UserConfig.Files.RootCertificate.ToString();
			}
			set
			{
				UserConfig.Files.RootCertificate.FromString(value.ToString());
			}
		}
		public string PACPath
		{
			get
			{
				return string.Empty;
			}
			set
			{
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
		
		public string CertificateAction
		{
			get
			{
				// Exposes the action's underlying value as text. The setter parses it as an
				// integer, so non-numeric text throws FormatException before anything changes.
				return UserConfig.Parameters.RootCertificateAction.Value.ToString();
			}
			set
			{
				UserConfig.Parameters.RootCertificateAction.FromString(int.Parse(value));
			}
		}
		public string PACAction
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}
		public string CertificatePassword
		{
			get
			{
				return UserConfig.Parameters.RootCertificatePassword.ToString();
			}
			set
			{
				UserConfig.Parameters.RootCertificatePassword.FromString(value.ToString());
			}
		}
		public string PACPassword
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}
		
		public string IPSelection
		{
			get
			{
				// The IP properties pass text straight through to the user config parameters that
				// ChangeParamterLan and Connect also read and write.
				return UserConfig.Parameters.IPSelection.ToString();
			}
			set
			{
				UserConfig.Parameters.IPSelection.FromString(value.ToString());
			}
		}
		public string IPAddress
		{
			get
			{
				return UserConfig.Parameters.IPAddress.ToString();
			}
			set
			{
				UserConfig.Parameters.IPAddress.FromString(value.ToString());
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
				UserConfig.Parameters.Netmask.FromString(value.ToString());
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
				UserConfig.Parameters.DefaultRouter.FromString(value.ToString());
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
				UserConfig.Parameters.NameServer.FromString(value.ToString());
			}
		}
		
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
		#endregion

		#region - FactoryDef -
		public event AsyncResultEventHandler FactoryDefaultWizardResultEvent;
		#region - FactoryDef Properties -
		public bool KeepConnectionRelatedSettings
		{
			// Write-only. It must be set before SetFactoryDefault or FactoryDefault, because the
			// worker reads the field only when it runs.
			set
			{
				_keepConnectionRelatedSettings = value;
			}
		}
	
		public void SetFactoryDefault()
		{
			// The result arrives through FactoryDefaultWizardResultEvent. A busy slot drops the
			// request.
			StartThreadFactoryDefault();
		}
		
		/// <summary>
		/// The login check reports through the same FactoryDefaultWizardResultEvent as the reset
		/// itself, so handlers see both kinds of result.
		/// </summary>
		public void CheckFactoryDefaultLogin(string username, string password)
		{
			UserConfig.Parameters.LoginUser.FromString(username);
			UserConfig.Parameters.LoginPassword.FromString(password);
			StartThreadFactoryDefaultCheckLogin();
		}
		#endregion
	
		private void AsyncFactoryDefaultResultEvent(Object sender, AsyncResultEventArgs e)
		{
			if (FactoryDefaultWizardResultEvent != null)
			{
				foreach (AsyncResultEventHandler handler in FactoryDefaultWizardResultEvent.GetInvocationList())
					handler.BeginInvoke(sender, e, new AsyncCallback(ScanResultReceived), null);
			} 
		}
		#endregion

		#region - Public methods & Properties -

		public event ChangeEventHandler OnChange;
		#region - Public Properties - 
		/// <summary>
		/// Read from the device info on every access. Init copies both into the user config so they
		/// survive loading device.xml.
		/// </summary>
		public string Firmware {
			get{return _deviceInfo.Firmware.ToString();}}
		public string Model {
			get{return _deviceInfo.Model.ToString();}}
		public string WorkingDirectory {
			get{return _workingDirectory;}}
		
		public string Id
		{
			get
			{
				// The serial number is taken from the user config, so it reflects the last read or
				// the saved file.
				return _userConfig.SerialNo.ToString();
			}
		}
		
		public IDeviceInfo DeviceInfo
		{
			get
			{
				return _deviceInfo;
			}
		}
		
		public string Status
		{
			get
			{
				string status = "";
				// Non-empty only while the user config reports pending changes. The apply workers
				// and the Connect address updates take care to leave that flag cleared.
				if (_userConfig.GetChangeStatus())
				{
					status = "This device has pending changes.";
				}
				return status;
			}
		}
		
		public void SetConnection(IConnectionInfo connection)
		{
			// Connects, then reads the printer on the worker. If a worker is already running, the
			// read is skipped, but the connection change still applies.
			Connect(connection);
			StartThreadRefresh();
		}

		public IConnectionInfo CurrentConnection
		{
			get
			{
				// Unlike ConnectionInfo, this returns the stored value without refreshing it from
				// the live connection.
				return _connectionInfo;
			}
		}
		#endregion
		
		#region - Create/Dispose methods - 

		private void CreateSubSystem()
		{
			// Each page receives this device so it can reach the configs. The Apply and Refresh
			// tools are bound to Apply(object) and ReadPrinterProfile.
			_subMedia = new subMedia(this);
			_subSerCommIPL=new subSerCommIPL(this);
			_subSystem = new subSystem(this);
			_subNetworkWired = new subNetworkWired(this);
			_subAlerts = new subAlerts(this);
			_subAvalanche = new subAvalanche(this);
			_subMail=new subMail(this);
			_subNetworkWireless = new subNetworkWireless(this);
			_apply=new Shared.Tool("apply", "Apply", "Apply Device Settings", new UiElementExecute(Apply), new Icons("Apply"));
			_refresh = new Shared.Tool("Refresh", "Refresh", "Read Device Settings", new UiElementExecute(ReadPrinterProfile), new Icons("Refresh"));
			_pqwizard = new subPQWizard(this);
			_wwizard = new subWWizard(this);
			_subRFID = new subRFID(this);
			_subFactoryDefault = new subFactoryDefault(this);
			_subDiagnostics = new subDiagnostics(this);
			_subTestPrint = new subTestPrint(this);
			_subDiff=new subReportDiff(this);
			_subReport=new subReport(this);
		}
		private void DisposeSubSystem()
		{
			// Only drops the references; the elements themselves are not disposed here.
			_subMedia = null;
			_subSerCommIPL=null;
			_subSystem = null;
			_subNetworkWired = null;
			_subAlerts = null;
			_subAvalanche = null;
			_subMail=null;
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
		#endregion
		
		#region - Standard Items -
		public Icons Icons
		{
			get
			{
				return _icons;
			}
		}
		
		public string Description
		{
			get
			{
				string description = "";
				// Model and firmware each take one line, and the connection text follows on the
				// third line.
				description = description + DeviceInfo.Model + "\n";
				description = description + DeviceInfo.Firmware + "\n";

				if (this._connection != null)
				{
					if (_connection.Type() == Communication.Connection2.ConnectionTypes.Serial)
					{
						Communication.Connection2.SerialConnection serialConnection = (Communication.Connection2.SerialConnection) this._connection;
						Quabedor.Shared.SerialInfo serialInfo = (Quabedor.Shared.SerialInfo) serialConnection.GetSettings();

						// Argument 1 is the port and argument 0 the baud rate. Example: port 1 at
						// 9600 gives Serial connection (com1: 9600).
						description += string.Format("Serial connection (com{1}: {0})", serialInfo.BaudRate, serialInfo.CommPort);
					}
					else if (_connection.Type() == Communication.Connection2.ConnectionTypes.Network)
					{
						Communication.Connection2.NetworkConnection networkConnection = (Communication.Connection2.NetworkConnection) this._connection;
						Quabedor.Shared.NetworkInfo networkInfo = (Quabedor.Shared.NetworkInfo) networkConnection.GetSettings();

						description += string.Format("Network connection ({0})", networkInfo.IPAddress);
					} 
					else
					{
						// A connection that is neither serial nor network reads as disconnected,
						// the same as a null one.
						description += "Disconnected";
					}
				} else
				{
					description += "Disconnected";
				}

				return description;
			}
		}
		
		public Quabedor.Shared.UiElementExecute Execute
		{
			get
			{
				return null;
			}
		}
		
		public string Text
		{
			get
			{
				// The printer name from the user config wins whenever it is not empty.
				string mName = _userConfig.Parameters.PrinterName.ToString();
				if (mName.Length == 0)
				{
					string connectInfo = "(offline)";

					if (this._connection != null)
					{
						if (_connection.Type() == Communication.Connection2.ConnectionTypes.Serial)
						{
							Communication.Connection2.SerialConnection serialConnection = (Communication.Connection2.SerialConnection) this._connection;
							Quabedor.Shared.SerialInfo serialInfo = (Quabedor.Shared.SerialInfo) serialConnection.GetSettings();
							connectInfo = string.Format("COM{0}", serialInfo.CommPort);
						}	
						else if (_connection.Type() == Communication.Connection2.ConnectionTypes.Network)
						{
							Communication.Connection2.NetworkConnection networkConnection = (Communication.Connection2.NetworkConnection) this._connection;
							Quabedor.Shared.NetworkInfo networkInfo = (Quabedor.Shared.NetworkInfo) networkConnection.GetSettings();
							connectInfo = networkInfo.IPAddress.ToString();
						}
					}
					// The model's fixed prefix is dropped and the connection label appended. An
					// unnamed printer on a network link shows model@address, and one without a
					// connection ends in @(offline).
					mName = Model.Replace("EasyCoder ", "") + "@" + connectInfo;
				}
				return mName;
			}
		}
		
		public string Name
		{
			get
			{
				return _userConfig.Parameters.PrinterName.ToString();
			}
		}
		
		public bool Enabled
		{
			get
			{
				return true;
			}
		}
		
		public Quabedor.Shared.ItemHeaders ItemHeaders
		{
			// A new header object is built on every call; the font, format and image lists copy it
			// as their own headers.
			get { return new ItemHeaders(new string[] {"Description"}); }
		}		
		
		public string GetValue(string header)
		{
			// Description is the only header with a value; any other header gives an empty string.
			switch (header)
			{
				case "Description":
				return Description;
					
				default:
					return "";
			}
		}

		public virtual IUiElement[] GetUiElements()
		{
			ArrayList arr = new ArrayList();
			bool rfid = false;
			bool networkwired = false;
			bool networkwireless = false;
			bool serialcomm = false;
			bool alerts = false;
			bool avalanche = false;
			bool mail = false;
			bool apply = false;
			bool refresh = false;
			bool pqwizard = false;
			bool media = false;
			bool wwizard = false;
			bool system = false;
			bool factorydefault = false;
			bool formats = false;
			bool fonts =false;
			bool images = false;


			// Without a user config every flag stays false, and an empty array is returned.
			if (_userConfig != null)
			{
				if (_userConfig.Options.RFID.ToString().Equals("True"))
				{
					rfid= true;
				}
				// The network, mail, alert and remote management pages appear only when the wired
				// option text is exactly True. The wireless page also needs that option.
				if (_userConfig.Options.Wired.ToString().Equals("True"))
				{
					if (_userConfig.Options.Wiredless.ToString().Equals("True"))
					{
						networkwireless = true;
					}
					networkwired = true;
					alerts = true;
					avalanche = true;
					mail = true;
				}
				// Action tools need a live connection. Without one, only the settings pages and
				// the file lists are offered.
				if (this.Connection != null)
				{
					if (_userConfig.Options.Wired.ToString().Equals("True"))
					{
						wwizard=true;
					}
					apply =true;
					refresh = true;
					pqwizard = true;
					factorydefault = true;
				}
				media = true;
				serialcomm = true;
				system = true;
				formats = true;
				fonts = true;
				images = true;
			}
			
			// The order of the adds sets the display order: settings pages first, then the format,
			// font and image lists, then the tools.
			if(media)
			{
				arr.Add(_subMedia);
			}
			if (serialcomm)
			{
				arr.Add(_subSerCommIPL);
			}
			if (networkwired)
			{
				arr.Add(_subNetworkWired);
			}
			if (networkwireless)
			{
				arr.Add(_subNetworkWireless);
			}
			if (mail)
			{
				arr.Add(_subMail);
			}
			if (alerts)
			{
				arr.Add(_subAlerts);
			}
			if (avalanche)
			{
				arr.Add(_subAvalanche);
			}
			if (rfid)
			{
				arr.Add(_subRFID);
			}
			if (system)
			{
				arr.Add(_subSystem);
			}
			if (formats)
			{
				// The three lists are rebuilt on every call, so they reflect the current file
				// entries and their delete flags.
				arr.Add(MyFormats());
			}
			if (fonts)
			{
				arr.Add(MyFonts());	
			}
			if (images)
			{
				arr.Add(MyImages());
			}
			if (apply)
			{
				arr.Add(_apply);
			}
			if (refresh)
			{
				arr.Add(_refresh);
			}
			if (pqwizard)
			{
				arr.Add(_pqwizard);
			}
			if (wwizard)
			{
				arr.Add(_wwizard);
			}
			if (factorydefault)
			{
				arr.Add(_subFactoryDefault);
			}
			

			return (IUiElement[]) arr.ToArray(typeof(IUiElement));
		}
		
		public void Apply(object sender)
		{
			// This is the Apply tool's callback. ThreadWritePrinter reports errors through Message
			// rather than through a result event.
			AcceptAndApplyConfiguartionChanges();	
		}
		#endregion
		
		#region - Menu commands -

		public void ReadPrinterProfile(object sender)
		{
			// This is the Refresh tool's callback. It reads the printer on the worker unless the
			// slot is busy.
			Refresh();
		}
		
		public void Report(string filename)
		{
			// Converts the user config file to HTML and writes it to filename. Any failure is
			// reported through the Message event instead of being thrown.
			try
			{
				HelpMethod help = new HelpMethod();
				
				string xml = help.CreateHTMLFromXMLFile(_userConfig.WorkingDirectory + _userConfig.FileName);

				help.WriteFile(xml, filename);

			} 
			catch (Exception ex)
			{
				this.FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
		}
		
		/// <summary>
		/// Reads the printer and produces the difference report on the worker. Nothing is returned;
		/// the HTML is written into the working directory.
		/// </summary>
		public void DiffReport()
		{
			// Start tread
			StartThreadDiffRefresh();
		}		
		
		public void FactoryDefault()
		{
			// Same worker as SetFactoryDefault. The outcome is also raised on
			// FactoryDefaultWizardResultEvent.
			StartThreadFactoryDefault();
		}
		#endregion

		#region - User methods & Properties -
		public Communication.Connection2.IConnection Connection
		{
			set
			{
				// Keeps _cmd on the same connection, then persists the connection text into
				// device.xml. Assigning null stores an empty text, so a later Init without
				// connection info starts unconnected.
				this._connection = value;
				if (_cmd!=null)
				{
					_cmd.Connection = this._connection;
				}
				WriteConnection();
			}
			get
			{
				return _connection;
			}
		}

		public Config FileConfig
		{
			get {return _fileConfig;} 
		}

		public Config UserConfig
		{
			get {return _userConfig;} 
		}
		
		public Config PrinterConfig
		{
			get {return _printerConfig;} 
		}
		
		public PrintHead PrintHead203
		{
			get { return _printHead203;}
		}
		
		public PrintHead PrintHead300
		{
			get { return _printHead300;}
		}
		
		public IPLPrinter cmd
		{
			get {return _cmd;} 
		}
		
		public void AcceptConfigurationChanges()
		{
			// Saves the user copy to device.xml only. Nothing is sent to the printer.
			_userConfig.Serialize(WorkingDirectory + _fileName);
			onChange();
		}
		
		public void AcceptAndApplyConfiguartionChanges()
		{
			// Writes the settings to the printer on the worker. Unlike the wizard apply, this path
			// does not reset the user config's change status.
			StartThreadAcceptAndApplyConfiguartionChanges();	
		}

		public void DiscardConfiguartionChanges()
		{
			// Reloads device.xml, dropping edits made since the last save to that file, and raises
			// OnChange so views refresh.
			_userConfig.DeSerialize(WorkingDirectory + _fileName);
			onChange();
		}
		
		public void Refresh()
		{
			StartThreadRefresh();
		}
	
		public void Diagnostics()
		{
			// Start tread
			StartThreadDiagnostics();
		}		

		public void ExecuteAndForget(string expression)
		{
			// The expression is stored in _expression for the worker, so a later call made while
			// the slot is busy replaces it.
			StartThreadExecuteAndForget(expression);
		}
		
			
		public void VerifyPrinter(IConnectionInfo connectionInfo) 
		{ 
			// Runs on the caller's thread, outside the worker slot. A cancelled login ends quietly
			// and keeps the connection; any other failure sets Connection to null and is
			// swallowed.
			Connect(connectionInfo);
		
			if (connectionInfo!=null && connectionInfo.GetType()!=typeof(DisconnectedInfo))
			{
				try
				{
					_printerConfig.DeSerialize();
					VerfiyPrinter();
					_printerConfig.Serialize();
					_userConfig.DeSerialize();
				} 
				catch 
				{
					this.Connection=null;
				}
				finally
				{
					// OnChange fires after both success and failure, so views see a dropped
					// connection too.
					onChange();
				}
			}
			
		} 

		public void VerifyWWPrinter(IConnectionInfo connectionInfo) 
		{ 
			// Connects, then checks the login on the worker. The result arrives through
			// WWAsyncResultEvent.
			Connect(connectionInfo);
		
			if (connectionInfo!=null && connectionInfo.GetType()!=typeof(DisconnectedInfo))
			{
				StartThreadWWCheckLogin();
			}
			
		} 
		#endregion 
		
		#region - Event/Delegates -
		public event MessageHandler Message;
		public event LogMessageHandler LogMessage;
		public event ShowFormHandler ShowForm;

		private void FireOnWarningMessageEvent(MessageEventArgs e)
		{
			if (Message != null)
			{
				Message(this, e);
			} 
		}

		private void FireOnExceptionMessageEvent(ExceptionMessageEventArgs e)
		{
			// User breaks are dropped silently. Timeouts get a fixed hint about the printer
			// connection, and other errors pass their own text under the caption Error.
			if (e.Exception is Quabedor.Fensanor.IPL2770.PrinterCore.UserBreakException) {return;}
			MessageEventArgs re;
			if (e.Exception is Quabedor.Fensanor.IPL2770.PrinterCore.TimeoutException)
			{
				re = new ExceptionMessageEventArgs("Printer not responding. Make sure your printer is connected to your PC and try again.", "Printer Error", e.Exception);
			} 
			else
			{
				re = new ExceptionMessageEventArgs(e.Text, "Error", e.Exception);
			}
			if (Message != null)
			{
				Message(this, re);
			} 
		}

		private void FireOnLogMessageEvent(LogMessageEventArgs e)
		{
			if (LogMessage != null)
			{
				LogMessage(this, e);
			}
		}
		
		public void OnShowForm(object sender, ShowFormEventArgs e)
		{
			// The login dialog is shown only through this event. Without a subscriber nothing
			// appears, and LoginDlg treats the unanswered dialog as cancelled.
			if (ShowForm != null)
			{
				ShowForm(sender, e);
			}
		}
		#endregion
		
		#region - Progress -
	
		public void Abort()
		{
		}

		public event ProgressProviderEventHandler AddTask;
		public event ProgressProviderEventHandler KillTask;



		protected void OnAddTask(object sender, ProgressProviderEventArgs e)
		{
			// The command object's progress events arrive here through _cmd_AddTask and
			// _cmd_KillTask with this device as sender.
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
		#endregion
		
		#region - PC API -
		/// <summary>
		/// The retry pattern used by the printer calls below. A "Login failed" message opens the
		/// login dialog and the call repeats while the user presses OK. Cancel ends the loop
		/// quietly without an exception, except in WritePrinter, which rethrows the login failure.
		/// Any other error is rethrown.
		/// </summary>
		private void VerfiyPrinter()
		{
			// retry becomes true only when the call succeeds, and die only when the user cancels
			// the login or another error occurs. Either one ends the loop.
			bool retry=false;
			bool die=false;

			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						_cmd.Verify(_printerConfig);
						retry = true;
					}
					catch (Exception x) 
					{ 
						// Only this exact message text starts a login retry. Every other text
						// counts as a real error.
						if (x.Message.Equals("Login failed"))
						{
							die = !LoginDlg();
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}
		private void VerfiyLoginPrinter()
		{
			// Makes a single attempt with no login dialog, so a wrong password surfaces as the
			// exception that the check workers report.
			if (_cmd!=null)
			{
				try
				{
					_cmd.Verify(_printerConfig);
				}
				catch (Exception x) 
				{
					throw x;
				} 
			}
		}
		
		private void ReadPrinter()
		{
			bool retry=false;
			bool die=false;
			
			// Fills _printerConfig from the printer, using the same login retry loop as
			// VerfiyPrinter.
			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						_cmd.Read(_printerConfig, false);
						retry = true;
					}
					catch (Exception x) 
					{ 
						if (x.Message.Equals("Login failed"))
						{
							die = !LoginDlg();
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}
		private void WriteFactoryDefault(bool KeepConnectionRelatedSettings)
		{
			if (_cmd!=null)
			{
				try
				{
					_cmd.WriteFactoryDefault(_printerConfig,  KeepConnectionRelatedSettings);
					// The command object's connection is copied back directly. This bypasses the
					// Connection setter, so device.xml is not updated here.
					_connection = _cmd.Connection;
				}
				catch (Exception x) 
				{
					throw x;
				}
			}
		}
		
		
		private void WritePrinter()
		{
			bool retry=false;
			bool die=false;
			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						_cmd.Write(_printerConfig);
						
						// Copied back without the setter, so the saved connection text is not
						// rewritten after a write.
						_connection = _cmd.Connection;

						retry = true;
					}
					catch (Exception x) 
					{ 
						if (x.Message.Equals("Login failed"))
						{
							// Unlike the other loops, a cancelled login is rethrown here, so the
							// calling worker reports the failure instead of ending as a success.
							die = !LoginDlg();
							if (die)
							{
								throw x;
							}
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}

		
		private void FirmwareDownload()
		{
			bool retry=false;
			bool die=false;
			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						// Uses the same retry loop; the firmware path reaches the printer config
						// through the configs the worker has just saved and loaded.
						_cmd.FirmwareDownload(_printerConfig);
						
						_connection = _cmd.Connection;

						retry = true;
					}
					catch (Exception x) 
					{ 
						if (x.Message.Equals("Login failed"))
						{
							die = !LoginDlg();
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}
		
		private void DeviceReboot()
		{
			bool retry=false;
			bool die=false;
			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						// ThreadDeviceReboot calls this without saving or loading any config
						// first.
						_cmd.DeviceReboot(_printerConfig);
						
						_connection = _cmd.Connection;

						retry = true;
					}
					catch (Exception x) 
					{ 
						if (x.Message.Equals("Login failed"))
						{
							die = !LoginDlg();
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}
		
		private void DiagnosPrinter()
		{
			bool retry=false;
			bool die=false;
			if (_cmd!=null)
			{
				while (!retry && !die) 
				{ 
					try
					{
						// Runs the diagnostics into _printerConfig. ThreadDiagnosPrinter saves the
						// result and reloads the user copy.
						_cmd.Diagnostics(_printerConfig);

						retry = true;
					}
					catch (Exception x) 
					{ 
						if (x.Message.Equals("Login failed"))
						{
							die = !LoginDlg();
						}
						else
						{
							die = true;
							throw x;
						}
					} 
				} 
			}
		}
		
		private void PQPrintPrinter(string[] batchvalue, int batchNumber)
		{
			if (_cmd!=null)
			{
				try
				{
					// No login retry here. The candidate values and the batch number go to the
					// printer exactly as GetSensitvity produced them.
					_cmd.PQPrint(this._printerConfig, batchvalue, batchNumber);
				}
				catch (Exception x) 
				{ 
					throw x;
				} 
			}
		}
		
		private void CreatCMD()
		{
			// The command object starts with whatever _connection holds, which is null during
			// Init. Its progress events are relayed with this device as sender.
			_cmd = new IPLPrinter(this._connection);
			_cmd.AddTask += new ProgressProviderEventHandler(_cmd_AddTask);
			_cmd.KillTask += new ProgressProviderEventHandler(_cmd_KillTask);
		}
		
		private void KillCMD()
		{
			// Removing with new delegate instances works because delegates compare equal by target
			// and method.
			_cmd.AddTask -= new ProgressProviderEventHandler(_cmd_AddTask);
			_cmd.KillTask -= new ProgressProviderEventHandler(_cmd_KillTask);
			_cmd.Dispose();
			_cmd = null;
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

		#region - Media Elements -
		protected Quabedor.Fensanor.IPL2700.Shared.ListBase MyFonts()
		{
			// Empty stays true unless some font that is not marked for deletion is also not
			// printer-resident; that case picks the FontsChanged icon.
			bool Empty=true;
			for(int i =0; i<UserConfig.Files.Fonts.Count; i++)
			{
				if (UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("False") && !UserConfig.Files.Fonts[i].DefaultFont)
				{

					Empty=false;
					break;
				}
			}	
		
			ListBase fontList ;
			if (Empty)
			{
				fontList= new ListBase("fonts", "Fonts", "Printer fonts", new Icons("Fonts"));
			}
			else
			{
				fontList= new ListBase("fonts", "Fonts", "Printer fonts", new Icons("FontsChanged"));
			}
			fontList.ItemHeaders = this.ItemHeaders;							
			fontList.AddValue("Name", "Fonts");
			fontList.AddValue("Description", "Printer Fonts");

			// The add-font element comes first, ahead of the individual fonts.
			fontList.AddUiElement(new subAddFont(this));

			ItemHeaders fontHeaders = new ItemHeaders (new string[] {"Printer resident", "Number"});

			for(int i =0; i<UserConfig.Files.Fonts.Count; i++)
			{
				// Fonts marked for deletion are hidden. Resident fonts are shown as resident and
				// get no remove action.
				if (UserConfig.Files.Fonts[i].FontDelete.ToString().Equals("False"))
				{
					ListItem fontListItem;
					if (UserConfig.Files.Fonts[i].DefaultFont)
					{
						fontListItem=new ListItemBase(UserConfig.Files.Fonts[i].FontNumber.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), new Icons("Font"));
					}
					else
					{
						fontListItem=new ListItemBase(UserConfig.Files.Fonts[i].FontNumber.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), UserConfig.Files.Fonts[i].FontFriendlyName.ToString(), new Icons("FontChanged"));
					}
					fontListItem.ItemHeaders=fontHeaders;
					fontListItem.AddValue("Name", UserConfig.Files.Fonts[i].FontFriendlyName.ToString());
					if (UserConfig.Files.Fonts[i].DefaultFont)
					{
						fontListItem.AddValue("Printer resident", "Yes");
					}
					else
					{
						fontListItem.AddValue("Printer resident", "No");
						fontListItem.AddUiElement(new subRemoveFont(this, UserConfig.Files.Fonts[i]));
					}
					fontListItem.AddValue("Number", UserConfig.Files.Fonts[i].FontNumber.ToString());
					fontList.AddUiElement(fontListItem);
				}
			}
			return fontList;
		}
		
		protected Quabedor.Shared.List MyFormats()
		{
			List formatList;
			// Empty becomes true only when formats exist and none has the delete flag True; then
			// the FormatsChanged icon is used. An empty list keeps the plain icon.
			bool Empty=false;
			if (UserConfig.Files.Formats.Count>0)
			{
				Empty=true;
				for(int i =0; i<UserConfig.Files.Formats.Count; i++)
				{
					if (UserConfig.Files.Formats[i].FormatDelete.ToString().Equals("True"))
					{
						Empty=false;
					}
				}	
			
			}

			if (Empty)
			{
				formatList= new ListBase("formats", "Formats", "Printer formats", new Icons("FormatsChanged"));
			}
			else
			{
				formatList= new ListBase("formats", "Formats", "Printer formats", new Icons("Formats"));
			}

			formatList.ItemHeaders = this.ItemHeaders;
			formatList.AddValue("Name", "Formats");
			formatList.AddValue("Description", "Printer Formats");

			formatList.AddUiElement(new subAddFormat(this));

			ItemHeaders formatHeaders = new ItemHeaders (new string[] {"Number"});

			for(int i =0; i<UserConfig.Files.Formats.Count; i++)
			{
				// Every format not marked for deletion becomes an item with a remove action and
				// the FormatChanged icon.
				if (UserConfig.Files.Formats[i].FormatDelete.ToString().Equals("False"))
				{
					ListItem formatListItem;
					formatListItem=new ListItemBase(UserConfig.Files.Formats[i].FormatNumber.ToString(), UserConfig.Files.Formats[i].FormatFriendlyName.ToString(), UserConfig.Files.Formats[i].FormatFriendlyName.ToString(), new Icons("FormatChanged"));
					formatListItem.ItemHeaders=formatHeaders;
					formatListItem.AddValue("Name", UserConfig.Files.Formats[i].FormatFriendlyName.ToString());
					formatListItem.AddValue("Number", UserConfig.Files.Formats[i].FormatNumber.ToString());
					formatListItem.AddUiElement(new subRemoveFormat(this, UserConfig.Files.Formats[i]));
					formatList.AddUiElement(formatListItem);
				}
			}
			return formatList;
		}

		protected Quabedor.Shared.List MyImages()
		{
			List imageList ;
			// Same icon rule as MyFormats, applied to the image entries and their delete flags.
			bool Empty=false;
			if (UserConfig.Files.Images.Count>0)
			{
				Empty=true;
				for(int i =0; i<UserConfig.Files.Images.Count; i++)
				{
					if (UserConfig.Files.Images[i].ImageDelete.ToString().Equals("True"))
					{
						Empty=false;
					}
				}	
			
			}

			if (Empty)
			{
				imageList= new ListBase("images", "Images", "Printer images", new Icons("ImagesChanged"));
			}
			else
			{
				imageList= new ListBase("images", "Images", "Printer images", new Icons("Images"));
			}
			imageList.ItemHeaders = this.ItemHeaders;
							
			imageList.AddValue("Name", "Images");
			imageList.AddValue("Description", "Printer Images");

			imageList.AddUiElement(new subAddGraphic(this));

			ItemHeaders imageHeaders = new ItemHeaders (new string[] {"Number"});

			for(int i =0; i<UserConfig.Files.Images.Count; i++)
			{
				if (UserConfig.Files.Images[i].ImageDelete.ToString().Equals("False"))
				{
					ListItem imageListItem;
					imageListItem=new ListItemBase(UserConfig.Files.Images[i].ImageNumber.ToString(), UserConfig.Files.Images[i].ImageFriendlyName.ToString(), UserConfig.Files.Images[i].ImageFriendlyName.ToString(), new Icons("ImageChanged"));
					imageListItem.ItemHeaders=imageHeaders;						
					imageListItem.AddValue("Name", UserConfig.Files.Images[i].ImageFriendlyName.ToString());
					imageListItem.AddValue("Number", UserConfig.Files.Images[i].ImageNumber.ToString());
					imageListItem.AddUiElement(new subRemoveImage(this, UserConfig.Files.Images[i]));
					imageList.AddUiElement(imageListItem);
				}
			}
			return imageList;
		}
		#endregion
		
		#region - Privet Methods (Convert)-
		private IConnectionInfo ChangeParamterLan()
		{
			Parameters par = _userConfig.Parameters;
			// int.Parse throws FormatException if the stored port text is not a number.
			return new Quabedor.Shared.NetworkInfo(par.IPAddress.ToString(), int.Parse(par.PortNumber.ToString()));
		}
		
		private IConnectionInfo ChangeParamterSer()
		{
			Parameters par = _userConfig.Parameters;
			// Every field set by the constructor is assigned again below from the user config, so
			// its arguments do not reach the result.
			Quabedor.Shared.SerialInfo seriPrint = new Quabedor.Shared.SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.Two, Quabedor.Shared.Parity.None, Quabedor.Shared.FlowControl.Software);
			// The port comes from the config field that WriteConnection fills from the last serial
			// connection, not from the parameter list.
			seriPrint.CommPort = _userConfig.CommPort;
			seriPrint.BaudRate = int.Parse(par.Baudrate.ToString());
			
			// Parity text other than EVEN, SPACE or NONE, including ODD and lower-case forms, maps
			// to Odd.
			if (par.Parity.ToString()== "EVEN")
			{
				seriPrint.Parity = Quabedor.Shared.Parity.Even;
			}
			else if (par.Parity.ToString()== "SPACE")
			{
				seriPrint.Parity = Quabedor.Shared.Parity.Space;
			}
			else if (par.Parity.ToString()== "NONE")
			{
				seriPrint.Parity = Quabedor.Shared.Parity.None;
			}
			else
			{
				seriPrint.Parity = Quabedor.Shared.Parity.Odd;
			}
			
			if (par.Databits.ToString()== "7")
			{
				seriPrint.DataBits = Quabedor.Shared.DataBits.Seven;
			}
			else
			{
				seriPrint.DataBits = Quabedor.Shared.DataBits.Eight;
			}
			
			if (par.Stopbits.ToString()== "2")
			{
				seriPrint.StopBits = Quabedor.Shared.StopBits.Two;
			}
			else
			{
				seriPrint.StopBits = Quabedor.Shared.StopBits.One;
			}
			// Protocol STANDARD selects hardware flow control. Any other protocol text selects
			// software flow control.
			if (par.Protocol.ToString()== "STANDARD")
			{
				seriPrint.FlowControl = Quabedor.Shared.FlowControl.Hardware;
			}
			else
			{
				seriPrint.FlowControl = Quabedor.Shared.FlowControl.Software;
			}
		
			return seriPrint;
		}
		#endregion 

		#region - Privet Methods -
		private void onChange()
		{
			if (OnChange != null)
			{
				// Raised from worker threads as well as from the caller's thread, so handlers are
				// not guaranteed to run on the UI thread.
				OnChange(this, new EventArgs());
			}
		}

		private bool LoginDlg()
		{
			bool retry=false; 	
			LoginDlg loginDialog= new LoginDlg();
			loginDialog.Config(_printerConfig);
			OnShowForm(this, new ShowFormEventArgs(loginDialog));
			// DialogResult is read as soon as the event returns. A result other than OK, including
			// no answer at all, is treated as cancel.
			if (loginDialog.DialogResult == DialogResult.OK)
			{
			    retry = true;
			}
			loginDialog.Dispose();
			return retry;
		}
	
		private void WriteConnection()
		{
			// An empty text is stored when there is no connection, so Connect finds nothing to
			// restore later.
			string connectinfo="";
			if (this._connection!=null)
			{
				if (this._connection.Type() == Communication.Connection2.ConnectionTypes.Network)
				{
					Communication.Connection2.NetworkConnection networkConnection =(Communication.Connection2.NetworkConnection) this._connection;
					Quabedor.Shared.NetworkInfo networkInfo =(Quabedor.Shared.NetworkInfo) networkConnection.GetSettings();
					connectinfo = "Network:" + networkInfo;
				}
				else 
				{
					Communication.Connection2.SerialConnection serialConnection =(Communication.Connection2.SerialConnection) this._connection;
					Quabedor.Shared.SerialInfo serialInfo =(Quabedor.Shared.SerialInfo) serialConnection.GetSettings();
					connectinfo = "Serial:" + serialInfo;
					
					// The port is also kept separately for ChangeParamterSer.
					_userConfig.CommPort = serialInfo.CommPort;
				}
			}
			
			// Spaces are removed and line breaks become colons so that Connect can split the saved
			// text on colons. The result is stored and device.xml rewritten.
			connectinfo = connectinfo.Replace(" ", "").Replace("\n", ":");
			_userConfig.ConnectInfo = connectinfo;
			_userConfig.Serialize(WorkingDirectory + _fileName);
		}
		
		private void Connect(IConnectionInfo connectionInfo)
		{
			// Stores the info, turns it into connection text, then parses that text back into a
			// connection. Freshly passed info and saved text therefore take the same path.
			_connectionInfo = connectionInfo;

			string connectinfo="";

			if (connectionInfo!=null)
			{
				if (connectionInfo.GetType()==typeof(Quabedor.Shared.SerialInfo))
				{
					Quabedor.Shared.SerialInfo si = (Quabedor.Shared.SerialInfo) connectionInfo;
					connectinfo = "Serial:" + si;
				}
				else if (connectionInfo.GetType()==typeof(Quabedor.Shared.NetworkInfo))
				{
					
					// The change flag is read before the address and port are written, and reset
					// afterwards if it was clear, so adopting the connection does not count as a
					// pending user change.
					bool changed = _userConfig.GetChangeStatus();
					Quabedor.Shared.NetworkInfo ni = (Quabedor.Shared.NetworkInfo) connectionInfo;
					connectinfo = "Network:" + ni;
	
					_userConfig.Parameters.IPAddress.FromString(ni.IPAddress);
					_userConfig.Parameters.PortNumber.FromString(ni.Port.ToString());
					if (!changed)
					{
						_userConfig.ResetChangedStatus();
					}
				}
				else if (connectionInfo.GetType()==typeof(DisconnectedInfo))
				{
					connectinfo = "Disconnected:";
				} 
			}
			
			// Null or unknown info falls back to the text saved by WriteConnection, which lets
			// Init reconnect to the last connection.
			if (connectinfo.Length==0)
			{
				connectinfo = _userConfig.ConnectInfo;
			}
			
			if (connectinfo.Length>0)
			{
				// Fields sit at even indexes after the split. For Network, 2 is the address and 4
				// the port; for Serial, 2 is the port, 4 baud, 6 data bits, 8 stop bits, 10
				// parity, 12 flow control. A shorter text throws IndexOutOfRangeException.
				string[] connecttype = connectinfo.Replace(" ", "").Replace("\n", ":").Split(':');
				Communication.Connection2.IConnection connection = null;
				// Disconnected, or any other leading word, creates no connection, so Connection is
				// set to null below.
				if (connecttype[0].Equals("Network"))
				{
					bool changed = _userConfig.GetChangeStatus();
					
					connection=new Communication.Connection2.NetworkConnection(connecttype[2], int.Parse(connecttype[4]));
					
					_userConfig.Parameters.IPAddress.FromString(connecttype[2]);
					_userConfig.Parameters.PortNumber.FromString(connecttype[4]);
					
					if (!changed)
					{
						_userConfig.ResetChangedStatus();
					}
				}
				else if (connecttype[0].Equals("Serial"))
				{
					Quabedor.Shared.SerialInfo si = new Quabedor.Shared.SerialInfo("1", 9600, Quabedor.Shared.DataBits.Eight, Quabedor.Shared.StopBits.Two, Quabedor.Shared.Parity.None, Quabedor.Shared.FlowControl.Software);
			
					// The port text is lower-cased and com is removed. Example: COM3 gives 3, and
					// a bare 3 stays 3.
					si.CommPort = int.Parse(connecttype[2].ToLower().Replace("com", ""));
					si.BaudRate = int.Parse(connecttype[4]);

					if (connecttype[6]== "7" || connecttype[6]== "Seven")
					{
						si.DataBits =  Quabedor.Shared.DataBits.Seven;
					}
					else
					{
						si.DataBits =  Quabedor.Shared.DataBits.Eight;
					}

					if (connecttype[8]== "2" || connecttype[8]== "Two")
					{
						si.StopBits = Quabedor.Shared.StopBits.Two;
					}
					else
					{
						si.StopBits = Quabedor.Shared.StopBits.One;
					}
					
					// Parity and flow control are compared without regard to case. Unknown parity
					// maps to Odd, and unknown flow control to Software.
					if (connecttype[10].ToLower()== "even")
					{
						si.Parity =  Quabedor.Shared.Parity.Even;
					}
					else if (connecttype[10].ToLower()== "space")
					{
						si.Parity =  Quabedor.Shared.Parity.Space;
					}
					else if (connecttype[10].ToLower()== "none")
					{
						si.Parity =  Quabedor.Shared.Parity.None;
					}
					else
					{
						si.Parity =  Quabedor.Shared.Parity.Odd;
					}
					
					if (connecttype[12].ToLower()== "hardware")
					{
						si.FlowControl =  Quabedor.Shared.FlowControl.Hardware;
					}
					else if (connecttype[12].ToLower()== "none")
					{
						si.FlowControl =  Quabedor.Shared.FlowControl.None;
					}
					else if (connecttype[12].ToLower()== "both")
					{
						si.FlowControl =  Quabedor.Shared.FlowControl.Both;
					}
					else
					{
						si.FlowControl =  Quabedor.Shared.FlowControl.Software;
					}
					
					connection = new Communication.Connection2.SerialConnection(si.CommPort, si.BaudRate, si.DataBits, si.StopBits, si.Parity, si.FlowControl);	
				} 
				// Assigning through the property updates _cmd and writes the connection text back
				// into device.xml.
				Connection = connection;
			}
		}
		#endregion
		
		#region - Queue/Workers -

		#region - PQ Methods -
		private void ThreadPQPrint()
		{
			bool result = true;
			Exception ex = null;
			
			try
			{
				// The user config is saved before the printer config is loaded. Every worker that
				// sends settings keeps this order.
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				PQPrintPrinter(this._SensistivityValues, this._BatchNumber);
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				// The slot is freed before the result event, so a handler can start the next
				// operation right away.
				_workerThread = null;
				AsyncPQResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion
		public void ThreadFactoryDefault()
		{
			bool result = true;
			Exception ex = null;
			
			try
			{
				// Resets the printer config in memory and writes the defaults to the printer. It
				// then marks the result unchanged, saves it and reloads the user copy, so the
				// defaults show as the new baseline.
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				_printerConfig.FactoryDefault(this._keepConnectionRelatedSettings);
				WriteFactoryDefault(this._keepConnectionRelatedSettings);
				_printerConfig.ResetChangedStatus();
				_printerConfig.Serialize();
				_userConfig.DeSerialize();
				
				onChange();
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		public void ThreadWritePrinter()
		{
			try
			{
				// Any failure goes to the Message event rather than to a result event, so callers
				// of AcceptAndApplyConfiguartionChanges get no completion signal.
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				WritePrinter();
				_printerConfig.Serialize();
				_userConfig.DeSerialize();
				
				onChange();
				
				// The slot stays taken during this pause, so no other operation can start for 2.5
				// seconds after the write.
				Thread.Sleep(2500);
			}
			catch (Exception ex)
			{
				FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
			finally
			{
				_workerThread = null;
			}
		}

		private void ThreadReadPrinter()
		{
			try
			{
				_printerConfig.DeSerialize();
				ReadPrinter();
				
				
				// The values just read are marked unchanged before saving, so they do not appear
				// as pending edits.
				_printerConfig.ResetChangedStatus();
				_printerConfig.Serialize();
				_userConfig.DeSerialize();
				
				onChange();
				
				Thread.Sleep(2500);
			}
			catch (Exception ex)
			{
				FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
			finally
			{
				_workerThread = null;
			}
		}
		
		private void ThreadReadDiffPrinter()
		{
			try
			{
				_printerConfig.DeSerialize();
				ReadPrinter();
				_printerConfig.ResetChangedStatus();
				// Diff receives the paths of device.xml and diff.xml. The HTML is then built from
				// the user config's DiffFileName and written to myDifffile.html in the working
				// directory.
				_printerConfig.Diff(WorkingDirectory + _fileName, WorkingDirectory + _diffFileName);
				HelpMethod help = new HelpMethod();
				string xml = help.CreateHTMLFromXMLFile(_userConfig .WorkingDirectory + _userConfig.DiffFileName);
				help.WriteFile(xml, _userConfig.WorkingDirectory + "\\myDifffile.html");
			}
			
			catch (Exception ex)
			{
				FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
			finally
			{
				_workerThread = null;
			}
		}
		
		public void ThreadDiagnosPrinter()
		{
			try
			{
				// Runs the diagnostics, saves the printer config and reloads the user copy. Errors
				// go to Message.
				_printerConfig.DeSerialize();
				DiagnosPrinter();
				_printerConfig.Serialize();
				_userConfig.DeSerialize();
			}	
			catch (Exception ex)
			{
				FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
			finally
			{
				_workerThread = null;
			}
		}
		public void ThreadExecuteAndForgetPrinter()
		{
			try
			{
				// Sends the stored expression without waiting for a result. Errors, including a
				// missing command object, go to Message.
				_printerConfig.DeSerialize();
				if (_cmd!=null)
				{
					cmd.ExecuteAndForget(_expression, _printerConfig);	
				}
				else
				{
					throw new InvalidOperationException("Can't call Execute for connectionless device.");
				}
			}	
			catch (Exception ex)
			{
				FireOnExceptionMessageEvent(new ExceptionMessageEventArgs(ex.Message, "Error", ex));
			}
			finally
			{
				_workerThread = null;
			}
		}
		#region - WW Methods -

		private void ThreadWWCheckLogin()
		{
			bool result = true;
			Exception ex = null;
		
			try
			{
				// The three login-check workers are identical except for the event that receives
				// the result.
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				VerfiyLoginPrinter();
				_printerConfig.Serialize();
				_userConfig.DeSerialize();
				
				onChange();
			}
			catch (Exception x)
			{
				result = false;
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncWWResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion
		
		private void ThreadFactoryDefaultCheckLogin()
		{
			bool result = true;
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
			catch (Exception x)
			{
				result = false;
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncFactoryDefaultResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#region - FW Methods -
		private void ThreadFWCheckLogin()
		{
			bool result = true;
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
			catch (Exception x)
			{
				result = false;
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncFWResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion

		#region - WW Methods -
		public void ThreadWWApply()
		{
			bool result = true;
			Exception ex = null;
		
			try
			{
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				WritePrinter();

				// After a successful write the user copy is marked unchanged and saved, which
				// clears Status.
				_userConfig.ResetChangedStatus();
				_userConfig.Serialize();
					
				onChange();
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncWWResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion

		#region - PQ Methods -
		public void ThreadPQApply()
		{
			bool result = true;
			Exception ex = null;
		
			try
			{
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				WritePrinter();

				// Same steps as ThreadWWApply. The result goes to ResultEvent for the print
				// quality wizard.
				_userConfig.ResetChangedStatus();
				_userConfig.Serialize();
					
				onChange();
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncPQResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion
		#region - FW Methods -
		public void ThreadFirmwareDownload()
		{
			bool result = true;
			Exception ex = null;
		
			try
			{
				_userConfig.Serialize();
				_printerConfig.DeSerialize();
				FirmwareDownload();
				
				// The user config is saved again after the download so the file reflects the state
				// left by the command object.
				_userConfig.Serialize();
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				// After AbortFirmwareUpdate the slot belongs to the reboot thread. An aborted
				// download therefore neither frees that slot nor raises a second result event.
				if (_workerThread == Thread.CurrentThread)
				{
					_workerThread = null;
					AsyncFWResultEvent(this, new AsyncResultEventArgs(result, ex));
				}
			}
		}
		
		public void ThreadDeviceReboot()
		{
			bool result = true;
			Exception ex = null;
		
			try
			{
				// Errors and success both go to the firmware event, so a reboot after an abort
				// reports like a download would.
				DeviceReboot();
			}
			catch (Exception x)
			{
				result = false;
				
				ex = x;
			}
			finally
			{
				_workerThread = null;
				AsyncFWResultEvent(this, new AsyncResultEventArgs(result, ex));
			}
		}
		#endregion
		private void StartThreadFactoryDefaultCheckLogin()
		{
			// If any worker is running, the request is dropped without notice, and a caller
			// waiting on a result event gets none.
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadFactoryDefaultCheckLogin));
				_workerThread.Name = "FactoryDefault Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadFactoryDefault()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadFactoryDefault));
				_workerThread.Name = "FactoryDefault Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadAcceptAndApplyConfiguartionChanges()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadWritePrinter));
				_workerThread.Name = "Write Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadRefresh()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadReadPrinter));
				_workerThread.Name = "Refresh Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadDiffRefresh()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadReadDiffPrinter));
				_workerThread.Name = "DiffRefresh Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadDiagnostics()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadDiagnosPrinter));
				_workerThread.Name = "Diagnos Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadExecuteAndForget(string expression)
		{
			// The expression is stored before the busy check, so a dropped call still replaces the
			// text a running worker has not yet read.
			_expression=expression;
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadExecuteAndForgetPrinter));
				_workerThread.Name = "ExecuteAndForget Thread.";
				_workerThread.Start();
			}
		}

		private void StartThreadFWCheckLogin()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadFWCheckLogin));
				_workerThread.Name = "Verfiy Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadWWCheckLogin()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadWWCheckLogin));
				_workerThread.Name = "Verfiy Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadWWApply()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadWWApply));
				_workerThread.Name = "Write Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadPQPrint()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadPQPrint));
				_workerThread.Name = "PQPrint Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadPQApply()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadPQApply));
				_workerThread.Name = "PQPrint Thread.";
				_workerThread.Start();
			}
		}

		private void StartThreadFirmwareDownload()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadFirmwareDownload));
				_workerThread.Name = "FirmwareDownload Thread.";
				_workerThread.Start();
			}
		}
		
		private void StartThreadDeviceReboot()
		{
			if (_workerThread == null)
			{
				_workerThread = new Thread (new ThreadStart (ThreadDeviceReboot));
				_workerThread.Name = "DeviceReboot Thread.";
				_workerThread.Start();
			}
		}
		#endregion
		#endregion
		public void Import(string path)
		{
			// Loads settings from path into the user copy. Nothing is saved to device.xml or sent
			// to the printer until apply or accept.
			UserConfig.Import(path);
		}
		public bool CanExport()
		{
			return true;
		}
		
		public bool CanImport(string path)
		{
			// Accepts any path without checking it; Import reports problems only when it runs.
			return true;
		}
		
		public string Export()
		{
			// Export is called twice: here to build the destination name, and again below as the
			// copy source. The config's FileName part is replaced with the printer's Text followed
			// by .xml, and an existing copy is overwritten.
			string responce = UserConfig.Export().Replace(UserConfig.FileName, @"\"+Text+".xml");
			System.IO.File.Copy(UserConfig.Export(), responce, true);
			return responce;
		}
		#endregion
	}
}
