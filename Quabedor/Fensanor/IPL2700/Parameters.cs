/*
 * Holds one instance of every setting and status parameter and handles them as a group through
 * reflection: each bulk operation walks the public properties returned by GetProperties and casts
 * each value to IParameter. The constructor subscribes param_Change to every parameter's Change
 * event so that it can raise the shared _changed flag. GetChangeStatus instead asks each parameter
 * for its own Changed state, and ResetChangedStatus clears both kinds of flag. FactoryDefault
 * restores defaults for all parameters, or only for those checkIfSetting approves, and then
 * derives a printer name from the access point MAC. Equals and Copy compare and move parameter
 * values through their string forms.
 */
using System;
using System.Reflection;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700
{
  /// <summary>
  /// The container is built entirely from eager field initialisers, so every property has a
  /// parameter object from construction on. Nothing in this class replaces those objects later,
  /// which is why the reflection loops can cast and dereference each property value without a null
  /// check.
  /// </summary>
  public class Parameters
  {
    /// <summary>
    /// Set to true by param_Change whenever any subscribed parameter raises Change. Only
    /// ResetChangedStatus sets it back to false.
    /// </summary>
    private Boolean _changed;

    /* EnvironmentInfo */
    private EnvironmentInfoParameter environmentinfo = new EnvironmentInfoParameter();
    /// <summary>
    /// Every field gets its own new instance here, before the constructor body runs. InitParameter
    /// depends on this because it subscribes to each parameter's event and would fail on a null
    /// value. The status parameters in this first group are not in the checkIfSetting exclusion
    /// list, so FactoryDefault resets them even when keepsettings is true.
    /// </summary>
    private KernelLogParameter kernellog = new KernelLogParameter();
    private MemInfoParameter meminfo = new MemInfoParameter();
    private NetworkStatisticsParameter networkstatistics = new NetworkStatisticsParameter();
    private SystemInfoParameter systeminfo = new SystemInfoParameter();

    /* Advanced System Configuration */ 
    private LoginUserParameter loginuser = new LoginUserParameter();
    /// <summary>
    /// The login and password parameters are not named in checkIfSetting, so a keepsettings factory
    /// default still returns them to their defaults.
    /// </summary>
    private LoginPasswordParameter loginpassword = new LoginPasswordParameter();
    private ChangePasswordParameter changepassword = new ChangePasswordParameter();
    private CurrentUserParameter currentuser = new CurrentUserParameter();
    private UserAllowedUpgradeParameter userallowedupgrade = new UserAllowedUpgradeParameter();

    /* Security Parameters */
    private EAPTypeParameter eaptype = new EAPTypeParameter();
    /// <summary>
    /// Every security parameter from here to WPA2 is named in checkIfSetting. FactoryDefault(true)
    /// therefore leaves them untouched, while FactoryDefault(false) resets them.
    /// </summary>
    private EAPUserParameter eapuser = new EAPUserParameter();
    private EAPPasswordParameter eappassword = new EAPPasswordParameter();
    private InnerAuthenticationParameter innerauthentication = new InnerAuthenticationParameter();
    private OuterNameParameter outername = new OuterNameParameter();
    private RootCertificateParameter rootcertificate = new RootCertificateParameter();
    private RootPACParameter rootpac = new RootPACParameter();
    private RootCertificateActionParameter rootcertificateaction = new RootCertificateActionParameter();
    private PACActionParameter pacaction = new PACActionParameter();
    private PACPathParameter pacpath = new PACPathParameter();
    private ServerCertificateValidationParameter servercertificatevalidation = new ServerCertificateValidationParameter();
    private ServerPACValidationParameter serverpacvalidation = new ServerPACValidationParameter();
    private ServerCommonName1Parameter servercommonname1 = new ServerCommonName1Parameter();
    private ServerCommonName2Parameter servercommonname2 = new ServerCommonName2Parameter();
    private RootCertificatePasswordParameter rootcertificatepassword = new RootCertificatePasswordParameter();
    private PACPasswordParameter pacpassword = new PACPasswordParameter();
    private PSKParameter psk = new PSKParameter();
    private WPAParameter wpa = new WPAParameter();
    private WPA2Parameter wpa2 = new WPA2Parameter();

    /* WLAN Parameters "Static" */
    private RoamingParameter roaming = new RoamingParameter();
    /// <summary>
    /// Auth is kept by FactoryDefault(true), but State is not in the exclusion list and is reset.
    /// </summary>
    private AuthParameter auth = new AuthParameter();
    private StateParameter state = new StateParameter();

    /* WLAN Parameters "Dynamic" */
    private ActiveChannelParameter activechannel = new ActiveChannelParameter();
    /// <summary>
    /// Among the dynamic WLAN parameters, ActiveChannel, ActiveWepKey, Region, AdHoc, Channel,
    /// CountryUnLockCode, SSID, WepOnOff and the four WEP keys survive FactoryDefault(true).
    /// SignalStrength, Speed and APMac do not survive it. APMac is read before the reset loop for
    /// that reason.
    /// </summary>
    private ActiveWepKeyParameter activewepkey = new ActiveWepKeyParameter();
    private RegionParameter region = new RegionParameter();
    private AdHocParameter adhoc = new AdHocParameter();
    private ChannelParameter channel = new ChannelParameter();
    private CountryUnLockCodeParameter countryunlockcode = new CountryUnLockCodeParameter();
    private SignalStrengthParameter signalstrength = new SignalStrengthParameter();
    private SSIDParameter ssid = new SSIDParameter();
    private WepOnOffParameter wepOnOff = new WepOnOffParameter();
    private WepKey1Parameter wepkey1 = new WepKey1Parameter();
    private WepKey2Parameter wepkey2 = new WepKey2Parameter();
    private WepKey3Parameter wepkey3 = new WepKey3Parameter();
    private WepKey4Parameter wepkey4 = new WepKey4Parameter();
    private SpeedParameter speed = new SpeedParameter();
    private APMacParameter apmac = new APMacParameter();

    /* Serial Parameters */
    private BaudrateParameter baudrate = new BaudrateParameter();
    private ParityParameter parity = new ParityParameter();
    private DatabitsParameter databits = new DatabitsParameter();
    private StopbitsParameter stopbits = new StopbitsParameter();
    private ProtocolParameter protocol = new ProtocolParameter();

    /* System Parameters "Display 1" */
    private PrintSpeedParameter printspeed = new PrintSpeedParameter();
    private PwrupEmulationParameter pwrupemulation = new PwrupEmulationParameter();
    private CutterParameter cutter = new CutterParameter();
    private ComInterfaceParameter cominterface = new ComInterfaceParameter();
    private UsbKeyboardParameter usbkeyboard = new UsbKeyboardParameter();
    private CPUBoardRevParameter cpuboardrev = new CPUBoardRevParameter();
    private MediaTypeParameter mediatype = new MediaTypeParameter();
    private PaperTypeParameter papertype = new PaperTypeParameter();
    private TestFeedModeParameter testfeedmode = new TestFeedModeParameter();
    private LblLengthDotsParameter lbllengthdots = new LblLengthDotsParameter();

    /* System Parameters "Display 2" */
    private SensitivityParameter sensitivity = new SensitivityParameter();
    private DarknessParameter darkness = new DarknessParameter();
    private LblRestPointParameter lblrestpoint = new LblRestPointParameter();
    private FormAdjDotsXParameter formadjdotsx = new FormAdjDotsXParameter();
    private FormAdjDotsYParameter formadjdotsy = new FormAdjDotsYParameter();

    /* System Parameters "Advanced" */
    private RibbonLowParameter ribbonlow = new RibbonLowParameter();
    private PaperLowParameter paperlow = new PaperLowParameter();
    private EndofprintskipdistanceParameter endofprintskipdistance = new EndofprintskipdistanceParameter();
    private LabelRestPointParameter labelrestpoint = new LabelRestPointParameter();
    private LabelRetractParameter labelretract = new LabelRetractParameter();
    private MediaFaultRecoveryParameter mediafaultrecovery = new MediaFaultRecoveryParameter();
    private TopofFormParameter topofform = new TopofFormParameter();
    private SelfstripParameter selfstrip = new SelfstripParameter();

    /* System Parameters "Alerts" */
    private CutterAlertParameter cutteralert = new CutterAlertParameter();
    private HeadLiftedAlertParameter headliftedalert = new HeadLiftedAlertParameter();
    private OdometerAlertParameter odometeralert = new OdometerAlertParameter();
    private PaperEndAlertParameter paperendalert = new PaperEndAlertParameter();
    private PauseAlertParameter pausealert = new PauseAlertParameter();
    private RibbonEndAlertParameter ribbonendalert = new RibbonEndAlertParameter();
    private RibbonLowAlertParameter ribbonlowalert = new RibbonLowAlertParameter();
    private SetupAlertParameter setupalert = new SetupAlertParameter();
    private NotifyWithAlertParameter notifywithalert = new NotifyWithAlertParameter();

    /* System Parameters "RFID" */
    private RFIDEnableParameter rfidenable = new RFIDEnableParameter();
    private RFIDRetriesParameter rfidretries = new RFIDRetriesParameter();
    private RFIDTagAdjustParameter rfidtagadjust = new RFIDTagAdjustParameter();
    private RFIDFieldstrengthParameter rfidfieldstrength = new RFIDFieldstrengthParameter();
    private RFIDVoidTextParameter rfidvoidtext = new RFIDVoidTextParameter();

    /* System Parameters "Miscellaneous" */
    private PrinterNameParameter printername = new PrinterNameParameter();
    /// <summary>
    /// PrinterName, declared just above, is reset by the default loop like the other miscellaneous
    /// parameters and is then overwritten at the end of FactoryDefault.
    /// </summary>
    private SystemLocationParameter systemlocation = new SystemLocationParameter();
    private SystemContactParameter systemcontact = new SystemContactParameter();
    private SetupKeyParameter setupkey = new SetupKeyParameter();

    /* Network Parameters HP Jet Admin */
    private HpJetAdminParameter hpjetadmin = new HpJetAdminParameter();

    /* Network Parameters Mail */
    private MailFromAddressParameter mailfromaddress = new MailFromAddressParameter();
    private MailToAddressParameter mailtoaddress = new MailToAddressParameter();
    private MailPortParameter mailport = new MailPortParameter();
    private MailServerParameter mailserver = new MailServerParameter();
    private MailSettingsinputParameter mailsettingsinput = new MailSettingsinputParameter();

    /* Network Parameters SNMP */
    private SNMPAuthenticationFailureTrapParameter snmpauthenticationfailuretrap = new SNMPAuthenticationFailureTrapParameter();
    private SNMPReadCommunityParameter snmpreadcommunity = new SNMPReadCommunityParameter();
    private SNMPReadWriteCommunityParameter snmpreadwritecommunity = new SNMPReadWriteCommunityParameter();
    private SNMPSystemNameParameter snmpsystemname = new SNMPSystemNameParameter();
    private TrapAddressParameter trapaddress = new TrapAddressParameter();
    private TrapCommunityParameter trapcommunity = new TrapCommunityParameter();
    private TrapEnableStatusParameter trapenablestatus = new TrapEnableStatusParameter();
    private TrapFriendlyNameParameter trapfriendlyname = new TrapFriendlyNameParameter();
    private TrapPortParameter trapport = new TrapPortParameter();

    /* Network Parameters TCP/IP "DDNS" */
    private AliasParameter alias = new AliasParameter();
    private DDNSmodeParameter ddnsmode = new DDNSmodeParameter();
    private TimeServerParameter timeserver = new TimeServerParameter();
    private TSIGkeyNameParameter tsigkeyname = new TSIGkeyNameParameter();
    private TSIGkeyParameter tsigkey = new TSIGkeyParameter();
    private ZoneParameter zone = new ZoneParameter();


    /* Network Parameters TCP/IP "Static" */
    private DefaultRouterParameter defaultrouter = new DefaultRouterParameter();
    /// <summary>
    /// The static TCP/IP group is excluded from a keepsettings reset except for the two WINS server
    /// parameters, which checkIfSetting does not name and which are therefore defaulted.
    /// </summary>
    private IPAddressParameter ipaddress = new IPAddressParameter();
    private IPSelectionParameter ipselection = new IPSelectionParameter();
    private NameServerParameter nameserver = new NameServerParameter();
    private NetworkTypeParameter networktype = new NetworkTypeParameter();
    private LastNetworkTypeParameter lastnetworktype = new LastNetworkTypeParameter();
    private IPv6AddressParameter ipv6address = new IPv6AddressParameter();
    private IPv6SelectionParameter ipv6selection = new IPv6SelectionParameter();
    private IPv6NameServerParameter ipv6nameserver = new IPv6NameServerParameter();
    private NetmaskParameter netmask = new NetmaskParameter();
    private PortNumberParameter portnumber = new PortNumberParameter();
    private PrimaryWINSServerParameter primarywinsserver = new PrimaryWINSServerParameter();
    private SecondaryWINSServerParameter secondarywinsserver = new SecondaryWINSServerParameter();

    /* Network Parameters TCP/IP "Statistics" */
    private LineSpeedParameter linespeed = new LineSpeedParameter();
    /// <summary>
    /// The statistics parameters are also walked by every reflection loop. FactoryDefault, Copy and
    /// Equals therefore touch them along with the real settings.
    /// </summary>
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

    /* Network Parameters Avalanche */
    private AvalancheAgentAddressParameter avalancheagentaddress = new AvalancheAgentAddressParameter();
    private AvalancheEnablerModeParameter avalancheenablermode = new AvalancheEnablerModeParameter();
    private AvalanchePasswordParameter avalanchepassword = new AvalanchePasswordParameter();
    private AvalanchePortParameter avalancheport = new AvalanchePortParameter();
    private AvalancheUserParameter avalancheuser = new AvalancheUserParameter();


    /// <summary>
    /// The subscription has to happen here, because _changed only tracks events raised after
    /// InitParameter has attached param_Change.
    /// </summary>
    public Parameters()
    {
        InitParameter();
    }

    /// <summary>
    /// Attaches param_Change to each parameter once. Each further call adds another copy of the
    /// handler, so after two calls every Change event runs param_Change twice, and one Dispose
    /// leaves one copy still attached.
    /// </summary>
    public void InitParameter()
    {
      // The cast below assumes that every public property of this type, including any added later
      // or declared in a subclass, holds an IParameter. A public property of any other type makes
      // the cast throw InvalidCastException here and in every other loop.
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter parameter = (IParameter)property.GetValue(this, null);
        parameter.Change += new ParameterEventHandler(param_Change);
      }
    }

    /// <summary>
    /// Detaches one subscription per parameter. Removal works with a freshly created delegate
    /// because delegates compare equal when they wrap the same target instance and method.
    /// </summary>
    public void Dispose()
    {
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter parameter = (IParameter)property.GetValue(this, null);
        parameter.Change -= new ParameterEventHandler(param_Change);
        parameter = null;
      }
    }


    

    /// <summary>
    /// Factory Default Parameters
    /// </summary>
    public void FactoryDefault(Boolean keepsettings)
    {
      // This stays empty when APMac has no text. In that case the final FromString sets
      // PrinterName to an empty string instead of a derived name.
      String printerName = "";
      // The MAC is read before the default loop because APMac is not excluded by checkIfSetting
      // and so gets reset by that loop.
      if (APMac.ToString().Length > 0)
      {
        // This keeps the last 8 characters of the MAC text and strips the colons. For example,
        // "00:10:40:AB:CD:EF" keeps "AB:CD:EF", which becomes "ABCDEF" behind the fixed prefix. A
        // non-empty MAC string shorter than 8 characters makes Substring throw
        // ArgumentOutOfRangeException before any defaults are applied.
        printerName = "INTERMEC" + APMac.ToString().Substring(APMac.ToString().Length - 8).Replace(":", "");
      }


      // Reflection does not guarantee the order of properties, so no parameter's SetDefault should
      // depend on another parameter having been defaulted first within this loop.
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter parameter = (IParameter)property.GetValue(this, null);
        // With keepsettings the network, WLAN and security parameters named in checkIfSetting keep
        // their current values. Without keepsettings every parameter is defaulted.
        if (keepsettings)
        {
          if (checkIfSetting(parameter))
          {
            parameter.SetDefault();
          }
        }
        else
        {
          parameter.SetDefault();
        }
      }

      /* Set PrinterName AFTER Apply Default! */
      PrinterName.FromString(printerName.ToUpper());
    }

    /// <summary>
    /// A true result means "reset this parameter", and false means "preserve it". Matching is done
    /// on the runtime class name as a string. Renaming one of these classes, or passing an instance
    /// of a subclass, silently makes it fall through to the default case, and it then gets reset
    /// under keepsettings. Any new parameter type is also reset unless its exact name is added
    /// here.
    /// </summary>
    private Boolean checkIfSetting(IParameter name)
    {
      switch (name.GetType().Name)
      {
        case "DefaultRouterParameter": return false;
        case "IPAddressParameter": return false;
        case "IPSelectionParameter": return false;
        case "NameServerParameter": return false;
        case "LastNetworkTypeParameter": return false;
        case "NetworkTypeParameter": return false;
        case "IPv6AddressParameter": return false;
        case "IPv6SelectionParameter": return false;
        case "IPv6NameServerParameter": return false;
        case "NetmaskParameter": return false;
        case "PortNumberParameter": return false;
        case "ActiveChannelParameter": return false;
        case "ActiveWepKeyParameter": return false;
        case "CountryUnLockCodeParameter": return false;
        case "RegionParameter": return false;
        case "AuthParameter": return false;
        case "AdHocParameter": return false;
        case "ChannelParameter": return false;
        case "SSIDParameter": return false;
        case "RoamingParameter": return false;
        case "WepOnOffParameter": return false;
        case "WepKey1Parameter": return false;
        case "WepKey2Parameter": return false;
        case "WepKey3Parameter": return false;
        case "WepKey4Parameter": return false;
        case "EAPTypeParameter": return false;
        case "EAPUserParameter": return false;
        case "EAPPasswordParameter": return false;
        case "InnerAuthenticationParameter": return false;
        case "OuterNameParameter": return false;
        case "RootCertificateParameter": return false;
        case "RootPACParameter": return false;
        case "RootCertificateActionParameter": return false;
        case "PACActionParameter": return false;
        case "PACPathParameter": return false;
        case "ServerCertificateValidationParameter": return false;
        case "ServerPACValidationParameter": return false;
        case "RootCertificatePasswordParameter": return false;
        case "PACPasswordParameter": return false;
        case "PSKParameter": return false;
        case "WPAParameter": return false;
        case "WPA2Parameter": return false;
        case "ServerCommonName1Parameter": return false;
        case "ServerCommonName2Parameter": return false;
        // Every type not listed above, including the system, serial, alert, RFID, mail, SNMP,
        // DDNS, Avalanche and statistics parameters, is treated as resettable.
        default: return true;
      }
    }

   



    /// <summary>
    /// Type.GetProperties() with no binding flags returns the public properties of the runtime
    /// type, instance and static alike. Properties a subclass adds are therefore included in every
    /// bulk operation. Each call allocates a new array.
    /// </summary>
    public PropertyInfo[] GetProperties()
    {
        return GetType().GetProperties();
    }

    /// <summary>
    /// Polls the parameters' own Changed flags rather than _changed. The result is true as soon as
    /// the first changed parameter is found, and false only after every parameter has reported
    /// unchanged.
    /// </summary>
    public Boolean GetChangeStatus()
    {
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter parameter = (IParameter)property.GetValue(this, null);
        if (parameter.Changed)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Clears the container flag and then each parameter's flag, so that a following
    /// GetChangeStatus returns false until some parameter changes again.
    /// </summary>
    public void ResetChangedStatus()
    {
        _changed = false;
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter parameter = (IParameter)property.GetValue(this, null);
        parameter.ResetChangedStatus();
      }
    }

    /// <summary>
    /// The sender and event data are ignored, so the flag records only that some parameter changed
    /// and not which one.
    /// </summary>
    private void param_Change(object sender, ParameterEventArgs e)
    {
      _changed = true;
    }


    /// <summary>
    /// EnvironmentInfo
    /// </summary>
    public EnvironmentInfoParameter EnvironmentInfo { get { return environmentinfo; } }
    public KernelLogParameter KernelLog { get { return kernellog; } }
    public MemInfoParameter MemInfo { get { return meminfo; } }
    public NetworkStatisticsParameter NetworkStatistics { get { return networkstatistics; } }
    public SystemInfoParameter SystemInfo { get { return systeminfo; } }

    /// <summary>
    /// Advanced System Configuration
    /// </summary>
    public LoginUserParameter LoginUser { get { return loginuser; } }
    public LoginPasswordParameter LoginPassword { get { return loginpassword; } }
    public ChangePasswordParameter ChangePassword { get { return changepassword; } }
    public CurrentUserParameter CurrentUser { get { return currentuser; } }
    public UserAllowedUpgradeParameter UserAllowedUpgrade { get { return userallowedupgrade; } }

    /// <summary>
    /// Security Parameters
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
    public WPAParameter WPA { get { return wpa; } }
    public WPA2Parameter WPA2 { get { return wpa2; } }

    /// <summary>
    /// WLAN Parameters "Static"
    /// </summary>
    public RoamingParameter Roaming { get { return roaming; } }
    public AuthParameter Auth { get { return auth; } }
    public StateParameter State { get { return state; } }

    /// <summary>
    /// WLAN Parameters "Dynamic"
    /// </summary>
    public ActiveChannelParameter ActiveChannel { get { return activechannel; } }
    public ActiveWepKeyParameter ActiveWepKey { get { return activewepkey; } }
    public RegionParameter Region { get { return region; } }
    public AdHocParameter AdHoc { get { return adhoc; } }
    public ChannelParameter Channel { get { return channel; } }
    public CountryUnLockCodeParameter CountryUnLockCode { get { return countryunlockcode; } }
    public SignalStrengthParameter SignalStrength { get { return signalstrength; } }
    public SSIDParameter SSID { get { return ssid; } }
    public WepOnOffParameter WepOnOff { get { return wepOnOff; } }
    public WepKey1Parameter WepKey1 { get { return wepkey1; } }
    public WepKey2Parameter WepKey2 { get { return wepkey2; } }
    public WepKey3Parameter WepKey3 { get { return wepkey3; } }
    public WepKey4Parameter WepKey4 { get { return wepkey4; } }
    public SpeedParameter Speed { get { return speed; } }
    /// <summary>
    /// FactoryDefault reads this value to build the printer name.
    /// </summary>
    public APMacParameter APMac { get { return apmac; } }

    /// <summary>
    /// Serial Parameters
    /// </summary>
    public BaudrateParameter Baudrate { get { return baudrate; } }
    public ParityParameter Parity { get { return parity; } }
    public DatabitsParameter Databits { get { return databits; } }
    public StopbitsParameter Stopbits { get { return stopbits; } }
    public ProtocolParameter Protocol { get { return protocol; } }

    /// <summary>
    /// System Parameters "Display 1"
    /// </summary>
    public PrintSpeedParameter PrintSpeed { get { return printspeed; } }
    public PwrupEmulationParameter PwrupEmulation { get { return pwrupemulation; } }
    public CutterParameter Cutter { get { return cutter; } }
    public ComInterfaceParameter ComInterface { get { return cominterface; } }
    public UsbKeyboardParameter UsbKeyboard { get { return usbkeyboard; } }
    public CPUBoardRevParameter CPUBoardRev { get { return cpuboardrev; } }
    public MediaTypeParameter MediaType { get { return mediatype; } }
    public PaperTypeParameter PaperType { get { return papertype; } }
    public TestFeedModeParameter TestFeedMode { get { return testfeedmode; } }
    public LblLengthDotsParameter LblLengthDots { get { return lbllengthdots; } }

    /// <summary>
    /// System Parameters "Display 2"
    /// </summary>
    public DarknessParameter Darkness { get { return darkness; } }
    public SensitivityParameter Sensitivity { get { return sensitivity; } }
    public LblRestPointParameter LblRestPoint { get { return lblrestpoint; } }
    public FormAdjDotsYParameter FormAdjDotsY { get { return formadjdotsy; } }
    public FormAdjDotsXParameter FormAdjDotsX { get { return formadjdotsx; } }

    /// <summary>
    /// System Parameters "Advanced"
    /// </summary>
    public PaperLowParameter PaperLow { get { return paperlow; } }
    public RibbonLowParameter RibbonLow { get { return ribbonlow; } }
    public EndofprintskipdistanceParameter Endofprintskipdistance { get { return endofprintskipdistance; } }
    public LabelRestPointParameter LabelRestPoint { get { return labelrestpoint; } }
    public LabelRetractParameter LabelRetract { get { return labelretract; } }
    public MediaFaultRecoveryParameter MediaFaultRecovery { get { return mediafaultrecovery; } }
    public TopofFormParameter TopofForm { get { return topofform; } }
    public SelfstripParameter Selfstrip { get { return selfstrip; } }

    /// <summary>
    /// System Parameters "Alerts"
    /// </summary>
    public CutterAlertParameter CutterAlert { get { return cutteralert; } }
    public HeadLiftedAlertParameter HeadLiftedAlert { get { return headliftedalert; } }
    public OdometerAlertParameter OdometerAlert { get { return odometeralert; } }
    public PaperEndAlertParameter PaperEndAlert { get { return paperendalert; } }
    public PauseAlertParameter PauseAlert { get { return pausealert; } }
    public RibbonEndAlertParameter RibbonEndAlert { get { return ribbonendalert; } }
    public RibbonLowAlertParameter RibbonLowAlert { get { return ribbonlowalert; } }
    public SetupAlertParameter SetupAlert { get { return setupalert; } }
    public NotifyWithAlertParameter NotifyWithAlert { get { return notifywithalert; } }

    /// <summary>
    /// System Parameters "RFID"
    /// </summary>
    public RFIDEnableParameter RFIDEnable { get { return rfidenable; } }
    public RFIDRetriesParameter RFIDRetries { get { return rfidretries; } }
    public RFIDFieldstrengthParameter RFIDFieldstrength { get { return rfidfieldstrength; } }
    public RFIDTagAdjustParameter RFIDTagAdjust { get { return rfidtagadjust; } }
    public RFIDVoidTextParameter RFIDVoidText { get { return rfidvoidtext; } }

    /// <summary>
    /// System Parameters "Miscellaneous"
    /// </summary>
    public PrinterNameParameter PrinterName { get { return printername; } }
    public SystemLocationParameter SystemLocation { get { return systemlocation; } }
    public SystemContactParameter SystemContact { get { return systemcontact; } }
    public SetupKeyParameter SetupKey { get { return setupkey; } }

    /// <summary>
    /// Network Parameters HP Jet Admin
    /// </summary>
    public HpJetAdminParameter HpJetAdmin { get { return hpjetadmin; } }

    /// <summary>
    /// Network Parameters Mail
    /// </summary>
    public MailFromAddressParameter MailFromAddress { get { return mailfromaddress; } }
    public MailToAddressParameter MailToAddress { get { return mailtoaddress; } }
    public MailPortParameter MailPort { get { return mailport; } }
    public MailServerParameter MailServer { get { return mailserver; } }
    public MailSettingsinputParameter MailSettingsinput { get { return mailsettingsinput; } }


    /// <summary>
    /// Network Parameters SNMP
    /// </summary>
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
    /// Network Parameters TCP/IP "DDNS"
    /// </summary>
    public AliasParameter Alias { get { return alias; } }
    public DDNSmodeParameter DDNSmode { get { return ddnsmode; } }
    public TimeServerParameter TimeServer { get { return timeserver; } }
    public TSIGkeyNameParameter TSIGkeyName { get { return tsigkeyname; } }
    public TSIGkeyParameter TSIGkey { get { return tsigkey; } }
    public ZoneParameter Zone { get { return zone; } }

    /// <summary>
    /// Network Parameters TCP/IP "Static"
    /// </summary>
    public DefaultRouterParameter DefaultRouter { get { return defaultrouter; } }
    public IPAddressParameter IPAddress { get { return ipaddress; } }
    public IPSelectionParameter IPSelection { get { return ipselection; } }
    public NameServerParameter NameServer { get { return nameserver; } }
    public NetworkTypeParameter NetworkType { get { return networktype; } }
    public LastNetworkTypeParameter LastNetworkType { get { return lastnetworktype; } }
    public IPv6AddressParameter IPv6Address { get { return ipv6address; } }
    public IPv6SelectionParameter IPv6Selection { get { return ipv6selection; } }
    public IPv6NameServerParameter IPv6NameServer { get { return ipv6nameserver; } }
    public NetmaskParameter Netmask { get { return netmask; } }
    public PortNumberParameter PortNumber { get { return portnumber; } }
    public PrimaryWINSServerParameter PrimaryWINSServer { get { return primarywinsserver; } }
    public SecondaryWINSServerParameter SecondaryWINSServer { get { return secondarywinsserver; } }


    /// <summary>
    /// Network Parameters TCP/IP "Statistics"
    /// </summary>
    public LineSpeedParameter LineSpeed { get { return linespeed; } }
    public VolatileStatisticsParameter VolatileStatistics { get { return volatilestatistics; } }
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
    /// Network Parameters Avalanche
    /// </summary>
    public AvalancheAgentAddressParameter AvalancheAgentAddress { get { return avalancheagentaddress; } }
    public AvalancheEnablerModeParameter AvalancheEnablerMode { get { return avalancheenablermode; } }
    public AvalanchePasswordParameter AvalanchePassword { get { return avalanchepassword; } }
    public AvalanchePortParameter AvalanchePort { get { return avalancheport; } }
    public AvalancheUserParameter AvalancheUser { get { return avalancheuser; } }




    /// <summary>
    /// Two sets count as equal only when every parameter's ToString text matches, including
    /// read-only status and statistics values. Any other kind of object gives false. This method
    /// overrides object.Equals, so collections and object-typed calls use it too.
    /// </summary>
    public override Boolean Equals(object obj)
    {
      // The result starts as true, so a Parameters object that exposes no properties would equal
      // any other Parameters object.
      Boolean returnvalue = true;

      // A null argument fails this type test and produces false without reflection being touched.
      if (obj is Parameters)
      {
        // The loop does not stop at the first mismatch. It checks every parameter, but the result
        // is the same as an early exit. The properties come from this object's type and are read
        // from obj as well, so both objects must expose them.
        foreach (PropertyInfo property in GetProperties())
        {
          IParameter param1 = (IParameter)property.GetValue(this, null);
          IParameter param2 = (IParameter)property.GetValue(obj, null);

          // Text comparison is ordinal and case-sensitive, so two values that a parameter would
          // treat as equivalent but formats differently count as different.
          if (!param1.ToString().Equals(param2.ToString()))
          {
            returnvalue = false;
          }
        }

      }
      else
      {
        returnvalue = false;
      }

      return returnvalue;
    }

    /// <summary>
    /// Copies every parameter by round-tripping the source's ToString through this object's
    /// FromString. A property is carried over only as faithfully as that parameter's string form
    /// preserves it. Status and statistics parameters are sent through FromString too. The
    /// parameter objects themselves are not shared, so later changes to the source do not affect
    /// this object.
    /// </summary>
    public void Copy(Parameters parameters)
    {
      foreach (PropertyInfo property in GetProperties())
      {
        IParameter param1 = (IParameter)property.GetValue(this, null);
        // Passing null as the source makes this GetValue throw TargetException, because the
        // properties read here are instance properties that need an object.
        IParameter param2 = (IParameter)property.GetValue(parameters, null);

        // The values are assigned in reflection order, one parameter at a time. A parameter whose
        // FromString throws stops the copy partway, leaving earlier properties already updated.
        param1.FromString(param2.ToString());
      }
    }



 

  }




}
