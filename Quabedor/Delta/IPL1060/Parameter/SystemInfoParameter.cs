// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for SystemInfoParameter.
    /// </summary>
    public class SystemInfoParameter : StringBaseParameter
    {
        public SystemInfoParameter()
            : base()
        {
        }
        public SystemInfoParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
