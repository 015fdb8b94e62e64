// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for MemInfoParameter.
    /// </summary>
    public class MemInfoParameter : StringBaseParameter
    {
        public MemInfoParameter()
            : base()
        {
        }
        public MemInfoParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
