// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/SNMPParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for SNMPReadCommunityParameter.
    /// </summary>
    public class SNMPReadCommunityParameter : StringBaseParameter
    {
        public SNMPReadCommunityParameter()
            : base()
        {
        }
        public SNMPReadCommunityParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            // Read community defaults to "public" and read-write to "private".
            get { return "public"; }
        }
    }
}
