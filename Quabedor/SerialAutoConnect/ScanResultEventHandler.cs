/*
 * Signature for handlers that receive scan step results from the engine.
 */
namespace Quabedor.SerialAutoConnect
{
	public delegate void ScanResultEventHandler(object sender, ScanResultEventArgs e);
}
