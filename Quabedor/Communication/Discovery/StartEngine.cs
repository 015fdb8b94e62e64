/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace Quabedor.Communication.Discovery
{
	public delegate void StartEngine();
}
