using Quabedor.Shared;

namespace Quabedor.EthernetWizard
{
	/// <summary>
	/// State shared by the pages of the Ethernet wizard. EthernetWizard.GetForm sets gobjDevice;
	/// the welcome page loads the device's IPv6 settings, IPv6Settings changes them and Download
	/// writes them back to the device.
	/// </summary>
	public class Globals
	{
		// flag to determine last page, used in going back
		public static string LastPage;

		public static INetworkWizard gobjDevice;

		// IPv6 settings: IPv6Selection holds the device value, "MANUAL" or "AUTO"
		public static string IPv6Selection;
		public static string IPv6Address;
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
	}
}
