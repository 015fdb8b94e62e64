/*
 * Groups the serial options a device supports (baud rates, data bits, parities, stop bits) with
 * strings to send and to expect during detection. All six properties are private and the class
 * declares no constructor, so the arrays stay null unless code inside this class assigns them.
 */
namespace Quabedor.SerialAutoConnect
{
	public class SerialSupport
	{
		private int [] _baudrates;
		private int [] _databits;
		private string [] _parities;
		private int [] _stopbits;
		private string [] _detectionSendString;
		private string [] _detectionReplyString;

		//-------------------------------------------------------
		private int [] Baudrates
		{
			get {return _baudrates;}
			set {_baudrates = value;}
		}
		//-------------------------------------------------------

		private int [] Databits
		{
			get {return _databits;}
			set {_databits = value;}
		}
		//-------------------------------------------------------

		private string [] Parities
		{
			get {return _parities;}
			set {_parities = value;}
		}
		//-------------------------------------------------------

		private int [] Stopbits
		{
			get {return _stopbits;}
			set {_stopbits = value;}
		}
		//-------------------------------------------------------

		private string [] DetectionSendString
		{
			get {return _detectionSendString;}
			set {_detectionSendString = value;}
		}
		//-------------------------------------------------------

		private string [] DetectionReplyString
		{
			get {return _detectionReplyString;}
			set {_detectionReplyString = value;}
		}
		//-------------------------------------------------------
	}
}
