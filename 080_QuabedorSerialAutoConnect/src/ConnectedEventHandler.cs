/*
 * Declares the handler signature taking a sender and ConnectedEventArgs.
 */
namespace Quabedor.SerialAutoConnect
{
	public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);

}
