/*
 * Lists the serial ports the library reports and, for each, whether it could be opened and whether
 * DSR was set. GetPortsInfo takes three caller-owned lists, clears them and fills them in
 * parallel, so index i in each list refers to the same port. None of the lists may be null.
 */
using System;
using System.Collections;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect
{
	public class PortInfo
	{
		SerialConnection _port;
		ArrayList _portsArray;
		ArrayList _statusArray;
		ArrayList _statusDSRArray;

		//--------------------------------------------
		public PortInfo()
		{
			_port = new SerialConnection();
		}

		//--------------------------------------------

		public void GetPortsInfo(ref ArrayList installedPorts, 
			ref ArrayList portsStatus, ref ArrayList portsDSRStatus)
		{
			_portsArray = installedPorts;
			_statusArray = portsStatus;
			_statusDSRArray = portsDSRStatus;
			this.Refresh();
			// These assign back the same list objects that were passed in.
			installedPorts = this.InstalledPorts;
			portsStatus = this.PortsStatus;
			portsDSRStatus = this.PortsDSRStatus;
		}

		//--------------------------------------------
		
		private ArrayList InstalledPorts
		{
			get {return _portsArray;}
		}

		//--------------------------------------------

		private ArrayList PortsStatus
		{
			get {return _statusArray;}
		}

		//--------------------------------------------

		private ArrayList PortsDSRStatus
		{
			get{return _statusDSRArray;}
		}

		//--------------------------------------------

		private void Refresh()
		{
			_portsArray.Clear();
			_statusArray.Clear();
			_statusDSRArray.Clear();

			SerialPortInfo[] ports =  SerialPortInfo.Ports;

			// One connection object is reused for every port and closed after each, so at most one
			// port is open at a time.
			SerialConnection sc = new SerialConnection();
			SerialOptions serialopt;

			foreach(SerialPortInfo o in ports)
			{
				_portsArray.Add(o.Name);
				// A port counts as available only if Open succeeds at 9600 baud with no parity;
				// DSR is read while the port is open.
				try
				{
					//must open the port to check if it's available resource
					serialopt = new SerialOptions(o.Name,9600,CommStudio.Connections.Parity.None);
					sc.SetOptions(serialopt);
					sc.Open();
					bool dsr = sc.Dsr;
					sc.Close();
					_statusArray.Add(true);
					if (dsr)
						_statusDSRArray.Add(true);
					else
						_statusDSRArray.Add(false);
				}
				catch(Exception e)
				{
					// Any failure marks the port unavailable with DSR false, which keeps all three
					// lists the same length.
					_statusArray.Add(false);
					_statusDSRArray.Add(false);
					if (sc.IsOpen)
						sc.Close();
				}
			}
		}
	}
}
