// Joined from 052_QuabedorFensanorIPL2700/src/ParameterHandler/ParameterDelegate.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.

namespace Quabedor.Delta.IPL1060.ParameterHandler
{
    /// <summary>
    /// Receives the expression to write back for a parameter.
    /// </summary>
    public delegate void WriteParameterDelegate(string expression);
}
