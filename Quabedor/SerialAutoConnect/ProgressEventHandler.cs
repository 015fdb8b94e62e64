/*
 * Signature for handlers that receive scan progress updates.
 */
namespace Quabedor.SerialAutoConnect
{
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
