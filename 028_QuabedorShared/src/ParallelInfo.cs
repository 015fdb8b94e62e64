/*
 * Parallel-port connection info holding a port name, reporting CommType.Parallel and able to look
 * up a matching Windows printer.
 */
using System;
using System.Management;

namespace Quabedor.Shared
{
	public class ParallelInfo : IConnectionInfo
	{
		string _port;
		public ParallelInfo(string port)
		{
			_port = port;
		}

		public string WindowsPrinterName
		{
			get 
			{
				// Queries WMI on every read and returns the DeviceID of the first printer whose
				// driver name starts with the fixed prefix and whose port name starts with the
				// stored port. It returns an empty string if none matches. The port test is a
				// prefix match, so "LPT1" also matches a printer on "LPT10".
				using (ManagementObjectSearcher objsearcher = new ManagementObjectSearcher("root\\CIMV2","SELECT * FROM Win32_Printer"))
				using (ManagementObjectCollection results = objsearcher.Get())
				foreach(ManagementObject mo in results)
				{
					if (
						mo["DriverName"].ToString().StartsWith("Intermec") 
						&&
						mo["PortName"].ToString().StartsWith(_port)
						)
					{
						return mo["DeviceID"].ToString();
					}					
				}
				return String.Empty;
			}
		}

		public string Port
		{
			get { return this._port; }
			set { this._port = value; }
		}

		public override string ToString()
		{			
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append(String.Format("Port:{0}\n",_port));
			return str.ToString();
		}
	
		public CommType CommType
		{
			get
			{
				return CommType.Parallel;
			}
		}
	}
}
