/*
 * Probes each serial port name that the system reports, in sorted order, and records three things
 * in caller-supplied lists: the name, whether the port opened at 115200 baud 8N1, and whether DSR
 * was held. GetPortsInfo keeps the lists in fields, then Refresh clears and refills them. The
 * caller's lists are therefore changed in place, and the ref assignments hand back the same
 * objects. Each port that opens is held for 100 ms before it is closed.
 */
using System.IO.Ports;
using System.Threading;
using System;
using System.Collections;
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
			_port = new SerialConnection();
		}
        
		public void GetPortsInfo(ref System.Collections.ArrayList installedPorts, ref System.Collections.ArrayList portsStatus, ref System.Collections.ArrayList portsDSRStatus)
		{
			_portsArray = installedPorts;
			_statusArray = portsStatus;
			_statusDSRArray = portsDSRStatus;
			
			Refresh();
			
			installedPorts = _portsArray;
			portsStatus = _statusArray;
			portsDSRStatus = _statusDSRArray;
			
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
			// Clearing first discards whatever the caller's lists held, and a null list makes this
			// throw.
			_portsArray.Clear();
			_statusArray.Clear();
			_statusDSRArray.Clear();

			string[] ports = System.IO.Ports.SerialPort.GetPortNames();
			// Strings sort character by character, so for example COM10 comes before COM2.
			Array.Sort(ports);
			System.IO.Ports.SerialPort serialPort;


			foreach (string port in ports)
			{
				_portsArray.Add(port);
				
				serialPort = new System.IO.Ports.SerialPort(port, 115200, Parity.None, 8, StopBits.One);
				try 
				{
					serialPort.Open();
					// Open succeeded, so the port is marked available before its DSR line is read.
					_statusArray.Add(true);
					if (serialPort.DsrHolding)
					{
						_statusDSRArray.Add(true);
					}
					else 
					{
						_statusDSRArray.Add(false);
					}
					
					
					Thread.Sleep(100);
					serialPort.Close();

				} 
				catch(Exception)
				{
					// Any exception records the port as unavailable with DSR false, and the port
					// is closed only if it reached the open state.
					_statusArray.Add(false);
					_statusDSRArray.Add(false);
					if (serialPort.IsOpen) 
					{
						Thread.Sleep(100);
						serialPort.Close();
					}
				}
			}

		}
	}
}
