/*
 * Holds arrays of baud rates, data bits, parity names and stop bits, alongside detection send and
 * reply strings. All six properties are private pass-throughs with no checks. The class declares
 * no constructor, so a new instance starts with every array null.
 */
namespace Quabedor.SerialAutoConnect
{
	public class SerialSupport
	{

		private int[]		_baudrates;
		private int[]		_databits;
		private string[]	_parities;
		private int[]		_stopbits;
		private string[]	_detectionSendString;
		private string[]	_detectionReplyString;


		#region PROPERTIES
		private int[] Baudrates
		{
			get{return _baudrates;}
			set{_baudrates = value;}
		}


		private int[] Databits
		{
			get{return _databits;}
			set{_databits = value;}
		}


		private string[] Parities
		{
			get{return _parities;}
			set{_parities = value;}
		}


		private int[] Stopbits
		{
			get{return _stopbits;}
			set{_stopbits = value;}
		}


		private string[] DetectionSendString
		{
			get{return _detectionSendString;}
			set{_detectionSendString = value;}
		}


		private string[] DetectionReplyString
		{
			get{return _detectionReplyString;}
			set{_detectionReplyString = value;}
		}
		#endregion PROPERTIES
	}
}
