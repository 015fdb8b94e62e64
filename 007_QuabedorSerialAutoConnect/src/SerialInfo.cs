/*
 * Describes one serial configuration as a port number, a baud rate and enum values for data bits,
 * stop bits, parity and flow control, and formats it for display. DataBits and StopBits use their
 * real counts as values, so casting them to int gives the bit count. Port names can be given as
 * text and are reduced to their number.
 */
using System;
using System.Text;

namespace Quabedor.SerialAutoConnect
{
	//--------------------------------------------------------------------------
	public enum DataBits { Seven = 7, Eight = 8 };
	//--------------------------------------------------------------------------
	[Flags()]
	public enum FlowControl 
	{
		/// <summary>
		/// No flow control is used.
		/// </summary>
		None = (0x0),
		/// <summary>
		/// A Xon byte is sent to signal that transmission should start.  A Xoff byte is sent to stop 
		/// an incoming transmission.  The application watches for a Xon/Xoff byte to start or stop its sending.
		/// </summary>
		Software = (0x1),
		/// <summary>
		/// The RTS and CTS pins are used.  Transmission is suspended until the CTS pin is set.
		/// </summary>
		Hardware = (0x2),
		/// <summary>
		/// Flags combination: Software | Hardware = 0x1 | 0x2 = 0x3.
		/// </summary>
		Both = (0x3)
	};
	//--------------------------------------------------------------------------
	public enum Parity { None = 0, Even = 1, Odd = 2, Mark = 3, Space = 4 };
	//--------------------------------------------------------------------------
	public enum StopBits { One = 1, Two = 2 };
	//--------------------------------------------------------------------------

	public class SerialInfo
	{
		/// <summary>
		/// These initial values are always overwritten, since every constructor sets CommPort and
		/// BaudRate.
		/// </summary>
		private int _commPort = 1;
		private int _baudRate = 115200;
		private DataBits _dataBits;
		private FlowControl _flowControl;
		private Parity _parity;
		private StopBits _stopBits;

		//----------------------------------------

		public SerialInfo()
		{
			// Defaults: COM1, 9600 baud, 8 data bits, 1 stop bit, no parity, both flow controls.
			this.CommPort = 1;
			this.BaudRate = 9600;
			this.DataBits = DataBits.Eight;
			this.StopBits = StopBits.One;
			this.Parity = Parity.None ;
			this.FlowControl = FlowControl.Both;
		}

		//----------------------------------------

		public SerialInfo(int port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			this.CommPort = port;
			this.BaudRate = baudrate;
			this.DataBits = dataBits;
			this.StopBits = stopBits;
			this.Parity = parity;
			this.FlowControl = flowControl;
		}

		//----------------------------------------

		public SerialInfo(string port, int baudrate, DataBits dataBits, StopBits stopBits, Parity parity, FlowControl flowControl)
		{
			// Case-insensitive: "com1" becomes "1" and "COM3:" becomes "3" before parsing. A name
			// such as "LPT1" leaves non-digits, and Int32.Parse then throws FormatException.
			string tmp = port.ToUpper().Replace("COM","");
			tmp = tmp.Replace(":","");

			this.CommPort = Int32.Parse(tmp);
			this.BaudRate = baudrate;
			this.DataBits = dataBits;
			this.StopBits = stopBits;
			this.Parity = parity;
			this.FlowControl = flowControl;
		}

		//----------------------------------------

		public int CommPort
		{
			get {return _commPort;}
			set {_commPort = value;}
		}

		//----------------------------------------

		public int BaudRate
		{
			get {return _baudRate;}
			set {_baudRate = value;}
		}

		//----------------------------------------

		public DataBits DataBits
		{
			get {return _dataBits;}
			set{_dataBits=value;}
		}

		//----------------------------------------

		public FlowControl FlowControl
		{
			get{return _flowControl;}
			set{_flowControl=value;}
		}

		//----------------------------------------

		public Parity Parity
		{
			get{return _parity;}
			set{_parity=value;}
		}

		//----------------------------------------

		public StopBits StopBits
		{
			get{return _stopBits;}
			set{_stopBits=value;}
		}

		//----------------------------------------

		public override string ToString()
		{
			// Writes one \n-terminated line per field, with enums shown by name, e.g. "Data bits:
			// Eight" and "Flow control : Both". The port is written as COM followed by its number.
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("Comm port: COM{0}\n",this._commPort));
			sb.Append(string.Format("Baud rate: {0}\n",this._baudRate));
			sb.Append(string.Format("Data bits: {0}\n",this._dataBits));
			sb.Append(string.Format("Stop bits: {0}\n",this._stopBits));
			sb.Append(string.Format("Parity: {0}\n",this._parity));
			sb.Append(string.Format("Flow control : {0}\n",this._flowControl));
			return sb.ToString();
		}
	}
}
