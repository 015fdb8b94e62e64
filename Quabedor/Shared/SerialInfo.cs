using System;
using System.IO.Ports;
namespace Quabedor.Shared
{
	/// <summary>
	/// These settings constitute the serial settings for a usual physical connection
	/// between a printer and a computer.
	/// </summary>
	public class SerialInfo : IConnectionInfo
	{
		int _commPort = 1;
		int _baudRate = 115200;
		DataBits _dataBits;
		FlowControl _flowControl;
		Parity _parity;
		StopBits _stopBits;
		/// <summary>
		/// Port is the COM number alone, for example 3 for COM3.
		/// </summary>
		public SerialInfo(int port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			CommPort = port;
			BaudRate = baudrate;
			DataBits = dataBits;
			StopBits = stopBits;
			Parity = parity;
			FlowControl = flowControl;
		}
		public SerialInfo(string port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			// Accepts forms like "com3" or "COM3:" and keeps only the number; any other text makes
			// int.Parse throw.
			string port2 = port.ToUpper().Replace("COM", "");
			port2 = port2.Replace(":", "");
			CommPort = int.Parse(port2);
			BaudRate = baudrate;
			DataBits = dataBits;
			StopBits = stopBits;
			Parity = parity;
			FlowControl = flowControl;
		}

		/// <summary>
		/// Parses comma-separated text in the order baud, data bits, parity, stop bits, then flow
		/// flags at positions 4, 6 and 7. The port is always 1.
		/// </summary>
		public SerialInfo(string HCDserialPort1)
		{
			CommPort = 1;
			try
			{
				string[] values = HCDserialPort1.Split(',');
				_baudRate = int.Parse(values[0]);
				// Unrecognised parity, data bit or stop bit text leaves that field at its default
				// value.
				switch (values[2].ToUpper())
				{
					case "NONE":
						_parity = Parity.None;
						break;
					case "EVEN":
						_parity = Parity.Even;
						break;
					case "MARK":
						_parity = Parity.Mark;
						break;
					case "ODD":
						_parity = Parity.Odd;
						break;
					case "SPACE":
						_parity = Parity.Space;
						break;
				}
				switch (values[1])
				{
					case "7":
						_dataBits = DataBits.Seven;
						break;
					case "8":
						_dataBits = DataBits.Eight;
						break;
				}
				switch (values[3])
				{
					case "1":
						_stopBits = StopBits.One;
						break;
					case "2":
						_stopBits = StopBits.Two;
						break;
				}
				// Position 4 enables hardware flow; position 6 or 7 enables software flow; both
				// together give Both.
				if (values[4].ToUpper().StartsWith("ENABLE") & (values[6].ToUpper().StartsWith("ENABLE") | values[7].ToUpper().StartsWith("ENABLE")))
				{
					_flowControl = FlowControl.Both;
				}
				else if (values[4].ToUpper().StartsWith("ENABLE"))
				{
					_flowControl = FlowControl.Hardware;
				}
				else if (values[6].ToUpper().StartsWith("ENABLE") | values[7].ToUpper().StartsWith("ENABLE"))
				{
					_flowControl = FlowControl.Software;
				}
				else
					_flowControl = FlowControl.None;
			}
			catch (Exception )
			{
				return;
			}
		}

		/// <summary>
		/// Property CommPort.
		/// </summary>
		public int CommPort
		{
			get{ return _commPort; }
			set { _commPort = value;  }
		}

		/// <summary>
		/// Property BaudRate.
		/// </summary>
		public int BaudRate
		{
			get{ return _baudRate; }
			set { _baudRate = value; }
		}

		/// <summary>
		/// Property DataBits.
		/// </summary>
		public DataBits DataBits
		{
			get{ return _dataBits; }
			set { _dataBits = value; }
		}

		/// <summary>
		/// Property FlowControl.
		/// </summary>
		public FlowControl FlowControl
		{
			get{ return _flowControl; }
			set { _flowControl = value; }
		}

		/// <summary>
		/// Property Parity.
		/// </summary>
		public Parity Parity
		{
			get{ return _parity; }
			set { _parity = value; }
		}

		/// <summary>
		/// Property StopBits.
		/// </summary>
		public StopBits StopBits
		{
			get{ return _stopBits; }
			set { _stopBits = value; }
		}

		/// <summary>
		/// Gets whether the new settings are the same as this settings or not.
		/// </summary>
		public bool IsEqual (SerialInfo settings)
		{
			// CommPort is not compared, so the same settings on different ports count as equal. A
			// null argument throws.
			if (settings.BaudRate == BaudRate
				&& settings.DataBits == DataBits
				&& settings.Parity == Parity
				&& settings.StopBits == StopBits
				&& settings.FlowControl == FlowControl)
			{
				return true;
			}
			else
				return false;
		}

		public override string ToString()
		{
			System.Text.StringBuilder st = new System.Text.StringBuilder();
			st.Append(string.Format("COM port: COM{0}\n", _commPort));
			st.Append(string.Format("Baud rate: {0}\n", _baudRate));
			st.Append(string.Format("Data bits: {0}\n", (int)_dataBits));
			st.Append(string.Format("Stop bits: {0}\n", (int)_stopBits));
			st.Append(string.Format("Parity: {0}\n", _parity));
			st.Append(string.Format("Flow control: {0}\n", _flowControl));

			return st.ToString();

		}

		public CommType CommType
		{
			get { return CommType.Serial; }
		}

        public static int[] GetPortNumbers()
        {
            // does not look at the address book nor try to find out the printers which
            // have been added to the system through Windows (and listed thru serial port,
            // parallel port or USB).
            // The COM ports are the CommStudio stand-in's (QUABEDOR_COM<n>), as in the wizard's port list.
            string[] stringItems = Array.ConvertAll(CommStudio.Connections.SerialPortInfo.Ports, p => p.Name);
            // Sorts as text, so COM10 comes before COM2.
            Array.Sort(stringItems);
            
            int[] portNums = new int[stringItems.Length];
            
            for(int i = 0; i < stringItems.Length; i++)
            {
                string p = stringItems[i];
                // Throws if a port name has anything but digits after "com".
                portNums[i] =int.Parse(p.ToLower().Replace("com", ""));
            }
            return portNums;
        }
	}
}
