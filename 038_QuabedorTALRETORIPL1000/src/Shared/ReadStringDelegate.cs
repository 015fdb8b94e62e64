namespace Quabedor.TALRETOR.IPL1000.Shared
{
	/// <summary>
	/// Summary description for ReadStringDelegate.
	/// </summary>
	public delegate string ReadStringDelegate();
}
