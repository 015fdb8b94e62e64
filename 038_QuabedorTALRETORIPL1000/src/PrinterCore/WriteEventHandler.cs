namespace Quabedor.TALRETOR.IPL1000.PrinterCore
{
	/// <summary>
	/// Summary description for WriteEventHandler.
	/// </summary>
	public delegate void WriteEventHandler(object sender, WriteEventArgs e);
}
