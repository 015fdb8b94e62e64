/*
 * Gathers every printer setting as an IParameter object, one field each, exposed through a
 * read-only property, and treats the set of public properties that return an IParameter as the
 * collection. Reflection over those properties drives everything: Init subscribes to each
 * parameter's Change event, and saving, loading, copying, comparing and the text dumps all walk
 * the same list, keyed by property name. Individual changes flow through param_Change into the
 * collection's own Change event. BeginBatchUpdate and EndBatchUpdate fold a run of changes into a
 * single event. GetXML and LoadXml round-trip the values, passing protected ones through Crypto.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Xml;
using System.IO;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Owns one instance of each parameter. Four of them (Xstart, Width, Length and Printspeed) can
	/// be swapped for caller-supplied instances through the Set methods; all others stay fixed for
	/// the object's life.
	/// </summary>
	public class ParameterCol
	{
		/// <summary>
		/// Every parameter is created here so that Init, run from the constructor, finds a non-null
		/// IParameter behind each property. A property returning null would be dropped by
		/// GetProperties and so skipped by saving, loading, copying and comparing.
		/// </summary>
		private AdminPasswordParameter _adminPassword = new AdminPasswordParameter();
		private SetClockParameter _setClock = new SetClockParameter();

		/// <summary>
		/// Five groups of eleven identically typed settings follow, numbered 1 to 5. Only the
		/// property names that return them tell them apart in XML and in the name lookup.
		/// </summary>
		private BaudrateParameter _baudrate1 = new BaudrateParameter();
		private DatabitsParameter _databits1 = new DatabitsParameter();
		private ParityParameter _parity1 = new ParityParameter();
		private StopbitsParameter _stopbits1 = new StopbitsParameter();
		private RtsCtsHandshakeParameter _rtsCtsHandshake1 = new RtsCtsHandshakeParameter();
		private EnqAckHandshakeParameter _enqAckHandshake1 = new EnqAckHandshakeParameter();
		private XonXoffHandshakeToHostParameter _xonXoffHandshakeToHost1 = new XonXoffHandshakeToHostParameter();
		private XonXoffHandshakeFromHostParameter _xonXoffHandshakeFromHost1 = new XonXoffHandshakeFromHostParameter();
		private NewlineParameter _newline1 = new NewlineParameter();
		private ReceiveBufferSizeParameter _receiveBufferSize1 = new ReceiveBufferSizeParameter();
		private TransmitBufferSizeParameter _transmitBufferSize1 = new TransmitBufferSizeParameter();

		private BaudrateParameter _baudrate2 = new BaudrateParameter();
		private DatabitsParameter _Databits2 = new DatabitsParameter();
		private ParityParameter _Parity2 = new ParityParameter();
		private StopbitsParameter _Stopbits2 = new StopbitsParameter();
		private RtsCtsHandshakeParameter _RtsCtsHandshake2 = new RtsCtsHandshakeParameter();
		private EnqAckHandshakeParameter _EnqAckHandshake2 = new EnqAckHandshakeParameter();
		private XonXoffHandshakeToHostParameter _XonXoffHandshakeToHost2 = new XonXoffHandshakeToHostParameter();
		private XonXoffHandshakeFromHostParameter _XonXoffHandshakeFromHost2 = new XonXoffHandshakeFromHostParameter();
		private NewlineParameter _Newline2 = new NewlineParameter();
		private ReceiveBufferSizeParameter _ReceiveBufferSize2 = new ReceiveBufferSizeParameter();
		private TransmitBufferSizeParameter _TransmitBufferSize2 = new TransmitBufferSizeParameter();

		private BaudrateParameter _Baudrate3 = new BaudrateParameter();
		private DatabitsParameter _Databits3 = new DatabitsParameter();
		private ParityParameter _Parity3 = new ParityParameter();
		private StopbitsParameter _Stopbits3 = new StopbitsParameter();
		private RtsCtsHandshakeParameter _RtsCtsHandshake3 = new RtsCtsHandshakeParameter();
		private EnqAckHandshakeParameter _EnqAckHandshake3 = new EnqAckHandshakeParameter();
		private XonXoffHandshakeToHostParameter _XonXoffHandshakeToHost3 = new XonXoffHandshakeToHostParameter();
		private XonXoffHandshakeFromHostParameter _XonXoffHandshakeFromHost3 = new XonXoffHandshakeFromHostParameter();
		private NewlineParameter _Newline3 = new NewlineParameter();
		private ReceiveBufferSizeParameter _ReceiveBufferSize3 = new ReceiveBufferSizeParameter();
		private TransmitBufferSizeParameter _TransmitBufferSize3 = new TransmitBufferSizeParameter();

		private BaudrateParameter _Baudrate4 = new BaudrateParameter();
		private DatabitsParameter _Databits4 = new DatabitsParameter();
		private ParityParameter _Parity4 = new ParityParameter();
		private StopbitsParameter _Stopbits4 = new StopbitsParameter();
		private RtsCtsHandshakeParameter _RtsCtsHandshake4 = new RtsCtsHandshakeParameter();
		private EnqAckHandshakeParameter _EnqAckHandshake4 = new EnqAckHandshakeParameter();
		private XonXoffHandshakeToHostParameter _XonXoffHandshakeToHost4 = new XonXoffHandshakeToHostParameter();
		private XonXoffHandshakeFromHostParameter _XonXoffHandshakeFromHost4 = new XonXoffHandshakeFromHostParameter();
		private NewlineParameter _Newline4 = new NewlineParameter();
		private ReceiveBufferSizeParameter _ReceiveBufferSize4 = new ReceiveBufferSizeParameter();
		private TransmitBufferSizeParameter _TransmitBufferSize4 = new TransmitBufferSizeParameter();

		private BaudrateParameter _Baudrate5 = new BaudrateParameter();
		private DatabitsParameter _Databits5 = new DatabitsParameter();
		private ParityParameter _Parity5 = new ParityParameter();
		private StopbitsParameter _Stopbits5 = new StopbitsParameter();
		private RtsCtsHandshakeParameter _RtsCtsHandshake5 = new RtsCtsHandshakeParameter();
		private EnqAckHandshakeParameter _EnqAckHandshake5 = new EnqAckHandshakeParameter();
		private XonXoffHandshakeToHostParameter _XonXoffHandshakeToHost5 = new XonXoffHandshakeToHostParameter();
		private XonXoffHandshakeFromHostParameter _XonXoffHandshakeFromHost5 = new XonXoffHandshakeFromHostParameter();
		private NewlineParameter _Newline5 = new NewlineParameter();
		private ReceiveBufferSizeParameter _ReceiveBufferSize5 = new ReceiveBufferSizeParameter();
		private TransmitBufferSizeParameter _TransmitBufferSize5 = new TransmitBufferSizeParameter();
		/// <summary>
		/// From here on each setting appears once, apart from the numbered trap, Wep and
		/// ServerCommonName groups.
		/// </summary>
		private NewlineNetParameter _NewlineNet = new NewlineNetParameter();		
		private StartAdjustParameter _StartAdjust = new StartAdjustParameter();		
		private StopAdjustParameter _StopAdjust = new StopAdjustParameter();		
		private XstartParameter _xstart = new XstartParameter();		
		private WidthParameter _width  = new WidthParameter();		
		private LengthParameter _length = new LengthParameter();		
		private PrintspeedParameter _printspeed = new PrintspeedParameter();		
		private MediaTypeParameter _MediaType = new MediaTypeParameter();		
		private PaperTypeParameter _PaperType = new PaperTypeParameter();		
		private LabelConstantParameter _LabelConstant =  new LabelConstantParameter();		
		private LabelFactorParameter _LabelFactor = new LabelFactorParameter();		
		private RibbonConstantParameter _RibbonConstant = new RibbonConstantParameter();		
		private RibbonFactorParameter _RibbonFactor = new RibbonFactorParameter();		
		private LabelOffsetParameter _LabelOffset = new LabelOffsetParameter();		
		private LowDiameterParameter _LowDiameter = new LowDiameterParameter();		
		private ContrastParameter _Contrast = new ContrastParameter();		
		private TestfeedModeParameter _testfeedMode = new TestfeedModeParameter();		
		private LenSlowModeParameter _lenSlowMode = new LenSlowModeParameter();		

		private IpSelectionParameter _IpSelection = new IpSelectionParameter();		
		private IpAddressParameter _IpAddress = new IpAddressParameter();		
		private NetmaskParameter _Netmask = new NetmaskParameter();		
		private DefaultRouterParameter _DefaultRouter = new DefaultRouterParameter();		
		private NameServerParameter _NameServer = new NameServerParameter();		
		private MacAddressHexParameter _MacAddressHex = new MacAddressHexParameter();		
		/// <summary>
		/// Four trap groups of five settings each, numbered 1 to 4. The numbered property names
		/// keep them apart when saved and loaded.
		/// </summary>
		private TrapAddressParameter _TrapAddress1 = new TrapAddressParameter();		
		private TrapEnableParameter _TrapEnable1 = new TrapEnableParameter();		
		private TrapNameParameter _TrapName1 = new TrapNameParameter();		
		private TrapPortParameter _TrapPort1 = new TrapPortParameter();		
		private TrapCommunityParameter _TrapCommunity1 = new TrapCommunityParameter();		
		private TrapAddressParameter _TrapAddress2 = new TrapAddressParameter();		
		private TrapEnableParameter _TrapEnable2 = new TrapEnableParameter();		
		private TrapNameParameter _TrapName2 = new TrapNameParameter();		
		private TrapPortParameter _TrapPort2 = new TrapPortParameter();		
		private TrapCommunityParameter _TrapCommunity2 = new TrapCommunityParameter();		
		private TrapAddressParameter _TrapAddress3 = new TrapAddressParameter();		
		private TrapEnableParameter _TrapEnable3 = new TrapEnableParameter();		
		private TrapNameParameter _TrapName3 = new TrapNameParameter();		
		private TrapPortParameter _TrapPort3 = new TrapPortParameter();		
		private TrapCommunityParameter _TrapCommunity3 = new TrapCommunityParameter();		
		private TrapAddressParameter _TrapAddress4 = new TrapAddressParameter();		
		private TrapEnableParameter _TrapEnable4 = new TrapEnableParameter();		
		private TrapNameParameter _TrapName4 = new TrapNameParameter();		
		private TrapPortParameter _TrapPort4 = new TrapPortParameter();		
		private TrapCommunityParameter _TrapCommunity4 = new TrapCommunityParameter();		
		private IonClientEnableParameter _IonClientEnable = new IonClientEnableParameter();		

		private AlertMailFromAddressParameter _AlertMailFromAddress = new AlertMailFromAddressParameter();
		private AlertMailToAddressParameter _AlertMailToAddress = new AlertMailToAddressParameter();
		private AlertNotificationMethodParameter	_AlertNotificationMethod = new AlertNotificationMethodParameter();
		private AlertHeadLiftedParameter _AlertHeadLifted = new AlertHeadLiftedParameter();
		private AlertLabelNotTakenParameter _AlertLabelNotTaken = new AlertLabelNotTakenParameter();
		private AlertCutterErrorParameter _AlertCutterError = new AlertCutterErrorParameter();
		private AlertOutOfRibbonParameter _AlertOutOfRibbon = new AlertOutOfRibbonParameter();
		private AlertOutOfPaperParameter _AlertOutOfPaper = new AlertOutOfPaperParameter();
		private AlertRibbonLowParameter _AlertRibbonLow = new AlertRibbonLowParameter();
		private AlertPauseModeParameter _AlertPauseMode = new AlertPauseModeParameter();
		private AlertSetupModeParameter _AlertSetupMode = new AlertSetupModeParameter();
		private AlertDoorOpenParameter _AlertDoorOpen = new AlertDoorOpenParameter();
		private AlertErrorConditionParameter _AlertErrorCondition = new AlertErrorConditionParameter();
		private AlertApplicationBreakParameter _AlertApplicationBreak = new AlertApplicationBreakParameter();
		private AlertPrintJobCompleteParameter _AlertPrintJobComplete = new AlertPrintJobCompleteParameter();
		private AlertOdometerCount1Parameter _AlertOdometerCount1 = new AlertOdometerCount1Parameter();		

		private AvalancheAgentModeParameter _AvalancheAgentMode = new AvalancheAgentModeParameter();			
		private AvalancheAgentAddressParameter _AvalancheAgentAddress = new AvalancheAgentAddressParameter();		
		private AvalancheAgentPasswordParameter _AvalancheAgentPassword = new AvalancheAgentPasswordParameter();		
		private AvalancheAgentPortParameter _AvalancheAgentPort = new AvalancheAgentPortParameter();		
		private AvalancheAgentUserParameter _AvalancheAgentUser = new AvalancheAgentUserParameter();		
		private DdnsAliasParameter _DdnsAlias = new DdnsAliasParameter();		
		private DdnsTsigkeyParameter _DdnsTsigkey = new DdnsTsigkeyParameter();		
		private DdnsTsigkeynameParameter _DdnsTsigkeyname = new DdnsTsigkeynameParameter();		
		private DdnsModeParameter _DdnsMode = new DdnsModeParameter();		
		private DdnsRegisteredParameter _DdnsRegistered = new DdnsRegisteredParameter();		
		private DdnsZoneParameter _DdnsZone = new DdnsZoneParameter();		
		private FamilyParameter _Family = new FamilyParameter();		
		private NetStatusParameter _NetStatus = new NetStatusParameter();		
		private PrimaryWinsParameter _PrimaryWins = new PrimaryWinsParameter();		
		private PrinterNameParameter _PrinterName = new PrinterNameParameter();		
		private SecondaryWinsParameter _SecondaryWins = new SecondaryWinsParameter();		
		private SmtpAddressParameter _SmtpAddress = new SmtpAddressParameter();		
		private SmtpFromDhcpParameter _SmtpFromDhcp = new SmtpFromDhcpParameter();		
		private SmtpPortParameter _SmtpPort = new SmtpPortParameter();		
		private SnmpAutFailureTrapParameter _SnmpAutFailureTrap = new SnmpAutFailureTrapParameter();		
		private SnmpSystemNameParameter _SnmpSystemName = new SnmpSystemNameParameter();		
		private SnmpReadCommunityParameter _SnmpReadCommunity = new SnmpReadCommunityParameter();		
		private SnmpWriteCommunityParameter _SnmpWriteCommunity = new SnmpWriteCommunityParameter();		
		private SystemContactParameter _SystemContact = new SystemContactParameter();		
		private SystemLocationParameter _SystemLocation = new SystemLocationParameter();		
		private TcpPortParameter _TcpPort = new TcpPortParameter();		
		private TimeServerParameter _TimeServer = new TimeServerParameter();		
		private SsidParameter _Ssid = new SsidParameter();		
		/// <summary>
		/// Four separate instances of the same type, told apart only by the property that returns
		/// each one.
		/// </summary>
		private WepParameter _Wep1 = new WepParameter();		
		private WepParameter _Wep2 = new WepParameter();		
		private WepParameter _Wep3 = new WepParameter();		
		private WepParameter _Wep4 = new WepParameter();		
		private WepActiveKeyParameter _WepActiveKey = new WepActiveKeyParameter();		
		private WlanActiveParameter _WlanActive = new WlanActiveParameter();		
		private ChannelParameter _Channel = new ChannelParameter();		
		private ApMacAddressParameter _ApMacAddress = new ApMacAddressParameter();		
		/// <summary>
		/// Ignored by CompareEquals, but still saved, loaded and copied like any other parameter.
		/// </summary>
		private SignalStrengthParameter _SignalStrength = new SignalStrengthParameter();		
		private SpeedParameter _Speed = new SpeedParameter();		
		private RegionParameter _region = new RegionParameter();		
		private RegionUnlockCodeParameter _RegionUnlockCode = new RegionUnlockCodeParameter();		
		private WpaPresharedKeyParameter _wpaPresharedKey = new WpaPresharedKeyParameter();		
		private WpaEnableParameter _wpaEnable = new WpaEnableParameter();		
		private EapTypeParameter _EapType = new EapTypeParameter();		
		private OuterNameParameter _outerName = new OuterNameParameter();		
		private EapUserParameter _EapUser = new EapUserParameter();		
		private EapPasswordParameter _EapPassword = new EapPasswordParameter();		
		private CertificateActionParameter _certificateAction = new CertificateActionParameter();		
		private CertificateNameParameter _CertificateName = new CertificateNameParameter();		
		private CertificatePathParameter _certificatePath = new CertificatePathParameter();		
		private CertificatePasswordParameter _certificatePassword = new CertificatePasswordParameter();		
		private CertValidationParameter _CertValidation = new CertValidationParameter();		
		private InnerAuthenticationParameter _InnerAuthentication = new InnerAuthenticationParameter();		
		/// <summary>
		/// Two instances of one type, distinguished only by the property names ServerCommonName1
		/// and ServerCommonName2.
		/// </summary>
		private ServerCommonNameParameter _ServerCommonName1 = new ServerCommonNameParameter();		
		private ServerCommonNameParameter _ServerCommonName2 = new ServerCommonNameParameter();		
		private AuthenticationStateParameter _authenticationState = new AuthenticationStateParameter();		
		private A8021xActiveParameter _A8021xActive = new A8021xActiveParameter();		

		private RfidEnableParameter _rfidEnable = new RfidEnableParameter();
		private RfidRetriesParameter _rfidRetries = new RfidRetriesParameter();
		private RfidTagAdjustParameter _rfidTagAdjust = new RfidTagAdjustParameter();
		private RfidVoidTextParameter _rfidVoidText = new RfidVoidTextParameter();

		private SetupKeyParameter _setupKey = new SetupKeyParameter();

		private HpJetAdminParameter _hpJetAdmin = new HpJetAdminParameter();

		/// <summary>
		/// The settings the newer printers add (power, Bluetooth, 802.1x, IPv6, band and more).
		/// </summary>
		private AdHocParameter _adHoc = new AdHocParameter();
		private AuthenticationParameter _authentication = new AuthenticationParameter();
		private AuthenticationWithoutAutoParameter _authenticationWithoutAuto = new AuthenticationWithoutAutoParameter();
		private BTAuthenticateParameter _bTAuthenticate = new BTAuthenticateParameter();
		private BTConnectParameter _bTConnect = new BTConnectParameter();
		private BTDeviceAddressParameter _bTDeviceAddress = new BTDeviceAddressParameter();
		private BTDeviceNameParameter _bTDeviceName = new BTDeviceNameParameter();
		private BTDiscoverParameter _bTDiscover = new BTDiscoverParameter();
		private BTEncryptParameter _bTEncrypt = new BTEncryptParameter();
		private BTPassKeyParameter _bTPassKey = new BTPassKeyParameter();
		private BTReserveParameter _bTReserve = new BTReserveParameter();
		private BandParameter _band = new BandParameter();
		private BatteryChargingStatusParameter _batteryChargingStatus = new BatteryChargingStatusParameter();
		private BatteryStatusParameter _batteryStatus = new BatteryStatusParameter();
		private BatteryVoltageParameter _batteryVoltage = new BatteryVoltageParameter();
		private CPUBoardRevParameter _cPUBoardRev = new CPUBoardRevParameter();
		private ClientCertificateActionParameter _clientCertificateAction = new ClientCertificateActionParameter();
		private ClientCertificateNameParameter _clientCertificateName = new ClientCertificateNameParameter();
		private ClientCertificatePasswordParameter _clientCertificatePassword = new ClientCertificatePasswordParameter();
		private ClientCertificatePathParameter _clientCertificatePath = new ClientCertificatePathParameter();
		private ClientKeyActionParameter _clientKeyAction = new ClientKeyActionParameter();
		private ClientKeyNameParameter _clientKeyName = new ClientKeyNameParameter();
		private ClientKeyPasswordParameter _clientKeyPassword = new ClientKeyPasswordParameter();
		private ClientKeyPathParameter _clientKeyPath = new ClientKeyPathParameter();
		private ClipDefaultParameter _clipDefault = new ClipDefaultParameter();
		private ComInterfaceParameter _comInterface = new ComInterfaceParameter();
		private DTOnlyParameter _dTOnly = new DTOnlyParameter();
		private DisplayContrastParameter _displayContrast = new DisplayContrastParameter();
		private DisplayOrientationParameter _displayOrientation = new DisplayOrientationParameter();
		private EmulationParameter _emulation = new EmulationParameter();
		private EmulationAdjustBaseParameter _emulationAdjustBase = new EmulationAdjustBaseParameter();
		private EmulationAdjustStopParameter _emulationAdjustStop = new EmulationAdjustStopParameter();
		private Ipv6AddressParameter _ipv6Address = new Ipv6AddressParameter();
		private Ipv6NameServerParameter _ipv6NameServer = new Ipv6NameServerParameter();
		private Ipv6SelectionParameter _ipv6Selection = new Ipv6SelectionParameter();
		private LanguagesParameter _languages = new LanguagesParameter();
		private LastNetworkTypeParameter _lastNetworkType = new LastNetworkTypeParameter();
		private LastTcomTimeParameter _lastTcomTime = new LastTcomTimeParameter();
		private LowPowerParameter _lowPower = new LowPowerParameter();
		private ModeParameter _mode = new ModeParameter();
		private MultiNetConnectionParameter _multiNetConnection = new MultiNetConnectionParameter();
		private NetworkTypeParameter _networkType = new NetworkTypeParameter();
		private PACActionParameter _pACAction = new PACActionParameter();
		private PACNameParameter _pACName = new PACNameParameter();
		private PACPasswordParameter _pACPassword = new PACPasswordParameter();
		private PACPathParameter _pACPath = new PACPathParameter();
		private PACValidationParameter _pACValidation = new PACValidationParameter();
		private PowerModeParameter _powerMode = new PowerModeParameter();
		private Region2Parameter _region2 = new Region2Parameter();
		private RemoteHostNameParameter _remoteHostName = new RemoteHostNameParameter();
		private RemoteHostPortParameter _remoteHostPort = new RemoteHostPortParameter();
		private RfidFieldStrengthParameter _rfidFieldStrength = new RfidFieldStrengthParameter();
		private RoamingParameter _roaming = new RoamingParameter();
		private RoamingWithoutRoamingOffParameter _roamingWithoutRoamingOff = new RoamingWithoutRoamingOffParameter();
		private SleepTimerParameter _sleepTimer = new SleepTimerParameter();
		private StandbyTimerParameter _standbyTimer = new StandbyTimerParameter();
		private UsbKeyboardParameter _usbKeyboard = new UsbKeyboardParameter();
		private ValidateServerCertificateParameter _validateServerCertificate = new ValidateServerCertificateParameter();
		private ValidateServerPACParameter _validateServerPAC = new ValidateServerPACParameter();
		private WepOnOffParameter _wepOnOff = new WepOnOffParameter();
		private Wpa2EnableParameter _wpa2Enable = new Wpa2EnableParameter();
		private WpaWpa2MixedParameter _wpaWpa2Mixed = new WpaWpa2MixedParameter();
		
		/// <summary>
		/// Set by any parameter change since construction or the last ResetChangedStatus, including
		/// changes made inside a batch; read through Changed.
		/// </summary>
		private bool _changed = false;
		/// <summary>
		/// While true, param_Change records changes instead of raising Change at once.
		/// </summary>
		private bool _batchUpdate = false;
		/// <summary>
		/// Notes whether any parameter changed during the current batch, so EndBatchUpdate raises
		/// its event only when needed; cleared by BeginBatchUpdate.
		/// </summary>
		private bool _changedByBatchUpdate = false;

		/// <summary>
		/// Field initializers have already created every parameter by the time the body runs, so
		/// Init can subscribe to all of them here.
		/// </summary>
		public ParameterCol()
		{
			Init();
		}

		/// <summary>
		/// Hooks param_Change to the Change event of every parameter found through GetProperties.
		/// Each call adds another handler, so calling Init again after construction makes one
		/// parameter change reach param_Change twice.
		/// </summary>
		public void Init()
		{
			foreach (PropertyInfo property in GetProperties())
			{
				if (property.GetValue(this, null) is IParameter)
				{
					// The property is read again, so the handler goes onto the instance the
					// property currently exposes.
					IParameter param = (IParameter)property.GetValue(this, null);
						param.Change += new ParameterEventHandler(param_Change);
				}
			}
		}

		/// <summary>
		/// Replaces the Xstart instance while carrying the current value across. If the new
		/// instance accepts the old value's string form it takes that value, and if the old value
		/// was unchanged the new one is marked unchanged too. When the old value fails the new
		/// instance's IsValid, the new instance keeps its own value. The copy runs before
		/// subscribing, so it raises no Change on the collection; only later changes do.
		/// </summary>
		public void SetXstartParameter(XstartParameter parameter)
		{
			if (parameter.IsValid(_xstart.ToString()))
			{
				parameter.FromString(_xstart.ToString());
				if (!_xstart.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}
			// From here the Xstart property and all reflection-driven methods use the new
			// instance. A reference obtained earlier is no longer the one saved, loaded or copied.
			_xstart = parameter;	
			_xstart.Change += new ParameterEventHandler(param_Change);
		}

		/// <summary>
		/// Same value-carrying swap as SetXstartParameter, applied to Width.
		/// </summary>
		public void SetWidthParameter(WidthParameter parameter)
		{
			if (parameter.IsValid(_width.ToString()))
			{
				parameter.FromString(_width.ToString());
				if (!_width.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}
			_width = parameter;
			_width.Change += new ParameterEventHandler(param_Change);
		}

		/// <summary>
		/// Same value-carrying swap as SetXstartParameter, applied to Length.
		/// </summary>
		public void SetLengtParameter(LengthParameter parameter)
		{
			if (parameter.IsValid(_length.ToString()))
			{
				parameter.FromString(_length.ToString());
				if (!_length.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}
			_length = parameter;
			_length.Change += new ParameterEventHandler(param_Change);
		}

		/// <summary>
		/// Same value-carrying swap as SetXstartParameter, applied to Printspeed.
		/// </summary>
		public void SetPrintSpeedParameter(PrintspeedParameter parameter)
		{
			if (parameter.IsValid(_printspeed.ToString()))
			{
				parameter.FromString(_printspeed.ToString());
				if (!_printspeed.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}
			_printspeed = parameter;
			_printspeed.Change += new ParameterEventHandler(param_Change);
		}

		/// <summary>
		/// Starts a batch: param_Change still sets Changed but holds back the Change event. Batches
		/// do not nest, so the first EndBatchUpdate ends the batch however many BeginBatchUpdate
		/// calls came before. CopyData and LoadXml use this pair.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// Raises a single Change with an empty ChangeEventArgs, naming no parameter, if anything
		/// changed since BeginBatchUpdate. Outside a batch it does nothing, because wasBatchUpdate
		/// is then false.
		/// </summary>
		public void EndBatchUpdate()
		{
			bool wasBatchUpdate = _batchUpdate;
			// The flag is cleared before the event is raised, so handlers that change parameters
			// get their own immediate events.
			_batchUpdate = false;
			if (wasBatchUpdate && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}

		/// <summary>
		/// Delegate behind the Change event; null until a handler is added.
		/// </summary>
		private ChangeEventHandler _changeHandler;
		public event ChangeEventHandler Change
		{
			// Synchronized makes the add and remove accessors lock on this instance, so concurrent
			// subscriptions cannot overwrite each other.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_changeHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_changeHandler -= value;
			}
		}

		/// <summary>
		/// Returns the parameter objects in the same order as GetProperties, reading each property
		/// again to fetch its value.
		/// </summary>
		public IParameter[] GetParameters()
		{
			ArrayList parameters = new ArrayList();
			foreach (PropertyInfo property in GetProperties())
			{
				if (property.GetValue(this, null) is IParameter)
				{
					parameters.Add(property.GetValue(this, null));
				}
			}
			return (IParameter[]) parameters.ToArray(typeof(IParameter));
		}

		/// <summary>
		/// Lists all public properties of the runtime type, including those a subclass adds, and
		/// keeps only those whose current value is an IParameter. Changed, a bool, is dropped this
		/// way, and so is any property that returns null. Each getter is invoked here. The property
		/// name becomes the parameter's name in ToString, in the XML and in GetParameterHashtable.
		/// </summary>
		public PropertyInfo[] GetProperties()
		{
			ArrayList properties = new ArrayList(this.GetType().GetProperties());
			// Walking backwards keeps the indices of unchecked entries valid while RemoveAt shifts
			// the list.
			for (int i = properties.Count-1; i>=0; i--)
			{
				if (!(((PropertyInfo) properties[i]).GetValue(this, null) is IParameter))
				{
					properties.RemoveAt(i);
				}
			}
			return (PropertyInfo[]) properties.ToArray(typeof(PropertyInfo));
		}

		/// <summary>
		/// True after any parameter change, inside or outside a batch, until ResetChangedStatus.
		/// </summary>
		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		/// <summary>
		/// Clears the changed status of every parameter first, then the collection flag. It raises
		/// no collection event itself.
		/// </summary>
		public void ResetChangedStatus()
		{
			foreach (IParameter p in GetParameters())
			{
				p.ResetChangedStatus();
			}
			_changed = false;
		}

		/// <summary>
		/// Single handler shared by all parameters. Outside a batch it forwards the change at once,
		/// passing on the original sender and naming the parameter taken from e. Inside a batch it
		/// only notes that something changed.
		/// </summary>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			_changed = true;
			if (!_batchUpdate)
			{
				OnChange(sender, new ChangeEventArgs(e.Parameter));			
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		/// <summary>
		/// Calls the subscribed handlers synchronously on the caller's thread; with no subscribers
		/// it does nothing.
		/// </summary>
		protected void OnChange(object sender, ChangeEventArgs e)
		{
			ChangeEventHandler handler = _changeHandler;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Lists only parameters whose Active is true, one "Name = value" line each ending in a
		/// newline character. Protected values appear in plain form, not encrypted. With no active
		/// parameter the result is an empty string.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			IParameter param;
			foreach (PropertyInfo property in GetProperties())
			{
				param = (IParameter)property.GetValue(this, null);
				if (param.Active)
				{
					sb.Append(String.Format("{0} = {1}\n", property.Name, param.ToString()));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Lists every parameter regardless of Active, with the Active flag appended, so a line
		/// reads "Width = value (True)" or ends in "(False)".
		/// </summary>
		public string ToStringAll()
		{
			StringBuilder sb = new StringBuilder();
			IParameter param;
			foreach (PropertyInfo property in GetProperties())
			{
				param = (IParameter)property.GetValue(this, null);
				sb.Append(String.Format("{0} = {1} ({2})\n", property.Name, param.ToString(), param.Active.ToString()));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Compares while excusing differences in protected parameters.
		/// </summary>
		public bool CompareEquals(object obj)
		{
			return CompareEquals(obj, true);
		}
		/// <summary>
		/// Compares two sets by string form, parameter by parameter. SignalStrength is never
		/// compared. A mismatch stops the loop with false unless protected fields are excluded and
		/// that parameter is protected; in that case the result keeps whatever the earlier
		/// parameters left. Example with excludeProtectedFields true: if one protected parameter
		/// differs and all others match, the result is true. obj must not be null, since GetType is
		/// called on it.
		/// </summary>
		public bool CompareEquals(object obj, bool excludeProtectedFields)
		{
			// Starts false, so at least one compared parameter must match before the result can
			// become true; a set with no parameters compares false.
			bool equals = false;
			// Exact runtime type: an instance of a subclass never equals a base-class instance,
			// even with matching values.
			if (obj.GetType() == this.GetType())
			{
				IParameter param1;
				IParameter param2;
				foreach (PropertyInfo property in GetProperties())
				{
					param1 = (IParameter)property.GetValue(this, null);
					param2 = (IParameter)property.GetValue(obj, null);
					// The whole if/else below is the only body of this if; its else belongs to the
					// inner string comparison.
					if (!(param1 is SignalStrengthParameter))
						if (param1.ToString().CompareTo(param2.ToString()) == 0)
						{
							equals = true;
						}
						else
						{
							if (!excludeProtectedFields)
							{
								equals = false;
								break;
							}
							else
								if (!param1.Protected)
							{
								equals = false;
								break;
							}
						}
				}
			}
			return equals;
		}

		/// <summary>
		/// Copies every parameter except protected ones.
		/// </summary>
		public void CopyData(ParameterCol parameters)
		{
			CopyData(parameters, true);
		}
		/// <summary>
		/// Copies values from parameters into this set by string form through FromString, so each
		/// target keeps its own instance and subscriptions. All copies run in one batch, so
		/// subscribers get at most one Change event, at the end. The source is read with this
		/// object's PropertyInfo list, so it must expose the same properties, as an instance of
		/// this type or a subclass does.
		/// </summary>
		public void CopyData(ParameterCol parameters, bool excludeProtectedFields)
		{
			IParameter param1 = null;
			IParameter param2 = null;
			try
			{
				BeginBatchUpdate();
				foreach (PropertyInfo property in GetProperties())
				{
					param1 = (IParameter)property.GetValue(this, null);
					param2 = (IParameter)property.GetValue(parameters, null);
					if (!excludeProtectedFields)
					{
						param1.FromString(param2.ToString());
					}
					else
					{
						if (!param1.Protected)
						{
							param1.FromString(param2.ToString());
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Wraps any failure with the target parameter's type name and the source value.
				// Parameters copied before the failure keep their new values.
				throw new ApplicationException(String.Format("Failed to copy parameter value. Parameter: {0} = {1}\n{2}", (param1 == null) ? String.Empty : param1.GetType().Name, (param2 == null) ? String.Empty : param2.ToString(), ex));
			}
			finally
			{
				// Ends the batch on success and failure alike; otherwise a failed copy would leave
				// the collection holding back all later Change events.
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Builds an indented XML document with a Parameters root and one Parameter element per
		/// property. The Name attribute holds the property name, Changed holds the changed status,
		/// and the element text holds the parameter's string form. Protected parameters with a
		/// non-empty value are written through Crypto.Encrypt. Empty ones are written as empty
		/// text, which LoadXml reads back without decrypting.
		/// </summary>
		public string GetXML()
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter tw = new XmlTextWriter(sw);
			
			try
			{
				tw.Formatting = System.Xml.Formatting.Indented;
				tw.WriteStartDocument();

				ParameterCol parameters = this;

				tw.WriteStartElement("Parameters");
				foreach (System.Reflection.PropertyInfo propInfo in GetProperties())
				{
					IParameter parameter = (IParameter) propInfo.GetValue(parameters, null);
					tw.WriteStartElement("Parameter");
					tw.WriteAttributeString("Name", propInfo.Name);
					// XmlConvert writes lowercase "true" or "false", the form XmlConvert.ToBoolean
					// expects in LoadXml.
					tw.WriteAttributeString("Changed", XmlConvert.ToString(parameter.Changed));
					if (parameter.Protected && parameter.ToString().Length>0)
					{
						// This key string must match the one LoadXml passes to Crypto.Decrypt, or
						// saved protected values cannot be restored.
						tw.WriteString(Crypto.Encrypt(parameter.ToString(), "ENCRYPTION_KEY_PLACEHOLDER"));
					}
					else
					{
						tw.WriteString(parameter.ToString());
					}
					tw.WriteEndElement();
				}
				tw.WriteEndElement();

				
				tw.WriteEndDocument();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Closing the StringWriter keeps its buffered text, so ToString below still
				// returns what was written.
				sw.Close();
			}
			// A StringWriter reports UTF-16 as its encoding, so WriteStartDocument declares
			// encoding="utf-16". The Replace rewrites that declaration to utf-8 in the returned
			// string.
			return sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}
		
		/// <summary>
		/// Loads as a restore, so entries saved as unchanged come back marked unchanged.
		/// </summary>
		public void LoadXml(string xml)
		{
			LoadXml(xml, true);
		}
		
		/// <summary>
		/// Applies a saved document to the existing parameter objects inside one batch, so
		/// subscribers see at most one Change event. Only direct children named Parameter of the
		/// first Parameters element are read. Entries are skipped, while the rest still load, when
		/// their name matches no property, their value fails IsValid, or reading them throws: a
		/// missing Name or Changed attribute, a Changed value that is not an XML boolean, or a
		/// failed decryption. If the text is not well-formed XML, nothing is applied.
		/// </summary>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				BeginBatchUpdate();

				XmlDocument doc = new XmlDocument();
				// With no resolver, parsing cannot fetch external DTDs or entities.
				doc.XmlResolver = null;
				doc.LoadXml(xml);

				// The // path finds a Parameters element at any depth, taking the first one in
				// document order.
				XmlNode node = doc.SelectSingleNode("//Parameters");

				if (node != null)
				{
					// Names are matched case-sensitively against property names and resolve to
					// this object's current instances, including any swapped in by the Set
					// methods.
					Hashtable parameterHash = GetParameterHashtable();
					node = node.FirstChild;
					while (node != null)
					{
						if (node.Name == "Parameter")
						{
							try
							{
								string name = node.Attributes.GetNamedItem("Name").Value;

								bool changed = XmlConvert.ToBoolean(node.Attributes.GetNamedItem("Changed").Value);
								string parameterValue = null;
								// An empty element has no child node, which leaves parameterValue
								// null; only the first child's value is used.
								if (node.FirstChild != null)
								{
									parameterValue = node.FirstChild.Value;
								}
								IParameter param = (IParameter)parameterHash[name];
								
								if (param != null)
								{
									// Null values skip decryption, matching GetXML, which writes
									// empty protected values without encrypting them.
									if (param.Protected && parameterValue!=null)
									{
										parameterValue = Crypto.Decrypt(parameterValue, "ENCRYPTION_KEY_PLACEHOLDER");
									}
									if (param.IsValid(parameterValue))
									{
										param.FromString(parameterValue);
										// On a restore, a value saved as unchanged is marked
										// unchanged again after FromString. With objectRestore
										// false, the changed status stays as FromString left it.
										if (objectRestore && !changed)
										{
											param.ResetChangedStatus();
										}
									}
								}
							}
							catch(Exception)
							{
							}
						}
						node = node.NextSibling;
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Ends the batch even when parsing failed, so later changes raise events again.
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Sets every active parameter back to its default value.
		/// </summary>
		public void ResetValueToDefault()
		{
			foreach (IParameter param in GetParameters())
			{
				if (param.Active)
					param.SetDefault();
			}
		}

		/// <summary>
		/// Loads a profile exported from another printer. Values that identify this printer
		/// (its name, clock and MAC address) and values only the printer reports (read-only ones)
		/// are kept. The fixed IPv4 and IPv6 addresses are taken only when importIPOption is not
		/// "NotImport" and the imported selection is manual.
		/// </summary>
		public void ImportXml(string xml, bool objectRestore, string importIPOption)
		{
			try
			{
				BeginBatchUpdate();

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);

				XmlNode node = doc.SelectSingleNode("//Parameters");
				if (node != null)
				{
					Hashtable parameterHash = GetParameterHashtable();
					string ipSelection = "";
					string ipv6Selection = "";

					// The selections are read first, because they may follow the addresses.
					for (XmlNode n = node.FirstChild; n != null; n = n.NextSibling)
					{
						if (n.Name != "Parameter" || n.Attributes.GetNamedItem("Name") == null || n.FirstChild == null)
							continue;
						string name = n.Attributes.GetNamedItem("Name").Value;
						if (name == "IpSelection")
							ipSelection = n.FirstChild.Value;
						else if (name == "Ipv6Selection")
							ipv6Selection = n.FirstChild.Value;
					}

					for (node = node.FirstChild; node != null; node = node.NextSibling)
					{
						if (node.Name != "Parameter")
							continue;
						try
						{
							string name = node.Attributes.GetNamedItem("Name").Value;
							bool changed = XmlConvert.ToBoolean(node.Attributes.GetNamedItem("Changed").Value);
							string parameterValue = null;
							if (node.FirstChild != null)
								parameterValue = node.FirstChild.Value;

							if (name == "PrinterName" || name == "SetClock" || name == "MacAddressHex")
								continue;
							if ((name == "IpAddress" || name == "Netmask" || name == "DefaultRouter") &&
								(importIPOption == "NotImport" || ipSelection.ToUpper() != "MANUAL"))
								continue;
							if (name == "Ipv6Address" &&
								(importIPOption == "NotImport" || ipv6Selection.ToUpper() != "MANUAL"))
								continue;

							IParameter param = (IParameter)parameterHash[name];
							if (param == null || param.ReadOnly)
								continue;

							if (param.Protected && parameterValue != null)
								parameterValue = Crypto.Decrypt(parameterValue, "ENCRYPTION_KEY_PLACEHOLDER");
							if (param.IsValid(parameterValue))
							{
								param.FromString(parameterValue);
								if (objectRestore && !changed)
									param.ResetChangedStatus();
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Maps each property name to its parameter object at the time of the call. Because it is
		/// rebuilt by reflection on every call, it always reflects instances swapped in by the Set
		/// methods.
		/// </summary>
		private Hashtable GetParameterHashtable()
		{
			Hashtable hash = new Hashtable();
			foreach (PropertyInfo property in GetProperties())
			{
				hash.Add(property.Name, property.GetValue(this, null));
			}
			return hash;
		}

		/// <summary>
		/// Looks a parameter up by property name and returns null when no property has that name;
		/// each lookup rebuilds the whole table.
		/// </summary>
		internal IParameter GetParameterByName(string name)
		{
			Hashtable hash = GetParameterHashtable();
			return (IParameter)hash[name];
		}

		/// <summary>
		/// Each property name below is the key under which its parameter is saved by GetXML and
		/// found by LoadXml and GetParameterByName. Renaming a property makes older saved XML skip
		/// that value.
		/// </summary>
		public AdminPasswordParameter AdminPassword
		{
			get
			{
				return _adminPassword;
			}
		}

		public SetClockParameter SetClock
		{
			get
			{
				return _setClock;
			}
		}

		/// <summary>
		/// The properties for serial group 1 return the fields created for that number; groups 2 to
		/// 5 follow the same pattern.
		/// </summary>
		public BaudrateParameter Baudrate1
		{
			get
			{
				return _baudrate1;
			}
		}

		public DatabitsParameter Databits1
		{
			get
			{
				return _databits1;
			}
		}

		public ParityParameter Parity1
		{
			get
			{
				return _parity1;
			}
		}

		public StopbitsParameter Stopbits1
		{
			get
			{
				return _stopbits1;
			}
		}

		public RtsCtsHandshakeParameter RtsCtsHandshake1
		{
			get
			{
				return _rtsCtsHandshake1;
			}
		}

		public EnqAckHandshakeParameter EnqAckHandshake1
		{
			get
			{
				return _enqAckHandshake1;
			}
		}

		public XonXoffHandshakeToHostParameter XonXoffHandshakeToHost1
		{
			get
			{
				return _xonXoffHandshakeToHost1;
			}
		}

		public XonXoffHandshakeFromHostParameter XonXoffHandshakeFromHost1
		{
			get
			{
				return _xonXoffHandshakeFromHost1;
			}
		}

		public NewlineParameter Newline1
		{
			get
			{
				return _newline1;
			}
		}

		public ReceiveBufferSizeParameter ReceiveBufferSize1
		{
			get
			{
				return _receiveBufferSize1;
			}
		}

		public TransmitBufferSizeParameter TransmitBufferSize1
		{
			get
			{
				return _transmitBufferSize1;
			}
		}
		
		public BaudrateParameter Baudrate2
		{
			get
			{
				return _baudrate2;
			}
		}

		public DatabitsParameter Databits2
		{
			get
			{
				return _Databits2;
			}
		}

		public ParityParameter Parity2
		{
			get
			{
				return _Parity2;
			}
		}

		public StopbitsParameter Stopbits2
		{
			get
			{
				return _Stopbits2;
			}
		}

		public RtsCtsHandshakeParameter RtsCtsHandshake2
		{
			get
			{
				return _RtsCtsHandshake2;
			}
		}

		public EnqAckHandshakeParameter EnqAckHandshake2
		{
			get
			{
				return _EnqAckHandshake2;
			}
		}

		public XonXoffHandshakeToHostParameter XonXoffHandshakeToHost2
		{
			get
			{
				return _XonXoffHandshakeToHost2;
			}
		}

		public XonXoffHandshakeFromHostParameter XonXoffHandshakeFromHost2
		{
			get
			{
				return _XonXoffHandshakeFromHost2;
			}
		}

		public NewlineParameter Newline2
		{
			get
			{
				return _Newline2;
			}
		}

		public ReceiveBufferSizeParameter ReceiveBufferSize2
		{
			get
			{
				return _ReceiveBufferSize2;
			}
		}

		public TransmitBufferSizeParameter TransmitBufferSize2
		{
			get
			{
				return _TransmitBufferSize2;
			}
		}
		public BaudrateParameter Baudrate3
		{
			get
			{
				return _Baudrate3;
			}
		}

		public DatabitsParameter Databits3
		{
			get
			{
				return _Databits3;
			}
		}

		public ParityParameter Parity3
		{
			get
			{
				return _Parity3;
			}
		}

		public StopbitsParameter Stopbits3
		{
			get
			{
				return _Stopbits3;
			}
		}

		public RtsCtsHandshakeParameter RtsCtsHandshake3
		{
			get
			{
				return _RtsCtsHandshake3;
			}
		}

		public EnqAckHandshakeParameter EnqAckHandshake3
		{
			get
			{
				return _EnqAckHandshake3;
			}
		}

		public XonXoffHandshakeToHostParameter XonXoffHandshakeToHost3
		{
			get
			{
				return _XonXoffHandshakeToHost3;
			}
		}

		public XonXoffHandshakeFromHostParameter XonXoffHandshakeFromHost3
		{
			get
			{
				return _XonXoffHandshakeFromHost3;
			}
		}

		public NewlineParameter Newline3
		{
			get
			{
				return _Newline3;
			}
		}

		public ReceiveBufferSizeParameter ReceiveBufferSize3
		{
			get
			{
				return _ReceiveBufferSize3;
			}
		}

		public TransmitBufferSizeParameter TransmitBufferSize3
		{
			get
			{
				return _TransmitBufferSize3;
			}
		}
		public BaudrateParameter Baudrate4
		{
			get
			{
				return _Baudrate4;
			}
		}

		public DatabitsParameter Databits4
		{
			get
			{
				return _Databits4;
			}
		}

		public ParityParameter Parity4
		{
			get
			{
				return _Parity4;
			}
		}

		public StopbitsParameter Stopbits4
		{
			get
			{
				return _Stopbits4;
			}
		}

		public RtsCtsHandshakeParameter RtsCtsHandshake4
		{
			get
			{
				return _RtsCtsHandshake4;
			}
		}

		public EnqAckHandshakeParameter EnqAckHandshake4
		{
			get
			{
				return _EnqAckHandshake4;
			}
		}

		public XonXoffHandshakeToHostParameter XonXoffHandshakeToHost4
		{
			get
			{
				return _XonXoffHandshakeToHost4;
			}
		}

		public XonXoffHandshakeFromHostParameter XonXoffHandshakeFromHost4
		{
			get
			{
				return _XonXoffHandshakeFromHost4;
			}
		}

		public NewlineParameter Newline4
		{
			get
			{
				return _Newline4;
			}
		}

		public ReceiveBufferSizeParameter ReceiveBufferSize4
		{
			get
			{
				return _ReceiveBufferSize4;
			}
		}

		public TransmitBufferSizeParameter TransmitBufferSize4
		{
			get
			{
				return _TransmitBufferSize4;
			}
		}
		public BaudrateParameter Baudrate5
		{
			get
			{
				return _Baudrate5;
			}
		}

		public DatabitsParameter Databits5
		{
			get
			{
				return _Databits5;
			}
		}

		public ParityParameter Parity5
		{
			get
			{
				return _Parity5;
			}
		}

		public StopbitsParameter Stopbits5
		{
			get
			{
				return _Stopbits5;
			}
		}

		public RtsCtsHandshakeParameter RtsCtsHandshake5
		{
			get
			{
				return _RtsCtsHandshake5;
			}
		}

		public EnqAckHandshakeParameter EnqAckHandshake5
		{
			get
			{
				return _EnqAckHandshake5;
			}
		}

		public XonXoffHandshakeToHostParameter XonXoffHandshakeToHost5
		{
			get
			{
				return _XonXoffHandshakeToHost5;
			}
		}

		public XonXoffHandshakeFromHostParameter XonXoffHandshakeFromHost5
		{
			get
			{
				return _XonXoffHandshakeFromHost5;
			}
		}

		public NewlineParameter Newline5
		{
			get
			{
				return _Newline5;
			}
		}

		public ReceiveBufferSizeParameter ReceiveBufferSize5
		{
			get
			{
				return _ReceiveBufferSize5;
			}
		}

		public TransmitBufferSizeParameter TransmitBufferSize5
		{
			get
			{
				return _TransmitBufferSize5;
			}
		}		
		public NewlineNetParameter NewlineNet
		{
			get
			{
				return _NewlineNet;
			}
		}

		public StartAdjustParameter StartAdjust
		{
			get
			{
				return _StartAdjust;
			}
		}

		public StopAdjustParameter StopAdjust
		{
			get
			{
				return _StopAdjust;
			}
		}

		/// <summary>
		/// Returns whatever instance _xstart holds now, which SetXstartParameter can replace, so
		/// callers should read the property again rather than keep the object.
		/// </summary>
		public XstartParameter Xstart
		{
			get
			{
				return _xstart;
			}
		}

		/// <summary>
		/// Replaceable through SetWidthParameter, so this can return a different object after that
		/// call.
		/// </summary>
		public WidthParameter Width
		{
			get
			{
				return _width;
			}
		}

		/// <summary>
		/// Replaceable through SetLengtParameter, so this can return a different object after that
		/// call.
		/// </summary>
		public LengthParameter Length
		{
			get
			{
				return _length;
			}
		}

		/// <summary>
		/// Replaceable through SetPrintSpeedParameter, so this can return a different object after
		/// that call.
		/// </summary>
		public PrintspeedParameter Printspeed
		{
			get
			{
				return _printspeed;
			}
		}

		public MediaTypeParameter MediaType
		{
			get
			{
				return _MediaType;
			}
		}

		public PaperTypeParameter PaperType
		{
			get
			{
				return _PaperType;
			}
		}

		public LabelConstantParameter LabelConstant
		{
			get
			{
				return _LabelConstant;
			}
		}

		public LabelFactorParameter LabelFactor
		{
			get
			{
				return _LabelFactor;
			}
		}

		public RibbonConstantParameter RibbonConstant
		{
			get
			{
				return _RibbonConstant;
			}
		}

		public RibbonFactorParameter RibbonFactor
		{
			get
			{
				return _RibbonFactor;
			}
		}

		public LabelOffsetParameter LabelOffset
		{
			get
			{
				return _LabelOffset;
			}
		}

		public LowDiameterParameter LowDiameter
		{
			get
			{
				return _LowDiameter;
			}
		}

		public ContrastParameter Contrast
		{
			get
			{
				return _Contrast;
			}
		}

		public TestfeedModeParameter TestfeedMode
		{
			get
			{
				return _testfeedMode;
			}
		}

		public LenSlowModeParameter LenSlowMode
		{
			get
			{
				return _lenSlowMode;
			}
		}

		public IpSelectionParameter IpSelection
		{
			get
			{
				return _IpSelection;
			}
		}

		public IpAddressParameter IpAddress
		{
			get
			{
				return _IpAddress;
			}
		}

		public NetmaskParameter Netmask
		{
			get
			{
				return _Netmask;
			}
		}

		public DefaultRouterParameter DefaultRouter
		{
			get
			{
				return _DefaultRouter;
			}
		}

		public NameServerParameter NameServer
		{
			get
			{
				return _NameServer;
			}
		}

		public MacAddressHexParameter MacAddressHex
		{
			get
			{
				return _MacAddressHex;
			}
		}

		/// <summary>
		/// The trap properties come in four numbered groups of five; each group's properties return
		/// that group's own instances.
		/// </summary>
		public TrapAddressParameter TrapAddress1
		{
			get
			{
				return _TrapAddress1;
			}
		}
		public TrapEnableParameter TrapEnable1
		{
			get
			{
				return _TrapEnable1;
			}
		}
		public TrapNameParameter TrapName1
		{
			get
			{
				return _TrapName1;
			}
		}
		public TrapPortParameter TrapPort1
		{
			get
			{
				return _TrapPort1;
			}
		}
		public TrapCommunityParameter TrapCommunity1
		{
			get
			{
				return _TrapCommunity1;
			}
		}
		public TrapAddressParameter TrapAddress2
		{
			get
			{
				return _TrapAddress2;
			}
		}
		public TrapEnableParameter TrapEnable2
		{
			get
			{
				return _TrapEnable2;
			}
		}
		public TrapNameParameter TrapName2
		{
			get
			{
				return _TrapName2;
			}
		}
		public TrapPortParameter TrapPort2
		{
			get
			{
				return _TrapPort2;
			}
		}
		public TrapCommunityParameter TrapCommunity2
		{
			get
			{
				return _TrapCommunity2;
			}
		}
		public TrapAddressParameter TrapAddress3
		{
			get
			{
				return _TrapAddress3;
			}
		}
		public TrapEnableParameter TrapEnable3
		{
			get
			{
				return _TrapEnable3;
			}
		}
		public TrapNameParameter TrapName3
		{
			get
			{
				return _TrapName3;
			}
		}
		public TrapPortParameter TrapPort3
		{
			get
			{
				return _TrapPort3;
			}
		}
		public TrapCommunityParameter TrapCommunity3
		{
			get
			{
				return _TrapCommunity3;
			}
		}
		public TrapAddressParameter TrapAddress4
		{
			get
			{
				return _TrapAddress4;
			}
		}
		public TrapEnableParameter TrapEnable4
		{
			get
			{
				return _TrapEnable4;
			}

		}
		public TrapNameParameter TrapName4
		{
			get
			{
				return _TrapName4;
			}
		}
		public TrapPortParameter TrapPort4
		{
			get
			{
				return _TrapPort4;
			}
		}
		public TrapCommunityParameter TrapCommunity4
		{
			get
			{
				return _TrapCommunity4;
			}
		}

		public IonClientEnableParameter IonClientEnable
		{
			get
			{
				return _IonClientEnable;
			}
		}

		public AlertMailFromAddressParameter AlertMailFromAddress
		{
			get
			{
				return _AlertMailFromAddress;
			}
		}
		public AlertMailToAddressParameter AlertMailToAddress
		{
			get
			{
				return _AlertMailToAddress;
			}
		}
		public AlertNotificationMethodParameter AlertNotificationMethod
		{
			get
			{
				return _AlertNotificationMethod;
			}
		}
		public AlertHeadLiftedParameter AlertHeadLifted
		{
			get
			{
				return _AlertHeadLifted;
			}
		}
		public AlertLabelNotTakenParameter AlertLabelNotTaken
		{
			get
			{
				return _AlertLabelNotTaken;
			}
		}
		public AlertCutterErrorParameter AlertCutterError
		{
			get
			{
				return _AlertCutterError;
			}
		}
		public AlertOutOfRibbonParameter AlertOutOfRibbon
		{
			get
			{
				return _AlertOutOfRibbon;
			}
		}
		public AlertOutOfPaperParameter AlertOutOfPaper
		{
			get
			{
				return _AlertOutOfPaper;
			}
		}
		public AlertRibbonLowParameter AlertRibbonLow
		{
			get
			{
				return _AlertRibbonLow;
			}
		}
		public AlertPauseModeParameter AlertPauseMode
		{
			get
			{
				return _AlertPauseMode;
			}
		}
		public AlertSetupModeParameter AlertSetupMode
		{
			get
			{
				return _AlertSetupMode;
			}
		}
		public AlertDoorOpenParameter AlertDoorOpen
		{
			get
			{
				return _AlertDoorOpen;
			}
		}
		public AlertErrorConditionParameter AlertErrorCondition
		{
			get
			{
				return _AlertErrorCondition;
			}
		}
		public AlertApplicationBreakParameter AlertApplicationBreak
		{
			get
			{
				return _AlertApplicationBreak;
			}
		}
		public AlertPrintJobCompleteParameter AlertPrintJobComplete
		{
			get
			{
				return _AlertPrintJobComplete;
			}
		}
		public AlertOdometerCount1Parameter AlertOdometerCount1
		{
			get
			{
				return _AlertOdometerCount1;
			}
		}

		public AvalancheAgentModeParameter AvalancheAgentMode
		{
			get
			{
				return _AvalancheAgentMode;
			}
		}
		public AvalancheAgentAddressParameter AvalancheAgentAddress
		{
			get
			{
				return _AvalancheAgentAddress;
			}
		}
		public AvalancheAgentPasswordParameter AvalancheAgentPassword
		{
			get
			{
				return _AvalancheAgentPassword;
			}
		}
		public AvalancheAgentPortParameter AvalancheAgentPort
		{
			get
			{
				return _AvalancheAgentPort;
			}
		}
		public AvalancheAgentUserParameter AvalancheAgentUser
		{
			get
			{
				return _AvalancheAgentUser;
			}
		}
		public DdnsAliasParameter DdnsAlias
		{
			get
			{
				return _DdnsAlias;
			}
		}
		public DdnsTsigkeyParameter DdnsTsigkey
		{
			get
			{
				return _DdnsTsigkey;
			}
		}
		public DdnsTsigkeynameParameter DdnsTsigkeyname
		{
			get
			{
				return _DdnsTsigkeyname;
			}
		}
		public DdnsModeParameter DdnsMode
		{
			get
			{
				return _DdnsMode;
			}
		}
		public DdnsRegisteredParameter DdnsRegistered
		{
			get
			{
				return _DdnsRegistered;
			}
		}
		public DdnsZoneParameter DdnsZone
		{
			get
			{
				return _DdnsZone;
			}
		}
		public FamilyParameter Family
		{
			get
			{
				return _Family;
			}
		}
		public NetStatusParameter NetStatus
		{
			get
			{
				return _NetStatus;
			}
		}
		public PrimaryWinsParameter PrimaryWins
		{
			get
			{
				return _PrimaryWins;
			}
		}
		public PrinterNameParameter PrinterName
		{
			get
			{
				return _PrinterName;
			}
		}
		public SecondaryWinsParameter SecondaryWins
		{
			get
			{
				return _SecondaryWins;
			}
		}
		public SmtpAddressParameter SmtpAddress
		{
			get
			{
				return _SmtpAddress;
			}
		}
		public SmtpFromDhcpParameter SmtpFromDhcp
		{
			get
			{
				return _SmtpFromDhcp;
			}
		}
		public SmtpPortParameter SmtpPort
		{
			get
			{
				return _SmtpPort;
			}
		}
		public SnmpAutFailureTrapParameter SnmpAutFailureTrap
		{
			get
			{
				return _SnmpAutFailureTrap;
			}
		}
		public SnmpSystemNameParameter SnmpSystemName
		{
			get
			{
				return _SnmpSystemName;
			}
		}
		public SnmpReadCommunityParameter SnmpReadCommunity
		{
			get
			{
				return _SnmpReadCommunity;
			}
		}
		public SnmpWriteCommunityParameter SnmpWriteCommunity
		{
			get
			{
				return _SnmpWriteCommunity;
			}
		}
		public SystemContactParameter SystemContact
		{
			get
			{
				return _SystemContact;
			}
		}
		public SystemLocationParameter SystemLocation
		{
			get
			{
				return _SystemLocation;
			}
		}
		public TcpPortParameter TcpPort
		{
			get
			{
				return _TcpPort;
			}
		}
		public TimeServerParameter TimeServer
		{
			get
			{
				return _TimeServer;
			}
		}
		public SsidParameter Ssid
		{
			get
			{
				return _Ssid;
			}
		}
		/// <summary>
		/// Wep1 to Wep4 return separate WepParameter instances, each saved under its own property
		/// name.
		/// </summary>
		public WepParameter Wep1
		{
			get
			{
				return _Wep1;
			}
		}
		public WepParameter Wep2
		{
			get
			{
				return _Wep2;
			}
		}
		public WepParameter Wep3
		{
			get
			{
				return _Wep3;
			}
		}
		public WepParameter Wep4
		{
			get
			{
				return _Wep4;
			}
		}
		public WepActiveKeyParameter WepActiveKey
		{
			get
			{
				return _WepActiveKey;
			}
		}
		public WlanActiveParameter WlanActive
		{
			get
			{
				return _WlanActive;
			}
		}
		public ChannelParameter Channel
		{
			get
			{
				return _Channel;
			}
		}
		public ApMacAddressParameter ApMacAddress
		{
			get
			{
				return _ApMacAddress;
			}
		}
		/// <summary>
		/// The one parameter CompareEquals skips, so two sets that differ only here compare equal.
		/// </summary>
		public SignalStrengthParameter SignalStrength
		{
			get
			{
				return _SignalStrength;
			}
		}

		public SpeedParameter Speed
		{
			get
			{
				return _Speed;
			}
		}
		public RegionParameter Region
		{
			get
			{
				return _region;
			}
		}
		public RegionUnlockCodeParameter RegionUnlockCode
		{
			get
			{
				return _RegionUnlockCode;
			}
		}

		public WpaPresharedKeyParameter WpaPresharedKey
		{
			get
			{
				return _wpaPresharedKey;
			}
		}

		public WpaEnableParameter WpaEnable
		{
			get
			{
				return _wpaEnable;
			}
		}

		public EapTypeParameter EapType
		{
			get
			{
				return _EapType;
			}
		}

		public OuterNameParameter OuterName
		{
			get
			{
				return _outerName;
			}
		}

		public EapUserParameter EapUser
		{
			get
			{
				return _EapUser;
			}
		}

		public EapPasswordParameter EapPassword
		{
			get
			{
				return _EapPassword;
			}
		}

		public CertificateActionParameter CertificateAction
		{
			get
			{
				return _certificateAction;
			}
		}

		public CertificateNameParameter CertificateName
		{
			get
			{
				return _CertificateName;
			}
		}

		public CertificatePathParameter CertificatePath
		{
			get
			{
				return _certificatePath;
			}
		}

		public CertificatePasswordParameter CertificatePassword
		{
			get
			{
				return _certificatePassword;
			}
		}

		public CertValidationParameter CertValidation
		{
			get
			{
				return _CertValidation;
			}
		}

		public InnerAuthenticationParameter InnerAuthentication
		{
			get
			{
				return _InnerAuthentication;
			}
		}

		
		/// <summary>
		/// Both ServerCommonName properties share a type; only their names keep them apart in XML.
		/// </summary>
		public ServerCommonNameParameter ServerCommonName1
		{
			get
			{
				return _ServerCommonName1;
			}
		}

		public ServerCommonNameParameter ServerCommonName2
		{
			get
			{
				return _ServerCommonName2;
			}
		}

		public AuthenticationStateParameter AuthenticationState
		{
			get
			{
				return _authenticationState;
			}
		}

		public A8021xActiveParameter A8021xActive
		{
			get
			{
				return _A8021xActive;
			}
		}

		public RfidEnableParameter RfidEnable
		{
			get
			{
				return _rfidEnable;
			}
		}

		public RfidRetriesParameter RfidRetries
		{
			get
			{
				return _rfidRetries;
			}
		}

		public RfidTagAdjustParameter RfidTagAdjust
		{
			get
			{
				return _rfidTagAdjust;
			}
		}

		public RfidVoidTextParameter RfidVoidText
		{
			get
			{
				return _rfidVoidText;
			}
		}

		public SetupKeyParameter SetupKey
		{
			get
			{
				return _setupKey;
			}
		}

		/// <summary>
		/// Any IParameter property added here, or in a subclass, is picked up by Init, saving,
		/// loading, copying and comparing without further registration.
		/// </summary>
		public HpJetAdminParameter HpJetAdmin
		{
			get
			{
				return _hpJetAdmin;
			}
		}

		public AdHocParameter AdHoc
		{
			get
			{
				return _adHoc;
			}
		}

		public AuthenticationParameter Authentication
		{
			get
			{
				return _authentication;
			}
		}

		public AuthenticationWithoutAutoParameter AuthenticationWithoutAuto
		{
			get
			{
				return _authenticationWithoutAuto;
			}
		}

		public BTAuthenticateParameter BTAuthenticate
		{
			get
			{
				return _bTAuthenticate;
			}
		}

		public BTConnectParameter BTConnect
		{
			get
			{
				return _bTConnect;
			}
		}

		public BTDeviceAddressParameter BTDeviceAddress
		{
			get
			{
				return _bTDeviceAddress;
			}
		}

		public BTDeviceNameParameter BTDeviceName
		{
			get
			{
				return _bTDeviceName;
			}
		}

		public BTDiscoverParameter BTDiscover
		{
			get
			{
				return _bTDiscover;
			}
		}

		public BTEncryptParameter BTEncrypt
		{
			get
			{
				return _bTEncrypt;
			}
		}

		public BTPassKeyParameter BTPassKey
		{
			get
			{
				return _bTPassKey;
			}
		}

		public BTReserveParameter BTReserve
		{
			get
			{
				return _bTReserve;
			}
		}

		public BandParameter Band
		{
			get
			{
				return _band;
			}
		}

		public BatteryChargingStatusParameter BatteryChargingStatus
		{
			get
			{
				return _batteryChargingStatus;
			}
		}

		public BatteryStatusParameter BatteryStatus
		{
			get
			{
				return _batteryStatus;
			}
		}

		public BatteryVoltageParameter BatteryVoltage
		{
			get
			{
				return _batteryVoltage;
			}
		}

		public CPUBoardRevParameter CPUBoardRev
		{
			get
			{
				return _cPUBoardRev;
			}
		}

		public ClientCertificateActionParameter ClientCertificateAction
		{
			get
			{
				return _clientCertificateAction;
			}
		}

		public ClientCertificateNameParameter ClientCertificateName
		{
			get
			{
				return _clientCertificateName;
			}
		}

		public ClientCertificatePasswordParameter ClientCertificatePassword
		{
			get
			{
				return _clientCertificatePassword;
			}
		}

		public ClientCertificatePathParameter ClientCertificatePath
		{
			get
			{
				return _clientCertificatePath;
			}
		}

		public ClientKeyActionParameter ClientKeyAction
		{
			get
			{
				return _clientKeyAction;
			}
		}

		public ClientKeyNameParameter ClientKeyName
		{
			get
			{
				return _clientKeyName;
			}
		}

		public ClientKeyPasswordParameter ClientKeyPassword
		{
			get
			{
				return _clientKeyPassword;
			}
		}

		public ClientKeyPathParameter ClientKeyPath
		{
			get
			{
				return _clientKeyPath;
			}
		}

		public ClipDefaultParameter ClipDefault
		{
			get
			{
				return _clipDefault;
			}
		}

		public ComInterfaceParameter ComInterface
		{
			get
			{
				return _comInterface;
			}
		}

		public DTOnlyParameter DTOnly
		{
			get
			{
				return _dTOnly;
			}
		}

		public DisplayContrastParameter DisplayContrast
		{
			get
			{
				return _displayContrast;
			}
		}

		public DisplayOrientationParameter DisplayOrientation
		{
			get
			{
				return _displayOrientation;
			}
		}

		public EmulationParameter Emulation
		{
			get
			{
				return _emulation;
			}
		}

		public EmulationAdjustBaseParameter EmulationAdjustBase
		{
			get
			{
				return _emulationAdjustBase;
			}
		}

		public EmulationAdjustStopParameter EmulationAdjustStop
		{
			get
			{
				return _emulationAdjustStop;
			}
		}

		public Ipv6AddressParameter Ipv6Address
		{
			get
			{
				return _ipv6Address;
			}
		}

		public Ipv6NameServerParameter Ipv6NameServer
		{
			get
			{
				return _ipv6NameServer;
			}
		}

		public Ipv6SelectionParameter Ipv6Selection
		{
			get
			{
				return _ipv6Selection;
			}
		}

		public LanguagesParameter Languages
		{
			get
			{
				return _languages;
			}
		}

		public LastNetworkTypeParameter LastNetworkType
		{
			get
			{
				return _lastNetworkType;
			}
		}

		public LastTcomTimeParameter LastTcomTime
		{
			get
			{
				return _lastTcomTime;
			}
		}

		public LowPowerParameter LowPower
		{
			get
			{
				return _lowPower;
			}
		}

		public ModeParameter Mode
		{
			get
			{
				return _mode;
			}
		}

		public MultiNetConnectionParameter MultiNetConnection
		{
			get
			{
				return _multiNetConnection;
			}
		}

		public NetworkTypeParameter NetworkType
		{
			get
			{
				return _networkType;
			}
		}

		public PACActionParameter PACAction
		{
			get
			{
				return _pACAction;
			}
		}

		public PACNameParameter PACName
		{
			get
			{
				return _pACName;
			}
		}

		public PACPasswordParameter PACPassword
		{
			get
			{
				return _pACPassword;
			}
		}

		public PACPathParameter PACPath
		{
			get
			{
				return _pACPath;
			}
		}

		public PACValidationParameter PACValidation
		{
			get
			{
				return _pACValidation;
			}
		}

		public PowerModeParameter PowerMode
		{
			get
			{
				return _powerMode;
			}
		}

		public Region2Parameter Region2
		{
			get
			{
				return _region2;
			}
		}

		public RemoteHostNameParameter RemoteHostName
		{
			get
			{
				return _remoteHostName;
			}
		}

		public RemoteHostPortParameter RemoteHostPort
		{
			get
			{
				return _remoteHostPort;
			}
		}

		public RfidFieldStrengthParameter RfidFieldStrength
		{
			get
			{
				return _rfidFieldStrength;
			}
		}

		public RoamingParameter Roaming
		{
			get
			{
				return _roaming;
			}
		}

		public RoamingWithoutRoamingOffParameter RoamingWithoutRoamingOff
		{
			get
			{
				return _roamingWithoutRoamingOff;
			}
		}

		public SleepTimerParameter SleepTimer
		{
			get
			{
				return _sleepTimer;
			}
		}

		public StandbyTimerParameter StandbyTimer
		{
			get
			{
				return _standbyTimer;
			}
		}

		public UsbKeyboardParameter UsbKeyboard
		{
			get
			{
				return _usbKeyboard;
			}
		}

		public ValidateServerCertificateParameter ValidateServerCertificate
		{
			get
			{
				return _validateServerCertificate;
			}
		}

		public ValidateServerPACParameter ValidateServerPAC
		{
			get
			{
				return _validateServerPAC;
			}
		}

		public WepOnOffParameter WepOnOff
		{
			get
			{
				return _wepOnOff;
			}
		}

		public Wpa2EnableParameter Wpa2Enable
		{
			get
			{
				return _wpa2Enable;
			}
		}

		public WpaWpa2MixedParameter WpaWpa2Mixed
		{
			get
			{
				return _wpaWpa2Mixed;
			}
		}
	}
}
