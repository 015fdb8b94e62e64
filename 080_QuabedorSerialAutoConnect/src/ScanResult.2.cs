/*
 * Holds the outcome of one connection attempt as a read-only value. It stores the port name, the
 * serial settings text, the reply text, and the firmware, language, model and serial number
 * strings. Only code in the same assembly can fill one through the internal constructor. A default
 * instance has every field null, and as a struct it is copied on each assignment.
 */
namespace Quabedor.SerialAutoConnect
{
	/// <summary>
	/// ScanResult represent the result of a connection attempt.
	/// </summary>
	public struct ScanResult
	{
		private string _commportName;
		private string _serialSettings;
		private string _responseText;
        private string _firmware;
        private string _language;
        private string _model;
        private string _serialno;

		/// <summary>
		/// responseText comes last in the parameter list, after serialno, so callers must pass the
		/// reply text as the seventh argument even though its field and property sit earlier.
		/// </summary>
		internal ScanResult(string commportName, string serialSettings, string firmware, string language, string model, string serialno, string responseText)
		{
			_commportName = commportName;
			_serialSettings = serialSettings;
            _firmware = firmware;
            _language = language;
            _model = model;
            _serialno = serialno;
			_responseText = responseText;
		}

		public string CommportName
		{
			get
			{
				return _commportName;
			}
		}

		public string SerialSettings 
		{
			get
			{
				return _serialSettings;
			}
		}

		public string ResponseText
		{
			get
			{
				return _responseText;
			}
		}

        public string Firmware
        {
            get
            {
                return _firmware;
            }
        }
        public string Language
        {
            get
            {
                return _language;
            }
        }
        public string Model
        {
            get
            {
                return _model;
            }
        }
        public string SerialNo
        {
            get
            {
                return _serialno;
            }
        }

	}
}
