/*
 * Holds one object per printer setting, across serial, print, network, wireless, web and
 * system-info groups, and exposes each through a read-only property. Every bulk operation here
 * (event wiring, factory reset, change tracking, comparison and copying) walks those properties by
 * reflection through GetProperties and casts each value to IParameter, so each public property
 * must return a non-null IParameter. The constructor wires each parameter's Change event to a
 * handler that sets a shared flag, and ResetChangedStatus clears both that flag and each
 * parameter's own flag. Values move between instances only as text, through ToString and
 * FromString.
 */
using System;
using System.Net;
using System.Reflection;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.Parameter;

namespace Quabedor.Delta.IPL1060
{
	/// <summary>
	/// Contains all the printer parameters. Accessors and mutators. Helpers.
	/// September 2006
	/// </summary>
	public class Parameters
	{
		//--com
		BaudrateParameter baudrate = new BaudrateParameter();
		/// <summary>
		/// Every field is created at construction and is never null, which the reflection loops
		/// below depend on; only printspeed and lbllengthdots are ever reassigned, and only by
		/// their Set methods.
		/// </summary>
		ParityParameter parity = new ParityParameter();
		DatabitsParameter databits = new DatabitsParameter();
		StopbitsParameter stopbits = new StopbitsParameter();
		ProtocolParameter protocol = new ProtocolParameter();
		//--prn
		LanguagesParameter languages = new LanguagesParameter();
		PrintSpeedParameter printspeed = new PrintSpeedParameter();
		PwrupEmulationParameter pwrupemulation = new PwrupEmulationParameter();
		CutterParameter cutter = new CutterParameter();
		ComInterfaceParameter cominterface = new ComInterfaceParameter();
		UsbKeyboardParameter usbkeyboard = new UsbKeyboardParameter();
		CPUBoardRevParameter cpuboardrev = new CPUBoardRevParameter();
		MediaTypeParameter mediatype = new MediaTypeParameter();
		PaperTypeParameter papertype = new PaperTypeParameter();
		DTonlyParameter dtonly = new DTonlyParameter();
		TestFeedModeParameter testfeedmode = new TestFeedModeParameter();
		LblLengthDotsParameter lbllengthdots = new LblLengthDotsParameter();
		SensitivityParameter sensitivity = new SensitivityParameter();
		DarknessParameter darkness = new DarknessParameter();
		LblRestPointParameter lblrestpoint = new LblRestPointParameter();
		FormAdjDotsXParameter formadjdotsx = new FormAdjDotsXParameter();
		FormAdjDotsYParameter formadjdotsy = new FormAdjDotsYParameter();
		PaperLowParameter paperlow = new PaperLowParameter();
		EndofprintskipdistanceParameter endofprintskipdistance = new EndofprintskipdistanceParameter();
		LabelRestPointParameter labelrestpoint = new LabelRestPointParameter();
		LabelRetractParameter labelretract = new LabelRetractParameter();
		MediaFaultRecoveryParameter mediafaultrecovery = new MediaFaultRecoveryParameter();
		TopofFormParameter topofform = new TopofFormParameter();
		SelfstripParameter selfstrip = new SelfstripParameter();
		CutterAlertParameter cutteralert = new CutterAlertParameter();
		HeadLiftedAlertParameter headliftedalert = new HeadLiftedAlertParameter();
		OdometerAlertParameter odometeralert = new OdometerAlertParameter();
		PaperEndAlertParameter paperendalert = new PaperEndAlertParameter();
		PauseAlertParameter pausealert = new PauseAlertParameter();
		RibbonEndAlertParameter ribbonendalert = new RibbonEndAlertParameter();
		SetupAlertParameter setupalert = new SetupAlertParameter();
		NotifyWithAlertParameter notifywithalert = new NotifyWithAlertParameter();
		RFIDEnableParameter rfidenable = new RFIDEnableParameter();
		RFIDRetriesParameter rfidretries = new RFIDRetriesParameter();
		RFIDTagAdjustParameter rfidtagadjust = new RFIDTagAdjustParameter();
		RFIDVoidTextParameter rfidvoidtext = new RFIDVoidTextParameter();
		PrinterNameParameter printername = new PrinterNameParameter();
		SystemLocationParameter systemlocation = new SystemLocationParameter();
		SystemContactParameter systemcontact = new SystemContactParameter();
		SetupKeyParameter setupkey = new SetupKeyParameter();
		HpJetAdminParameter hpjetadmin = new HpJetAdminParameter();
		MailFromAddressParameter mailfromaddress = new MailFromAddressParameter();
		MailToAddressParameter mailtoaddress = new MailToAddressParameter();
		MailPortParameter mailport = new MailPortParameter();
		MailServerParameter mailserver = new MailServerParameter();
		MailSettingsinputParameter mailsettingsinput = new MailSettingsinputParameter();
		SNMPAuthenticationFailureTrapParameter snmpauthenticationfailuretrap = new SNMPAuthenticationFailureTrapParameter();
		SNMPReadCommunityParameter snmpreadcommunity = new SNMPReadCommunityParameter();
		SNMPReadWriteCommunityParameter snmpreadwritecommunity = new SNMPReadWriteCommunityParameter();
		SNMPSystemNameParameter snmpsystemname = new SNMPSystemNameParameter();
		TrapAddressParameter trapaddress = new TrapAddressParameter();
		TrapCommunityParameter trapcommunity = new TrapCommunityParameter();
		TrapEnableStatusParameter trapenablestatus = new TrapEnableStatusParameter();
		TrapFriendlyNameParameter trapfriendlyname = new TrapFriendlyNameParameter();
		TrapPortParameter trapport = new TrapPortParameter();
		//--net
		DefaultRouterParameter defaultrouter = new DefaultRouterParameter();
		IPAddressParameter ipaddress = new IPAddressParameter();
		NetworkTypeParameter networktype = new NetworkTypeParameter();
		LastNetworkTypeParameter lastnetworktype = new LastNetworkTypeParameter();
		IPSelectionParameter ipselection = new IPSelectionParameter();
		NameServerParameter nameserver = new NameServerParameter();
		NetmaskParameter netmask = new NetmaskParameter();
		PortNumberParameter portnumber = new PortNumberParameter();
		PrimaryWINSServerParameter primarywinsserver = new PrimaryWINSServerParameter();
		SecondaryWINSServerParameter secondarywinsserver = new SecondaryWINSServerParameter();
		LineSpeedParameter linespeed = new LineSpeedParameter();
		VolatileStatisticsParameter volatilestatistics = new VolatileStatisticsParameter();
		InputPacketsParameter inputpackets = new InputPacketsParameter();
		InputErrorsParameter inputerrors = new InputErrorsParameter();
		OutputPacketsParameter outputpackets = new OutputPacketsParameter();
		OutputErrorsParameter outputerrors = new OutputErrorsParameter();
		CollisionsParameter collisions = new CollisionsParameter();
		OctetsReceivedParameter octetsreceived = new OctetsReceivedParameter();
		OctetsSentParameter octetssent = new OctetsSentParameter();
		MulticastPacketsReceivedParameter multicastpacketsreceived = new MulticastPacketsReceivedParameter();
		MulticastPacketsSentParameter multicastpacketssent = new MulticastPacketsSentParameter();
		DroppedOnInputParameter droppedoninput = new DroppedOnInputParameter();
		UnsupportedProtocolParameter unsupportedprotocol = new UnsupportedProtocolParameter();
		IPv6AddressParameter ipv6address = new IPv6AddressParameter();
		IPv6SelectionParameter ipv6selection = new IPv6SelectionParameter();
		IPv6NameServerParameter ipv6nameserver = new IPv6NameServerParameter();
		AvalancheAgentAddressParameter avalancheagentaddress = new AvalancheAgentAddressParameter();
		AvalancheEnablerModeParameter avalancheenablermode = new AvalancheEnablerModeParameter();
		AvalanchePasswordParameter avalanchepassword = new AvalanchePasswordParameter();
		AvalanchePortParameter avalancheport = new AvalanchePortParameter();
		AvalancheUserParameter avalancheuser = new AvalancheUserParameter();
		//--wlan
		ActiveChannelParameter activechannel = new ActiveChannelParameter();
		ActiveWepKeyParameter activewepkey = new ActiveWepKeyParameter();
		CountryUnLockCodeParameter countryunlockcode = new CountryUnLockCodeParameter();
		RegionParameter region = new RegionParameter();
		Region2Parameter region2 = new Region2Parameter();
		SignalStrengthParameter signalstrength = new SignalStrengthParameter();
		SSIDParameter ssid = new SSIDParameter();
		RoamingParameter roaming = new RoamingParameter();
		WepKey1Parameter wepkey1 = new WepKey1Parameter();
		WepKey2Parameter wepkey2 = new WepKey2Parameter();
		WepKey3Parameter wepkey3 = new WepKey3Parameter();
		WepKey4Parameter wepkey4 = new WepKey4Parameter();
		WepOnOffParameter wepOnOff = new WepOnOffParameter();
		SpeedParameter speed = new SpeedParameter();
		APMacParameter apmac = new APMacParameter();
		AuthParameter auth = new AuthParameter();
		AdHocParameter adhoc = new AdHocParameter();
		ChannelParameter channel = new ChannelParameter();
		EAPTypeParameter eaptype = new EAPTypeParameter();
		EAPUserParameter eapuser = new EAPUserParameter();
		EAPPasswordParameter eappassword = new EAPPasswordParameter();
		InnerAuthenticationParameter innerauthentication = new InnerAuthenticationParameter();
		OuterNameParameter outername = new OuterNameParameter();
		RootCertificateParameter rootcertificate = new RootCertificateParameter();
		RootPACParameter rootpac = new RootPACParameter();
		RootCertificateActionParameter rootcertificateaction = new RootCertificateActionParameter();
		PACActionParameter pacaction = new PACActionParameter();
		PACPathParameter pacpath = new PACPathParameter();
		ServerCertificateValidationParameter servercertificatevalidation = new ServerCertificateValidationParameter();
		ServerPACValidationParameter serverpacvalidation = new ServerPACValidationParameter();
		ServerCommonName1Parameter servercommonname1 = new ServerCommonName1Parameter();
		ServerCommonName2Parameter servercommonname2 = new ServerCommonName2Parameter();
		RootCertificatePasswordParameter rootcertificatepassword = new RootCertificatePasswordParameter();
		PACPasswordParameter pacpassword = new PACPasswordParameter();
		PSKParameter psk = new PSKParameter();
		WPAParameter wpa = new WPAParameter();
		WPA2Parameter wpa2 = new WPA2Parameter();
		StateParameter state = new StateParameter();
		//--web
		LoginUserParameter loginuser = new LoginUserParameter();
		LoginPasswordParameter loginpassword = new LoginPasswordParameter();
		ChangePasswordParameter changepassword = new ChangePasswordParameter();
		CurrentUserParameter currentuser = new CurrentUserParameter();
		UserAllowedUpgradeParameter userallowedupgrade = new UserAllowedUpgradeParameter();
        //--unix
        EnvironmentInfoParameter environmentinfo = new EnvironmentInfoParameter();
        KernelLogParameter kernellog = new KernelLogParameter();
        MemInfoParameter meminfo = new MemInfoParameter();
        NetworkStatisticsParameter networkstatistics = new NetworkStatisticsParameter();
        SystemInfoParameter systeminfo = new SystemInfoParameter();

		/// <summary>
		/// Set to true by param_Change whenever a wired parameter raises Change, and set back to
		/// false only by ResetChangedStatus; GetChangeStatus does not read it and asks each
		/// parameter instead.
		/// </summary>
		private bool _changed;

		/// <summary>
		/// Wires every parameter's Change event at once, so a change made through any property is
		/// noticed from the start.
		/// </summary>
		public Parameters()
		{
			InitParameter();
		}

		/// <summary>
		/// Adds param_Change to the Change event of each parameter found by reflection. Each call
		/// adds another subscription, so calling it again after the constructor makes the handler
		/// run more than once per change, until Dispose removes one subscription per parameter.
		/// </summary>
		public void InitParameter()
		{
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter p = (IParameter)pi.GetValue(this, null);
				p.Change += new ParameterEventHandler(param_Change);
			}
		}

		/// <summary>
		/// Removes the handler from each parameter. A freshly created delegate is enough for this,
		/// because delegates for the same method and the same target compare equal.
		/// </summary>
		public void Dispose()
		{
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter p = (IParameter)pi.GetValue(this, null);
				p.Change -= new ParameterEventHandler(param_Change);
				p = null;
			}
		}

		/// <summary>
		/// Restores default values. With keepsettings false every parameter is reset. With
		/// keepsettings true only parameters whose type checkIfSetting does not list are reset, so
		/// network addressing and wireless security settings keep their values. In both cases
		/// PrinterName is then overwritten with a name built from the APMac text instead of keeping
		/// its own default.
		/// </summary>
		public void FactoryDefault(bool keepsettings)
		{
			// Stays empty when APMac has no text, and PrinterName is then set from this empty
			// string.
			string factoryname="";
			// The name is built before the loop because APMac's type is not in the keep list, so
			// the loop calls SetDefault on APMac as well. Example: for a MAC text ending in
			// AB:CD:EF, the last 8 characters are AB:CD:EF, the colons are removed to give ABCDEF,
			// and the fixed prefix goes in front. APMac text that is not empty must have at least
			// 8 characters, or Substring throws ArgumentOutOfRangeException.
			if (APMac.ToString().Length>0)
			{
				factoryname = "Intermec" + APMac.ToString().Substring(APMac.ToString().Length-8).Replace(":","");
			}
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter p = (IParameter)pi.GetValue(this, null);
				// checkIfSetting returns true for a parameter that should be reset, which is every
				// type not named in its switch.
				if (keepsettings)
				{
					if (checkIfSetting(p)) 
						p.SetDefault();
				}
				else
				{
					p.SetDefault();
				}
			}
			// ToUpper applies to the whole joined string, prefix included. This runs after the
			// loop, so it replaces the default the loop has just given PrinterName.
			PrinterName.FromString(factoryname.ToUpper());
		}

		// These are settings that should NOT be changed when a factory reset to defaults is done
		// Check that the property are not listed here as one of these settings.
		private bool checkIfSetting(IParameter name)
		{
			// Matching uses the runtime type's short Name, so a renamed or derived parameter type
			// falls to default and is reset. The WINS servers, Speed, APMac, State,
			// SignalStrength, the counters and all Avalanche parameters are not named here, so
			// they are reset even when keepsettings is true.
			switch (name.GetType().Name)
			{
				case "DefaultRouterParameter":return false;
				case "IPAddressParameter":return false;
				case "LastNetworkTypeParameter":return false;
				case "NetworkTypeParameter":return false;
				case "IPSelectionParameter":return false;
				case "NameServerParameter":return false;
				case "NetmaskParameter":return false;
				case "IPv6AddressParameter":return false;
				case "IPv6SelectionParameter":return false;
				case "IPv6NameServerParameter":return false;
				case "PortNumberParameter":return false;
				case "ActiveChannelParameter":return false;
				case "ActiveWepKeyParameter":return false;
				case "CountryUnLockCodeParameter":return false;
				case "RegionParameter":return false;
				case "Region2Parameter":return false;
				case "AuthParameter":return false;
				case "AdHocParameter":return false;
				case "ChannelParameter":return false;
				case "SSIDParameter":return false;
				case "RoamingParameter":return false;
				case "WepOnOffParameter":return false;
				case "WepKey1Parameter":return false;
				case "WepKey2Parameter":return false;
				case "WepKey3Parameter":return false;
				case "WepKey4Parameter":return false;
				case "EAPTypeParameter":return false;
				case "EAPUserParameter":return false;
				case "EAPPasswordParameter":return false;
				case "InnerAuthenticationParameter":return false;
				case "OuterNameParameter":return false;
				case "RootCertificateParameter":return false;
				case "RootCertificateActionParameter":return false;
				case "PACActionParameter":return false;
				case "RootPACParameter":return false;
				case "PACPathParameter":return false;
				case "ServerCertificateValidationParameter":return false;
				case "ServerPACValidationParameter":return false;
				case "RootCertificatePasswordParameter":return false;
				case "PACPasswordParameter":return false;
				case "PSKParameter":return false;
				case "WPAParameter":return false;
				case "WPA2Parameter":return false;
				case "ServerCommonName1Parameter":return false;
				case "ServerCommonName2Parameter":return false;
				// Any parameter type added to Parameters is reset by default unless a case for its
				// Name is added above.
				default:return true;
			}
		}
        /// <summary>
        /// Returns the public properties of the runtime type, including any added by a derived
        /// class. Each loop in this class casts every one of them to IParameter, so a public
        /// property of any other type makes those casts throw InvalidCastException.
        /// </summary>
        public PropertyInfo[] GetProperties()
        {
            return GetType().GetProperties();
        }

        /// <summary>
        /// Polls each parameter's own Changed flag and returns at the first true one. It does not
        /// consult _changed, so a change counts here only if the parameter itself records it.
        /// </summary>
        public bool GetChangeStatus()
        {
            foreach (PropertyInfo pi in GetProperties())
            {
                IParameter p = (IParameter)pi.GetValue(this, null);
                if (p.Changed)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the shared flag and every parameter's flag, so a following GetChangeStatus
        /// returns false until some parameter changes again.
        /// </summary>
        public void ResetChangedStatus()
        {
            _changed = false;
            foreach (PropertyInfo pi in GetProperties())
            {
                IParameter p = (IParameter)pi.GetValue(this, null);
                p.ResetChangedStatus();
            }
        }

        /// <summary>
        /// The handler wired by InitParameter and by the two Set methods. It ignores sender and
        /// arguments and only records that some change happened.
        /// </summary>
        void param_Change(object sender, ParameterEventArgs e)
        {
            _changed = true;
        }
		
		// set the PrintSpeedParameter and keep the original print speed  (irrespective of whether it has changed or not from the printer)
		public void SetPrintSpeedParameter(PrintSpeedParameter parameter)
		{
			// If the current speed text is valid for the new object, it is copied in, so the
			// replacement keeps the speed already known; otherwise the new object keeps its own
			// value.
			if (parameter.IsValid(printspeed.ToString()))
			{
				parameter.FromString(printspeed.ToString());
				// When the old speed was unchanged, the new object's changed status is reset, so
				// the copy counts as a change only if the old value already did.
				if (!(printspeed.Changed)) 
				{
					parameter.ResetChangedStatus();
				}
			}
			// The field backs the PrintSpeed property, so from here on callers and the reflection
			// loops see the new object. Its Change event is wired here because InitParameter ran
			// only for the objects that existed at construction.
			printspeed = parameter;
			printspeed.Change += new ParameterEventHandler(param_Change);
		}

		// set the LblLengthDotsParameter and keep the original label length (irrespective of whether it has changed or not from the printer)
		public void SetLblLengthDotsParameter(LblLengthDotsParameter parameter)
		{
			// Same steps as SetPrintSpeedParameter, applied to the label length: keep the current
			// text when the new object accepts it, and carry over its unchanged status.
			if (parameter.IsValid(lbllengthdots.ToString()))
			{
				parameter.FromString(lbllengthdots.ToString());
				if (!(lbllengthdots.Changed)) 
				{
					parameter.ResetChangedStatus();
				}
			}
			// Replaces the object that LblLengthDots returns and wires its Change event, which
			// InitParameter never saw.
			lbllengthdots = parameter;
			lbllengthdots.Change += new ParameterEventHandler(param_Change);
		}

		// For UNIX
        public EnvironmentInfoParameter EnvironmentInfo { get { return environmentinfo; } }
		/// <summary>
		/// These read-only properties are what GetProperties finds, so each one takes part in event
		/// wiring, reset, comparison and copying.
		/// </summary>
		public KernelLogParameter KernelLog { get { return kernellog; } }
		public MemInfoParameter MemInfo { get { return meminfo; } }
		public NetworkStatisticsParameter NetworkStatistics { get { return networkstatistics; } }
		public SystemInfoParameter SystemInfo { get { return systeminfo; } }

		//For WEB 
		public LoginUserParameter LoginUser { get { return loginuser; } }
		public LoginPasswordParameter LoginPassword { get { return loginpassword; } }
		public ChangePasswordParameter ChangePassword { get { return changepassword; } }
		public CurrentUserParameter CurrentUser { get { return currentuser; } }
        public UserAllowedUpgradeParameter UserAllowedUpgrade { get { return userallowedupgrade; } }

        /// <summary>
        /// The EAP, certificate, PAC and PSK parameters from here to PSK are all in
        /// checkIfSetting's list and keep their values on a factory reset with keepsettings true.
        /// </summary>
        public EAPTypeParameter EAPType { get { return eaptype; } }
		public EAPUserParameter EAPUser { get { return eapuser; } }
		public EAPPasswordParameter EAPPassword { get { return eappassword; } }
		public InnerAuthenticationParameter InnerAuthentication { get { return innerauthentication; } }
		public OuterNameParameter OuterName { get { return outername; } }
		public RootCertificateParameter RootCertificate { get { return rootcertificate; } }
		public RootPACParameter RootPAC { get { return rootpac; } }
		public RootCertificateActionParameter RootCertificateAction { get { return rootcertificateaction; } }
		public PACActionParameter PACAction { get { return pacaction; } }
		public PACPathParameter PACPath { get { return pacpath; } }
		public ServerCertificateValidationParameter ServerCertificateValidation { get { return servercertificatevalidation; } }
		public ServerPACValidationParameter ServerPACValidation { get { return serverpacvalidation; } }
		public ServerCommonName1Parameter ServerCommonName1 { get { return servercommonname1; } }
		public ServerCommonName2Parameter ServerCommonName2 { get { return servercommonname2; } }
		public RootCertificatePasswordParameter RootCertificatePassword { get { return rootcertificatepassword; } }
		public PACPasswordParameter PACPassword { get { return pacpassword; } }
		public PSKParameter PSK { get { return psk; } }

		/// <summary>
		/// In this group State, SignalStrength, Speed and APMac are missing from the keep list and
		/// are reset on any factory reset; the others keep their values when keepsettings is true.
		/// </summary>
		public WPAParameter WPA { get { return wpa; } }
		public WPA2Parameter WPA2 { get { return wpa2; } }
		public AdHocParameter AdHoc { get { return adhoc; } }
		public ChannelParameter Channel { get { return channel; } }
		public StateParameter State { get { return state; } }
		public ActiveChannelParameter ActiveChannel { get { return activechannel; } }
		public ActiveWepKeyParameter ActiveWepKey { get { return activewepkey; } }
		public RegionParameter Region { get { return region; } }
		public Region2Parameter Region2 { get { return region2; } }
		public AuthParameter Auth { get { return auth; } }
		public CountryUnLockCodeParameter CountryUnLockCode { get { return countryunlockcode; } }
		public SignalStrengthParameter SignalStrength { get { return signalstrength; } }
		public SSIDParameter SSID { get { return ssid; } }
		public RoamingParameter Roaming { get { return roaming; } }
		public WepOnOffParameter WepOnOff { get { return wepOnOff; } }
		public WepKey1Parameter WepKey1 { get { return wepkey1; } }
		public WepKey2Parameter WepKey2 { get { return wepkey2; } }
		public WepKey3Parameter WepKey3 { get { return wepkey3; } }
		public WepKey4Parameter WepKey4 { get { return wepkey4; } }
		public SpeedParameter Speed { get { return speed; } }
		/// <summary>
		/// FactoryDefault reads this text before resetting anything, to build the printer name.
		/// </summary>
		public APMacParameter APMac { get { return apmac; } }

		//For Printer
		public BaudrateParameter Baudrate { get { return baudrate; } }
		public ParityParameter Parity { get { return parity; } }
		public DatabitsParameter Databits { get { return databits; } }
		public StopbitsParameter Stopbits { get { return stopbits; } }
		public ProtocolParameter Protocol { get { return protocol; } }

		public LanguagesParameter Languages { get { return languages; } }
		/// <summary>
		/// Returns whichever object SetPrintSpeedParameter last stored, so callers should read it
		/// again after that method instead of keeping an older reference.
		/// </summary>
		public PrintSpeedParameter PrintSpeed { get { return printspeed; } }
		public PwrupEmulationParameter PwrupEmulation { get { return pwrupemulation; } }
		public CutterParameter Cutter { get { return cutter; } }
		public CPUBoardRevParameter CPUBoardRev { get { return cpuboardrev; } }

		public ComInterfaceParameter ComInterface { get { return cominterface; } }
		public UsbKeyboardParameter UsbKeyboard { get { return usbkeyboard; } }
		public MediaTypeParameter MediaType { get { return mediatype; } }
		public PaperTypeParameter PaperType { get { return papertype; } }
		public DTonlyParameter DTonly { get { return dtonly; } }
		public TestFeedModeParameter TestFeedMode { get { return testfeedmode; } }
		/// <summary>
		/// Like PrintSpeed, this returns whichever object SetLblLengthDotsParameter last stored.
		/// </summary>
		public LblLengthDotsParameter LblLengthDots { get { return lbllengthdots; } }
		public DarknessParameter Darkness { get { return darkness; } }
		public SensitivityParameter Sensitivity { get { return sensitivity; } }
		public LblRestPointParameter LblRestPoint { get { return lblrestpoint; } }
		public FormAdjDotsYParameter FormAdjDotsY { get { return formadjdotsy; } }
		public FormAdjDotsXParameter FormAdjDotsX { get { return formadjdotsx; } }
		public PaperLowParameter PaperLow { get { return paperlow; } }

		public EndofprintskipdistanceParameter Endofprintskipdistance { get { return endofprintskipdistance; } }
		public LabelRestPointParameter LabelRestPoint { get { return labelrestpoint; } }
		public LabelRetractParameter LabelRetract { get { return labelretract; } }
		public MediaFaultRecoveryParameter MediaFaultRecovery { get { return mediafaultrecovery; } }
		public TopofFormParameter TopofForm { get { return topofform; } }
		public SelfstripParameter Selfstrip { get { return selfstrip; } }
		public CutterAlertParameter CutterAlert { get { return cutteralert; } }
		public HeadLiftedAlertParameter HeadLiftedAlert { get { return headliftedalert; } }
		public OdometerAlertParameter OdometerAlert { get { return odometeralert; } }
		public PaperEndAlertParameter PaperEndAlert { get { return paperendalert; } }
		public PauseAlertParameter PauseAlert { get { return pausealert; } }
		public RibbonEndAlertParameter RibbonEndAlert { get { return ribbonendalert; } }
		public SetupAlertParameter SetupAlert { get { return setupalert; } }
		public NotifyWithAlertParameter NotifyWithAlert { get { return notifywithalert; } }

		public RFIDEnableParameter RFIDEnable { get { return rfidenable; } }
		public RFIDRetriesParameter RFIDRetries { get { return rfidretries; } }
		public RFIDTagAdjustParameter RFIDTagAdjust { get { return rfidtagadjust; } }
		public RFIDVoidTextParameter RFIDVoidText { get { return rfidvoidtext; } }

		/// <summary>
		/// After any FactoryDefault this holds the name derived from APMac, not its own default.
		/// </summary>
		public PrinterNameParameter PrinterName { get { return printername; } }
		public SystemLocationParameter SystemLocation { get { return systemlocation; } }
		public SystemContactParameter SystemContact { get { return systemcontact; } }
		public SetupKeyParameter SetupKey { get { return setupkey; } }
		public HpJetAdminParameter HpJetAdmin { get { return hpjetadmin; } }
		public MailFromAddressParameter MailFromAddress { get { return mailfromaddress; } }
		public MailToAddressParameter MailToAddress { get { return mailtoaddress; } }
		public MailPortParameter MailPort { get { return mailport; } }
		public MailServerParameter MailServer { get { return mailserver; } }
		public MailSettingsinputParameter MailSettingsinput { get { return mailsettingsinput; } }
		public SNMPAuthenticationFailureTrapParameter SNMPAuthenticationFailureTrap { get { return snmpauthenticationfailuretrap; } }
		public SNMPReadCommunityParameter SNMPReadCommunity { get { return snmpreadcommunity; } }
		public SNMPReadWriteCommunityParameter SNMPReadWriteCommunity { get { return snmpreadwritecommunity; } }
		public SNMPSystemNameParameter SNMPSystemName { get { return snmpsystemname; } }
		public TrapAddressParameter TrapAddress { get { return trapaddress; } }
		public TrapCommunityParameter TrapCommunity { get { return trapcommunity; } }
		public TrapEnableStatusParameter TrapEnableStatus { get { return trapenablestatus; } }
		public TrapFriendlyNameParameter TrapFriendlyName { get { return trapfriendlyname; } }
		public TrapPortParameter TrapPort { get { return trapport; } }


		/// <summary>
		/// The addressing parameters from here to PortNumber are kept on a keepsettings reset;
		/// PrimaryWINSServer, SecondaryWINSServer and every property after them are reset.
		/// </summary>
		public DefaultRouterParameter DefaultRouter { get { return defaultrouter; } }
		public IPAddressParameter IPAddress { get { return ipaddress; } }
		public LastNetworkTypeParameter LastNetworkType { get { return lastnetworktype; } }
		public NetworkTypeParameter NetworkType { get { return networktype; } }
		public IPSelectionParameter IPSelection { get { return ipselection; } }
		public NameServerParameter NameServer { get { return nameserver; } }
		public NetmaskParameter Netmask { get { return netmask; } }
		public IPv6AddressParameter IPv6Address { get { return ipv6address; } }
		public IPv6SelectionParameter IPv6Selection { get { return ipv6selection; } }
		public IPv6NameServerParameter IPv6NameServer { get { return ipv6nameserver; } }
		public PortNumberParameter PortNumber { get { return portnumber; } }
		public PrimaryWINSServerParameter PrimaryWINSServer { get { return primarywinsserver; } }
		public SecondaryWINSServerParameter SecondaryWINSServer { get { return secondarywinsserver; } }
		public LineSpeedParameter LineSpeed { get { return linespeed; } }
		public VolatileStatisticsParameter VolatileStatistics { get { return volatilestatistics; } }

		/// <summary>
		/// These counters go through the same reset, comparison and copy loops as the settings, so
		/// Equals also compares their texts and Copy overwrites them.
		/// </summary>
		public InputPacketsParameter InputPackets { get { return inputpackets; } }
		public InputErrorsParameter InputErrors { get { return inputerrors; } }
		public OutputPacketsParameter OutputPackets { get { return outputpackets; } }
		public OutputErrorsParameter OutputErrors { get { return outputerrors; } }
		public CollisionsParameter Collisions { get { return collisions; } }
		public OctetsReceivedParameter OctetsReceived { get { return octetsreceived; } }
		public OctetsSentParameter OctetsSent { get { return octetssent; } }
		public MulticastPacketsReceivedParameter MulticastPacketsReceived { get { return multicastpacketsreceived; } }
		public MulticastPacketsSentParameter MulticastPacketsSent { get { return multicastpacketssent; } }
		public DroppedOnInputParameter DroppedOnInput { get { return droppedoninput; } }
		public UnsupportedProtocolParameter UnsupportedProtocol { get { return unsupportedprotocol; } }

		/// <summary>
		/// The Avalanche parameters are missing from the keep list, so any factory reset resets
		/// them too, the password included.
		/// </summary>
		public AvalancheAgentAddressParameter AvalancheAgentAddress { get { return avalancheagentaddress; } }
		public AvalancheEnablerModeParameter AvalancheEnablerMode { get { return avalancheenablermode; } }
		public AvalanchePasswordParameter AvalanchePassword { get { return avalanchepassword; } }
		public AvalanchePortParameter AvalanchePort { get { return avalancheport; } }
		public AvalancheUserParameter AvalancheUser { get { return avalancheuser; } }

		/// <summary>
		/// Compares every property by its ToString text. Any difference makes the result false, and
		/// the loop still visits all properties. This overrides object.Equals but has no matching
		/// GetHashCode.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			// return false if comparing object is not same type or null
			Boolean flag = true;
			// Properties are taken from this instance's runtime type and read from obj, so obj
			// must have each of them for GetValue to succeed.
			if (obj is Parameters)
			{
				foreach(PropertyInfo pi in GetProperties())
				{
					IParameter p1 = (IParameter)pi.GetValue(this, null);
					IParameter p2 = (IParameter)pi.GetValue(obj, null);
					// string.Equals compares ordinally, so texts that differ only in case count as
					// different.
					if (!p1.ToString().Equals(p2.ToString()))
					{
						flag = false;
					}
				}
			}
			else
			{
				// Also reached for null, because a null reference is never of type Parameters.
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Copies each value as text, reading from parameters and writing through FromString into
		/// this instance's own objects. No field is reassigned, so the event wiring stays in place.
		/// A null argument makes the first GetValue throw TargetException.
		/// </summary>
		public void Copy(Parameters parameters)
		{
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter p1 = (IParameter)pi.GetValue(this, null);
				IParameter p2 = (IParameter)pi.GetValue(parameters, null);
				p1.FromString(p2.ToString());
			}
		}
	}
}
