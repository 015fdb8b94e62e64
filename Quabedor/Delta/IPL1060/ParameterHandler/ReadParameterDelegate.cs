// Joined from 052_QuabedorFensanorIPL2700/src/ParameterHandler/ParameterDelegate.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.

namespace Quabedor.Delta.IPL1060.ParameterHandler
{
	/// <summary>
	/// Summary description for ParameterDelegate.
	/// </summary>
	public delegate string ReadParameterDelegate();
}
