/*
 * Keeps one parameter object per printer setting and exposes each through a read-only property, so
 * the set of public properties is the single list that every bulk operation works from. Each bulk
 * method reads those properties by reflection, casts every value to IParameter and then calls the
 * same member on all of them: subscribing to Change, resetting to defaults, checking or clearing
 * the changed flags, comparing, or copying text values. Values move between sets only as strings,
 * through ToString and FromString. The two Set methods swap in a new parameter object, carry the
 * current value over to it and subscribe to its Change event.
 */
using System;
using System.Reflection;
using Quabedor.TALRETOR.IPL1000.Parameter;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000
{
	/// <summary>
	/// Parameters
	/// </summary>
	public class Parameters
	{
		/// <summary>
		/// Set to true by param_Change whenever any subscribed parameter raises Change, and cleared
		/// only by ResetChangedStatus.
		/// </summary>
		private bool _changed = false;

        /// <summary>
        /// Every parameter object is created in its field initializer, so all of them exist before
        /// the constructor runs InitParameter, and no property can return null unless a Set method
        /// is passed null.
        /// </summary>
        private BaudrateParameter baudrate = new BaudrateParameter();
        private ParityParameter parity = new ParityParameter();
        private DatabitsParameter databits = new DatabitsParameter();
        private StopbitsParameter stopbits = new StopbitsParameter();
        private ProtocolParameter protocol = new ProtocolParameter();
        private PrintSpeedParameter printspeed = new PrintSpeedParameter();
        private PwrupEmulationParameter pwrupemulation = new PwrupEmulationParameter();
        private CutterParameter cutter = new CutterParameter();
        private MediaTypeParameter mediatype = new MediaTypeParameter();
        private PaperTypeParameter papertype = new PaperTypeParameter();
        private TestFeedModeParameter testfeedmode = new TestFeedModeParameter();
        private LblLengthDotsParameter lbllengthdots = new LblLengthDotsParameter();
        private SensitivityParameter sensitivity = new SensitivityParameter();
        private DarknessParameter darkness = new DarknessParameter();
        private LblRestPointParameter lblrestpoint = new LblRestPointParameter();
        private FormAdjDotsXParameter formadjdotsx = new FormAdjDotsXParameter();
        private FormAdjDotsYParameter formadjdotsy = new FormAdjDotsYParameter();
        private PaperLowParameter paperlow = new PaperLowParameter();
        private EndofprintskipdistanceParameter endofprintskipdistance = new EndofprintskipdistanceParameter();
        private LabelRestPointParameter labelrestpoint = new LabelRestPointParameter();
        private LabelRetractParameter labelretract = new LabelRetractParameter();
        private MediaFaultRecoveryParameter mediafaultrecovery = new MediaFaultRecoveryParameter();
        private TopofFormParameter topofform = new TopofFormParameter();
        private SelfstripParameter selfstrip = new SelfstripParameter();
        private CutterAlertParameter cutteralert = new CutterAlertParameter();
        private HeadLiftedAlertParameter headliftedalert = new HeadLiftedAlertParameter();
        private OdometerAlertParameter odometeralert = new OdometerAlertParameter();
        private PaperEndAlertParameter paperendalert = new PaperEndAlertParameter();
        private PauseAlertParameter pausealert = new PauseAlertParameter();
        private RibbonEndAlertParameter ribbonendalert = new RibbonEndAlertParameter();
        private SetupAlertParameter setupalert = new SetupAlertParameter();
        private NotifyWithAlertParameter notifywithalert = new NotifyWithAlertParameter();
        private RFIDEnableParameter rfidenable = new RFIDEnableParameter();
        private RFIDRetriesParameter rfidretries = new RFIDRetriesParameter();
        private RFIDTagAdjustParameter rfidtagadjust = new RFIDTagAdjustParameter();
        private RFIDVoidTextParameter rfidvoidtext = new RFIDVoidTextParameter();
        private PrinterNameParameter printername = new PrinterNameParameter();
        private SystemLocationParameter systemlocation = new SystemLocationParameter();
        private SystemContactParameter systemcontact = new SystemContactParameter();
        private SetupKeyParameter setupkey = new SetupKeyParameter();
        private HpJetAdminParameter hpjetadmin = new HpJetAdminParameter();
        private MailFromAddressParameter mailfromaddress = new MailFromAddressParameter();
        private MailToAddressParameter mailtoaddress = new MailToAddressParameter();
        private MailPortParameter mailport = new MailPortParameter();
        private MailServerParameter mailserver = new MailServerParameter();
        private MailSettingsinputParameter mailsettingsinput = new MailSettingsinputParameter();
        private SNMPAuthenticationFailureTrapParameter snmpauthenticationfailuretrap = new SNMPAuthenticationFailureTrapParameter();
        private SNMPReadCommunityParameter snmpreadcommunity = new SNMPReadCommunityParameter();
        private SNMPReadWriteCommunityParameter snmpreadwritecommunity = new SNMPReadWriteCommunityParameter();
        private SNMPSystemNameParameter snmpsystemname = new SNMPSystemNameParameter();
        private TrapAddressParameter trapaddress = new TrapAddressParameter();
        private TrapCommunityParameter trapcommunity = new TrapCommunityParameter();
        private TrapEnableStatusParameter trapenablestatus = new TrapEnableStatusParameter();
        private TrapFriendlyNameParameter trapfriendlyname = new TrapFriendlyNameParameter();
        private TrapPortParameter trapport = new TrapPortParameter();
        private DefaultRouterParameter defaultrouter = new DefaultRouterParameter();
        private IPAddressParameter ipaddress = new IPAddressParameter();
        private IPSelectionParameter ipselection = new IPSelectionParameter();
        private NameServerParameter nameserver = new NameServerParameter();
        private NetmaskParameter netmask = new NetmaskParameter();
        private PortNumberParameter portnumber = new PortNumberParameter();
        private PrimaryWINSServerParameter primarywinsserver = new PrimaryWINSServerParameter();
        private SecondaryWINSServerParameter secondarywinsserver = new SecondaryWINSServerParameter();
        private LineSpeedParameter linespeed = new LineSpeedParameter();
        private VolatileStatisticsParameter volatilestatistics = new VolatileStatisticsParameter();
        private InputPacketsParameter inputpackets = new InputPacketsParameter();
        private InputErrorsParameter inputerrors = new InputErrorsParameter();
        private OutputPacketsParameter outputpackets = new OutputPacketsParameter();
        private OutputErrorsParameter outputerrors = new OutputErrorsParameter();
        private CollisionsParameter collisions = new CollisionsParameter();
        private OctetsReceivedParameter octetsreceived = new OctetsReceivedParameter();
        private OctetsSentParameter octetssent = new OctetsSentParameter();
        private MulticastPacketsReceivedParameter multicastpacketsreceived = new MulticastPacketsReceivedParameter();
        private MulticastPacketsSentParameter multicastpacketssent = new MulticastPacketsSentParameter();
        private DroppedOnInputParameter droppedoninput = new DroppedOnInputParameter();
        private UnsupportedProtocolParameter unsupportedprotocol = new UnsupportedProtocolParameter();
        private AvalancheAgentAddressParameter avalancheagentaddress = new AvalancheAgentAddressParameter();
        private AvalancheEnablerModeParameter avalancheenablermode = new AvalancheEnablerModeParameter();
        private AvalanchePasswordParameter avalanchepassword = new AvalanchePasswordParameter();
        private AvalanchePortParameter avalancheport = new AvalanchePortParameter();
        private AvalancheUserParameter avalancheuser = new AvalancheUserParameter();
        private ActiveChannelParameter activechannel = new ActiveChannelParameter();
        private ActiveWepKeyParameter activewepkey = new ActiveWepKeyParameter();
        private CountryUnLockCodeParameter countryunlockcode = new CountryUnLockCodeParameter();
        private CountryParameter country = new CountryParameter();
        private SignalStrengthParameter signalstrength = new SignalStrengthParameter();
        private SSIDParameter ssid = new SSIDParameter();
        private WepKey1Parameter wepkey1 = new WepKey1Parameter();
        private WepKey2Parameter wepkey2 = new WepKey2Parameter();
        private WepKey3Parameter wepkey3 = new WepKey3Parameter();
        private WepKey4Parameter wepkey4 = new WepKey4Parameter();
        private SpeedParameter speed = new SpeedParameter();
        private APMacParameter apmac = new APMacParameter();
        private EAPTypeParameter eaptype = new EAPTypeParameter();
        private EAPUserParameter eapuser = new EAPUserParameter();
        private EAPPasswordParameter eappassword = new EAPPasswordParameter();
        private InnerAuthenticationParameter innerauthentication = new InnerAuthenticationParameter();
        private OuterNameParameter outername = new OuterNameParameter();
        private RootCertificateParameter rootcertificate = new RootCertificateParameter();
        private RootCertificateActionParameter rootcertificateaction = new RootCertificateActionParameter();
        private ServerCertificateValidationParameter servercertificatevalidation = new ServerCertificateValidationParameter();
        private ServerCommonName1Parameter servercommonname1 = new ServerCommonName1Parameter();
        private ServerCommonName2Parameter servercommonname2 = new ServerCommonName2Parameter();
        private RootCertificatePasswordParameter rootcertificatepassword = new RootCertificatePasswordParameter();
        private PSKParameter psk = new PSKParameter();
        private WPAParameter wpa = new WPAParameter();
        private StateParameter state = new StateParameter();
        private LoginUserParameter loginuser = new LoginUserParameter();
        private LoginPasswordParameter loginpassword = new LoginPasswordParameter();
        private ChangePasswordParameter changepassword = new ChangePasswordParameter();
        private CurrentUserParameter currentuser = new CurrentUserParameter();
        private UserAllowedUpgradeParameter userallowedupgrade = new UserAllowedUpgradeParameter();
        private EnvironmentInfoParameter environmentinfo = new EnvironmentInfoParameter();
        private KernelLogParameter kernellog = new KernelLogParameter();
        private MemInfoParameter meminfo = new MemInfoParameter();
        private NetworkStatisticsParameter networkstatistics = new NetworkStatisticsParameter();
        private SystemInfoParameter systeminfo = new SystemInfoParameter();
        

	    /// <summary>
	    /// Subscribes to every parameter's Change event as soon as the object exists, so the
	    /// instance tracks edits from the start.
	    /// </summary>
	    public Parameters()
		{
			InitParameter();
		}
				
		/// <summary>
		/// Walks every public property and subscribes param_Change to its Change event; calling
		/// this a second time adds a second subscription to each parameter.
		/// </summary>
		public void InitParameter()
		{
			IParameter ip;

			foreach (PropertyInfo info in this.GetProperties())
			{
				// The cast depends on every public property of this class returning an IParameter;
				// adding a public property of another type would make this and every other
				// reflection loop throw InvalidCastException.
				ip = (IParameter)info.GetValue(this, null);
				ip.Change += new ParameterEventHandler(param_Change);
			}
		}

		/// <summary>
		/// Removes the param_Change subscription from every parameter currently returned by the
		/// properties, mirroring InitParameter.
		/// </summary>
		public void Dispose()
		{
			IParameter ip;

			foreach (PropertyInfo info in this.GetProperties())
			{
				ip = (IParameter)info.GetValue(this, null);
				// Removing works with a fresh delegate because delegates built from the same
				// method on the same instance compare as equal.
				ip.Change -= new ParameterEventHandler(param_Change);
				ip = null;
			}
		}

		/// <summary>
		/// Reset all values to factory default
		/// </summary>
		/// <param name="keepsettings">Keep network and wireless settings</param>
		public void FactoryDefault(bool keepsettings)
		{
			// With no access point MAC, the name stays empty and PrinterName is later set from an
			// empty string.
			string printerName = "";

			// APMac is not in the list that checkIfSetting keeps, so the loop below resets it in
			// both modes; the name has to be built from the MAC before that reset.
			if (this.APMac.ToString().Length > 0)
			{
				// Takes the last eight characters of the MAC text and drops the colons, then adds
				// the fixed prefix: for "00:11:22:33:44:55" the tail is "33:44:55", giving the
				// prefix followed by "334455". The MAC text needs at least eight characters, or
				// Substring throws ArgumentOutOfRangeException.
				printerName = "INTERMEC" + this.APMac.ToString().Substring(this.APMac.ToString().Length - 8).Replace(":", "");
			}

			IParameter ip;

			foreach (PropertyInfo info in this.GetProperties())
			{
				ip = (IParameter)info.GetValue(this, null);

				// When keepsettings is true, only parameters that checkIfSetting accepts are
				// reset, so the network address and wireless parameters it lists keep their
				// current values; when it is false, every parameter is reset.
				if (keepsettings)
				{
					if (this.checkIfSetting(ip))
					{
						ip.SetDefault();
					}
				}
				else
				{
					ip.SetDefault();
				}
			}

			// Runs after the loop so the derived name replaces whatever default the loop gave
			// PrinterName; ToUpper turns hex letters such as "ab" into "AB".
			this.PrinterName.FromString(printerName.ToUpper());
		}

		/// <summary>
		/// Returns false for the parameter types that a reset with keepsettings must leave alone
		/// (addressing, channel, country, SSID, WEP, EAP, certificate, PSK and WPA) and true for
		/// everything else. The match uses the simple name of the runtime type, so a subclass with
		/// another name would be reset.
		/// </summary>
		private bool checkIfSetting(IParameter name)
		{
			// Only the class name is compared, with no namespace, so two types with the same name
			// in different namespaces are treated alike.
			string nameType = name.GetType().Name;

			//setting types
			switch (nameType)
			{
				case "DefaultRouterParameter":
				case "IPAddressParameter":
				case "IPSelectionParameter":
				case "NameServerParameter":
				case "NetmaskParameter":
				case "PortNumberParameter":
				case "ActiveChannelParameter":
				case "ActiveWepKeyParameter":
				case "CountryUnLockCodeParameter":
				case "CountryParameter":
				case "SSIDParameter":
				case "WepKey1Parameter":
				case "WepKey2Parameter":
				case "WepKey3Parameter":
				case "WepKey4Parameter":
				case "EAPTypeParameter":
				case "EAPUserParameter":
				case "EAPPasswordParameter":
				case "InnerAuthenticationParameter":
				case "OuterNameParameter":
				case "RootCertificateParameter":
				case "RootCertificateActionParameter":
				case "ServerCertificateValidationParameter":
				case "RootCertificatePasswordParameter":
				case "PSKParameter":
				case "WPAParameter":
				case "ServerCommonName1Parameter":
				case "ServerCommonName2Parameter":
					return false;
			}

			// Any type not named above, including serial, media, alert, mail, trap, WINS and
			// statistics parameters, may be reset.
			return true;
		}

		/// <summary>
		/// Return the available parameters
		/// </summary>
		public PropertyInfo[] GetProperties()
		{
			// Returns the public instance properties of the runtime type, which makes this list
			// the set of parameters for every loop in this class; reflection does not promise any
			// fixed order, so no loop here depends on order.
			return this.GetType().GetProperties();
		}

		/// <summary>
		/// Reports whether any parameter's own Changed flag is set, by asking each one in turn.
		/// </summary>
		public bool GetChangeStatus()
		{
			IParameter ip;
			foreach (PropertyInfo info in this.GetProperties())
			{
				ip = (IParameter)info.GetValue(this, null);
				// Stops at the first changed parameter, so a set with no changes costs a full pass
				// over every property.
				if (ip.Changed) 
					return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the class-level flag and then asks every parameter to clear its own changed
		/// status, so GetChangeStatus returns false until the next edit.
		/// </summary>
		public void ResetChangedStatus()
		{
			_changed = false;

			IParameter ip;

			foreach (PropertyInfo info in this.GetProperties())
			{
				ip = (IParameter)info.GetValue(this, null);
				ip.ResetChangedStatus();
			}
		}
		
		/// <summary>
		/// Handler shared by every subscribed parameter; the sender and the event data are not
		/// used, and all it does is set _changed.
		/// </summary>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			bool b = true;

			// OR-assignment with true, so once set the flag stays true until ResetChangedStatus
			// clears it.
			_changed |= b;
		}

		/// <summary>
		/// Replaces the print speed parameter with the given object, keeping the current value when
		/// the new object accepts it. If IsValid rejects the current text, the new object keeps its
		/// own value. The new object is subscribed, and the replaced one is not unsubscribed by
		/// this method.
		/// </summary>
		public void SetPrintSpeedParameter(PrintSpeedParameter parameter)
		{
			// Checks the old value against the new object's rules first, because FromString on a
			// value the new object does not allow would leave it in an unknown state.
			if (parameter.IsValid(this.printspeed.ToString()))
			{
				parameter.FromString(this.printspeed.ToString());

				// Copying the value through FromString may mark the new object as changed; this
				// clears that mark when the old object was unchanged, so swapping objects alone
				// never shows up in GetChangeStatus.
				if (!this.printspeed.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}

			// From here on the PrintSpeed property returns the new object, so later reflection
			// loops such as Dispose, FactoryDefault and Copy work on it and not on the replaced
			// one.
			this.printspeed = parameter;
			// Without this subscription, edits to the new object would never reach param_Change.
			this.printspeed.Change += new ParameterEventHandler(param_Change);
		}

		/// <summary>
		/// Same steps as SetPrintSpeedParameter, for the label length parameter: keep the current
		/// value if the new object accepts it, keep the unchanged state, then swap the object and
		/// subscribe to it.
		/// </summary>
		public void SetLblLengthDotsParameter(LblLengthDotsParameter parameter)
		{
			if (parameter.IsValid(this.lbllengthdots.ToString()))
			{
				parameter.FromString(this.lbllengthdots.ToString());

				if (!this.lbllengthdots.Changed)
				{
					parameter.ResetChangedStatus();
				}
			}

			// The LblLengthDots property now returns this object, so every reflection loop uses it
			// from here on.
			this.lbllengthdots = parameter;
			this.lbllengthdots.Change += new ParameterEventHandler(param_Change);
		}
		
		/// <summary>
		/// Every property below only returns its field and has no setter; the reflection loops
		/// reach each parameter object through these getters, so adding, removing or renaming a
		/// property changes what gets reset, compared and copied.
		/// </summary>
		public EnvironmentInfoParameter EnvironmentInfo
		{
			get
			{
				return environmentinfo;
			}
		}

		public KernelLogParameter KernelLog
		{
			get
			{
				return kernellog;
			}
		}

		public MemInfoParameter MemInfo
		{
			get
			{
				return meminfo;
			}
		}

		public NetworkStatisticsParameter NetworkStatistics
		{
			get
			{
				return networkstatistics;
			}
		}

		public SystemInfoParameter SystemInfo
		{
			get
			{
				return systeminfo;
			}
		}

		public LoginUserParameter LoginUser
		{
			get
			{
				return loginuser;
			}
		}

		public LoginPasswordParameter LoginPassword
		{
			get
			{
				return loginpassword;
			}
		}

		public ChangePasswordParameter ChangePassword
		{
			get
			{
				return changepassword;
			}
		}

		public CurrentUserParameter CurrentUser
		{
			get
			{
				return currentuser;
			}
		}

		public UserAllowedUpgradeParameter UserAllowedUpgrade
		{
			get
			{
				return userallowedupgrade;
			}
		}
				
		/// <summary>
		/// The properties from EAPType through APMac include many of the types that checkIfSetting
		/// keeps when FactoryDefault is called with keepsettings true.
		/// </summary>
		public EAPTypeParameter EAPType
		{
			get
			{
				return eaptype;
			}
		}

		public EAPUserParameter EAPUser
		{
			get
			{
				return eapuser;
			}
		}
		
		public EAPPasswordParameter EAPPassword
		{
			get
			{
				return eappassword;
			}
		}
		
		public InnerAuthenticationParameter InnerAuthentication
		{
			get
			{
				return innerauthentication;
			}
		}
		
		public OuterNameParameter OuterName
		{
			get
			{
				return outername;
			}
		}
		
		public RootCertificateParameter RootCertificate
		{
			get
			{
				return rootcertificate;
			}
		}

		public RootCertificateActionParameter RootCertificateAction
		{
			get
			{
				return rootcertificateaction;
			}
		}

		public ServerCertificateValidationParameter ServerCertificateValidation
		{
			get
			{
				return servercertificatevalidation;
			}
		}

		public ServerCommonName1Parameter ServerCommonName1
		{
			get
			{
				return servercommonname1;
			}
		}

		public ServerCommonName2Parameter ServerCommonName2
		{
			get
			{
				return servercommonname2;
			}
		}
		
		public RootCertificatePasswordParameter RootCertificatePassword
		{
			get
			{
				return rootcertificatepassword;
			}
		}
		
		public PSKParameter PSK
		{
			get
			{
				return psk;
			}
		}

		public WPAParameter WPA
		{
			get
			{
				return wpa;
			}
		}

		public StateParameter State
		{
			get
			{
				return state;
			}
		}

		public ActiveChannelParameter ActiveChannel
		{
			get
			{
				return activechannel;
			}
		}

		public ActiveWepKeyParameter ActiveWepKey
		{
			get
			{
				return activewepkey;
			}
		}

		public CountryParameter Country
		{
			get
			{
				return country;
			}
		}

		public CountryUnLockCodeParameter CountryUnLockCode
		{
			get
			{
				return countryunlockcode;
			}
		}

		public SignalStrengthParameter SignalStrength
		{
			get
			{
				return signalstrength;
			}
		}

		public SSIDParameter SSID
		{
			get
			{
				return ssid;
			}
		}

		public WepKey1Parameter WepKey1
		{
			get
			{
				return wepkey1;
			}
		}

		public WepKey2Parameter WepKey2
		{
			get
			{
				return wepkey2;
			}
		}
		
		public WepKey3Parameter WepKey3
		{
			get
			{
				return wepkey3;
			}
		}
		
		public WepKey4Parameter WepKey4
		{
			get
			{
				return wepkey4;
			}
		}

		public SpeedParameter Speed
		{
			get
			{
				return speed;
			}
		}

		/// <summary>
		/// FactoryDefault reads this parameter's text to build the default printer name.
		/// </summary>
		public APMacParameter APMac
		{
			get
			{
				return apmac;
			}
		}
        
        /// <summary>
        /// The serial line properties that follow are not in the checkIfSetting list, so
        /// FactoryDefault resets them even with keepsettings true.
        /// </summary>
        public BaudrateParameter Baudrate
        {
            get
            {
                return this.baudrate;
            }
        }
        public ParityParameter Parity
        {
            get
            {
                return this.parity;
            }
        }
        public DatabitsParameter Databits
        {
            get
            {
                return this.databits;
            }
        }
        public StopbitsParameter Stopbits
        {
            get
            {
                return this.stopbits;
            }
        }
        public ProtocolParameter Protocol
        {
            get
            {
                return this.protocol;
            }
        }

        /// <summary>
        /// Returns whatever object SetPrintSpeedParameter last stored, which may differ from the
        /// one created in the field initializer.
        /// </summary>
        public PrintSpeedParameter PrintSpeed
        {
            get
            {
                return this.printspeed;
            }
        }
        public PwrupEmulationParameter PwrupEmulation
        {
            get
            {
                return this.pwrupemulation;
            }
        }
        public CutterParameter Cutter
        {
            get
            {
                return this.cutter;
            }
        }
        public MediaTypeParameter MediaType
        {
            get
            {
                return this.mediatype;
            }
        }
        public PaperTypeParameter PaperType
        {
            get
            {
                return this.papertype;
            }
        }
        public TestFeedModeParameter TestFeedMode
        {
            get
            {
                return this.testfeedmode;
            }
        }
        /// <summary>
        /// Returns whatever object SetLblLengthDotsParameter last stored.
        /// </summary>
        public LblLengthDotsParameter LblLengthDots
        {
            get
            {
                return this.lbllengthdots;
            }
        }
        public DarknessParameter Darkness
        {
            get
            {
                return this.darkness;
            }
        }
        public SensitivityParameter Sensitivity
        {
            get
            {
                return this.sensitivity;
            }
        }
        public LblRestPointParameter LblRestPoint
        {
            get
            {
                return this.lblrestpoint;
            }
        }
        public FormAdjDotsYParameter FormAdjDotsY
        {
            get
            {
                return this.formadjdotsy;
            }
        }
        public FormAdjDotsXParameter FormAdjDotsX
        {
            get
            {
                return this.formadjdotsx;
            }
        }
        public PaperLowParameter PaperLow
        {
            get
            {
                return this.paperlow;
            }
        }
        public EndofprintskipdistanceParameter Endofprintskipdistance
        {
            get
            {
                return this.endofprintskipdistance;
            }
        }
        public LabelRestPointParameter LabelRestPoint
        {
            get
            {
                return this.labelrestpoint;
            }
        }
        public LabelRetractParameter LabelRetract
        {
            get
            {
                return this.labelretract;
            }
        }
        public MediaFaultRecoveryParameter MediaFaultRecovery
        {
            get
            {
                return this.mediafaultrecovery;
            }
        }
        public TopofFormParameter TopofForm
        {
            get
            {
                return this.topofform;
            }
        }
        public SelfstripParameter Selfstrip
        {
            get
            {
                return this.selfstrip;
            }
        }
        public CutterAlertParameter CutterAlert
        {
            get
            {
                return this.cutteralert;
            }
        }
        public HeadLiftedAlertParameter HeadLiftedAlert
        {
            get
            {
                return this.headliftedalert;
            }
        }
        public OdometerAlertParameter OdometerAlert
        {
            get
            {
                return this.odometeralert;
            }
        }
        public PaperEndAlertParameter PaperEndAlert
        {
            get
            {
                return this.paperendalert;
            }
        }
        public PauseAlertParameter PauseAlert
        {
            get
            {
                return this.pausealert;
            }
        }
        public RibbonEndAlertParameter RibbonEndAlert
        {
            get
            {
                return this.ribbonendalert;
            }
        }
        public SetupAlertParameter SetupAlert
        {
            get
            {
                return this.setupalert;
            }
        }
        public NotifyWithAlertParameter NotifyWithAlert
        {
            get
            {
                return this.notifywithalert;
            }
        }
        public RFIDEnableParameter RFIDEnable
        {
            get
            {
                return this.rfidenable;
            }
        }
        public RFIDRetriesParameter RFIDRetries
        {
            get
            {
                return this.rfidretries;
            }
        }
        public RFIDTagAdjustParameter RFIDTagAdjust
        {
            get
            {
                return this.rfidtagadjust;
            }
        }
        public RFIDVoidTextParameter RFIDVoidText
        {
            get
            {
                return this.rfidvoidtext;
            }
        }
        /// <summary>
        /// FactoryDefault overwrites this value on every call with the name built from APMac, or
        /// with an empty string when APMac has no text.
        /// </summary>
        public PrinterNameParameter PrinterName
        {
            get
            {
                return this.printername;
            }
        }
        public SystemLocationParameter SystemLocation
        {
            get
            {
                return this.systemlocation;
            }
        }
        public SystemContactParameter SystemContact
        {
            get
            {
                return this.systemcontact;
            }
        }
        public SetupKeyParameter SetupKey
        {
            get
            {
                return this.setupkey;
            }
        }
        public HpJetAdminParameter HpJetAdmin
        {
            get
            {
                return this.hpjetadmin;
            }
        }

        public MailFromAddressParameter MailFromAddress
        {
            get
            {
                return this.mailfromaddress;
            }
        }
        public MailToAddressParameter MailToAddress
        {
            get
            {
                return this.mailtoaddress;
            }
        }
        public MailPortParameter MailPort
        {
            get
            {
                return this.mailport;
            }
        }
        public MailServerParameter MailServer
        {
            get
            {
                return this.mailserver;
            }
        }
        public MailSettingsinputParameter MailSettingsinput
        {
            get
            {
                return this.mailsettingsinput;
            }
        }
        public SNMPAuthenticationFailureTrapParameter SNMPAuthenticationFailureTrap
        {
            get
            {
                return this.snmpauthenticationfailuretrap;
            }
        }
        public SNMPReadCommunityParameter SNMPReadCommunity
        {
            get
            {
                return this.snmpreadcommunity;
            }
        }
        public SNMPReadWriteCommunityParameter SNMPReadWriteCommunity
        {
            get
            {
                return this.snmpreadwritecommunity;
            }
        }
        public SNMPSystemNameParameter SNMPSystemName
        {
            get
            {
                return this.snmpsystemname;
            }
        }
        public TrapAddressParameter TrapAddress
        {
            get
            {
                return this.trapaddress;
            }
        }
        public TrapCommunityParameter TrapCommunity
        {
            get
            {
                return this.trapcommunity;
            }
        }
        public TrapEnableStatusParameter TrapEnableStatus
        {
            get
            {
                return this.trapenablestatus;
            }
        }
        public TrapFriendlyNameParameter TrapFriendlyName
        {
            get
            {
                return this.trapfriendlyname;
            }
        }
        public TrapPortParameter TrapPort
        {
            get
            {
                return this.trapport;
            }
        }
        /// <summary>
        /// DefaultRouter through PortNumber are kept by a reset with keepsettings;
        /// PrimaryWINSServer, SecondaryWINSServer and LineSpeed after them are not in that list and
        /// are reset.
        /// </summary>
        public DefaultRouterParameter DefaultRouter
        {
            get
            {
                return this.defaultrouter;
            }
        }
        public IPAddressParameter IPAddress
        {
            get
            {
                return this.ipaddress;
            }
        }
        public IPSelectionParameter IPSelection
        {
            get
            {
                return this.ipselection;
            }
        }
        public NameServerParameter NameServer
        {
            get
            {
                return this.nameserver;
            }
        }
        public NetmaskParameter Netmask
        {
            get
            {
                return this.netmask;
            }
        }
        public PortNumberParameter PortNumber
        {
            get
            {
                return this.portnumber;
            }
        }
        public PrimaryWINSServerParameter PrimaryWINSServer
        {
            get
            {
                return this.primarywinsserver;
            }
        }
        public SecondaryWINSServerParameter SecondaryWINSServer
        {
            get
            {
                return this.secondarywinsserver;
            }
        }
        public LineSpeedParameter LineSpeed
        {
            get
            {
                return this.linespeed;
            }
        }
        /// <summary>
        /// The statistics properties from here through UnsupportedProtocol are still walked by
        /// every loop, so they are also reset, compared and copied like the settings.
        /// </summary>
        public VolatileStatisticsParameter VolatileStatistics
        {
            get
            {
                return this.volatilestatistics;
            }
        }
        public InputPacketsParameter InputPackets
        {
            get
            {
                return this.inputpackets;
            }
        }
        public InputErrorsParameter InputErrors
        {
            get
            {
                return this.inputerrors;
            }
        }
        public OutputPacketsParameter OutputPackets
        {
            get
            {
                return this.outputpackets;
            }
        }
        public OutputErrorsParameter OutputErrors
        {
            get
            {
                return this.outputerrors;
            }
        }
        public CollisionsParameter Collisions
        {
            get
            {
                return this.collisions;
            }
        }
        public OctetsReceivedParameter OctetsReceived
        {
            get
            {
                return this.octetsreceived;
            }
        }
        public OctetsSentParameter OctetsSent
        {
            get
            {
                return this.octetssent;
            }
        }
        public MulticastPacketsReceivedParameter MulticastPacketsReceived
        {
            get
            {
                return this.multicastpacketsreceived;
            }
        }
        public MulticastPacketsSentParameter MulticastPacketsSent
        {
            get
            {
                return this.multicastpacketssent;
            }
        }
        public DroppedOnInputParameter DroppedOnInput
        {
            get
            {
                return this.droppedoninput;
            }
        }
        public UnsupportedProtocolParameter UnsupportedProtocol
        {
            get
            {
                return this.unsupportedprotocol;
            }
        }

        /// <summary>
        /// The last group of properties; none of them is in the checkIfSetting list, so a reset
        /// always returns them to defaults.
        /// </summary>
        public AvalancheAgentAddressParameter AvalancheAgentAddress
        {
            get
            {
                return this.avalancheagentaddress;
            }
        }
        public AvalancheEnablerModeParameter AvalancheEnablerMode
        {
            get
            {
                return this.avalancheenablermode;
            }
        }
        public AvalanchePasswordParameter AvalanchePassword
        {
            get
            {
                return this.avalanchepassword;
            }
        }
        public AvalanchePortParameter AvalanchePort
        {
            get
            {
                return this.avalancheport;
            }
        }
        public AvalancheUserParameter AvalancheUser
        {
            get
            {
                return this.avalancheuser;
            }
        }

        /// <summary>
        /// Overrides object.Equals, so calls through an object reference and collections compare
        /// the values too.
        /// </summary>
        public override bool Equals(object obj)
		{
			bool retVal = true;

			// A null or any other type makes the result false without reading any property.
			if (obj is Parameters)
			{
				IParameter ip1, ip2;

				foreach (PropertyInfo info in this.GetProperties())
				{
					ip1 = (IParameter)info.GetValue(this, null);
					// Each property is read from both objects through the same PropertyInfo, which
					// works because obj has been shown to be a Parameters.
					ip2 = (IParameter)info.GetValue(obj, null);
					
					// Compares the text of each parameter, so two objects of different types with
					// the same text count as equal; the loop keeps running after a mismatch and
					// reads every property.
					if (!ip1.ToString().Equals(ip2.ToString()))
					{
						retVal = false;
					}
				}
			}	
			else
			{
				// Result for any argument that is not a Parameters, null included.
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Copies every parameter value from the given set into this one by writing each source's
		/// text into the matching target; the parameter objects themselves are not shared, and
		/// passing null makes GetValue throw.
		/// </summary>
		public void Copy(Parameters parameters)
		{
			IParameter ip1, ip2;

			foreach (PropertyInfo info in this.GetProperties())
			{
				ip1 = (IParameter)info.GetValue(this, null);
				// The source must have the same public properties as this instance, which holds
				// for any Parameters; for a subclass that adds properties, only the properties of
				// this instance's runtime type are copied.
				ip2 = (IParameter)info.GetValue(parameters, null);
				
				// The value passes through FromString, so it is parsed by the target's own rules,
				// and IsValid is not checked first as it is in the Set methods.
				ip1.FromString(ip2.ToString());
			}
		}
	}
}
