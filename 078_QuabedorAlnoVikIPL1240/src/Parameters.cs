/*
 * Holds one instance of each printer configuration and status parameter and treats them as one set
 * by reflecting over this class's public properties. The constructor hooks every parameter's
 * Change event to a handler that sets a shared flag, and Dispose unhooks it again. FactoryDefault
 * resets either every parameter or only those not named in an exclusion list, then builds a
 * printer name from the APMac value. GetChangeStatus, ResetChangedStatus, Equals and Copy all walk
 * the same property list and work through the Shared.IParameter interface. Equals and Copy compare
 * and move values through each parameter's string form. Every bulk operation assumes that each
 * public property returns a non-null Shared.IParameter.
 */
using System;

using Quabedor.AlnoVik.IPL1240.Parameter;

namespace Quabedor.AlnoVik.IPL1240
{
	/// <summary>
	/// The property list comes from GetType(), which is the runtime type. A derived class's public
	/// properties would therefore join every loop here, and each of them would need to return a
	/// Shared.IParameter for the casts to succeed.
	/// </summary>
	public class Parameters
	{
		#region Private Fields ###########################################

		/// <summary>
		/// Set to true by param_Change whenever any member parameter raises Change, and cleared by
		/// ResetChangedStatus. GetChangeStatus does not read it; it asks each parameter for its own
		/// Changed value instead.
		/// </summary>
		private bool _changed = false;

		/// <summary>
		/// Each parameter object is created eagerly by a field initializer, so every property
		/// getter returns a non-null instance from construction onward. The loops in this class
		/// reach a field only through its public property. A field added without a matching public
		/// property is skipped by change tracking, factory reset, Equals and Copy. A public
		/// property added with a type that is not a Shared.IParameter makes the cast in each loop
		/// throw InvalidCastException.
		/// </summary>
		private BaudrateParameter				baudrate					= new BaudrateParameter();
		private ParityParameter					parity						= new ParityParameter();
		private DatabitsParameter				databits					= new DatabitsParameter();
		private StopbitsParameter				stopbits					= new StopbitsParameter();
		private ProtocolParameter				protocol					= new ProtocolParameter();
		private LanguagesParameter				languages					= new LanguagesParameter();
		private PrintSpeedParameter				printspeed					= new PrintSpeedParameter();
		private PrintHeadDPIParameter			printheaddpi				= new PrintHeadDPIParameter();
		private PrintHeadWidthInDotsParameter	printheadwidthindots		= new PrintHeadWidthInDotsParameter();
		private PwrupEmulationParameter			pwrupemulation				= new PwrupEmulationParameter();
		private CutterParameter					cutter						= new CutterParameter();
		private ComInterfaceParameter			cominterface				= new ComInterfaceParameter();
		private OrientationParameter			orientation					= new OrientationParameter();
		private ContrastParameter				contrast					= new ContrastParameter();
		private UsbKeyboardParameter			usbkeyboard					= new UsbKeyboardParameter();
		private PowerSleepParameter				powersleep					= new PowerSleepParameter();
		private PowerStandbyParameter			powerstandby				= new PowerStandbyParameter();
		private BattChargeParameter				battcharge					= new BattChargeParameter();
		private BattLowVoltThresholdParameter	battlowvoltthreshold		= new BattLowVoltThresholdParameter();
		private BattStatusParameter				battstatus					= new BattStatusParameter();
		private BattVoltParameter				battvolt					= new BattVoltParameter();
		private MediaTypeParameter				mediatype					= new MediaTypeParameter();
		private PaperTypeParameter				papertype					= new PaperTypeParameter();
		private TestFeedModeParameter			testfeedmode				= new TestFeedModeParameter();
		private LblLengthDotsParameter			lbllengthdots				= new LblLengthDotsParameter();
		private LblWidthDotsParameter			lblwidthdots				= new LblWidthDotsParameter();
		private SensitivityParameter			sensitivity					= new SensitivityParameter();
		private DarknessParameter				darkness					= new DarknessParameter();
		private LblRestPointParameter			lblrestpoint				= new LblRestPointParameter();
		private FormAdjDotsXParameter			formadjdotsx				= new FormAdjDotsXParameter();
		private FormAdjDotsYParameter			formadjdotsy				= new FormAdjDotsYParameter();
		private PaperLowParameter				paperlow					= new PaperLowParameter();
		private EndofprintskipdistanceParameter	endofprintskipdistance		= new EndofprintskipdistanceParameter();
		private LabelRestPointParameter			labelrestpoint				= new LabelRestPointParameter();
		private LabelRetractParameter			labelretract				= new LabelRetractParameter();
		private MediaFaultRecoveryParameter		mediafaultrecovery			= new MediaFaultRecoveryParameter();
		private TopofFormParameter				topofform					= new TopofFormParameter();
		private SelfstripParameter				selfstrip					= new SelfstripParameter();
		private DoorOpenAlertParameter			doorOpenalert				= new DoorOpenAlertParameter();
		private OdometerAlertParameter			odometeralert				= new OdometerAlertParameter();
		private PaperEndAlertParameter			paperendalert				= new PaperEndAlertParameter();
		private PauseAlertParameter				pausealert					= new PauseAlertParameter();
		private SetupAlertParameter				setupalert					= new SetupAlertParameter();
		private NotifyWithAlertParameter		notifywithalert				= new NotifyWithAlertParameter();
		private BTAuthenticationParameter		btauthentication			= new BTAuthenticationParameter();
		private BTConnectParameter				btconnect					= new BTConnectParameter();
		private BTDeviceAddressParameter		btdeviceaddress				= new BTDeviceAddressParameter();
		private BTDeviceNameParameter			btdevicename				= new BTDeviceNameParameter();
		private BTDiscoverParameter				btdiscover					= new BTDiscoverParameter();
		private BTEncryptParameter				btencrypt					= new BTEncryptParameter();
		private BTReserveParameter				btreserve					= new BTReserveParameter();
		private BTPassKeyParameter				btpasskey					= new BTPassKeyParameter();
		private PrinterNameParameter			printername					= new PrinterNameParameter();
		private SystemLocationParameter			systemlocation				= new SystemLocationParameter();
		private SystemContactParameter			systemcontact				= new SystemContactParameter();
		private SetupKeyParameter				setupkey					= new SetupKeyParameter();
		private HpJetAdminParameter				hpjetadmin					= new HpJetAdminParameter();
		private MailFromAddressParameter		mailfromaddress				= new MailFromAddressParameter();
		private MailToAddressParameter			mailtoaddress				= new MailToAddressParameter();
		private MailPortParameter				mailport					= new MailPortParameter();
		private MailServerParameter				mailserver					= new MailServerParameter();
		private MailSettingsinputParameter		mailsettingsinput			= new MailSettingsinputParameter();
		private SNMPAuthenticationFailureTrapParameter snmpauthenticationfailuretrap	= new SNMPAuthenticationFailureTrapParameter();
		private SNMPReadCommunityParameter		snmpreadcommunity			= new SNMPReadCommunityParameter();
		private SNMPReadWriteCommunityParameter	snmpreadwritecommunity		= new SNMPReadWriteCommunityParameter();
		private SNMPSystemNameParameter			snmpsystemname				= new SNMPSystemNameParameter();
		private TrapAddressParameter			trapaddress					= new TrapAddressParameter();
		private TrapCommunityParameter			trapcommunity				= new TrapCommunityParameter();
		private TrapEnableStatusParameter		trapenablestatus			= new TrapEnableStatusParameter();
		private TrapFriendlyNameParameter		trapfriendlyname			= new TrapFriendlyNameParameter();
		private TrapPortParameter				trapport					= new TrapPortParameter();
		private DefaultRouterParameter			defaultrouter				= new DefaultRouterParameter();
		private IPAddressParameter				ipaddress					= new IPAddressParameter();
		private IPSelectionParameter			ipselection					= new IPSelectionParameter();
		private NameServerParameter				nameserver					= new NameServerParameter();
		private NetmaskParameter				netmask						= new NetmaskParameter();
		private PortNumberParameter				portnumber					= new PortNumberParameter();
		private PrimaryWINSServerParameter		primarywinsserver			= new PrimaryWINSServerParameter();
		private SecondaryWINSServerParameter	secondarywinsserver			= new SecondaryWINSServerParameter();
		private LineSpeedParameter				linespeed					= new LineSpeedParameter();
		private VolatileStatisticsParameter		volatilestatistics			= new VolatileStatisticsParameter();
		private InputPacketsParameter			inputpackets				= new InputPacketsParameter();
		private InputErrorsParameter			inputerrors					= new InputErrorsParameter();
		private OutputPacketsParameter			outputpackets				= new OutputPacketsParameter();
		private OutputErrorsParameter			outputerrors				= new OutputErrorsParameter();
		private CollisionsParameter				collisions					= new CollisionsParameter();
		private OctetsReceivedParameter			octetsreceived				= new OctetsReceivedParameter();
		private OctetsSentParameter				octetssent					= new OctetsSentParameter();
		private MulticastPacketsReceivedParameter multicastpacketsreceived	= new MulticastPacketsReceivedParameter();
		private MulticastPacketsSentParameter	multicastpacketssent		= new MulticastPacketsSentParameter();
		private DroppedOnInputParameter			droppedoninput				= new DroppedOnInputParameter();
		private UnsupportedProtocolParameter	unsupportedprotocol			= new UnsupportedProtocolParameter();
		private AvalancheAgentAddressParameter	avalancheagentaddress		= new AvalancheAgentAddressParameter();
		private AvalancheEnablerModeParameter	avalancheenablermode		= new AvalancheEnablerModeParameter();
		private AvalanchePasswordParameter		avalanchepassword			= new AvalanchePasswordParameter();
		private AvalanchePortParameter			avalancheport				= new AvalanchePortParameter();
		private AvalancheUserParameter			avalancheuser				= new AvalancheUserParameter();
		private ActiveChannelParameter			activechannel				= new ActiveChannelParameter();
		private ActiveWepKeyParameter			activewepkey				= new ActiveWepKeyParameter();
		private CountryUnLockCodeParameter		countryunlockcode			= new CountryUnLockCodeParameter();
		private RegionParameter					region						= new RegionParameter();
		private SignalStrengthParameter			signalstrength				= new SignalStrengthParameter();
		private SSIDParameter					ssid						= new SSIDParameter();
		private BandParameter					band						= new BandParameter();
		private RoamingParameter				roaming						= new RoamingParameter();
		private AdHocParameter					adhoc						= new AdHocParameter();
		private ModeParameter					mode						= new ModeParameter();
		private ChannelParameter				channel						= new ChannelParameter();
		private AuthParameter					auth						= new AuthParameter();
		private PwrModeParameter				pwrmode						= new PwrModeParameter();
		private WepOnOffParameter				wepOnOff					= new WepOnOffParameter();
		private WepKey1Parameter				wepkey1						= new WepKey1Parameter();
		private WepKey2Parameter				wepkey2						= new WepKey2Parameter();
		private WepKey3Parameter				wepkey3						= new WepKey3Parameter();
		private WepKey4Parameter				wepkey4						= new WepKey4Parameter();
		private SpeedParameter					speed						= new SpeedParameter();
		private APMacParameter					apmac						= new APMacParameter();
		private EAPTypeParameter				eaptype						= new EAPTypeParameter();
		private EAPUserParameter				eapuser						= new EAPUserParameter();
		private EAPPasswordParameter			eappassword					= new EAPPasswordParameter();
		private InnerAuthenticationParameter	innerauthentication			= new InnerAuthenticationParameter();
		private OuterNameParameter				outername					= new OuterNameParameter();
		private RootCertificateParameter		rootcertificate				= new RootCertificateParameter();
		private ClientCertificateParameter		clientCertificate			= new ClientCertificateParameter();
		private ClientKeyParameter				clientKey					= new ClientKeyParameter();
		private RootPACParameter				rootpac						= new RootPACParameter();
		private RootCertificateActionParameter	rootcertificateaction		= new RootCertificateActionParameter();
		private ClientCertificateActionParameter clientCertificateAction	= new ClientCertificateActionParameter();
		private ClientKeyActionParameter		clientKeyAction				= new ClientKeyActionParameter();
		private PACActionParameter				pacaction					= new PACActionParameter();
		private PACPathParameter				pacpath						= new PACPathParameter();
		private ServerCertificateValidationParameter servercertificatevalidation = new ServerCertificateValidationParameter();
		private ServerPACValidationParameter	serverpacvalidation			= new ServerPACValidationParameter();
		private ServerCommonName1Parameter		servercommonname1			= new ServerCommonName1Parameter();
		private ServerCommonName2Parameter		servercommonname2			= new ServerCommonName2Parameter();
		private RootCertificatePasswordParameter rootcertificatepassword	= new RootCertificatePasswordParameter();
		private ClientCertificatePasswordParameter clientCertificatePassword = new ClientCertificatePasswordParameter();
		private ClientKeyPasswordParameter		clientKeyPassword			= new ClientKeyPasswordParameter();
		private PACPasswordParameter			pacpassword					= new PACPasswordParameter();
		private PSKParameter					psk							= new PSKParameter();
		private WPAParameter					wpa							= new WPAParameter();
		private WPAWPA2MixedParameter			wpaWpa2Mixed				= new WPAWPA2MixedParameter();
		private WPA2Parameter					wpa2						= new WPA2Parameter();
		private StateParameter					state						= new StateParameter();
		private AcquirePACParameter				acquirepac					= new AcquirePACParameter();
		private PACParameter					pac							= new PACParameter();
		private LoginUserParameter				loginuser					= new LoginUserParameter();
		private LoginPasswordParameter			loginpassword				= new LoginPasswordParameter();
		private ChangePasswordParameter			changepassword				= new ChangePasswordParameter();
		private CurrentUserParameter			currentuser					= new CurrentUserParameter();
		private UserAllowedUpgradeParameter		userallowedupgrade			= new UserAllowedUpgradeParameter();
		private EnvironmentInfoParameter		environmentinfo				= new EnvironmentInfoParameter();
		private KernelLogParameter				kernellog					= new KernelLogParameter();
		private MemInfoParameter				meminfo						= new MemInfoParameter();
		private NetworkStatisticsParameter		networkstatistics			= new NetworkStatisticsParameter();
		private SystemInfoParameter				systeminfo					= new SystemInfoParameter();
	
		#endregion ##########################################################
	
		#region Public Constructors ######################################
		/// <summary>
		/// Field initializers run before the constructor body, so every parameter object already
		/// exists when InitParameter subscribes to it.
		/// </summary>
		public Parameters()
		{
			InitParameter();
		}
		#endregion ##########################################################
	
		#region Public Methods ############################################

		/// <summary>
		/// Subscribes param_Change to the Change event of every parameter reached through a public
		/// property. The method is public and does not check for existing subscriptions. Calling it
		/// again after construction adds a second handler to each parameter, and a single Dispose
		/// then removes only one of them.
		/// </summary>
		public void InitParameter(){
			Shared.IParameter param;
			foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
				// Uses PropertyInfo.GetValue with a null index argument, which reads a non-indexed
				// property. Every property here is a plain getter, so that form is correct for all
				// of them.
				param = (Shared.IParameter) pi.GetValue(this, null);
				param.Change += new Shared.ParameterEventHandler(param_Change);
			}
		}

	
		/// <summary>
		/// Undoes InitParameter by removing param_Change from each parameter's Change event. After
		/// this, edits to the parameters no longer set _changed, but each parameter's own Changed
		/// value still works for GetChangeStatus.
		/// </summary>
		public void Dispose()
		{
			Shared.IParameter param;
			foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
				param = (Shared.IParameter) pi.GetValue(this, null);
				// A newly built delegate removes the subscription because delegate removal matches
				// on target object and method, and both are the same as in InitParameter.
				param.Change -= new Shared.ParameterEventHandler(param_Change);
				// Clears only the local variable. The parameter objects stay referenced by their
				// fields and remain usable.
				param = null;
			}
		}
	
		/// <summary>
		/// Resets parameters to their defaults and then assigns a printer name made from the APMac
		/// value. With keepsettings false, every parameter is reset. With keepsettings true, only
		/// the parameters for which checkIfSetting returns true are reset. The parameters that
		/// checkIfSetting lists (network addressing, wireless, security and certificates,
		/// orientation, contrast, power and battery) keep their current values.
		/// </summary>
		public void FactoryDefault(bool keepsettings)
		{
			// The name starts empty and stays empty when APMac renders as an empty string, so
			// PrinterName still receives a value after the reset.
			String name = "";
			// The name is read here, before the loop, because APMac is not in checkIfSetting's
			// list and so SetDefault runs on it in both modes. Reading it first captures the value
			// it had before the reset.
			if (this.APMac.ToString().Length > 0) {
				// Takes the last eight characters of the APMac text and strips the colons. For
				// example, "00:11:22:33:44:55" gives "33:44:55", then "334455", so the name
				// becomes "LABELPRN334455". The eight-character slice assumes colon-separated text
				// of at least that length.
				name= "LABELPRN" + this.APMac.ToString().Substring(this.APMac.ToString().Length - 8).Replace(":", "");
			}
		
			Shared.IParameter param;
			// Each parameter is handled on its own, and the order in which properties come back
			// has no effect on the result.
			foreach (System.Reflection.PropertyInfo prop in GetProperties()) {
				param = (Shared.IParameter) prop.GetValue(this, null);
				if (keepsettings) {
					// checkIfSetting returns false for the protected parameters, so only the
					// remaining ones are reset when keepsettings is true.
					if (checkIfSetting(param)) {
						param.SetDefault();
					}
				} else {
					// Without keepsettings there is no filter, and even network and wireless
					// parameters return to their defaults.
					param.SetDefault();
				}
			}
			//Change the default name to a fixed prefix + 6 last digits of APMAC
			this.PrinterName.FromString(name.ToUpper());
		}
	
		/// <summary>
		/// Decides whether a parameter is reset during a keep-settings factory reset. It returns
		/// false, meaning keep the value, for the listed types, and true for every other type.
		/// </summary>
		private bool checkIfSetting(Shared.IParameter name)
		{
			// Matches on the runtime type's simple Name string, not on the type itself. Renaming
			// one of these parameter classes, or passing an instance of a subclass, falls through
			// to the default case, and that parameter would then be reset during a keep-settings
			// reset. Any new parameter that should survive such a reset needs its exact class name
			// added here.
			switch (name.GetType().Name) {
				case "DefaultRouterParameter":
					return false;
				case "IPAddressParameter":
					return false;
				case "IPSelectionParameter":
					return false;
				case "NameServerParameter":
					return false;
				case "NetmaskParameter":
					return false;
				case "PortNumberParameter":
					return false;
				case "ActiveChannelParameter":
					return false;
				case "ActiveWepKeyParameter":
					return false;
				case "CountryUnLockCodeParameter":
					return false;
				case "RegionParameter":
					return false;
				case "SSIDParameter":
					return false;
				case "BandParameter":
					return false;
				case "RoamingParameter":
					return false;
				case "OrientationParameter":
					return false;
				case "ContrastParameter":
					return false;
				case "PowerSleepParameter":
					return false;
				case "PowerStandbyParameter":
					return false;
				case "BattChargeParameter":
					return false;
				case "BattLowVoltThresholdParameter":
					return false;
				case "BattStatusParameter":
					return false;
				case "BattVoltParameter":
					return false;
				case "AdHocParameter":
					return false;
				case "ModeParameter":
					return false;
				case "ChannelParameter":
					return false;
				case "PwrModeParameter":
					return false;
				case "AuthParameter":
					return false;
				case "WepOnOffParameter":
					return false;
				case "WepKey1Parameter":
					return false;
				case "WepKey2Parameter":
					return false;
				case "WepKey3Parameter":
					return false;
				case "WepKey4Parameter":
					return false;
				case "EAPTypeParameter":
					return false;
				case "EAPUserParameter":
					return false;
				case "EAPPasswordParameter":
					return false;
				case "InnerAuthenticationParameter":
					return false;
				case "OuterNameParameter":
					return false;
				case "RootCertificateParameter":
					return false;
				case "ClientCertificateParameter":
					return false;
				case "ClientKeyParameter":
					return false;
				case "RootPACParameter":
					return false;
				case "RootCertificateActionParameter":
					return false;
				case "ClientCertificateActionParameter":
					return false;
				case "ClientKeyActionParameter":
					return false;
				case "AcquirePACParameter":
					return false;
				case "PACActionParameter":
					return false;
				case "PACPathParameter":
					return false;
				case "PACParameter":
					return false;
				case "ServerCertificateValidationParameter":
					return false;
				case "ServerPACValidationParameter":
					return false;
				case "RootCertificatePasswordParameter":
					return false;
				case "ClientCertificatePasswordParameter":
					return false;
				case "ClientKeyPasswordParameter":
					return false;
				case "PACPasswordParameter":
					return false;
				case "PSKParameter":
					return false;
				case "WPAParameter":
					return false;
				case "WPA2Parameter":
					return false;
				case "WPAWPA2MixedParameter":
					return false;
				case "ServerCommonName1Parameter":
					return false;
				case "ServerCommonName2Parameter":
					return false;
				// Every type not listed, including printing, media, alert, Bluetooth, mail, SNMP,
				// Avalanche, statistics, login and APMac parameters, is reset even when settings
				// are kept.
				default:
					return true;
			}
		}
		/// <summary>
		/// Returns the single list that every bulk operation in this class walks.
		/// Type.GetProperties without binding flags returns only public properties, both instance
		/// and static. Private fields and non-public properties are therefore never included.
		/// Reflection does not promise any particular order, and none of the callers depend on one.
		/// </summary>
		public System.Reflection.PropertyInfo[] GetProperties()
		{
			return this.GetType().GetProperties();
		}
	
		/// <summary>
		/// Reports whether any parameter considers itself changed, by polling each parameter's
		/// Changed property instead of reading _changed. Because of that, the result is correct
		/// even when Dispose has already removed the event handlers.
		/// </summary>
		public bool GetChangeStatus()
		{
			Shared.IParameter param;
			foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
				param = (Shared.IParameter) pi.GetValue(this, null);
				// Returns on the first changed parameter found, so later parameters are not
				// inspected. It returns false only after all of them report no change.
				if (param.Changed == true) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears the aggregate flag and asks every parameter to clear its own change state. After
		/// this call, GetChangeStatus returns false until some parameter reports a change again.
		/// </summary>
		public void ResetChangedStatus()
		{
			this._changed = false;
			Shared.IParameter param;
			foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
				param = (Shared.IParameter) pi.GetValue(this, null);
				// Each parameter is reset even if it never changed, so the state is uniform no
				// matter which parameters were edited.
				param.ResetChangedStatus();
			}
		}
	
		/// <summary>
		/// The shared handler for every parameter's Change event. It ignores the sender and event
		/// arguments and only records that some change happened.
		/// </summary>
		private void param_Change(object sender, Shared.ParameterEventArgs e)
		{
			this._changed = true;
		}
	
		#endregion ##########################################################
	
		#region Public Properties #########################################

		/// <summary>
		/// Each getter returns the same field instance every time, so callers edit the stored
		/// parameter object in place rather than a copy. These public properties are the set that
		/// the reflection loops walk. A property added here must return a Shared.IParameter, or
		/// every loop in this class will fail on its cast.
		/// </summary>
		public EnvironmentInfoParameter	EnvironmentInfo {
			get { return this.environmentinfo; }
		}
	
		public KernelLogParameter KernelLog {
			get { return this.kernellog; }
		}
	
		public MemInfoParameter MemInfo {
			get { return this.meminfo; }
		}
	
		public NetworkStatisticsParameter NetworkStatistics {
			get { return this.networkstatistics; }
		}

		public SystemInfoParameter SystemInfo {
			get { return this.systeminfo; }
		}

		public LoginUserParameter LoginUser {
			get { return this.loginuser; }
		}
	
		public LoginPasswordParameter LoginPassword {
			get { return this.loginpassword; }
		}
	
		public ChangePasswordParameter ChangePassword {
			get { return this.changepassword; }
		}
	
		public CurrentUserParameter CurrentUser {
			get { return this.currentuser; }
		}
	
		public UserAllowedUpgradeParameter UserAllowedUpgrade {
			get { return this.userallowedupgrade; }
		}

		public EAPTypeParameter EAPType {
			get { return this.eaptype; }
		}
	
		public EAPUserParameter EAPUser {
			get { return this.eapuser; }
		}
	
		public EAPPasswordParameter EAPPassword {
			get { return this.eappassword; }
		}
		
		public InnerAuthenticationParameter InnerAuthentication {
			get { return this.innerauthentication; }
		}
	
		public OuterNameParameter OuterName {
			get { return this.outername; }
		}
	
		public RootCertificateParameter RootCertificate {
			get { return this.rootcertificate; }
		}
	
		public ClientCertificateParameter ClientCertificate {
			get { return this.clientCertificate; }
		}
		
		public ClientKeyParameter ClientKey {
			get { return this.clientKey; }
		}
		
		public RootPACParameter RootPAC {
			get { return this.rootpac; }
		}
	
		public RootCertificateActionParameter RootCertificateAction {
			get { return this.rootcertificateaction; }
		}
	
		public ClientCertificateActionParameter ClientCertificateAction {
			get { return this.clientCertificateAction; }
		}
		
		public ClientKeyActionParameter ClientKeyAction {
			get { return this.clientKeyAction; }
		}
	
		public AcquirePACParameter AcquirePAC {
			get { return this.acquirepac; }
		}
		
		public PACParameter PAC {
			get { return this.pac; }
		}
		
		public PACActionParameter PACAction {
			get { return this.pacaction; }
		}
		
		public PACPathParameter PACPath {
			get { return this.pacpath; }
		}
		
		public ServerCertificateValidationParameter ServerCertificateValidation {
			get { return this.servercertificatevalidation; }
		}
	
		public ServerPACValidationParameter ServerPACValidation {
			get { return this.serverpacvalidation; }
		}
	
		public ServerCommonName1Parameter ServerCommonName1 {
			get { return this.servercommonname1; }
		}
		
		public ServerCommonName2Parameter ServerCommonName2 {
			get { return this.servercommonname2; }
		}
	
		public RootCertificatePasswordParameter RootCertificatePassword {
			get { return this.rootcertificatepassword; }
		}
	
		public ClientCertificatePasswordParameter ClientCertificatePassword {
			get { return this.clientCertificatePassword; }
		}
	
		public ClientKeyPasswordParameter ClientKeyPassword {
			get { return this.clientKeyPassword; }
		}
	
		public PACPasswordParameter PACPassword {
			get { return this.pacpassword; }
		}
		
		public PSKParameter PSK {
			get { return this.psk; }
		}
		
		public WPAParameter WPA {
			get { return this.wpa; }
		}
		
		public WPA2Parameter WPA2 {
			get { return this.wpa2; }
		}
		
		public WPAWPA2MixedParameter WPAWPA2Mixed {
			get { return this.wpaWpa2Mixed; }
		}
		
		public StateParameter State {
			get { return this.state; }
		}
	
		/// <summary>
		/// ActiveChannel, ActiveWepKey, Region, SSID, Band and the other wireless properties below
		/// are among the values that a keep-settings factory reset leaves unchanged.
		/// </summary>
		public ActiveChannelParameter ActiveChannel {
			get { return this.activechannel; }
		}

		public ActiveWepKeyParameter ActiveWepKey {
			get { return this.activewepkey; }
		}

		public RegionParameter Region {
			get { return this.region; }
		}
	
		public CountryUnLockCodeParameter CountryUnLockCode {
			get { return this.countryunlockcode; }
		}

		/// <summary>
		/// SignalStrength is not in checkIfSetting's list, so a keep-settings factory reset still
		/// calls SetDefault on it, unlike the wireless settings next to it.
		/// </summary>
		public SignalStrengthParameter SignalStrength {
			get { return this.signalstrength; }
		}
	
		public SSIDParameter SSID {
			get { return this.ssid; }
		}

		public BandParameter Band {
			get { return this.band; }
		}
	
		public RoamingParameter Roaming {
			get { return this.roaming; }
		}
	
		public AdHocParameter AdHoc {
			get { return this.adhoc; }
		}
	
		public ModeParameter Mode {
			get { return this.mode; }
		}
	
		public ChannelParameter Channel {
			get { return this.channel; }
		}
	
		public AuthParameter Auth {
			get { return this.auth; }
		}
	
		public PwrModeParameter PwrMode {
			get { return this.pwrmode; }
		}
	
		public WepOnOffParameter WepOnOff {
			get { return this.wepOnOff; }
		}
	
		public WepKey1Parameter WepKey1 {
			get { return this.wepkey1; }
		}
	
		public WepKey2Parameter WepKey2 {
			get { return this.wepkey2; }
		}
	
		public WepKey3Parameter WepKey3 {
			get { return this.wepkey3; }
		}
	
		public WepKey4Parameter WepKey4 {
			get { return this.wepkey4; }
		}
	
		public SpeedParameter Speed {
			get { return this.speed; }
		}
	
		/// <summary>
		/// FactoryDefault reads this parameter's string form to build the default printer name, and
		/// it does so before the reset loop runs SetDefault on it.
		/// </summary>
		public APMacParameter APMac {
			get { return this.apmac; }
		}
	
		public BaudrateParameter Baudrate {
			get { return this.baudrate; }
		}

		public ParityParameter Parity {
			get { return this.parity; }
		}

		public DatabitsParameter Databits {
			get { return this.databits; }
		}

		public StopbitsParameter Stopbits {
			get { return this.stopbits; }
		}

		public ProtocolParameter Protocol {
			get { return this.protocol; }
		}

		public LanguagesParameter Languages {
			get { return this.languages; }
		}

		public PrintSpeedParameter PrintSpeed {
			get { return this.printspeed; }
		}
		
		public PrintHeadDPIParameter PrintHeadDPI {
			get { return this.printheaddpi; }
		}
		
		/// <summary>
		/// Like the other printing and media properties, PrintHeadWidthInDots is reset by
		/// FactoryDefault in both modes because checkIfSetting does not list it.
		/// </summary>
		public PrintHeadWidthInDotsParameter PrintHeadWidthInDots {
			get { return this.printheadwidthindots; }
		}

		public PwrupEmulationParameter PwrupEmulation {
			get { return this.pwrupemulation; }
		}

		public CutterParameter Cutter {
			get { return this.cutter; }
		}

		public OrientationParameter Orientation {
			get { return this.orientation; }
		}

		public ContrastParameter Contrast {
			get { return this.contrast; }
		}

		public PowerSleepParameter PowerSleep {
			get { return this.powersleep; }
		}

		public PowerStandbyParameter PowerStandby {
			get { return this.powerstandby; }
		}

		public BattChargeParameter BattCharge {
			get { return this.battcharge; }
		}
		
		public BattLowVoltThresholdParameter BattLowVoltThreshold {
			get { return this.battlowvoltthreshold; }
		}

		public BattStatusParameter BattStatus {
			get { return this.battstatus; }
		}

		public BattVoltParameter BattVolt {
			get { return this.battvolt; }
		}

		public ComInterfaceParameter ComInterface {
			get { return this.cominterface; }
		}

		public UsbKeyboardParameter UsbKeyboard {
			get { return this.usbkeyboard; }
		}

		public MediaTypeParameter MediaType {
			get { return this.mediatype; }
		}

		public PaperTypeParameter PaperType {
			get { return this.papertype; }
		}

		public TestFeedModeParameter TestFeedMode {
			get { return this.testfeedmode; }
		}

		public LblLengthDotsParameter LblLengthDots {
			get { return this.lbllengthdots; }
		}

		public LblWidthDotsParameter LblWidthDots {
			get { return this.lblwidthdots; }
		}

		public DarknessParameter Darkness {
			get { return this.darkness; }
		}

		public SensitivityParameter Sensitivity {
			get { return this.sensitivity; }
		}

		public LblRestPointParameter LblRestPoint {
			get { return this.lblrestpoint; }
		}

		public FormAdjDotsYParameter FormAdjDotsY {
			get { return this.formadjdotsy; }
		}

		public FormAdjDotsXParameter FormAdjDotsX {
			get { return this.formadjdotsx; }
		}

		public PaperLowParameter PaperLow {
			get { return this.paperlow; }
		}

		public EndofprintskipdistanceParameter Endofprintskipdistance {
			get { return this.endofprintskipdistance; }
		}

		public LabelRestPointParameter LabelRestPoint {
			get { return this.labelrestpoint; }
		}
		
		public LabelRetractParameter LabelRetract {
			get { return this.labelretract; }
		}

		public MediaFaultRecoveryParameter MediaFaultRecovery {
			get { return this.mediafaultrecovery; }
		}

		public TopofFormParameter TopofForm {
			get { return this.topofform; }
		}

		public SelfstripParameter Selfstrip {
			get { return this.selfstrip; }
		}

		public DoorOpenAlertParameter DoorOpenAlert {
			get { return this.doorOpenalert; }
		}
		
		public OdometerAlertParameter OdometerAlert {
			get { return this.odometeralert; }
		}
		
		public PaperEndAlertParameter PaperEndAlert {
			get { return this.paperendalert; }
		}
		
		public PauseAlertParameter PauseAlert {
			get { return this.pausealert; }
		}
		
		public SetupAlertParameter SetupAlert {
			get { return this.setupalert; }
		}
		
		public NotifyWithAlertParameter NotifyWithAlert {
			get { return this.notifywithalert; }
		}
		
		public BTConnectParameter BtConnect {
			get { return this.btconnect; }
		}

		public BTDeviceAddressParameter BtDeviceAddress {
			get { return this.btdeviceaddress; }
		}

		public BTDeviceNameParameter BtDeviceName {
			get { return this.btdevicename; }
		}

		public BTEncryptParameter BtEncrypt {
			get { return this.btencrypt; }
		}

		public BTReserveParameter BtReserve {
			get { return this.btreserve; }
		}

		public BTPassKeyParameter BtPassKey {
			get { return this.btpasskey; }
		}
		
		public BTAuthenticationParameter BtAuthentication {
			get { return this.btauthentication; }
		}

		public BTDiscoverParameter BtDiscover {
			get { return this.btdiscover; }
		}
		
		/// <summary>
		/// FactoryDefault overwrites this value last, after the reset loop, with the name built
		/// from APMac, or with an empty string when APMac is empty.
		/// </summary>
		public PrinterNameParameter PrinterName {
			get { return this.printername; }
		}

		public SystemLocationParameter SystemLocation {
			get { return this.systemlocation; }
		}

		public SystemContactParameter SystemContact {
			get { return this.systemcontact; }
		}

		public SetupKeyParameter SetupKey {
			get { return this.setupkey; }
		}

		public HpJetAdminParameter HpJetAdmin {
			get { return this.hpjetadmin; }
		}

		public MailFromAddressParameter MailFromAddress {
			get { return this.mailfromaddress; }
		}

		public MailToAddressParameter MailToAddress {
			get { return this.mailtoaddress; }
		}

		public MailPortParameter MailPort {
			get { return this.mailport; }
		}

		public MailServerParameter MailServer {
			get { return this.mailserver; }
		}
		
		public MailSettingsinputParameter MailSettingsinput {
			get { return this.mailsettingsinput; }
		}

		public SNMPAuthenticationFailureTrapParameter SNMPAuthenticationFailureTrap {
			get { return this.snmpauthenticationfailuretrap; }
		}
		
		public SNMPReadCommunityParameter SNMPReadCommunity {
			get { return this.snmpreadcommunity; }
		}

		public SNMPReadWriteCommunityParameter SNMPReadWriteCommunity {
			get { return this.snmpreadwritecommunity; }
		}

		public SNMPSystemNameParameter SNMPSystemName {
			get { return this.snmpsystemname; }
		}

		public TrapAddressParameter TrapAddress {
			get { return this.trapaddress; }
		}

		public TrapCommunityParameter TrapCommunity {
			get { return this.trapcommunity; }
		}
		
		public TrapEnableStatusParameter TrapEnableStatus {
			get { return this.trapenablestatus; }
		}

		public TrapFriendlyNameParameter TrapFriendlyName {
			get { return this.trapfriendlyname; }
		}

		public TrapPortParameter TrapPort {
			get { return this.trapport; }
		}

		/// <summary>
		/// DefaultRouter, IPAddress, IPSelection, NameServer, Netmask and PortNumber keep their
		/// values during a keep-settings factory reset. PrimaryWINSServer and SecondaryWINSServer
		/// are not in that list, so they are reset.
		/// </summary>
		public DefaultRouterParameter DefaultRouter {
			get { return this.defaultrouter; }
		}

		public IPAddressParameter IPAddress {
			get { return this.ipaddress; }
		}

		public IPSelectionParameter IPSelection {
			get { return this.ipselection; }
		}

		public NameServerParameter NameServer {
			get { return this.nameserver; }
		}

		public NetmaskParameter Netmask {
			get { return this.netmask; }
		}

		public PortNumberParameter PortNumber {
			get { return this.portnumber; }
		}

		public PrimaryWINSServerParameter PrimaryWINSServer {
			get { return this.primarywinsserver; }
		}

		public SecondaryWINSServerParameter SecondaryWINSServer {
			get { return this.secondarywinsserver; }
		}

		public LineSpeedParameter LineSpeed {
			get { return this.linespeed; }
		}

		/// <summary>
		/// The statistics properties from here through UnsupportedProtocol are also walked by
		/// Equals and Copy. Two instances that differ only in these counters therefore compare as
		/// unequal, and Copy overwrites them too.
		/// </summary>
		public VolatileStatisticsParameter VolatileStatistics {
			get { return this.volatilestatistics; }
		}

		public InputPacketsParameter InputPackets {
			get { return this.inputpackets; }
		}

		public InputErrorsParameter InputErrors {
			get { return this.inputerrors; }
		}

		public OutputPacketsParameter OutputPackets {
			get { return this.outputpackets; }
		}

		public OutputErrorsParameter OutputErrors {
			get { return this.outputerrors; }
		}

		public CollisionsParameter Collisions {
			get { return this.collisions; }
		}

		public OctetsReceivedParameter OctetsReceived {
			get { return this.octetsreceived; }
		}

		public OctetsSentParameter OctetsSent {
			get { return this.octetssent; }
		}

		public MulticastPacketsReceivedParameter MulticastPacketsReceived {
			get { return this.multicastpacketsreceived; }
		}

		public MulticastPacketsSentParameter MulticastPacketsSent {
			get { return this.multicastpacketssent; }
		}

		public DroppedOnInputParameter DroppedOnInput {
			get { return this.droppedoninput; }
		}

		public UnsupportedProtocolParameter UnsupportedProtocol {
			get { return this.unsupportedprotocol; }
		}

		public AvalancheAgentAddressParameter AvalancheAgentAddress {
			get { return this.avalancheagentaddress; }
		}

		public AvalancheEnablerModeParameter AvalancheEnablerMode {
			get { return this.avalancheenablermode; }
		}

		public AvalanchePasswordParameter AvalanchePassword {
			get { return this.avalanchepassword; }
		}

		public AvalanchePortParameter AvalanchePort {
			get { return this.avalancheport; }
		}

		public AvalancheUserParameter AvalancheUser {
			get { return this.avalancheuser; }
		}

		/// <summary>
		/// Two instances are equal when every public property produces the same string from
		/// ToString. Comparison is ordinal and case-sensitive, because it uses string.Equals. A
		/// null argument or an object of another type gives false without reading any property.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = true;
			if (obj is Quabedor.AlnoVik.IPL1240.Parameters ) {
				Shared.IParameter param1, param2;
				foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
					param1 = (Shared.IParameter) pi.GetValue(this, null);
					// The property list comes from this instance, and the values are read from obj
					// with the same PropertyInfo objects. This works because obj is known to be a
					// Parameters at this point.
					param2 = (Shared.IParameter) pi.GetValue(obj, null);
					if (!param1.ToString().Equals(param2.ToString())) {
						// The loop does not stop at the first difference, so every parameter's
						// ToString runs even after the result is already false.
						result = false;
					}
				}
			} else {
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Copies every parameter from the argument into this instance by formatting it with
		/// ToString and parsing that text back with FromString. The copy is only as faithful as
		/// each parameter's string round trip. Each target object keeps its identity, so existing
		/// Change subscriptions stay attached. A null argument makes GetValue throw on the first
		/// property.
		/// </summary>
		public void Copy(Parameters parameters)
		{
			Shared.IParameter param1, param2;
			foreach (System.Reflection.PropertyInfo pi in GetProperties()) {
				param1 = (Shared.IParameter) pi.GetValue(this, null);
				param2 = (Shared.IParameter) pi.GetValue(parameters, null);
				// Values are transferred parameter by parameter with no rollback. If FromString
				// throws partway through, the parameters handled before it keep their new values
				// and the rest keep their old ones.
				param1.FromString(param2.ToString());
			}
		}
		#endregion ##########################################################
	}
}
