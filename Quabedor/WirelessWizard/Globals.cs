using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// State shared by every page of the wireless wizard. WirelessWizard.GetForm sets gobjDevice,
	/// the welcome page loads the device's settings into the fields, the pages change them and the
	/// Download page writes them back to the device.
	/// </summary>
	public class Globals
	{
		// flag to determine last page, used in going back
		public static string LastPage;

		public static INetworkWizard gobjDevice;
		public static SupportedDeviceCollection SupportedDevices;

		// Log on
		public static string Username;
		public static string Password;

		// IP settings: IPSelection is "MANUAL", "DHCP", "BOOTP" or "DHCP+BOOTP"
		public static string IPSelection;
		public static string IPAddress;
		public static string IPNetmask;
		public static string IPDefaultRouter;
		public static string IPNameServer;

		// IPv6 settings: IPv6Selection holds the device value, "MANUAL" or "AUTO"
		public static string IPv6Selection;
		public static string IPv6Address;
		public static string IPv6NameServer;
		public static bool SetIPv6Setting;

		/// <summary>
		/// The IPv6 assignment methods as shown, the name each is tested by, and the value sent to
		/// the device; entry i of the three arrays belongs together.
		/// </summary>
		public static string[] IPv6AssignmentMethods = { "Manual", "Automatic" };
		public static string[] IPv6AssignmentMethodsFieldNames = { "Manual", "Auto" };
		public static string[] IPv6AssignmentMethodsPositions = { "MANUAL", "AUTO" };
		public static string IPv6IPAssignmentMethodString = "Assignment method:";
		public static string IPv6IPAddressString = "IPv6 address:";

		// Wireless network
		public static string Region;
		public static string SSID;
		public static string Band;
		public static string Channel;
		public static string AdHoc;
		public static string Mode;
		public static string NetworkType;
		public static string LastNetworkType;
		public static bool NewCPUBoard;

		// Security
		public static string Auth;
		public static int AuthenticationType;
		public static string WepOnOff;
		public static string ActiveWEPkey;
		public static string WEPKey1;
		public static string WEPKey2;
		public static string WEPKey3;
		public static string WEPKey4;
		public static string WPA;
		public static string WPA2;
		public static string WPAWPA2Mixed;
		public static string PresharedKey;

		// EAP
		public static string EAPType;
		public static string EAP_Username;
		public static string EAP_Password;
		public static string InnerAuthentication;
		public static bool InnerChange;
		public static string OuterName;
		public static bool SupportEAPFAST;
		public static bool SupportEAPTLS;

		// Server certificate
		public static bool ValidateServerCertificate;
		public static string ServerCommonName1;
		public static string ServerCommonName2;
		public static string CertificateInPrinter;
		public static string CertificatePath;
		public static string CertificateAction;
		public static string CertificatePassword;

		// Client certificate and key
		public static string ClientCertificateInPrinter;
		public static string ClientCertificatePath;
		public static string ClientCertificateAction;
		public static string ClientCertificatePassword;
		public static string ClientKeyInPrinter;
		public static string ClientKeyPath;
		public static string ClientKeyAction;
		public static string ClientKeyPassword;

		// EAP-FAST PAC
		public static string PAC;
		public static bool AcquirePAC;
		public static bool ValidateServerPAC;
		public static string PACInPrinter;
		public static string PACPath;
		public static string PACAction;
		public static string PACPassword;
	}
}
