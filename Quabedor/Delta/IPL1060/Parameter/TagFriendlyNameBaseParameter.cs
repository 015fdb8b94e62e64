// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    public class TagFriendlyNameBaseParameter : StringBaseParameter
    {
        public TagFriendlyNameBaseParameter()
            : base()
        {
        }
        public TagFriendlyNameBaseParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
