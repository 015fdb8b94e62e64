/*
 * Describes a parallel-port connection by its port name and reports CommType.Parallel.
 * WindowsPrinterName finds the installed Windows printer bound to that port through a WMI
 * Win32_Printer query.
 */
using System;

namespace Quabedor.Shared
{
	/// <summary>
	/// Summary description for Connection info.
	/// </summary>
	public class ParallelInfo : IConnectionInfo
	{
		private string _port;

		public ParallelInfo(string port)
		{
			_port = port;
        }

		#region IConnectionInfo Members

		public string WindowsPrinterName
		{
			get
			{
				//  Enumerate all printers on the system & return the first
				//  supported printer whose port matches this connection's port.
				using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Printer"))
				using (System.Management.ManagementObjectCollection printers = searcher.Get())
				foreach (System.Management.ManagementObject printer in printers)
				{
					// Only printers whose driver name starts with one of the two listed prefixes
					// are considered. The first in enumeration order whose PortName starts with
					// _port wins, so "LPT1" matches "LPT1:".
					if (printer["DriverName"].ToString().StartsWith("Intermec") || printer["DriverName"].ToString().StartsWith("Honeywell"))
					{
						if (printer["PortName"].ToString().StartsWith(_port))
						{
							return printer["DeviceID"].ToString();
						}
					}
				}
				// Empty when no printer matches.
				return string.Empty;
			}
		}

		#region Accessors

		public string Port
		{
			get { return _port; }
			set { _port = value; }
		}

		#endregion

		/// <summary>
		/// Example: port "LPT1" gives "Port: LPT1" followed by a newline.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
			strBldr.Append(string.Format("Port: {0}\n", _port));
			return strBldr.ToString();
		}

		#endregion

		#region IConnectionInfo Members


		public CommType CommType
		{
			get
			{
				return CommType.Parallel;
			}
		}

		#endregion
	}
}
