// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for SystemLocationParameter.
    /// </summary>
    public class SystemLocationParameter : StringBaseParameter
    {
        public SystemLocationParameter()
            : base()
        {
        }
        public SystemLocationParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
