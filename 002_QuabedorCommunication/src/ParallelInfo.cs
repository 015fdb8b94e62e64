/*
 * Describes a parallel-port connection by its port name and finds a matching Windows printer
 * through a WMI query of Win32_Printer.
 */
using System;
using System.Management;

namespace Quabedor.Communication
{
	public class ParallelInfo : IConnectionInfo
	{
		string _port;

		public ParallelInfo(string port)
		{
			_port = port;
		}

		public string Port 
		{
			get { return _port; } 
		}

		/// <summary>
		/// The WMI query runs again on every read, and an empty string means no printer matched.
		/// </summary>
		public string WindowsPrinterName 
		{
			get 
			{
			
				using(ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2","SELECT * FROM Win32_Printer"))
				using(ManagementObjectCollection results = searcher.Get())
				foreach(ManagementObject queryObj in results)
				using(queryObj)
				{
				
					// The first printer whose driver name starts with the fixed prefix and whose
					// port name starts with the stored port wins; because the port match is by
					// prefix, a port of "LPT1" also matches "LPT10".
					if(queryObj["DriverName"].ToString().StartsWith("Intermec")
						&& (queryObj["PortName"].ToString().StartsWith(_port)))
						return queryObj["DeviceID"].ToString();
				}

				return string.Empty;
			}
		}

		public override string ToString()
		{
			return _port;
		}

		#region IConnectionInfo Members

		public CommType CommType
		{
			get{ return Communication.CommType.Parallel; }
		}

		#endregion
	}
}
