/*
 * Delegate type for handlers that take a sender and WriteEventArgs.
 */
namespace Quabedor.Fensanor.IPL2700.PrinterCore
{
	public delegate void WriteEventHandler(object sender, WriteEventArgs e);
}
