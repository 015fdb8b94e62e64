/*
 * Describes a USB connection either by vid/pid and CPU strings or by a Windows printer name, and
 * reports its connection type as USB.
 */
using Microsoft.Win32;

namespace Quabedor.Shared
{
	public class USBInfo : IConnectionInfo
	{
		string _VidPid;
		string _CPU;
		string _windowsPrinterName;

		public USBInfo(string vidpid, string cpu)
		{
			_VidPid = vidpid;
			_CPU = cpu;
		}

		public USBInfo(string windowsPrinterName)
		{
			_windowsPrinterName = windowsPrinterName;
		}

		public string VidPid
		{
			set
			{
				_VidPid = value;
			}
			get
			{
				return _VidPid;
			}
		}

		public string CPU
		{
			set
			{
				_CPU = value;
			}
			get
			{
				return _CPU;
			}
		}

		public string WindowsPrinterName
		{
			set
			{
				_windowsPrinterName = value;
			}
			get
			{
				return _windowsPrinterName;
			}
		}

		/// <summary>
		/// Returns the Windows printer name, which stays null for an instance built from vid/pid
		/// and CPU unless it is set later.
		/// </summary>
		public override string ToString()
		{
			return WindowsPrinterName;
		}

		#region IConnectionInfo Members

		public CommType CommType
		{
			get
			{
				return Shared.CommType.USB;
			}
		}
		#endregion
	}
}
