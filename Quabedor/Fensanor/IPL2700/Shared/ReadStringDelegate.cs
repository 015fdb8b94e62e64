namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Summary description for ReadStringDelegate.
	/// </summary>
	public delegate string ReadStringDelegate();
}
