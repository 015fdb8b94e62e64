/*
 * Result severity levels numbered from 1 (Success 1, Warning 2, Error 3), so no member has the
 * value 0.
 */
namespace Quabedor.Discovery
{
	public enum ReturnLevel
	{
		Success=1,
		Warning,
		Error
	}
}
