using System.Windows.Forms;
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;

namespace Quabedor.LanguageWizard
{
    /// <summary>
    /// Summary description for Globals.
    /// </summary>
    public class Globals
    {
	// flag to determine last page
	// used in going back
	public static string LastPage;

	public static int gintConnectionType;

	public static int gintWizardAlt;

	/// <summary>
	/// Every field here is static and shared by all pages and all wizard forms. GetForm overwrites
	/// gobjDevice each time.
	/// </summary>
	public static ILanguageWizard gobjDevice;

	public static IDeviceInfo gobjNewDeviceInfo;

	public static string Username;

	public static string Password;

	/// <summary>
	/// Holds the code ("FP", "DP" or the device's own string), never the display name.
	/// </summary>
	public static string Language;

	public static string FirmwareVersion;
	
	public static string NewFirmware;

	public static SupportedDeviceCollection SupportedDevices;

        public static string gnodeId;

	// End of class
    }
}
