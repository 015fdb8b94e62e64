// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    public class TagPortBaseParameter : IntegerBaseParameter
    {
        public TagPortBaseParameter()
            : base()
        {
        }
        public TagPortBaseParameter(int expression)
            : base(expression)
        {
        }
        public TagPortBaseParameter(string expression)
            : base(expression)
        {
        }
        public override int DefaultValue
        {
            // 162 is the default port; no MinValue or MaxValue is overridden here.
            get { return 162; }
        }
    }
}
