// Joined from 052_QuabedorFensanorIPL2700/src/PrinterCore/WriteEventHandler.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
namespace Quabedor.Delta.IPL1060.PrinterCore
{
	/// <summary>
	/// Signature for handlers of printer write notifications.
	/// </summary>
	public delegate void WriteEventHandler(object sender, WriteEventArgs e);
}
