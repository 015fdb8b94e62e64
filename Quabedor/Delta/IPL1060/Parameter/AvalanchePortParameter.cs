// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for AvalanchePortParameter.
    /// </summary>
    public class AvalanchePortParameter : IntegerBaseParameter
    {
        public AvalanchePortParameter()
            : base()
        {
        }
        public AvalanchePortParameter(int expression)
            : base(expression)
        {
        }
        public AvalanchePortParameter(string expression)
            : base(expression)
        {
        }
        public override int DefaultValue
        {
            get { return 1777; }
        }
        /// <summary>
        /// Accepted range is 0 to 9999; the default 1777 falls inside it.
        /// </summary>
        public override int MinValue
        {
            get { return 0; }
        }
        public override int MaxValue
        {
            get { return 9999; }
        }
    }
}
