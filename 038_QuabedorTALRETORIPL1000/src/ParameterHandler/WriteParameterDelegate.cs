namespace Quabedor.TALRETOR.IPL1000.ParameterHandler 
{
	/// <summary>
	/// Summary description for WriteParameterDelegate.
	/// </summary>
	public delegate void WriteParameterDelegate(string expression);
}
