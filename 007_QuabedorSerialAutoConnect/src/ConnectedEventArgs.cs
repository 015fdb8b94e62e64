/*
 * Carries one scan outcome from AutoConnect to ConnectedEvent subscribers: whether a setting was
 * found, the SerialInfo describing it, printer details, an error text and whether the user broke
 * off. The parameterless constructor starts from COM1, 9600 baud, 8 data bits, 1 stop bit, no
 * parity and both flow controls. AutoConnect relies on these values for any field it cannot map.
 */
namespace Quabedor.SerialAutoConnect
{
	public class ConnectedEventArgs
	{
		private SerialInfo _connectionData;
		private bool _connected;
		private string _firmware;
		private string _model;
		private string _serialno;
		private string _errorMessage;
		private bool _userBreak;

		//---------------------------------------

		public ConnectedEventArgs()
		{
			_connectionData = new SerialInfo("com1",9600,DataBits.Eight, StopBits.One, Parity.None, FlowControl.Both);
			_connected = false;
			_firmware = "";
			_model = "";
			_serialno = "";
			_errorMessage = "";
			_userBreak = false;
		}
		
		//---------------------------------------

		public ConnectedEventArgs(ConnectedEventArgs args)
		{
			// Shallow copy: both objects refer to the same SerialInfo, so changing its properties
			// through either one affects both.
			this._connectionData = args.ConnectionData;
			this._connected = args.Connected;
			this._firmware = args.Firmware;
			this._model = args.Model;
			this._serialno = args.SerialNo;
			this._errorMessage = args.ErrorMessage;
			this._userBreak = args.UserBreak;
		}

		//---------------------------------------

		public SerialInfo ConnectionData
		{
			get {return _connectionData;}
			set {_connectionData = value;}
		}

		//---------------------------------------

		public bool Connected
		{
			get {return _connected;}
			set{_connected=value;}
		}

		//---------------------------------------

		public string Firmware
		{
			get {return _firmware;}
			set {_firmware = value;}
		}

		//---------------------------------------

		public string Model
		{
			get {return _model;}
			set {_model = value;}
		}

		//---------------------------------------

		public string SerialNo
		{
			get {return _serialno;}
			set {_serialno = value;}
		}

		//---------------------------------------

		public string ErrorMessage
		{
			get {return _errorMessage;}
			set {_errorMessage = value;}
		}

		//---------------------------------------

		public bool UserBreak
		{
			get {return _userBreak;}
			set{_userBreak=value;}
		}
		//---------------------------------------
	}
}
