/*
 * Data bit lengths; each value equals its bit count.
 */
namespace Quabedor.SerialAutoConnect
{
	public enum DataBits
	{
		Seven = 7,
		Eight = 8
	}
}
