/*
 * Static values shared by the wizard pages: the chosen connection type, serial settings, the
 * supported devices and signatures loaded at startup, and the printer picked so far.
 */
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for Globals.
	/// </summary>
	public class Globals
	{

		public static Quabedor.Shared.CommType ConnectionType;    // communication type
		/// <summary>
		/// Holds the Name of the page that last moved forward, which each page's Enter handler
		/// compares with its own state to pick its Back target.
		/// </summary>
		public static string LastPage;    // last wizard page

		public static SupportedDeviceCollection SupportedDevices = null;
		public static string Comport;
		public static string Baudrate;
		public static string Databits;
		public static string Stopbits;
		public static string Parity;
		/// <summary>
		/// Starts as an empty array, so readers get zero signatures rather than null when no
		/// handler supplies them.
		/// </summary>
		public static string [] Signatures = new string[0];
		public static string DeviceId;
		public static SupportedDevice SelectedModel = null;
		public static SelectedPrinterInfo SelectedPrinter = null;

	}
}
