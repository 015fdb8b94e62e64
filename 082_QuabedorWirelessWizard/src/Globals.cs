#region Using Directives

using System;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WizardTemplate;
using Quabedor.WirelessMessages;
using Quabedor.DeviceInfoCollector;
using command = Quabedor.WizardTemplate.Command;
using Directory = System.IO.Directory;
using File = System.IO.File;

#endregion

namespace Quabedor.WirelessWizard
{
    /// <summary>
    /// Shared state for every page of the wizard. All members are static, so one set of values
    /// lives for the whole process and any page can read what an earlier page wrote. Values stay
    /// until something overwrites them, so starting the wizard again does not clear them.
    /// </summary>
    public class Globals
	{
		/// <summary>
		/// Name of the page shown last. This is kept as a string, so it must match however the
		/// pages compare it.
		/// </summary>
		public static string LastPage;
        /// <summary>
        /// Starts false. No shown line changes it, so any page that depends on it must set it
        /// first.
        /// </summary>
        public static bool isNewWifiModule = false;

		//Code for IP Assignment Page
		public static INetworkWizard gobjDevice;
        /// <summary>
        /// Stays null until something assigns it, and there is no initializer here. Read it only
        /// after the device list has been filled.
        /// </summary>
        public static SupportedDeviceCollection SupportedDevices;
		/// <summary>
		/// The selected IPv4 method. This is the display text from IPv4AssignmentMethods, not the
		/// stored value.
		/// </summary>
		public static string IPSelection;
		public static string IPAddress;
		public static string IPNetmask;
		public static string IPDefaultRouter;
		/// <summary>
		/// The selected IPv6 method. Convert it through the IPv6 arrays, not the IPv4 ones, because
		/// their lengths differ.
		/// </summary>
		public static string IPv6Selection;
		public static string IPv6Address;

		/// <summary>
		/// The display texts are looked up once, when the class is first touched. A later change of
		/// resource language does not reach this array. Entry i must match entry i of
		/// IPv4AssignmentMethodsFieldNames and IPv4AssignmentMethodsPositions, so reordering one
		/// array means reordering all three.
		/// </summary>
		public static string[] IPv4AssignmentMethods =             //Variable to store the methods of assigning an IP
		{
			Quabedor.Shared.NetSettingResource.getStr(NetSetting.GetIPAssignMethodsAutoConfig),
		    Quabedor.Shared.NetSettingResource.getStr(NetSetting.GetIPAssignMethodsDHCP),
    		Quabedor.Shared.NetSettingResource.getStr(NetSetting.GetIPAssignMethodsStaticIP)
		};

		/// <summary>
		/// This list has only two entries because IPv6 offers no static address choice here. Index
		/// 1 (DHCP) lines up with index 1 of the IPv6 field-name and position arrays.
		/// </summary>
		public static string[] IPv6AssignmentMethods =             //Variable to store the methods of assigning an IP
		{
			Quabedor.Shared.NetSettingResource.getStr(NetSetting.GetIPAssignMethodsAutoConfig),
			Quabedor.Shared.NetSettingResource.getStr(NetSetting.GetIPAssignMethodsDHCP)
		};

		/// <summary>
		/// These are the values written to the device, in the same order as IPv4AssignmentMethods.
		/// For example, display index 2 (static IP) maps to Vocabulary.StaticIP.
		/// </summary>
		public static string[] IPv4AssignmentMethodsFieldNames =           //Variable to store the actual values of the IP Assignment Methods
		{
				Vocabulary.AutoConfig,
				Vocabulary.DHCP,
				Vocabulary.StaticIP
		};

		/// <summary>
		/// Two entries only, in the same order as IPv6AssignmentMethods. An index of 2 here would
		/// throw IndexOutOfRangeException.
		/// </summary>
		public static string[] IPv6AssignmentMethodsFieldNames =           //Variable to store the actual values of the IP Assignment Methods
		{
				Vocabulary.AutoConfig,
				Vocabulary.DHCP
		};

		/// <summary>
		/// The positions are the indexes written as text, so "2" means the third entry of the
		/// matching arrays. Parse them with int.Parse before using them as an index.
		/// </summary>
		public static string[] IPv4AssignmentMethodsPositions =    //Variable to store the positions of the IP Assignment Methods
		{
				"0",
				"1",
				"2"
		};
		/// <summary>
		/// These are the position texts for the two IPv6 methods. They must stay the same length as
		/// IPv6AssignmentMethods.
		/// </summary>
		public static string[] IPv6AssignmentMethodsPositions =    //Variable to store the positions of the IP Assignment Methods
		{
				"0",
				"1"
		};

		/// <summary>
		/// Defaults to false. In that state the IPv6 values above are not meant to be applied.
		/// </summary>
		public static bool SetIPv6Setting;

		/// <summary>
		/// The default IPv4 method, held as a string. It is not taken from the arrays above, so it
		/// must stay one of their values to be found there.
		/// </summary>
		public static string IPv4DefaultSelection;

		/// <summary>
		/// The *String fields hold the device's current value as text, kept apart from the value
		/// the user picked on the page. Comparing the two shows whether anything changed.
		/// </summary>
		public static string IPv4SubnetMaskString;
		public static string IPv4DefaultRouterString;

		/// <summary>
		/// The IPv6 method as read from the device. This is a field-name value, not a display text.
		/// </summary>
		public static string IPv6IPAssignmentMethodString;

		public static string IPv6IPAddressString;

		//Code for Wireless Band Page

		//Variable to store the String selected
		public static string WirelessBand;

		//Variable to store the array of Wireless Band Strings
		public static string[] Band =
		{
			NetSettingResource.getStr(NetSetting.BandAUTO),
			NetSettingResource.getStr(NetSetting.Band245GHz),
			NetSettingResource.getStr(NetSetting.Band5GHz),
			NetSettingResource.getStr(NetSetting.BandDUAL),
			NetSettingResource.getStr(NetSetting.Band900MHz),
			NetSettingResource.getStr(NetSetting.Band245_900),
			NetSettingResource.getStr(NetSetting.Band5_900)
		};

		//Variable to store the array of Wireless Band values to set in the source
		public static string[] BandFieldNames =
		{
			Vocabulary.WirelessBandValueAUTO,
			Vocabulary.WirelessBandValue245GHz,
			Vocabulary.WirelessBandValue5GHz,
			Vocabulary.WirelessBandValueDUAL,
			Vocabulary.WirelessBandValue900MHz,
			Vocabulary.WirelessBandValue245_900,
			Vocabulary.WirelessBandValue5_900
		};

		//Variable to store the positions of the Wireless Bands
		public static string[] BandPositions =
		{
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6"
		};

		//Variable to store the Wireless Band String
		public static string BandString;

		//Code for SSID Page
		public static string SSID;

		/// <summary>
		/// The SSID as currently stored in the device, kept apart from SSID, which is what the user
		/// entered.
		/// </summary>
		public static string SSIDString;

		//Code for Wireless Network Type Page

		//Variable to store the String selected
		public static string WirelessNetworkType;

		//Variable to store the array of Wireless Network Type Strings
		public static string[] NetworkType =
		{
			NetSettingResource.getStr(NetSetting.NetworkTypeInfrastructure),
			NetSettingResource.getStr(NetSetting.NetworkTypeAdhoc)

		};

		//Variable to store the array of Wireless Network Type values
		public static string[] NetworkTypeFieldNames =
		{
			Vocabulary.WirelessNetworkTypeValueInfrastructure,
			Vocabulary.WirelessNetworkTypeValueAdhoc
		};

		//Variable to store the positions of the Wireless Network Type
		public static string[] NetworkTypePositions =
		{
			"0",
			"1"
		};

		//Variable to store the Wireless Network Type
		public static string NetworkTypeString;

		//Code for Channel Page

		//Variable to store the String selected
		public static string WirelessChannel;

		//Variable to store the array of Wireless Channels
		public static string[] Channel;

		//Variable to store the positions of the Wireless Channels
		public static string[] ChannelPositions;

		//Variable to store the Wireless Channel
		public static string ChannelString;

		//Code for Roaming Page

		//Variable to store the String selected
		public static string WirelessRoaming;

		//Variable to store the array of Wireless Roaming
		public static string[] Roaming =
		{
			NetSettingResource.getStr(NetSetting.RoamingEnable),
			NetSettingResource.getStr(NetSetting.RoamingDisable)
		};

		//Variable to store the positions of the Wireless Roaming
		public static string[] RoamingPositions =
		{
			"1",
			"0"
		};

		//Variable to store the Wireless Roaming
		public static string RoamingString;

		//Code for Power Mode Page

		//Variable to store the String selected
		public static string WirelessPowerMode;

		//Variable to store the array of Wireless Power Mode
		public static string[] PowerMode =
		{
			NetSettingResource.getStr(NetSetting.PowerSaveFast),
			NetSettingResource.getStr(NetSetting.PowerSaveOptimal),
			NetSettingResource.getStr(NetSetting.PowerSaveMax)
		};

		//Variable to store the positions of the Wireless Power Mode
		public static string[] PowerModePositions =
		{
			"0",
			"1",
			"2"
		};

		//Variable to store the Wireless Power Mode
		public static string PowerModeString;

		//Code for Hidden SSID Page

		//Variable to store the String selected
		public static string WirelessHiddenSSID;

		//Variable to store the array of Hidden SSID
		public static string[] HiddenSSID =
		{
			NetSettingResource.getStr(NetSetting.hiddenSSIDTrue),
			NetSettingResource.getStr(NetSetting.hiddenSSIDFalse)
		};

		//Variable to store the positions of the Wireless Hidden SSID
		public static string[] HiddenSSIDPositions =
		{
			"0",
			"1"
		};

		//Variable to store the Hidden SSID
		public static string HiddenSSIDString;

		//Code for Security Type Page

		//Variable to store the String selected
		public static string WirelessSecurityType;

		//Variable to store the array of Wireless Security Type
		public static string[] SecurityType =
		{
			NetSettingResource.getStr(NetSetting.OPEN),
			NetSettingResource.getStr(NetSetting.WEP),
			NetSettingResource.getStr(NetSetting.WPATKIP),
			NetSettingResource.getStr(NetSetting.WPAAES),
			NetSettingResource.getStr(NetSetting.WPA2TKIP),
			NetSettingResource.getStr(NetSetting.WPA2AES)
		};

		//Variable to store the array of Wireless Security Type
		public static string[] SecurityTypeFieldNames =
		{
			Vocabulary.WirelessSecurityTypeValueOPEN,
			Vocabulary.WirelessSecurityTypeValueWEP,
			Vocabulary.WirelessSecurityTypeValueWPATKIP,
			Vocabulary.WirelessSecurityTypeValueWPAAES,
			Vocabulary.WirelessSecurityTypeValueWPA2TKIP,
			Vocabulary.WirelessSecurityTypeValueWPA2AES
		};

		//Variable to store the positions of the Wireless Security Type
		public static string[] SecurityTypePositions =
		{
			"0",
			"1",
			"2",
			"3",
			"4",
			"5"
		};

		//Variable to store the Wireless Security Type
		public static string SecurityTypeString;

		//Code for Association Page

		//Variable to store the String selected
		public static string WirelessAssociation;

		//Variable to store the array of Wireless Association
		public static string[] Association =
		{
			NetSettingResource.getStr(NetSetting.OPEN),
			NetSettingResource.getStr(NetSetting.Shared)
		};

		//Variable to store the array of Wireless Security Type
		public static string[] AssociationFieldNames =
		{
			Vocabulary.WirelessAssociationValueOPEN,
			Vocabulary.WirelessAssociationValueShared
		};

		//Variable to store the positions of the Wireless Association
		public static string[] AssociationPositions =
		{
			"0",
			"1"
		};

		//Variable to store the Wireless Association
		public static string AssociationString;

		//Code for Preshared Key Page
		public static string PresharedKey;
		//Code for Network Key 1 Page
		public static string NetworkKey1;
		//Code for Network Key 2 Page
		public static string NetworkKey2;
		//Code for Network Key 3 Page
		public static string NetworkKey3;
		//Code for Network Key 4 Page
		public static string NetworkKey4;
       
		/// <summary>
		/// The key values currently stored in the device, one field per key page. The index chosen
		/// later, 0 to 3, picks which of NetworkKey1 to NetworkKey4 is in use.
		/// </summary>
		public static string PresharedKeyString;
        public static string NetworkKey1String;
        public static string NetworkKey2String;
        public static string NetworkKey3String;
        public static string NetworkKey4String;

		//Code for Network Key Index Page

		//Variable to store the String selected
		public static string
			WirelessNetworkkeyIndex;

		//Variable to store the array of Wireless Network key Index
		public static string[] NetworkkeyIndex =
		{
			NetSettingResource.getStr(NetSetting.Index1),
			NetSettingResource.getStr(NetSetting.Index2),
			NetSettingResource.getStr(NetSetting.Index3),
			NetSettingResource.getStr(NetSetting.Index4)
		};

		//Variable to store the positions of the Wireless Network Key Index
		public static string[] NetworkkeyIndexPositions =
		{
			"0",
			"1",
			"2",
			"3"
		};

		//Variable to store the Wireless Network Key Index
		public static string NetworkkeyIndexString;

		//Code for Username Page
		public static string WirelessUsername;

		/// <summary>
		/// The user name currently stored in the device. WirelessUsername holds what the user
		/// typed.
		/// </summary>
		public static string UsernameString;

		//Code for Password Page
		public static string WirelessPassword;

		/// <summary>
		/// The password as a plain string, held in static memory for as long as the process runs.
		/// </summary>
		public static string PasswordString;

		//Code for Anonymous Name Page
		public static string AnonymousName;

		/// <summary>
		/// The anonymous outer identity as read from the device.
		/// </summary>
		public static string AnonymousNameString;

		//Code for Inner Authentication Page

		//Variable to store the String selected
		public static string WirelessInnerAuthentication;

		//Variable to store the array of Wireless Inner Authentication
		public static string[] InnerAuthentication =
		{
			NetSettingResource.getStr(NetSetting.InnerAuthenticationPAP),
			NetSettingResource.getStr(NetSetting.InnerAuthenticationGTC),
			NetSettingResource.getStr(NetSetting.InnerAuthenticationMSCHAPV2)
		};

		//Variable to store the positions of the Wireless Inner Authentication
		public static string[] InnerAuthenticationPositions =
		{
			"0",
			"1",
			"2"
		};

		//Variable to store the Wireless Inner Authentication
		public static string InnerAuthenticationString;

		//Code for Server Common Name Page
		public static string ServerCommonName1;
		/// <summary>
		/// The second server common name. It is optional next to ServerCommonName1, so it may stay
		/// null.
		/// </summary>
		public static string ServerCommonName2;

		/// <summary>
		/// The common names read from the device, in the same order as ServerCommonName1 and
		/// ServerCommonName2.
		/// </summary>
		public static string ServerCommonName1String;
		public static string ServerCommonName2String;

		//Code for Fast Roaming Page

		//Variable to store the String selected
		public static string WirelessFastRoaming;

		//Variable to store the array of Wireless Fast Roaming
		public static string[] FastRoaming =
		{
			NetSettingResource.getStr(NetSetting.FastRoamingEnable),
			NetSettingResource.getStr(NetSetting.FastRoamingDisable)
		};

		//Variable to store the positions of the Wireless Fast Roaming
		public static string[] FastRoamingPositions =
		{
			"0",
			"1"
		};

		//Variable to store the Wireless Fast Roaming
		public static string FastRoamingString;

		//Code for Mixed Mode Page

		//Variable to store the String selected
		public static string WirelessMixedMode;

		//Variable to store the array of Wireless Mixed Mode
		public static string[] MixedMode =
		{
			NetSettingResource.getStr(NetSetting.MixedModeOn),
			NetSettingResource.getStr(NetSetting.MixedModeOff)
		};

		//Variable to store the positions of the Wireless Mixed Mode
		public static string[] MixedModePositions =
		{
			"1",
			"0"
		};

		//Variable to store the Wireless Mixed Mode
		public static string MixedModeString;

		//Code for Validate Server Certificate Page

		//Variable to store the Boolean selected
		public static bool ValidateCertificate;

		//Variable to store the String selected
		public static string ValidateCertificateString;

		//Code for Certificate Page (Common Name Page)
		public static string CACertificate;			//for Server Certificate Common Name

		//Code for Acquire PAC Page

		//Variable to store the Boolean selected
		public static bool AcquirePAC;

		//Variable to store the String selected
		public static string AcquirePACString;

		//Code for Certificate Import (EAP) Page

		//Variable for Server Certificate Import (EAP)
		public static string CACertificatePath;
		/// <summary>
		/// The password for the file at CACertificatePath. It may be null or empty when the file
		/// has no password.
		/// </summary>
		public static string CACertificatePassword;
		/// <summary>
		/// Holds one of the CACertificateActionWireless texts. Position "0" means install and "1"
		/// means remove.
		/// </summary>
		public static string CACertificateAction;

		//Variable to store the array of Wireless Certificate Action
		public static string[] CACertificateActionWireless =
		{
			NetSettingResource.getStr(NetSetting.Certificateinstall),
			NetSettingResource.getStr(NetSetting.Certificateremove)
		};

		//Variable to store the positions of the Wireless Certificate Action
		public static string[] CACertificateActionWirelessPositions =
		{
			"0",
			"1"
		};

		//Variable for Client Certificate Import (EAP)
		public static string ClientCertificate;       //Common Name
		/// <summary>
		/// The path to the client certificate file, used only when the action is install.
		/// </summary>
		public static string ClientCertificatePath;
		public static string ClientCertificatePassword;
		/// <summary>
		/// The selected action text. Its index in ClientCertificateActionWireless gives the
		/// position, 0 for install and 1 for remove.
		/// </summary>
		public static string ClientCertificateAction;

		//Variable to store the array of Wireless Certificate Action
		public static string[] ClientCertificateActionWireless =
		{
			NetSettingResource.getStr(NetSetting.Certificateinstall),
			NetSettingResource.getStr(NetSetting.Certificateremove)
		};

		//Variable to store the positions of the Wireless Certificate Action
		public static string[] ClientCertificateActionWirelessPositions =
		{
			"0",
			"1"
		};

		//Variable for Client Key (EAP)
		public static string ClientKey;
		/// <summary>
		/// The path to the client private key file, kept apart from the certificate file.
		/// </summary>
		public static string ClientKeyPath;
		public static string ClientKeyPassword;
		/// <summary>
		/// The action for the key, either install or remove, resolved through
		/// ClientKeyActionWirelessPositions.
		/// </summary>
		public static string ClientKeyAction;

		//Variable to store the array of Wireless Key Action
		public static string[] ClientKeyActionWireless =
		{
			NetSettingResource.getStr(NetSetting.Keyinstall),
			NetSettingResource.getStr(NetSetting.Keyremove)
		};

		//Variable to store the positions of the Wireless Key Action
		public static string[] ClientKeyActionWirelessPositions =
		{
			"0",
			"1"
		};

		//Variable for PAC 
		public static string PAC;              //common name
		/// <summary>
		/// The path to the PAC file to import.
		/// </summary>
		public static string PACPath;
		public static string PACPassword;
		/// <summary>
		/// The PAC action text. Install is at index 0 and remove is at index 1, the same layout as
		/// the certificate and key actions.
		/// </summary>
		public static string PACAction;

		//Variable to store the array of Wireless PAC Action
		public static string[] PACActionWireless =
		{
			NetSettingResource.getStr(NetSetting.Pacinstall),
			NetSettingResource.getStr(NetSetting.Pacremove)
		};

		//Variable to store the positions of the Wireless PAC Action
		public static string[] PACActionWirelessPositions =
		{
			"0",
			"1"
		};
    }
}
