/*
 * Signature for handlers that receive scan outcomes from AutoConnect.
 */
namespace Quabedor.SerialAutoConnect
{
	public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
}
