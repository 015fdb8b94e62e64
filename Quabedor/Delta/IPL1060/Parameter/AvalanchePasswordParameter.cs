// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for AvalanchePasswordParameter.
    /// </summary>
    public class AvalanchePasswordParameter : StringBaseParameter
    {
        public AvalanchePasswordParameter()
            : base()
        {
        }
        public AvalanchePasswordParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
        /// <summary>
        /// Marks the password as protected, unlike the user name beside it.
        /// </summary>
        public override Boolean Protected
        {
            get { return true; }
        }
    }
}
