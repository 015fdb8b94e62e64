/*
 * Lists the machine's serial port names in sorted order and tests each one by opening it at 9600
 * baud, no parity, 8 data bits and one stop bit. GetPortsInfo takes three caller lists, then
 * clears and refills them in step. Index i in each list refers to the same port: its name, whether
 * it opened, and whether DSR was asserted.
 */
using System;
using System.Collections;
using System.IO.Ports;
using CommStudio.Connections;

namespace Quabedor.SerialAutoConnect
{
	public class PortInfo
	{
		private SerialConnection _port;
		private ArrayList _portsArray;
		private ArrayList _statusArray;
		private ArrayList _statusDSRArray;

		public PortInfo()
		{
			this._port = new SerialConnection();
		}


		/// <summary>
		/// All three lists must be non-null, because Refresh clears them before filling.
		/// </summary>
		public void GetPortsInfo(ref ArrayList installedPorts, ref ArrayList portsStatus, ref ArrayList portsDSRStatus)
		{
			_portsArray = installedPorts;
			_statusArray = portsStatus;
			_statusDSRArray = portsDSRStatus;

			Refresh();

			installedPorts = this._portsArray;
			portsStatus = this._statusArray;
			portsDSRStatus = this._statusDSRArray;
		}
					  

		private ArrayList InstalledPorts
		{
			get{return _portsArray;}
		}


		private ArrayList PortsStatus
		{
			get{return _statusArray;}
		}


		private ArrayList PortsDSRStatus
		{
			get{return _statusDSRArray;}
		}


		
		private void Refresh()
		{
			this._portsArray.Clear();
			this._statusArray.Clear();
			this._statusDSRArray.Clear();

			string[] ports = SerialPort.GetPortNames();
			// The default string sort orders "COM10" before "COM2".
			Array.Sort(ports);

			foreach(string portName in ports) 
			{
				this._portsArray.Add(portName);

				SerialPort port = new SerialPort(portName, 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

				try
				{
					port.Open();
					// DSR is read while the port is open, and the port is closed before any status
					// is recorded.
					bool dsr = port.DsrHolding;
					port.Close();

					this._statusArray.Add(true);
					if ( dsr )
					{
						this._statusDSRArray.Add(true);
					}
					else 
					{
						this._statusDSRArray.Add(false);
					}
				}
				catch (Exception)
				{
					// A port that fails to open, for example one already in use, is recorded as
					// not opened and without DSR.
					this._statusArray.Add(false);
					this._statusDSRArray.Add(false);
					if (port.IsOpen)
					{
						port.Close();
					}
				}
			}
		}
	}
}
