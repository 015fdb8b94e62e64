/*
 * Carries one scan outcome to ConnectedEvent subscribers: whether a device answered, its serial
 * settings, firmware, model, serial number, an error message and whether the user stopped the
 * scan. The default constructor gives a not-connected result with empty strings and default
 * settings. The copy constructor gives each asynchronous handler its own instance.
 */
using Quabedor.Shared;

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

		//default ctor
		public ConnectedEventArgs()
		{
			// Defaults are COM1, 9600, 8 data bits, one stop bit, no parity and both flow
			// controls; "com1" parses to port 1.
			_connectionData = new SerialInfo("com1", 9600, DataBits.Eight, StopBits.One, Parity.None, FlowControl.Both);

			_connected = false;
			_firmware = "";
			_model = "";
			_serialno = "";
			_errorMessage = "";
			_userBreak = false;
		}

		public ConnectedEventArgs(ConnectedEventArgs args)
		{
			// The SerialInfo object is shared, not duplicated, so every copy sees changes made to
			// the settings through any of them.
			this._connectionData = args.ConnectionData;

			this._connected = args.Connected;
			this._firmware = args.Firmware;
			this._model = args.Model;
			this._serialno = args.SerialNo;
			this._errorMessage = args.ErrorMessage;
			this._userBreak = args.UserBreak;
		}

		#region PROPERTIES

		public SerialInfo ConnectionData
		{
			get{return _connectionData;}
			set{_connectionData = value;}
		}


		public bool Connected
		{
			get{return _connected;}
			set{_connected = value;}
		}


		public string Firmware
		{
			get{return _firmware;}
			set{_firmware = value;}
		}


		public string Model
		{
			get{return _model;}
			set{_model = value;}
		}


		public string SerialNo
		{
			get{return _serialno;}
			set{_serialno = value;}
		}

		public string ErrorMessage
		{
			get{return _errorMessage;}
			set{_errorMessage = value;}
		}


		public bool UserBreak
		{
			get{return _userBreak;}
			set{_userBreak = value;}
		}
		#endregion PROPERTIES
	}
}
