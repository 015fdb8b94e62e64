/*
 * Holds one serial link configuration: port number, baud rate, data bits, stop bits, parity and
 * flow control. Every constructor sets all six settings, either to defaults or from arguments. The
 * string constructor first turns a port name into its number. ToString renders the settings as
 * newline-separated text.
 */
using System;
using System.Text;

namespace Quabedor.SerialAutoConnect
{

	public class SerialInfo
	{
		private int _commPort = 1;
		/// <summary>
		/// The 115200 initializer never survives construction, because every constructor assigns
		/// BaudRate; the default constructor sets 9600.
		/// </summary>
		private int _baudRate = 115200;
		private DataBits _dataBits;
		private FlowControl _flowControl;
		private Parity _parity;
		private StopBits _stopBits;

		public SerialInfo()
		{
			this.CommPort = 1;
			this.BaudRate = 9600;
			this.DataBits = DataBits.Eight;
			this.StopBits = StopBits.One;
			this.Parity = Parity.None;
			this.FlowControl = FlowControl.Both;
		}


		public SerialInfo( int port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			this.CommPort = port;
			this.BaudRate = baudrate;
			this.DataBits = dataBits;
			this.StopBits = stopBits;
			this.Parity = parity;
			this.FlowControl = flowControl;
		}


		public SerialInfo( string port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			// Example: "com3:" becomes "COM3:", then "3:" after removing COM, then "3" after
			// removing the colon.
			string temp = port.ToUpper().Replace("COM", "");
			temp = temp.Replace(":", "");
			// Any leftover non-digit text, as in "COMX", makes Parse throw FormatException.
			this.CommPort = System.Int32.Parse(temp);
			this.BaudRate = baudrate;
			this.DataBits = dataBits;
			this.StopBits = stopBits;
			this.Parity = parity;
			this.FlowControl = flowControl;
		}


		#region SERIALINFO PROPERTIES

		public int CommPort
		{
			get{return _commPort;}
			set{_commPort = value;}
		}

		public int BaudRate
		{
			get{return _baudRate;}
			set{_baudRate = value;}
		}

		public DataBits DataBits
		{
			get{return _dataBits;}
			set{_dataBits = value;}
		}

		public FlowControl FlowControl
		{
			get{return _flowControl;}
			set{_flowControl = value;}
		}

		public Parity Parity
		{
			get{return _parity;}
			set{_parity = value;}
		}

		public StopBits StopBits
		{
			get{return _stopBits;}
			set{_stopBits = value;}
		}
		#endregion SERIALINFO PROPERTIES


		public override string ToString()
		{
			StringBuilder ret = new StringBuilder();
			// Enum fields print by name, so DataBits.Eight gives "Data bits: Eight" rather than 8.
			ret.Append(string.Format("Comm port: COM{0}\n", _commPort));
			ret.Append(string.Format("Baud rate: {0}\n", _baudRate));
			ret.Append(string.Format("Data bits: {0}\n", _dataBits));
			ret.Append(string.Format("Stop bits: {0}\n",  _stopBits));
			ret.Append(string.Format("Parity: {0}\n", _parity));
			ret.Append(string.Format("Flow control : {0}\n", _flowControl));
			return ret.ToString();
		}
	}
}
