/*
 * Probes each serial port CommStudio reports by opening and closing it at 115200 baud with no
 * parity. It fills three caller-supplied parallel lists: the port names in sorted order, whether
 * the open succeeded, and a second flag that is always false. GetPortsInfo is the only public
 * method. It takes the caller's lists, clears and refills them in Refresh, and hands the same
 * references back.
 */
using System;
using System.Collections;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for PortIfo.
	/// </summary>
	public class PortInfo
	{
		private ArrayList _portsArray;
		private ArrayList _statusArray;
		private ArrayList _statusDSRArray;

		public PortInfo()
		{
		}


		/// <summary>
		/// All three lists must be non-null. They are changed in place, so the ref assignments
		/// return the same objects that were passed in.
		/// </summary>
		public void GetPortsInfo(ref ArrayList installedPorts, ref ArrayList portsStatus, ref ArrayList portsDSRStatus)
		{
			_portsArray     = installedPorts;
			_statusArray    = portsStatus;
			_statusDSRArray = portsDSRStatus;
			Refresh();
			installedPorts  = _portsArray;
			portsStatus     = _statusArray;
			portsDSRStatus  = _statusDSRArray;
		}

		private ArrayList InstalledPorts
		{
			get
			{
				return _portsArray;
			}
		}

		private ArrayList PortsStatus
		{
			get
			{
				return _statusArray;
			}
		}
		private ArrayList PortsDSRStatus
		{
			get
			{
				return _statusDSRArray;
			}
		}

		
		private void Refresh()
		{
			_portsArray.Clear();
			_statusArray.Clear();
			_statusDSRArray.Clear();
			
		

			string[] AvailableComPorts;
			// The COM ports and the devices they open are the CommStudio stand-in's (QUABEDOR_COM<n>).
			AvailableComPorts = Array.ConvertAll(CommStudio.Connections.SerialPortInfo.Ports, p => p.Name);
			// Names are compared as text, so for example COM10 sorts before COM2.
			Array.Sort(AvailableComPorts);
			foreach (string port in AvailableComPorts)
			{
				_portsArray.Add(port);
				CommStudio.Connections.SerialConnection TestPort = new CommStudio.Connections.SerialConnection();
				TestPort.Options = new CommStudio.Connections.SerialOptions(port, 115200, CommStudio.Connections.Parity.None);

				try
				{
					TestPort.Open();				
					TestPort.Close();
					_statusArray.Add(true);
					// The second flag records the CTS line, which the stand-in's line (a pseudo-terminal)
					// does not have.
					_statusDSRArray.Add(false);

				}
				catch (Exception)
				{
					_statusArray.Add(false);
					_statusDSRArray.Add(false);
					if (TestPort.IsOpen)
					{
						TestPort.Close();
					}
				}
			}            
		}
	}
}
