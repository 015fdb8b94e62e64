/*
 * Static state shared by all pages: the device from FWWizard.Show, credentials, the chosen file
 * and version, supported devices, and LastPage, which each page sets before leaving.
 */
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for Globals.
	/// </summary>
	public class Globals
	{
		public static string LastPage;
		public static int gintConnectionType;
		public static int gintWizardAlt;
		public static Quabedor.Shared.IFWWizard gobjDevice;
		public static Quabedor.Shared.IDeviceInfo gobjNewDeviceInfo;
		public static string Username;
		public static string Password;
		public static string FirmwareFile;
		public static string FirmwareVersion;
		public static SupportedDeviceCollection SupportedDevices;
		public static string gnodeId;

		public Globals()
		{
		}
	}
}
