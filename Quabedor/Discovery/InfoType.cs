/*
 * Kinds of device information, numbered from 1: Firmware through Status become 2 to 5, and Custom
 * is fixed at 99.
 */
namespace Quabedor.Discovery
{
	public enum InfoType
	{
		Model=1,
		Firmware,
		Name,
		TCPPort,
		Status,
		Custom=99
	}
}
