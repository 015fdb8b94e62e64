/*
 * Static fields hold state shared across the wizard without any instance. MainForm.Show fills
 * SupportedDevices and Signatures before the wizard opens. The other fields hold the connection
 * type, the serial settings as strings, and the selected model and printer.
 */
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;


namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for Globals.
	/// </summary>
	public class Globals
	{
		public static CommType ConnectionType;
		public static string LastPage;
		/// <summary>
		/// These start as empty arrays, so code that reads them before any assignment sees zero
		/// entries rather than null.
		/// </summary>
		public static string[] Signatures = new string[] {};
		public static string[] SupportedPrinterModel = new string [] {};
		public static SupportedDeviceCollection SupportedDevices; 
		public static string Comport;
		public static string Baudrate;
		public static string Databits;
		public static string Stopbits;
		public static string Parity;
		public static string DeviceId;
		public static SupportedDevice SelectedModel;
		public static SelectedPrinterInfo SelectedPrinter;
		
		public static string Model;
		public static string Firmware;
		public static string Securedchannel;
		public static string Language;

	}
}
