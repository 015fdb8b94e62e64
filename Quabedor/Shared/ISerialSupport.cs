/*
 * Lists the serial data bits, baud rates, stop bits and parities on offer, plus detection send and
 * reply strings.
 */
namespace Quabedor.Shared
{
	public interface ISerialSupport
	{

		int[] Databits {get;}
		int[] Baudrates {get;}
		int[] Stopbits {get;}
		string[] Parities {get;}
		// Required Properties
		string[] DetectionSendString {get;}
		string[] DetectionReplyString {get;}
	}
}
