/*
 * Parity modes for a serial link, numbered from zero in order.
 */
namespace Quabedor.SerialAutoConnect
{
	public enum Parity
	{
		None,
		Even,
		Odd,
		Mark,
		Space
	}
}
