/*
 * Stop bit counts; each value equals its count.
 */
namespace Quabedor.SerialAutoConnect
{
	public enum StopBits
	{
		One = 1,
		Two = 2
	}
}
