namespace Quabedor.SerialAutoConnect
{
	/// <summary>
	/// Engine result for one port. A settings index of -1 means nothing answered. Otherwise
	/// ScanSettings at that index is the comma-separated string that AutoConnect splits into baud,
	/// parity, data bits, stop bits and flow fields.
	/// </summary>
	public struct ScanResult
	{
		private string _commportName;
		private string[] _scanSettings;
		private int _scanSettingsIndex;
		private string _handshake;
		private string _responseText;
		private string _firmware;
		private string _model;
		private string _serialno;

		internal ScanResult(string commportName, string[] scanSettings, int scanSettingsIndex, string handshake, string responseText, string firmware, string model, string serialno)
		{
			this._commportName = commportName;
			this._scanSettings = scanSettings;
			this._scanSettingsIndex = scanSettingsIndex;
			this._handshake = handshake;
			this._responseText = responseText;
			this._firmware = firmware;
			this._model = model;
			this._serialno = serialno;
		}


		#region PROPERTIES

		/// <summary>
		/// Gets the com port that the information was reported for
		/// </summary>
		public string CommportName
		{
			get{return _commportName;}
		}


		/// <summary>
		/// Gets the settings that the information was reported for
		/// </summary>
		public string[] ScanSettings
		{
			get{return _scanSettings;}
		}


		/// <summary>
		/// Gets the settings index that the information was reported for
		/// </summary>
		public int ScanSettingsIndex
		{
			get{return _scanSettingsIndex;}
		}


		/// <summary>
		/// Gets the handshake that the information was received with
		/// </summary>
		public string HandShake
		{
			get{return _handshake;}
		}


		/// <summary>
		/// Gets the idle response
		/// </summary>
		public string ResponseText
		{
			get{return _responseText;}
		}


		/// <summary>
		/// Gets the detected firmware
		/// </summary>
		public string Firmware
		{
			get{return _firmware;}
		}


		/// <summary>
		/// Gets the device model information
		/// </summary>
		public string Model
		{
			get{return _model;}
		}


		/// <summary>
		/// Gets the device serial number
		/// </summary>
		public string SerialNo
		{
			get{return _serialno;}
		}

		#endregion PROPERTIES
	}
}
