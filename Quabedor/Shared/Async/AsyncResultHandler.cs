/*
 * Signature for events that report an operation's result through AsyncResultEventArgs.
 */
namespace Quabedor.Shared.Async
{
	public delegate void AsyncResultEventHandler(object sender, AsyncResultEventArgs e);
}
