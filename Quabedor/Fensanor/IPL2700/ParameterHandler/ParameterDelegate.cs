namespace Quabedor.Fensanor.IPL2700.ParameterHandler
{
	/// <summary>
	/// Summary description for ParameterDelegate.
	/// </summary>
	public delegate string ReadParameterDelegate();
    /// <summary>
    /// Receives the expression to write back for a parameter.
    /// </summary>
    public delegate void WriteParameterDelegate(string expression);
}
