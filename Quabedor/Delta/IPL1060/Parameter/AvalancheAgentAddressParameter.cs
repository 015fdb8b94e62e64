// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for AvalancheAgentAddressParameter.
    /// </summary>
    public class AvalancheAgentAddressParameter : StringBaseParameter
    {
        public AvalancheAgentAddressParameter()
            : base()
        {
        }
        public AvalancheAgentAddressParameter(string ipAddress)
            : base(ipAddress)
        {
        }
        public static implicit operator String(AvalancheAgentAddressParameter Value)
        {
            return Value.ToString();
        }

        public override string DefaultValue
        {
            // An all-zero address is the default, and the string is stored as given.
            get { return "0.0.0.0"; }
        }
    }
}
