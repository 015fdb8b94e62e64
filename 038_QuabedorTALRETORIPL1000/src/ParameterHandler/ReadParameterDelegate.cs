namespace Quabedor.TALRETOR.IPL1000.ParameterHandler 
{
	/// <summary>
	/// Summary description for ReadParameterDelegate.
	/// </summary>
	public delegate string ReadParameterDelegate();
}
