/*
 * Connection settings for a USB printer, always reporting CommType.USB. One constructor fills
 * VidPid and CPU, the other only the Windows printer name. ToString shows only that name, so the
 * name is empty when built from VidPid and CPU.
 */
using System.Management;
namespace Quabedor.Shared
{
	public class USBInfo : IConnectionInfo
	{
		public USBInfo(string vidpid, string cpu)
		{
			_VidPid = vidpid;
			_CPU = cpu;
		}
		public USBInfo(string windowsPrinterName)
		{
			_windowsPrinterName = windowsPrinterName;
		}
		private string _VidPid;
		public string VidPid
		{
			get { return _VidPid; }
			set { _VidPid = value; }
		}

		private string _CPU;
		public string CPU
		{
			get { return _CPU; }
			set { _CPU = value; }
		}

		string _windowsPrinterName;
		public string WindowsPrinterName
		{
			get { return _windowsPrinterName; }
			set { _windowsPrinterName = value; }
		}

		public override string ToString()
		{
			return string.Format("Windows printer name:\n{0}", WindowsPrinterName);
		}

		public CommType CommType
		{
			get { return CommType.USB; }
		}

	


	}
}
