using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Reflection;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{

	/// <summary>
	/// This class implements a parameter collection.
	/// </summary>
	public class ParameterCol
	{

		private bool _changed;        // If there are unsaved parameter changes
		private bool _batchUpdate;    // If we are doing a batch update
		private bool _changedByBatchUpdate; // If a change has occurred during a batch update

		/// <summary>
		/// Initializes a new parameter collection.
		/// </summary>
		public ParameterCol()
		{
			// Set up the change event handler for each parameter.
			Init();
		}


		#region Fields

		// Barcode specific settings parameters.
		private AdminPasswordParameter _adminPassword = new AdminPasswordParameter();	// Admin password
		private SetClockParameter _setClock = new SetClockParameter();		// Set clock

		// General settings Serial 
		// ------------------------------------------------------------
		private BaudrateParameter _baudrate = new BaudrateParameter();		// Baudrate
		private DatabitsParameter _databits = new DatabitsParameter();		// Databits
		private DatabitsPB42Parameter _databitsPB42 = new DatabitsPB42Parameter();		// DatabitsPB42
		private ParityParameter _parity = new ParityParameter();			// Parity
		private ParityPB42Parameter _parityPB42 = new ParityPB42Parameter();			// ParityPB42
		private StopbitsParameter _stopbits = new StopbitsParameter();		// Stopbits
		private HandshakeParameter _Handshake = new HandshakeParameter();		// Handshake
		private HandshakePB42Parameter _HandshakePB42 = new HandshakePB42Parameter();		// HandshakePB42

		
		// General settings Serial 2
		// ------------------------------------------------------------
		private BaudrateParameter _baudrate2 = new BaudrateParameter();		// Baudrate2
		private DatabitsParameter _Databits2 = new DatabitsParameter();		// Databits2
		private ParityParameter _Parity2 = new ParityParameter();			// Parity2
		private StopbitsParameter _Stopbits2 = new StopbitsParameter();		// Stopbits2
		private HandshakeParameter _Handshake2 = new HandshakeParameter();	// Handshake2
		
		
		// General settings Serial 3
		// ------------------------------------------------------------
		private BaudrateParameter _Baudrate3 = new BaudrateParameter();		// Baudrate3
		private DatabitsParameter _Databits3 = new DatabitsParameter();		// Databits3
		private ParityParameter _Parity3 = new ParityParameter();			// Parity3
		private StopbitsParameter _Stopbits3 = new StopbitsParameter();		// Stopbits3
		private HandshakeParameter _Handshake3 = new HandshakeParameter();// Handshake3
		
		
		// General settings Serial 4
		// ------------------------------------------------------------
		private BaudrateParameter _Baudrate4 = new BaudrateParameter();		// Baudrate4
		private DatabitsParameter _Databits4 = new DatabitsParameter();		// Databits4
		private ParityParameter _Parity4 = new ParityParameter();			// Parity4
		private StopbitsParameter _Stopbits4 = new StopbitsParameter();		// Stopbits4
		private HandshakeParameter _Handshake4 = new HandshakeParameter();	// Handshake4
		
		
		// General settings Serial 5
		// ------------------------------------------------------------
		private BaudrateParameter _Baudrate5 = new BaudrateParameter();		// Baudrate5
		private DatabitsParameter _Databits5 = new DatabitsParameter();		// Databits5
		private ParityParameter _Parity5 = new ParityParameter();			// Parity5
		private StopbitsParameter _Stopbits5 = new StopbitsParameter();		// Stopbits5
		private HandshakeParameter _Handshake5 = new HandshakeParameter();// Handshake5


		// General settings Ethernet
		// ------------------------------------------------------------
		private NewlineNetParameter _NewlineNet = new NewlineNetParameter();	// New line net

		private IpSelectionParameter _IpSelection = new IpSelectionParameter();// IpSelection
		private IpAddressParameter _IpAddress = new IpAddressParameter();		// Ip address
		private NetmaskParameter _Netmask = new NetmaskParameter();			// Netmask
		private DefaultRouterParameter _DefaultRouter = new DefaultRouterParameter();// Default router
		private NameServerParameter _NameServer = new NameServerParameter();		// Primary name server
		private MacAddressHexParameter _MacAddressHex = new MacAddressHexParameter();	// Mac address

		
		// General settings SNMP
		// ------------------------------------------------------------
		private TrapAddressParameter _TrapAddress1 = new TrapAddressParameter();		// Trap address1
		private TrapEnableParameter _TrapEnable1 = new TrapEnableParameter();		// Trap enable1
		private TrapNameParameter _TrapName1 = new TrapNameParameter();			// Trap name1
		private TrapPortParameter _TrapPort1 = new TrapPortParameter();			// Trap port1
		private TrapCommunityParameter _TrapCommunity1 = new TrapCommunityParameter();	// Trap community1

		private TrapAddressParameter _TrapAddress2 = new TrapAddressParameter();		// Trap address2
		private TrapEnableParameter _TrapEnable2 = new TrapEnableParameter();		// Trap enable2
		private TrapNameParameter _TrapName2 = new TrapNameParameter();			// Trap name2
		private TrapPortParameter _TrapPort2 = new TrapPortParameter();			// Trap port2
		private TrapCommunityParameter _TrapCommunity2 = new TrapCommunityParameter();	// Trap community2

		private TrapAddressParameter _TrapAddress3 = new TrapAddressParameter();		// Trap address3
		private TrapEnableParameter _TrapEnable3 = new TrapEnableParameter();		// Trap enable3
		private TrapNameParameter _TrapName3 = new TrapNameParameter();			// Trap name3
		private TrapPortParameter _TrapPort3 = new TrapPortParameter();			// Trap port3
		private TrapCommunityParameter _TrapCommunity3 = new TrapCommunityParameter();	// Trap community3	

		private TrapAddressParameter _TrapAddress4 = new TrapAddressParameter();		// Trap address4
		private TrapEnableParameter _TrapEnable4 = new TrapEnableParameter();		// Trap enable4
		private TrapNameParameter _TrapName4 = new TrapNameParameter();			// Trap name4
		private TrapPortParameter _TrapPort4 = new TrapPortParameter();			// Trap port4
		private TrapCommunityParameter _TrapCommunity4 = new TrapCommunityParameter();	// Trap community4	

		private IonClientEnableParameter _IonClientEnable = new IonClientEnableParameter();// Enable client.

		private AlertMailFromAddressParameter _AlertMailFromAddress = new AlertMailFromAddressParameter();// Alert mail from address.
		private AlertMailToAddressParameter _AlertMailToAddress = new AlertMailToAddressParameter();// Alert mail to address.
		private AlertNotificationMethodParameter _AlertNotificationMethod = new AlertNotificationMethodParameter();// Alert notification method.
		private AlertHeadLiftedParameter _AlertHeadLifted = new AlertHeadLiftedParameter();// Alert head lifted.
		private AlertLabelNotTakenParameter _AlertLabelNotTaken = new AlertLabelNotTakenParameter();// 	Alert label not taken.
		private AlertCutterErrorParameter _AlertCutterError = new AlertCutterErrorParameter();// Alert cutter error.
		private AlertOutOfRibbonParameter _AlertOutOfRibbon = new AlertOutOfRibbonParameter();// Alert out of ribbon.
		private AlertOutOfPaperParameter _AlertOutOfPaper = new AlertOutOfPaperParameter();	// Alert out of paper.
		private AlertRibbonLowParameter _AlertRibbonLow = new AlertRibbonLowParameter();	// Alert ribbon low.
		private AlertPauseModeParameter _AlertPauseMode = new AlertPauseModeParameter();	// Alert pause/service mode.
		private AlertSetupModeParameter _AlertSetupMode = new AlertSetupModeParameter();	// Alert setup mode.
		private AlertErrorConditionParameter _AlertErrorCondition = new AlertErrorConditionParameter();// Alert error condition.
		private AlertApplicationBreakParameter _AlertApplicationBreak = new AlertApplicationBreakParameter();// Alert application break.
		private AlertPrintJobCompleteParameter _AlertPrintJobComplete = new AlertPrintJobCompleteParameter();// Alert print job complete.

		private AlertOdometerCount1Parameter _AlertOdometerCount1 = new AlertOdometerCount1Parameter();// Alert odometer count 1.


		private AvalancheAgentModeParameter _AvalancheAgentMode = new AvalancheAgentModeParameter();// Avalanche agent mode.
		private AvalancheAgentAddressParameter _AvalancheAgentAddress = new AvalancheAgentAddressParameter();// Avalanche agent address.
		private AvalancheAgentPasswordParameter _AvalancheAgentPassword = new AvalancheAgentPasswordParameter();// Avalanche agent password.
		private AvalancheAgentPortParameter _AvalancheAgentPort = new AvalancheAgentPortParameter();// Avalanche port.
		private AvalancheAgentUserParameter _AvalancheAgentUser = new AvalancheAgentUserParameter();// Avalanche user.


		private DdnsAliasParameter _DdnsAlias = new DdnsAliasParameter();// Dynamic DNS alias.
		private DdnsTsigkeyParameter _DdnsTsigkey = new DdnsTsigkeyParameter();// Dynamic DNS tsigkey.
		private DdnsTsigkeynameParameter _DdnsTsigkeyname = new DdnsTsigkeynameParameter();// Dynamic DNS tsigkeyname.
		private DdnsModeParameter _DdnsMode = new DdnsModeParameter();// Dynamic DNS mode.
		private DdnsRegisteredParameter _DdnsRegistered = new DdnsRegisteredParameter();// Dynamic DNS registered.
		private DdnsZoneParameter _DdnsZone = new DdnsZoneParameter();// Dynamic DNS use zone.

		private FamilyParameter _Family = new FamilyParameter();// Family for printers supporting Sub families.

		private NetStatusParameter _NetStatus = new NetStatusParameter();// Net status
		private PrimaryWinsParameter _PrimaryWins = new PrimaryWinsParameter();// PrimaryWins	
		private PrinterNameParameter _PrinterName = new PrinterNameParameter();// Printer Name	
		private SecondaryWinsParameter _SecondaryWins = new SecondaryWinsParameter();// SecondaryWins
		private SmtpAddressParameter _SmtpAddress = new SmtpAddressParameter();// Smtp Address
		private SmtpFromDhcpParameter _SmtpFromDhcp = new SmtpFromDhcpParameter();// Smtp From Dhcp
		private SmtpPortParameter _SmtpPort = new SmtpPortParameter();// Smtp Port
		private SnmpAutFailureTrapParameter _SnmpAutFailureTrap = new SnmpAutFailureTrapParameter();// Snmp Aut Failure Trap
		private SnmpSystemNameParameter _SnmpSystemName = new SnmpSystemNameParameter();// Snmp System name
		private SnmpReadCommunityParameter _SnmpReadCommunity = new SnmpReadCommunityParameter();// Snmp ReadCommunity
		private SnmpWriteCommunityParameter _SnmpWriteCommunity = new SnmpWriteCommunityParameter();// Snmp WriteCommunity
		private SystemContactParameter _SystemContact = new SystemContactParameter();// SystemContact
		private SystemLocationParameter _SystemLocation = new SystemLocationParameter();// System Location
		private TcpPortParameter _TcpPort = new TcpPortParameter();// TcpPort
		private TimeServerParameter _TimeServer = new TimeServerParameter();// Time server


		// General settings WLAN
		// ------------------------------------------------------------
		private SsidParameter _Ssid = new SsidParameter();	// Ssid
		private WepParameter _Wep1 = new WepParameter();		// Wep1
		private WepParameter _Wep2 = new WepParameter();		// Wep2
		private WepParameter _Wep3 = new WepParameter();		// Wep3
		private WepParameter _Wep4 = new WepParameter();		// Wep4
		private WepActiveKeyParameter _WepActiveKey = new WepActiveKeyParameter();// WepActiveKey
		private WlanActiveParameter _WlanActive = new WlanActiveParameter(); // WlanActive
		private ChannelParameter _Channel = new ChannelParameter();	// Channel
		private ApMacAddressParameter _ApMacAddress = new ApMacAddressParameter();	// ApMacAddress
		private SignalStrengthParameter _SignalStrength = new SignalStrengthParameter();	// SignalStrength
		private SpeedParameter _Speed = new SpeedParameter();	// Speed
		private RegionParameter _region = new RegionParameter();	// Region
		private RegionUnlockCodeParameter _RegionUnlockCode = new RegionUnlockCodeParameter();	// RegionUnlockCode

		// General settings WPA 
		// ------------------------------------------------------------
		private WpaPresharedKeyParameter _wpaPresharedKey = new WpaPresharedKeyParameter();// WPApresharedKey
		private WpaEnableParameter _wpaEnable = new WpaEnableParameter();	// WPA enable
		private Wpa2EnableParameter _wpa2Enable = new Wpa2EnableParameter();	// WPA2 enable
		private EapTypeParameter _EapType = new EapTypeParameter();	// EAPType
		private OuterNameParameter _outerName = new OuterNameParameter();	// Outer Name
		private EapUserParameter _EapUser = new EapUserParameter();	// EAPUser
		private EapPasswordParameter _EapPassword = new EapPasswordParameter();	// EAPPassword
		private CertificateActionParameter _certificateAction = new CertificateActionParameter();	// CertificateAction
		private PACActionParameter _pacAction = new PACActionParameter();// PACAction
		private PACPasswordParameter _PACPassword = new PACPasswordParameter();		// PACPassword
		private PACPathParameter _PACPath = new PACPathParameter();// PACPath
		private CertificateNameParameter _CertificateName = new CertificateNameParameter();		// CertificateName
		private PACNameParameter _PACName = new PACNameParameter();		// PACName
		private CertificatePathParameter _certificatePath = new CertificatePathParameter();// CertificatePath
		private CertificatePasswordParameter _certificatePassword = new CertificatePasswordParameter();		// CertificatePassword
		private CertValidationParameter _CertValidation = new CertValidationParameter();		// _CertValidation
		private PACValidationParameter _PACValidation = new PACValidationParameter();		// _PACValidation
		private ClientCertificateActionParameter _clientCertificateAction = new ClientCertificateActionParameter();// ClientCertificateAction
		private ClientCertificateNameParameter _clientCertificateName = new ClientCertificateNameParameter();// ClientCertificateName
		private ClientCertificatePathParameter _clientCertificatePath = new ClientCertificatePathParameter();// ClientCertificatePath
		private ClientCertificatePasswordParameter _clientCertificatePassword = new ClientCertificatePasswordParameter();// ClientCertificatePassword
		private ClientKeyActionParameter _clientKeyAction = new ClientKeyActionParameter();// ClientKeyAction
		private ClientKeyNameParameter _clientKeyName = new ClientKeyNameParameter();// ClientKeyName
		private ClientKeyPathParameter _clientKeyPath = new ClientKeyPathParameter();// ClientKeyPath
		private ClientKeyPasswordParameter _clientKeyPassword = new ClientKeyPasswordParameter();// ClientKeyPassword
		private InnerAuthenticationParameter _InnerAuthentication = new InnerAuthenticationParameter();// InnerAuthentication
		private ServerCommonNameParameter _ServerCommonName1 = new ServerCommonNameParameter();// ServerCommonName1
		private ServerCommonNameParameter _ServerCommonName2 = new ServerCommonNameParameter();// ServerCommonName2
		private AuthenticationStateParameter _authenticationState = new AuthenticationStateParameter();		// Not editable.
		private A8021xActiveParameter _A8021xActive = new A8021xActiveParameter();

		// General settings RFID
		// ------------------------------------------------------------
		private RfidEnableParameter _rfidEnable = new RfidEnableParameter();	// RFID enable
		private RfidRetriesParameter _rfidRetries = new RfidRetriesParameter();	// RFID retries
		private RfidTagAdjustParameter _rfidTagAdjust = new RfidTagAdjustParameter();// RFID tag adjust
		private RfidVoidTextParameter _rfidVoidText = new RfidVoidTextParameter();	// RFID void text

		// General settings various
		// ------------------------------------------------------------
		private SetupKeyParameter _setupKey = new SetupKeyParameter();// Setup key
		private HpJetAdminParameter _hpJetAdmin = new HpJetAdminParameter();	//HP JetAdmin
		private LastTcomTimeParameter _lastTcomTime = new LastTcomTimeParameter();//Last Tcom Time

		// Media and printing settings
		// ------------------------------------------------------------
		private RoamingParameter _roaming = new RoamingParameter();// Roaming
		private RoamingWithoutRoamingOffParameter _roamingWithoutRoamingOff = new RoamingWithoutRoamingOffParameter();// Roaming
		private AuthenticationParameter _authentication = new AuthenticationParameter();// Authentication
		private AuthenticationWithoutAutoParameter _authenticationWithoutAuto = new AuthenticationWithoutAutoParameter();// Authentication
		private EmulationParameter _emulation = new EmulationParameter();// Emulation
		private EmulationAdjustBaseParameter _emulationAdjustBase = new EmulationAdjustBaseParameter();	// Emulation adjust base
		private EmulationAdjustStopParameter _emulationAdjustStop = new EmulationAdjustStopParameter();	// Emulation adjust stop
		private ComInterfaceParameter _comInterface = new ComInterfaceParameter();	// Com interface
		private UsbKeyboardParameter _usbKeyboard = new UsbKeyboardParameter();	// USB keyboard
		private BTAuthenticateParameter _btAuthenticate = new BTAuthenticateParameter();// Bluetooth authentication
		private BTConnectParameter _btConnect = new BTConnectParameter();	// Bluetooth connection setting
		private BTDiscoverParameter _btDiscover = new BTDiscoverParameter();	// Bluetooth Discoverable
		private BTPassKeyParameter _btPassKey = new BTPassKeyParameter();	// Bluetooth pass key
		private BTEncryptParameter _btEncrypt = new BTEncryptParameter();	// Bluetooth Encryption
		private BTReserveParameter _btReserve = new BTReserveParameter();

		// Information parameters
		// ------------------------------------------------------------
		// Printer execution registers
		// -----------------------------------------------
		private DisplayContrastParameter _displayContrast = new DisplayContrastParameter();	// Display contrast
		private DisplayOrientationParameter _displayOrientation = new DisplayOrientationParameter();	// Display orientation
		private SleepTimerParameter _sleepTimer = new SleepTimerParameter();	// Sleep timer
		private StandbyTimerParameter _standbyTimer = new StandbyTimerParameter();	// Standby timer
		private LowPowerParameter _lowPower = new LowPowerParameter();	// Low power mode
		private BTDeviceAddressParameter _btDeviceAddress = new BTDeviceAddressParameter();	// Bluetooth device address
		private BTDeviceNameParameter _btDeviceName = new BTDeviceNameParameter();	// Bluetooth device name

		// Settings
		// -----------------------------------------------
		private BatteryVoltageParameter _batteryVoltage = new BatteryVoltageParameter();	// Battery Voltage
		private BatteryStatusParameter _batteryStatus = new BatteryStatusParameter();	// Battery Status
		private BatteryChargingStatusParameter _batteryChargingStatus = new BatteryChargingStatusParameter();// Battery Charging Status
		private Battery1VoltageParameter _battery1Voltage = new Battery1VoltageParameter();// Battery1 Voltage
		private Battery1StatusParameter _battery1Status = new Battery1StatusParameter();	// Battery1 Status
		private Battery1ChargingStatusParameter _battery1ChargingStatus = new Battery1ChargingStatusParameter();// Battery1 Charging Status	
		private Battery2VoltageParameter _battery2Voltage = new Battery2VoltageParameter();// Battery2 Voltage
		private Battery2StatusParameter _battery2Status = new Battery2StatusParameter();	// Battery2 Status
		private Battery2ChargingStatusParameter _battery2ChargingStatus = new Battery2ChargingStatusParameter();// Battery2 Charging Status	

		private AlertDoorOpenParameter _alertDoorOpen = new AlertDoorOpenParameter();	// Alert door open
		private PowerModeParameter _powerMode = new PowerModeParameter();	// Power mode

		// Specific printer behavior and transfers between printers.
		// ------------------------------------------------------------
		private AdHocParameter _adhoc = new AdHocParameter();	// Ad-hoc

		// WEP Parameters
		// ------------------------------------------------------------
		private WepOnOffParameter _wepOnOff = new WepOnOffParameter(); // WepOnOff

		// WSD Parameters
		// ------------------------------------------------------------
		// Flash Handling
		// ----------------------------------------
		private DownloadFlashParameter _downloadFlash = new DownloadFlashParameter();	// Download flash max size
		private DownloadFlashFreeParameter _downloadFlashFree = new DownloadFlashFreeParameter();	// Free space on flash

		// PB42 Parameters
		// ------------------------------------------------------------
		private DarkAdjustParameter _darkAdjust = new DarkAdjustParameter();	// Dark Adjustment
		private HardwareVersionParameter _hardwareVersion = new HardwareVersionParameter();	// Hardware Version
		private PrintHeadTempParameter _printHeadTemp = new PrintHeadTempParameter();	// PrintHeadTemp
		private PrintModeParameter _printMode = new PrintModeParameter();	// PrintMode
		private LanguagesParameter _languages = new LanguagesParameter();	// Languages

		// Test Parameters.
		// ------------------------------------------------------------
		private BandParameter _band = new BandParameter();	// WLan version/band.
		private ModeParameter _mode = new ModeParameter();	// Wlan mode

		// Test Parameters.
		// ------------------------------------------------------------
		private WpaWpa2MixedParameter _wpaWpa2Mixed = new WpaWpa2MixedParameter();	// WPA/WPA2 mixed

		#endregion

		#region Methods

		/// <summary>
		/// Initializes the parameter collection.
		/// </summary>
		public void Init()
		{
			// Set up the change event handler for each parameter.
			foreach(PropertyInfo propertyInfo in GetProperties())
			{
				if(propertyInfo.GetValue(this,null) is IParameter)
				{
					IParameter param = (IParameter)propertyInfo.GetValue(this,null);
					param.Change += new ParameterEventHandler(this.param_Change);
				}
			}
		}
	
		/// <summary>
		/// Begins a batch update.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// Ends a batch update.
		/// </summary>
		public void EndBatchUpdate()
		{
			bool bBatchUpdate = _batchUpdate;
			_batchUpdate = false;
			if(bBatchUpdate && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// This event is fired when the parameter collection changes.
		/// </summary>

		// Using private Event / internal protected OnEvent methods is required due to using
		// multi threading to prevent errors generated due to cross threading.
		private ChangeEventHandler Event;
		
		public event ChangeEventHandler Change
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
			{
				Event += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
			{
				Event -= value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Retrieves an array containing all parameters.
		/// </summary>
		/// <returns></returns>
		public IParameter[] GetParameters()
		{
			ArrayList parameters = new ArrayList();

			foreach(PropertyInfo propertyInfo in GetProperties())
			{
				if(propertyInfo.GetValue(this,null) is IParameter)
				{
					parameters.Add(propertyInfo.GetValue(this,null));
				}
			}
			return (IParameter[])parameters.ToArray(typeof(IParameter));
		}

		/// <summary>
		/// Retrieves an array containing all defined property info.
		/// </summary>
		/// <returns></returns>
		public PropertyInfo[] GetProperties()
		{
			ArrayList propInfo = new ArrayList(GetType().GetProperties());
			for(int i=propInfo.Count-1; i>=0; i--)
			{
				if(!(((PropertyInfo)propInfo[i]).GetValue(this,null) is IParameter))
				{
					propInfo.RemoveAt(i);
				}
			}

			return (PropertyInfo[])propInfo.ToArray(typeof(PropertyInfo));
		}

		#endregion


		#region Properties

		/// <summary>
		/// This property returns true if changes have occurred since the last 
		/// ResetChangedStatus was called, otherwise false.
		/// </summary>
		public bool Changed { get { return _changed; }	}

		/// <summary>
		/// Resets the changed status of all child parameters, and sets Changed to false.
		/// </summary>
		public void ResetChangedStatus()
		{
			foreach(IParameter param in this.GetParameters())
			{
				param.ResetChangedStatus();
			}
			_changed = false;
		}

		#endregion

		#region Data handling

		/// <summary>
		/// Handles the change event from a parameter.
		/// </summary>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			_changed = true;
			if(!_batchUpdate)
				OnChange(sender, new ChangeEventArgs(e.Parameter));
			else
				_changedByBatchUpdate = true;
		}

		/// <summary>
		/// This function is responsible for firing the Change event.
		/// </summary>
		protected void OnChange(object sender, ChangeEventArgs e)
		{
			ChangeEventHandler handler = Event;
			if (handler != null)
			{
				handler(sender,e);
			}
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representing the object.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			IParameter param = null;

			foreach(PropertyInfo propertyInfo in GetProperties())
			{
				param = (IParameter)propertyInfo.GetValue(this,null);
				if(param.Active)
				{
					sb.Append(String.Format("{0} = {1}\n", propertyInfo.Name, param.ToString()));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns a string representation of the object also showing inactive parameters.
		/// </summary>
		/// <returns>A string representing the object.</returns>
		public string ToStringAll()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			IParameter param = null;

			foreach(PropertyInfo propertyInfo in GetProperties())
			{
				param = (IParameter)propertyInfo.GetValue(this,null);
				sb.Append(String.Format("{0} = {1} ({2})\n", propertyInfo.Name, param.ToString(), param.Active.ToString()));
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Compares the current instance and another instance of the ParameterCol class. 
		/// </summary>
		/// <param name="obj">ParameterCol</param>
		/// <returns>True if the objects is equal, false otherwise</returns>
		public bool CompareEquals(Object obj)
		{
			return CompareEquals(obj, true);
		}

		/// <summary>
		/// Compares the current instance and another instance of the ParameterCol class. 
		/// </summary>
		/// <param name="obj">ParameterCol</param>
		/// <param name="excludeProtectedFields">Excluds protected fields in the compare</param>
		/// <returns>True if the objects is equal, false otherwise</returns>
		public bool CompareEquals(Object obj, bool excludeProtectedFields)
		{
			bool bEquals = false;

			if(obj.GetType()==this.GetType())
			{
				IParameter param1, param2;

				foreach(PropertyInfo propertyInfo in GetProperties())
				{
					param1 = (IParameter)propertyInfo.GetValue(this,null);
					param2 = (IParameter)propertyInfo.GetValue(obj,null);

					if(!(param1 is SignalStrengthParameter))
					{
						if(param1.ToString().CompareTo(param2.ToString())==0) bEquals = true;
						else
						{
							if(excludeProtectedFields==false) 
							{
								bEquals = false;
								break;
							}
							else if(param1.Protected == false) 
							{
								bEquals = false;
								break;
							}
						}
					}
				}
			}

			return bEquals;
		}

		/// <summary>
		/// Copies the data from the input ParameterCol object to this ParameterCol object.
		/// </summary>
		/// <param name="parameters"></param>
		public void CopyData(ParameterCol parameters)
		{
			CopyData(parameters,true);
		}

		/// <summary>
		/// Copies the data from the input ParameterCol object to this ParameterCol object.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="excludeProtectedFields"></param>
		public void CopyData(ParameterCol parameters, bool excludeProtectedFields)
		{
			IParameter param1 = null;
			IParameter param2 = null;
			
			try
			{
				BeginBatchUpdate();
				foreach(PropertyInfo propertyInfo in GetProperties())
				{
					param1 = (IParameter)propertyInfo.GetValue(this,null);
					param2 = (IParameter)propertyInfo.GetValue(parameters,null);

					if(!excludeProtectedFields)
						param1.FromString(param2.ToString());
					else if(!param1.Protected)
						param1.FromString(param2.ToString());
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(String.Format("Failed to copy parameter value. Parameter: {0} = {1}\n{2}", param1.GetType().Name, param2.ToString(), ex));
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Returns an XML document containing all values from the Parameters tree,
		/// with protected parameters encrypted.
		/// </summary>
		public string GetXML()
		{	
			var stringWriter = new StringWriter();
			var xmlWriter = new XmlTextWriter(stringWriter);

			try
			{
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.WriteStartDocument();
				ParameterCol parameters = this;
			
				xmlWriter.WriteStartElement("Parameters");
				
				foreach(PropertyInfo propInfo in parameters.GetProperties())
				{
					IParameter param = (IParameter)propInfo.GetValue(parameters,null);
					xmlWriter.WriteStartElement("Parameter");
					xmlWriter.WriteAttributeString("Name",propInfo.Name);
					xmlWriter.WriteAttributeString("Changed",XmlConvert.ToString(param.Changed));
					if(param.Protected && param.ToString().Length>0)
					{
						// Encrypt protected parameters
						xmlWriter.WriteString(Quabedor.Fingerprint.Core.Crypto.Encrypt(param.ToString(),"SECRET_KEY_PLACEHOLDER"));
					}
					else
					{
						// If parameter is not protected.
						xmlWriter.WriteString(param.ToString());
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch(Exception)
			{}
			finally
			{
				stringWriter.Close();
			}

			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}

		/// <summary>
		/// Sets the values of the paremeters included in the xml document.
		/// </summary>
		/// <param name="xml"></param>
		public void LoadXml(string xml)
		{
			LoadXml(xml, true);
		}

		/// <summary>
		/// Sets the values of the paremeters included in the xml document.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="objectRestore"></param>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				this.BeginBatchUpdate();
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				XmlNode parametersNode = doc.SelectSingleNode("//Parameters");
				if(parametersNode!=null)
				{
					// Get all defined parameters.
					Hashtable htParams = this.GetParameterHashtable();

					// Iterate the nodes of the Parameters section.
					parametersNode = parametersNode.FirstChild;
					while(parametersNode!=null)
					{
						if(parametersNode.Name=="Parameter")
						{
							try
							{
								string name = parametersNode.Attributes.GetNamedItem("Name").Value;
								bool changed = XmlConvert.ToBoolean(parametersNode.Attributes.GetNamedItem("Changed").Value);
								string strValue=null;
								if(parametersNode.FirstChild!=null) strValue = parametersNode.FirstChild.Value;

								IParameter param = (IParameter)htParams[name];
								if(param!=null)
								{
									// Decrypt data for the protected parameters
									if(param.Protected && strValue!=null)
										strValue = Quabedor.Fingerprint.Core.Crypto.Decrypt(strValue, "SECRET_KEY_PLACEHOLDER");

									if(param.IsValid(strValue))
									{
										param.FromString(strValue);
										if(objectRestore && !changed) param.ResetChangedStatus();
									}
								}
							}
							catch(Exception)
							{}
						}
						parametersNode = parametersNode.NextSibling;
					}
				}
			}
			catch(Exception)
			{ throw; }
			finally
			{
				this.EndBatchUpdate();
			}

		}

		public void ImportXml(string xml, bool objectRestore, string importIPOption)
		{
			try
			{
				string ipSelection = "";
				string ipv6Selection = "";
				this.BeginBatchUpdate();
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				XmlNode parametersNode = doc.SelectSingleNode("//Parameters");
				if(parametersNode!=null)
				{
					// Get all defined parameters.
					Hashtable htParams = this.GetParameterHashtable();

					// Iterate the nodes of the Parameters section.
					parametersNode = parametersNode.FirstChild;
					while(parametersNode!=null)
					{
						if(parametersNode.Name=="Parameter")
						{
							try
							{
								string name = parametersNode.Attributes.GetNamedItem("Name").Value;
								bool changed = XmlConvert.ToBoolean(parametersNode.Attributes.GetNamedItem("Changed").Value);
								string strValue=null;
								if(parametersNode.FirstChild!=null) strValue = parametersNode.FirstChild.Value;

								if (name.ToUpper()=="IPSELECTION")
							        ipSelection = strValue;
							    if (name.ToUpper() == "IPV6SELECTION")
							        ipv6Selection = strValue;

							    if (name == "PrinterName" ||
									name == "SetClock" ||
									name == "MacAddressHex" ||
									((name == "IpAddress" || 
									  name == "Netmask" ||
									  name == "DefaultRouter") && (importIPOption == "NotImport" || ipSelection != "0")) ||
									(name == "Ipv6Address" && (importIPOption == "NotImport" || ipv6Selection != "0")) ||
							        name == "SnmpSystemName" ||
									name == "WlanActive" ||
									name == "ApMacAddress" ||
									name == "SignalStrength" ||
									name == "Speed" ||
									name == "Region2" ||
									name == "Region" ||
									name == "RegionUnlockCode" ||
									name == "AuthenticationState" || 
									name == "LastTcomTime" ||
									name == "A8021xActive" ||
									name == "BTDeviceAddress" ||
									name == "BatteryVoltage" ||
									name == "BatteryStatus" ||
									name == "BatteryChargingStatus" ||
									name == "Battery1Voltage" ||
									name == "Battery1Status" ||
									name == "Battery1ChargingStatus" ||
									name == "Battery2Voltage" ||
									name == "Battery2Status" ||
									name == "Battery2ChargingStatus" ||
									name == "BTDeviceName" ||
									name == "Languages" || 
									name == "HardwareVersion" ||
									name == "DownloadFlash" || 
									name == "DownloadFlashFree" || 
									name == "CertificateAction" || 
									name == "CertificateName" || 
									name == "PACAction" || 
									name == "PACName" ||
									name == "ClientCertificateName" || 
									name == "ClientCertificateAction" || 
									name == "ClientKeyName" || 
									name == "ClientKeyAction" || 
									name == "PrintHeadTemp" ||
									name == "PrintMode")
							    {
							    }
							    else
								{
									IParameter param = (IParameter)htParams[name];
									if(param!=null)
									{
										// Decrypt data for the protected parameters
										if(param.Protected && strValue!=null)
											strValue = Quabedor.Fingerprint.Core.Crypto.Decrypt(strValue, "SECRET_KEY_PLACEHOLDER");

										if(param.IsValid(strValue))
										{
											param.FromString(strValue);
											if(objectRestore && !changed) param.ResetChangedStatus();
										}
									}
								}
							}
							catch(Exception)
							{}
						}
						parametersNode = parametersNode.NextSibling;
					}
				}
			}
			catch(Exception)
			{ throw; }
			finally
			{
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Returns all defined parameters in a parameterhashtable
		/// </summary>
		private Hashtable GetParameterHashtable()
		{
			Hashtable hashtable = new Hashtable();
				
			foreach(PropertyInfo propInfo in this.GetProperties())
			{
				hashtable.Add(propInfo.Name, propInfo.GetValue(this,null));
			}

			return hashtable;
		}

		/// <summary>
		/// Gets a specific parameter by name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		internal IParameter GetParameterByName(string name)
		{
			Hashtable hashtable = this.GetParameterHashtable();
			return (IParameter)hashtable[name];
		}

		#endregion

		#region Barcode specific settings parameters

		/// <summary>
		/// Gets the admin password parameter.
		/// </summary>
		public AdminPasswordParameter AdminPassword { get { return _adminPassword; } }

		/// <summary>
		/// Gets the date and time parameter.
		/// </summary>
		public SetClockParameter SetClock { get { return _setClock; } }
		
		#endregion

		#region General settings Serial 
 
		/// <summary>
		/// Gets the baud rate parameter.
		/// </summary>
		public BaudrateParameter Baudrate { get { return _baudrate; } }
		
		/// <summary>
		/// Gets the databits parameter.
		/// </summary>
		public DatabitsParameter Databits { get { return _databits; } }

		/// <summary>
		/// Gets the databits parameter for the PB42.
		/// </summary>
		public DatabitsPB42Parameter DatabitsPB42 { get { return _databitsPB42; } }

		/// <summary>
		/// Gets the parity parameter.
		/// </summary>
		public ParityParameter Parity { get { return _parity; } }

		/// <summary>
		/// Gets the parity parameter for the PB42.
		/// </summary>

		public ParityPB42Parameter ParityPB42 { get { return _parityPB42; } }

		/// <summary>
		/// Gets the stop bits parameter.
		/// </summary>
		public StopbitsParameter Stopbits { get { return _stopbits; } }

		/// <summary>
		/// Gets the handshake parameter.
		/// </summary>
		public HandshakeParameter Handshake { get { return _Handshake; } }

		/// <summary>
		/// Gets the handshake parameter for the PB42.
		/// </summary>
		public HandshakePB42Parameter HandshakePB42 { get { return _HandshakePB42; } }

		#endregion

		#region General settings Serial 2
		
		/// <summary>
		/// Gets the baud rate parameter.
		/// </summary>
		public BaudrateParameter Baudrate2 { get { return _baudrate2; } }
		
		/// <summary>
		/// Gets the databits parameter.
		/// </summary>
		public DatabitsParameter Databits2 { get { return _Databits2; } }
		
		/// <summary>
		/// Gets the parity parameter.
		/// </summary>
		public ParityParameter Parity2 { get { return _Parity2; } }
		
		/// <summary>
		/// Gets the stopbits parameter.
		/// </summary>
		public StopbitsParameter Stopbits2 { get { return _Stopbits2; } }
		
		/// <summary>
		/// Gets the handshake parameter.
		/// </summary>
		public HandshakeParameter Handshake2 { get { return _Handshake2; } }
		
		#endregion

		#region General settings Serial 3
		
		/// <summary>
		/// Gets the baud rate parameter.
		/// </summary>
		public BaudrateParameter Baudrate3 { get { return _Baudrate3; } }
		
		/// <summary>
		/// Gets the databits parameter.
		/// </summary>
		public DatabitsParameter Databits3 { get { return _Databits3; } }
		
		/// <summary>
		/// Gets the parity parameter.
		/// </summary>
		public ParityParameter Parity3 { get { return _Parity3; } }
		
		/// <summary>
		/// Gets the stopbits parameter.
		/// </summary>
		public StopbitsParameter Stopbits3 { get { return _Stopbits3; } }
		
		/// <summary>
		/// Gets the handshake parameter.
		/// </summary>
		public HandshakeParameter Handshake3 { get { return _Handshake3; } }

		#endregion

		#region General settings Serial 4
		
		/// <summary>
		/// Gets the baud rate parameter.
		/// </summary>
		public BaudrateParameter Baudrate4 { get { return _Baudrate4; } }
		
		/// <summary>
		/// Gets the databits parameter.
		/// </summary>
		public DatabitsParameter Databits4 { get { return _Databits4; } }
		
		/// <summary>
		/// Gets the parity parameter.
		/// </summary>
		public ParityParameter Parity4 { get { return _Parity4; } }
		
		/// <summary>
		/// Gets the stopbits parameter.
		/// </summary>
		public StopbitsParameter Stopbits4 { get { return _Stopbits4; } }
		
		/// <summary>
		/// Gets the handshake parameter.
		/// </summary>
		public HandshakeParameter Handshake4 { get { return _Handshake4; } }

		#endregion

		#region General settings Serial 5
		
		/// <summary>
		/// Gets the baud rate parameter.
		/// </summary>
		public BaudrateParameter Baudrate5 { get { return _Baudrate5; } }
		
		/// <summary>
		/// Gets the databits parameter.
		/// </summary>
		public DatabitsParameter Databits5 { get { return _Databits5; } }
		
		/// <summary>
		/// Gets the parity parameter.
		/// </summary>
		public ParityParameter Parity5 { get { return _Parity5; } }
		
		/// <summary>
		/// Gets the stopbits parameter.
		/// </summary>
		public StopbitsParameter Stopbits5 { get { return _Stopbits5; } }
		
		/// <summary>
		/// Gets the handshake parameter.
		/// </summary>
		public HandshakeParameter Handshake5 { get { return _Handshake5; } }

		#endregion
		
		#region General settings Ethernet

		/// <summary>
		/// Gets the new line net parameter.
		/// </summary>
		public NewlineNetParameter NewlineNet { get { return _NewlineNet; } }

		/// <summary>
		/// Gets the Ip mode parameter.
		/// </summary>
		public IpSelectionParameter IpSelection { get { return _IpSelection; } }

		/// <summary>
		/// Gets the IP address parameter.
		/// </summary>
		public IpAddressParameter IpAddress { get { return _IpAddress; } }
		
		/// <summary>
		/// Gets the netmask parameter.
		/// </summary>
		public NetmaskParameter Netmask { get { return _Netmask; } }
		
		/// <summary>
		/// Gets the default router parameter.
		/// </summary>
		public DefaultRouterParameter DefaultRouter { get { return _DefaultRouter; } }
		
		/// <summary>
		/// Gets the nameserver parameter.
		/// </summary>
		public NameServerParameter NameServer { get { return _NameServer; } }
		
		/// <summary>
		/// Gets the mac address parameter.
		/// </summary>
		public MacAddressHexParameter MacAddressHex { get { return _MacAddressHex; } }

		#endregion

		#region General settings SNMP

		/// <summary>
		/// Gets the trap address parameter. The next four blocks are The same 
		/// parameters for trap address 2-4.
		/// </summary>
		public TrapAddressParameter TrapAddress1 { get { return _TrapAddress1; } }
		
		/// <summary>
		/// Gets the trap address enable parameter.
		/// </summary>
		public TrapEnableParameter TrapEnable1 { get { return _TrapEnable1; } }
		
		/// <summary>
		/// Gets the trap address name parameter.
		/// </summary>
		public TrapNameParameter TrapName1 { get { return _TrapName1; } }
		
		/// <summary>
		/// Gets the trap address port parameter.
		/// </summary>
		public TrapPortParameter TrapPort1 { get { return _TrapPort1; } }

		/// <summary>
		/// Gets the trap address community parameter.
		/// </summary>
		public TrapCommunityParameter TrapCommunity1 { get { return _TrapCommunity1; } }

		/// <summary>
		/// Gets the trap address parameter.
		/// </summary>
		public TrapAddressParameter TrapAddress2 { get { return _TrapAddress2; } }		

		/// <summary>
		/// Gets the trap address enable parameter.
		/// </summary>
		public TrapEnableParameter TrapEnable2 { get { return _TrapEnable2; } }

		/// <summary>
		/// Gets the trap address name parameter.
		/// </summary>
		public TrapNameParameter TrapName2 { get { return _TrapName2; } }
		
		/// <summary>
		/// Gets the trap address port parameter.
		/// </summary>
		public TrapPortParameter TrapPort2 { get { return _TrapPort2; } }

		/// <summary>
		/// Gets the trap address community parameter.
		/// </summary>
		public TrapCommunityParameter TrapCommunity2 { get { return _TrapCommunity2; } }		

		/// <summary>
		/// Gets the trap address parameter.
		/// </summary>
		public TrapAddressParameter TrapAddress3 { get { return _TrapAddress3; } }		

		/// <summary>
		/// Gets the trap address enable parameter.
		/// </summary>
		public TrapEnableParameter TrapEnable3 { get { return _TrapEnable3; } }

		/// <summary>
		/// Gets the trap address name parameter.
		/// </summary>
		public TrapNameParameter TrapName3 { get { return _TrapName3; } }
		
		/// <summary>
		/// Gets the trap address port parameter.
		/// </summary>
		public TrapPortParameter TrapPort3 { get { return _TrapPort3; } }

		/// <summary>
		/// Gets the trap address community parameter.
		/// </summary>
		public TrapCommunityParameter TrapCommunity3 { get { return _TrapCommunity3; } }	

		/// <summary>
		/// Gets the trap address parameter.
		/// </summary>
		public TrapAddressParameter TrapAddress4 { get { return _TrapAddress4; } }		

		/// <summary>
		/// Gets the trap address enable parameter.
		/// </summary>
		public TrapEnableParameter TrapEnable4 { get { return _TrapEnable4; } }

		/// <summary>
		/// Gets the trap address name parameter.
		/// </summary>
		public TrapNameParameter TrapName4 { get { return _TrapName4; } }
		
		/// <summary>
		/// Gets the trap address port parameter.
		/// </summary>
		public TrapPortParameter TrapPort4 { get { return _TrapPort4; } }

		/// <summary>
		/// Gets the trap address community parameter.
		/// </summary>
		public TrapCommunityParameter TrapCommunity4 { get { return _TrapCommunity4; } }

		/// <summary>
		/// Gets the client enable parameter.
		/// </summary>
		public IonClientEnableParameter IonClientEnable { get { return _IonClientEnable; } }

		/// <summary>
		/// Gets the alert mailaddress from address parameter.
		/// </summary>
		public AlertMailFromAddressParameter AlertMailFromAddress { get { return _AlertMailFromAddress; } }

		/// <summary>
		/// Gets the alert mailaddress to address parameter.
		/// </summary>
		public AlertMailToAddressParameter AlertMailToAddress { get { return _AlertMailToAddress; } }

		/// <summary>
		/// Gets the alert notification method parameter.
		/// </summary>
		public AlertNotificationMethodParameter AlertNotificationMethod { get { return _AlertNotificationMethod; } }

		/// <summary>
		/// Gets the alert head lifted parameter.
		/// </summary>
		public AlertHeadLiftedParameter AlertHeadLifted { get { return _AlertHeadLifted; } }

		/// <summary>
		/// Gets the alert label not taken parameter.
		/// </summary>
		public AlertLabelNotTakenParameter AlertLabelNotTaken { get { return _AlertLabelNotTaken; } }

		/// <summary>
		/// Gets the alert cutter error parameter.
		/// </summary>
		public AlertCutterErrorParameter AlertCutterError { get { return _AlertCutterError; } }

		/// <summary>
		/// Gets the alert out of ribbon parameter.
		/// </summary>
		public AlertOutOfRibbonParameter AlertOutOfRibbon { get { return _AlertOutOfRibbon; } }

		/// <summary>
		/// Gets the alert out of paper parameter.
		/// </summary>
		public AlertOutOfPaperParameter AlertOutOfPaper { get { return _AlertOutOfPaper; } }

		/// <summary>
		/// Gets the alert ribbon low parameter.
		/// </summary>
		public AlertRibbonLowParameter AlertRibbonLow { get { return _AlertRibbonLow; } }

		/// <summary>
		/// Gets the alert pause mode parameter.
		/// </summary>
		public AlertPauseModeParameter AlertPauseMode { get { return _AlertPauseMode; } }

		/// <summary>
		/// Gets the alert setup mode parameter.
		/// </summary>
		public AlertSetupModeParameter AlertSetupMode { get { return _AlertSetupMode; } }

		/// <summary>
		/// Gets the alert error condition parameter.
		/// </summary>
		public AlertErrorConditionParameter AlertErrorCondition { get { return _AlertErrorCondition; } }

		/// <summary>
		/// Gets the application break parameter.
		/// </summary>
		public AlertApplicationBreakParameter AlertApplicationBreak { get { return _AlertApplicationBreak; } }

		/// <summary>
		/// Gets the alert print job complete parameter.
		/// </summary>
		public AlertPrintJobCompleteParameter AlertPrintJobComplete { get { return _AlertPrintJobComplete; } }

		/// <summary>
		/// Gets the alert odometer count 1 parameter.
		/// </summary>
		public AlertOdometerCount1Parameter AlertOdometerCount1 { get { return _AlertOdometerCount1; } }


		/// <summary>
		/// Gets the Avalanche agent mode.
		/// </summary>
		public AvalancheAgentModeParameter AvalancheAgentMode { get { return _AvalancheAgentMode; } }

		/// <summary>
		/// Gets the Avalanche agent address.
		/// </summary>
		public AvalancheAgentAddressParameter AvalancheAgentAddress { get { return _AvalancheAgentAddress; } }

		/// <summary>
		/// Gets the Avalanche agent password.
		/// </summary>
		public AvalancheAgentPasswordParameter AvalancheAgentPassword { get { return _AvalancheAgentPassword; } }

		/// <summary>
		/// Gets the Avalanche agent port.
		/// </summary>
		public AvalancheAgentPortParameter AvalancheAgentPort { get { return _AvalancheAgentPort; } }

		/// <summary>
		/// Gets the Avalanche agent user.
		/// </summary>
		public AvalancheAgentUserParameter AvalancheAgentUser { get { return _AvalancheAgentUser; } }

		/// <summary>
		/// Gets the Dynamic DNS alias.
		/// </summary>
		public DdnsAliasParameter DdnsAlias { get { return _DdnsAlias; } }

		/// <summary>
		/// Gets the Dynamic DNS tsigkey.
		/// </summary>
		public DdnsTsigkeyParameter DdnsTsigkey { get { return _DdnsTsigkey; } }

		/// <summary>
		/// Gets the Dynamic DNS tsigkeyname.
		/// </summary>
		public DdnsTsigkeynameParameter DdnsTsigkeyname { get { return _DdnsTsigkeyname; } }

		/// <summary>
		/// Gets the Dynamic DNS mode.
		/// </summary>
		public DdnsModeParameter DdnsMode { get { return _DdnsMode; } }

		/// <summary>
		/// Gets the Dynamic DNS registered.
		/// </summary>
		public DdnsRegisteredParameter DdnsRegistered { get { return _DdnsRegistered; } }

		/// <summary>
		/// Gets the Dynamic DNS use zone.
		/// </summary>
		public DdnsZoneParameter DdnsZone { get { return _DdnsZone; } }

		/// <summary>
		/// Gets the Family for printers supporting Sub families.
		/// </summary>
		public FamilyParameter Family { get { return _Family; } }

		/// <summary>
		/// Gets the net status parameter.
		/// </summary>
		public NetStatusParameter NetStatus { get { return _NetStatus; } }

		/// <summary>
		/// Gets the primary WINS parameter.
		/// </summary>
		public PrimaryWinsParameter PrimaryWins { get { return _PrimaryWins; } }

		/// <summary>
		/// Gets the printer name parameter.
		/// </summary>
		public PrinterNameParameter PrinterName { get { return _PrinterName; } }


		/// <summary>
		/// Gets the secondary WINS parameter.
		/// </summary>
		public SecondaryWinsParameter SecondaryWins { get { return _SecondaryWins; } }

		/// <summary>
		/// Gets the SmtpAddress parameter.
		/// </summary>
		public SmtpAddressParameter SmtpAddress { get { return _SmtpAddress; } }

		/// <summary>
		/// Gets the SmtpFromDhcp parameter.
		/// </summary>
		public SmtpFromDhcpParameter SmtpFromDhcp { get { return _SmtpFromDhcp; } }

		/// <summary>
		/// Gets the SmtpPort parameter.
		/// </summary>
		public SmtpPortParameter SmtpPort { get { return _SmtpPort; } }

		/// <summary>
		/// Gets the SnmpAutFailureTrap parameter.
		/// </summary>
		public SnmpAutFailureTrapParameter SnmpAutFailureTrap { get { return _SnmpAutFailureTrap; } }

		/// <summary>
		/// Gets the SnmpSystemName parameter.
		/// </summary>
		public SnmpSystemNameParameter SnmpSystemName { get { return _SnmpSystemName; } }

		/// <summary>
		/// Gets the SnmpReadCommunity parameter.
		/// </summary>
		public SnmpReadCommunityParameter SnmpReadCommunity { get { return _SnmpReadCommunity; } }

		/// <summary>
		/// Gets the SnmpWriteCommunity parameter.
		/// </summary>
		public SnmpWriteCommunityParameter SnmpWriteCommunity { get { return _SnmpWriteCommunity; } }

		/// <summary>
		/// Gets the SystemContact parameter.
		/// </summary>
		public SystemContactParameter SystemContact { get { return _SystemContact; } }

		/// <summary>
		/// Gets the SystemLocation parameter.
		/// </summary>
		public SystemLocationParameter SystemLocation { get { return _SystemLocation; } }

		/// <summary>
		/// Gets the TcpPort parameter.
		/// </summary>
		public TcpPortParameter TcpPort { get { return _TcpPort; } }

		/// <summary>
		/// Gets the Timeserver parameter.
		/// </summary>
		public TimeServerParameter TimeServer { get { return _TimeServer; } }

		#endregion

		#region General settings WLAN
		/// <summary>
		/// Gets Ssid.
		/// </summary>
		public SsidParameter Ssid { get { return _Ssid; } }
		
		/// <summary>
		/// Gets Wep1.
		/// </summary>
		public WepParameter Wep1 { get { return _Wep1; } }
		
		/// <summary>
		/// Gets Wep2.
		/// </summary>
		public WepParameter Wep2 { get { return _Wep2; } }
		
		/// <summary>
		/// Gets Wep3.
		/// </summary>
		public WepParameter Wep3 { get { return _Wep3; } }
		
		/// <summary>
		/// Gets Wep4.
		/// </summary>
		public WepParameter Wep4 { get { return _Wep4; } }
		
		/// <summary>
		/// Gets the active WEP key parameter.
		/// </summary>
		public WepActiveKeyParameter WepActiveKey { get { return _WepActiveKey; } }
		
		/// <summary>
		/// Gets WlanActive
		/// </summary>
		public WlanActiveParameter WlanActive { get { return _WlanActive; } }
		
		/// <summary>
		/// Gets Channel.
		/// </summary>
		public ChannelParameter Channel { get { return _Channel; } }
		
		/// <summary>
		/// Gets ApMacAddress.
		/// </summary>
		public ApMacAddressParameter ApMacAddress { get { return _ApMacAddress; } }
		
		/// <summary>
		/// Gets SignalStrength.
		/// </summary>
		public SignalStrengthParameter SignalStrength { get { return _SignalStrength; } }
		
		/// <summary>
		/// Gets Speed.
		/// </summary>
		public SpeedParameter Speed { get { return _Speed; } }

		/// <summary>
		/// Gets Region.
		/// </summary>
		public RegionParameter Region { get { return _region; } }
		
		/// <summary>
		/// Gets RegionUnlockCode.
		/// </summary>
		public RegionUnlockCodeParameter RegionUnlockCode { get { return _RegionUnlockCode; } }

		#endregion

		#region General settings WPA

		/// <summary>
		/// Gets the WPA key parameter.
		/// </summary>
		public WpaPresharedKeyParameter WpaPresharedKey { get { return _wpaPresharedKey; } }

		/// <summary>
		/// Gets the WpaEnable parameter.
		/// </summary>
		public WpaEnableParameter WpaEnable { get { return _wpaEnable; } }

		/// <summary>
		/// Gets the Wpa2Enable parameter.
		/// </summary>
		public Wpa2EnableParameter Wpa2Enable { get { return _wpa2Enable; } }

		/// <summary>
		/// Gets the EapType parameter.
		/// </summary>
		public EapTypeParameter EapType { get { return _EapType; } }

		/// <summary>
		/// Gets the outerNameParameter.
		/// </summary>
		public OuterNameParameter OuterName { get { return _outerName; } }

		/// <summary>
		/// Gets the eapuser identity parameter.
		/// </summary>
		public EapUserParameter EapUser { get { return _EapUser; } }

		/// <summary>
		/// Gets the eap password parameter.
		/// </summary>
		public EapPasswordParameter EapPassword { get { return _EapPassword; } }

		/// <summary>
		/// Gets the CertificateAction parameter.
		/// </summary>
		public CertificateActionParameter CertificateAction { get { return _certificateAction; } }

		/// <summary>
		/// Gets the PACAction parameter.
		/// </summary>
		public PACActionParameter PACAction { get { return _pacAction; } }

		/// <summary>
		/// Gets the PACPassword parameter.
		/// </summary>
		public PACPasswordParameter PACPassword { get { return _PACPassword; } }

		/// <summary>
		/// Gets the PACPath parameter.
		/// </summary>
		public PACPathParameter PACPath { get { return _PACPath; } }

		/// <summary>
		/// Gets the CertificateName parameter.
		/// </summary>
		public CertificateNameParameter CertificateName { get { return _CertificateName; } }

		/// <summary>
		/// Gets the PACName parameter.
		/// </summary>
		public PACNameParameter PACName { get { return _PACName; } }

		/// <summary>
		/// Gets the CertificatePath parameter.
		/// </summary>
		public CertificatePathParameter CertificatePath { get { return _certificatePath; } }

		/// <summary>
		/// Gets the CertificatePassword parameter.
		/// </summary>
		public CertificatePasswordParameter CertificatePassword { get { return _certificatePassword; } }

		/// <summary>
		/// Gets the CertValidation parameter.
		/// </summary>
		public CertValidationParameter CertValidation { get { return _CertValidation; } }

		/// <summary>
		/// Gets the PACValidation parameter.
		/// </summary>
		public PACValidationParameter PACValidation { get { return _PACValidation; } }

		/// <summary>
		/// Gets the ClientCertificateAction parameter.
		/// </summary>
		public ClientCertificateActionParameter ClientCertificateAction { get { return _clientCertificateAction; } }

		/// <summary>
		/// Gets the ClientCertificateName parameter.
		/// </summary>
		public ClientCertificateNameParameter ClientCertificateName { get { return _clientCertificateName; } }

		/// <summary>
		/// Gets the ClientCertificatePath parameter.
		/// </summary>
		public ClientCertificatePathParameter ClientCertificatePath { get { return _clientCertificatePath; } }

		/// <summary>
		/// Gets the ClientCertificatePassword parameter.
		/// </summary>
		public ClientCertificatePasswordParameter ClientCertificatePassword { get { return _clientCertificatePassword; } }

		/// <summary>
		/// Gets the ClientKeyAction parameter.
		/// </summary>
		public ClientKeyActionParameter ClientKeyAction { get { return _clientKeyAction; } }

		/// <summary>
		/// Gets the ClientKeyName parameter.
		/// </summary>
		public ClientKeyNameParameter ClientKeyName { get { return _clientKeyName; } }

		/// <summary>
		/// Gets the ClientKeyPath parameter.
		/// </summary>
		public ClientKeyPathParameter ClientKeyPath { get { return _clientKeyPath; } }

		/// <summary>
		/// Gets the ClientKeyPassword parameter.
		/// </summary>
		public ClientKeyPasswordParameter ClientKeyPassword { get { return _clientKeyPassword; } }

		/// <summary>
		/// Gets the InnerAuthentication parameter.
		/// </summary>
		public InnerAuthenticationParameter InnerAuthentication { get { return _InnerAuthentication; } }

		/// <summary>
		/// Gets the ServerCommonName1 parameter.
		/// </summary>
		public ServerCommonNameParameter ServerCommonName1 { get { return _ServerCommonName1; } }

		/// <summary>
		/// Gets the ServerCommonName2 parameter.
		/// </summary>
		public ServerCommonNameParameter ServerCommonName2 { get { return _ServerCommonName2; } }

		/// <summary>
		/// Gets the AuthenticationState parameter.
		/// </summary>
		public AuthenticationStateParameter AuthenticationState { get { return _authenticationState; } }

		/// <summary>
		/// Gets the A8021xActive.
		/// </summary>
		public A8021xActiveParameter A8021xActive { get { return _A8021xActive; } }

		#endregion

		#region General settings RFID

		/// <summary>
		/// Gets the Rfid enable parameter.
		/// </summary>
		public RfidEnableParameter RfidEnable { get { return _rfidEnable; } }

		/// <summary>
		/// Gets the Rfid retries parameter.
		/// </summary>
		public RfidRetriesParameter RfidRetries { get { return _rfidRetries; } }

		/// <summary>
		/// Gets the Rfid tag adjustemnt parameter.
		/// </summary>
		public RfidTagAdjustParameter RfidTagAdjust { get { return _rfidTagAdjust; } }

		/// <summary>
		/// Gets the Rfid void text parameter.
		/// </summary>
		public RfidVoidTextParameter RfidVoidText { get { return _rfidVoidText; } }

		#endregion

		#region General settings various

		/// <summary>
		/// Gets the setup key parameter.
		/// </summary>
		public SetupKeyParameter SetupKey { get { return _setupKey; } }

		/// <summary>
		/// Gets the hp jet admin parameter.
		/// </summary>
		public HpJetAdminParameter HpJetAdmin { get { return _hpJetAdmin; } }

		/// <summary>
		/// Gets the last Tcom time parameter.
		/// </summary>
		public LastTcomTimeParameter LastTcomTime { get { return _lastTcomTime; } }

		#endregion

		#region Media and printing settings

		/// <summary>
		/// Gets the roaming parameter.
		/// </summary>
		public RoamingParameter Roaming { get { return _roaming; } }

		/// <summary>
		/// Gets the roaming parameter.
		/// </summary>
		public RoamingWithoutRoamingOffParameter RoamingWithoutRoamingOff { get { return _roamingWithoutRoamingOff; } }

		/// <summary>
		/// Gets the authentication parameter.
		/// </summary>
		public AuthenticationParameter Authentication { get { return _authentication; } }

		/// <summary>
		/// Gets the authentication parameter.
		/// </summary>
		public AuthenticationWithoutAutoParameter AuthenticationWithoutAuto { get { return _authenticationWithoutAuto; } }

		/// <summary>
		/// Gets the emulation parameter.
		/// </summary>
		public EmulationParameter Emulation { get { return _emulation; } }
		
		/// <summary>
		/// Gets the emulation adjustment base parameter.
		/// </summary>
		public EmulationAdjustBaseParameter EmulationAdjustBase { get { return _emulationAdjustBase; } }

		/// <summary>
		/// Gets the emulation adjustment stop parameter.
		/// </summary>
		public EmulationAdjustStopParameter EmulationAdjustStop { get { return _emulationAdjustStop; } }

		/// <summary>
		/// Gets the com interface parameter.
		/// </summary>
		public ComInterfaceParameter ComInterface { get { return _comInterface; } }

		/// <summary>
		/// Gets the usb keyboard parameter.
		/// </summary>
		public UsbKeyboardParameter UsbKeyboard { get { return _usbKeyboard; } }

		/// <summary>
		/// Gets the Bluetooth authentication parameter.
		/// </summary>
		public BTAuthenticateParameter BTAuthenticate { get { return _btAuthenticate; } }

		/// <summary>
		/// Gets the Bluetooth connetion parameter.
		/// </summary>
		public BTConnectParameter BTConnect { get { return _btConnect; } }

		/// <summary>
		/// Gets the Bluetooth discoverable parameter.
		/// </summary>
		public BTDiscoverParameter BTDiscover { get { return _btDiscover; } }

		/// <summary>
		/// Gets the Bluetooth passkey parameter.
		/// </summary>
		public BTPassKeyParameter BTPassKey { get { return _btPassKey; } }

		/// <summary>
		/// Gets the Bluetooth encryption parameter.
		/// </summary>
		public BTEncryptParameter BTEncrypt { get { return _btEncrypt; } }

		/// <summary>
		/// Gets the Bluetooth reserve parameter.
		/// </summary>
		public BTReserveParameter BTReserve { get { return _btReserve; } }

		#endregion

		#region Information parameters

		// Printer status.
		//---------------------

		/// <summary>
		/// Gets the display contrast parameter.
		/// </summary>
		public DisplayContrastParameter DisplayContrast { get { return _displayContrast; } }

		/// <summary>
		/// Gets the display orientation parameter.
		/// </summary>
		public DisplayOrientationParameter DisplayOrientation { get { return _displayOrientation; } }

		/// <summary>
		/// Gets the sleep timer parameter.
		/// </summary>
		public SleepTimerParameter SleepTimer { get { return _sleepTimer; } }

		/// <summary>
		/// Gets the standby timer parameter.
		/// </summary>
		public StandbyTimerParameter StandbyTimer { get { return _standbyTimer; } }

		/// <summary>
		/// Gets the low power mode parameter.
		/// </summary>
		public LowPowerParameter LowPower { get { return _lowPower; } }

		/// <summary>
		/// Gets the bluetooth device address parameter.
		/// </summary>
		public BTDeviceAddressParameter BTDeviceAddress { get { return _btDeviceAddress; } }

		/// <summary>
		/// Gets the bluetooth device name parameter.
		/// </summary>
		public BTDeviceNameParameter BTDeviceName { get { return _btDeviceName; } }

		// Settings.
		//---------------------

		/// <summary>
		/// Gets the battery voltage parameter.
		/// </summary>
		public BatteryVoltageParameter BatteryVoltage { get { return _batteryVoltage; } }

		/// <summary>
		/// Gets the battery status parameter.
		/// </summary>
		public BatteryStatusParameter BatteryStatus { get { return _batteryStatus; } }

		/// <summary>
		/// Gets the battery charging status parameter.
		/// </summary>
		public BatteryChargingStatusParameter BatteryChargingStatus { get { return _batteryChargingStatus; } }

		/// <summary>
		/// Gets the battery 1 voltage parameter.
		/// </summary>
		public Battery1VoltageParameter Battery1Voltage { get { return _battery1Voltage; } }

		/// <summary>
		/// Gets the battery 1 status parameter.
		/// </summary>
		public Battery1StatusParameter Battery1Status { get { return _battery1Status; } }

		/// <summary>
		/// Gets the battery 1 charging status parameter.
		/// </summary>
		public Battery1ChargingStatusParameter Battery1ChargingStatus { get { return _battery1ChargingStatus; } }

		/// <summary>
		/// Gets the battery 2 voltage parameter.
		/// </summary>
		public Battery2VoltageParameter Battery2Voltage { get { return _battery2Voltage; } }

		/// <summary>
		/// Gets the battery 2 status parameter.
		/// </summary>
		public Battery2StatusParameter Battery2Status { get { return _battery2Status; } }

		/// <summary>
		/// Gets the battery 2 charging status parameter.
		/// </summary>
		public Battery2ChargingStatusParameter Battery2ChargingStatus { get { return _battery2ChargingStatus; } }

		/// <summary>
		/// Gets the alert door open parameter.
		/// </summary>
		public AlertDoorOpenParameter AlertDoorOpen { get { return _alertDoorOpen; } }

		/// <summary>
		/// Gets the power mode parameter.
		/// </summary>
		public PowerModeParameter PowerMode { get { return _powerMode; } }

		#endregion
		
		#region Specific printer behavior and transfers between printers.

		/// <summary>
		/// Gets the ad-hoc parameter.
		/// </summary>
		public AdHocParameter AdHoc { get { return _adhoc; } }

		#endregion

		#region WEP Parameters

		/// <summary>
		/// Gets the wep on/off requirement parameter.
		/// </summary>
		public WepOnOffParameter WepOnOff { get { return _wepOnOff; } }

		#endregion

		#region WSD Parameters

		// Flash Handling
		// ----------------------------------------

		/// <summary>
		/// Gets the download flash max size parameter.
		/// </summary>
		public DownloadFlashParameter DownloadFlash { get { return _downloadFlash; } }

		/// <summary>
		/// Gets the free space on flash parameter.
		/// </summary>
		public DownloadFlashFreeParameter DownloadFlashFree { get { return _downloadFlashFree; } }


		#endregion

		# region PB42 Parameters

		/// <summary>
		/// Gets the dark adjust parameter.
		/// </summary>
		public DarkAdjustParameter DarkAdjust { get { return _darkAdjust; } }

		/// <summary>
		/// Gets the Hardware Version parameter.
		/// </summary>
		public HardwareVersionParameter HardwareVersion { get { return _hardwareVersion; } }

		/// <summary>
		/// Gets the PrintHeadTemp parameter.
		/// </summary>
		public PrintHeadTempParameter PrintHeadTemp { get { return _printHeadTemp; } }

		/// <summary>
		/// Gets the PrintMode parameter.
		/// </summary>
		public PrintModeParameter PrintMode { get { return _printMode; } }

		/// <summary>
		/// Gets the Languages parameter.
		/// </summary>
		public LanguagesParameter Languages { get { return _languages; } }

		#endregion

		#region Test Parameters

		/// <summary>
		/// Gets the WLan version/band parameter.
		/// </summary>
		public BandParameter Band { get { return _band; } }

		/// <summary>
		/// Gets the WLan mode parameter.
		/// </summary>
		public ModeParameter Mode { get { return _mode; } }

		#endregion
		
		#region Test Parameters

		/// <summary>
		/// Gets the WPA/WPA2 mixed parameter.
		/// </summary>
		public WpaWpa2MixedParameter WpaWpa2Mixed { get { return _wpaWpa2Mixed; } }

		#endregion
	}
}
