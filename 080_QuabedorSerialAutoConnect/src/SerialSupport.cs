/*
 * Groups arrays of serial line parameters and detection send and reply strings behind properties.
 * Both the getters and the setters are private.
 */
namespace Quabedor.SerialAutoConnect
{
	public class SerialSupport
	{
		/// <summary>
		/// No constructor or initializer assigns these arrays, so each starts null, and reading an
		/// element before one is set throws.
		/// </summary>
		private int[] _baudrates;
		private int[] _databits;
		/// <summary>
		/// Parity is kept as text rather than as System.IO.Ports.Parity values.
		/// </summary>
		private string[] _parities;
		private int[] _stopbits;
		private string[] _detectionSendString;
		private string[] _detectionReplyString;

		private int[] Baudrates
		{
			get
			{
				return _baudrates;
			}
			set
			{
				_baudrates = value;
			}
		}

		private int[] Databits 
		{
			get
			{
				return _databits;
			}
			set
			{
				_databits = value;
			}
		}

		private string[] Parities 
		{
			get
			{
				return _parities;
			}
			set
			{
				_parities = value;
			}
		}

		private int[] Stopbits 
		{
			get
			{
				return _stopbits;
			}
			set
			{
				_stopbits = value;
			}
		}

		private string[] DetectionSendString 
		{
			get
			{
				return _detectionSendString;
			}
			set
			{
				_detectionSendString = value;
			}
		}

		private string[] DetectionReplyString 
		{
			get
			{
				return _detectionReplyString;
			}
			set
			{
				_detectionReplyString = value;
			}
		}

		
	} //public class SerialSupport
}
