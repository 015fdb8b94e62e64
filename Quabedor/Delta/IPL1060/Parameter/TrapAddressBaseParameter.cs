// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    public class TrapAddressBaseParameter : StringBaseParameter
    {
        public TrapAddressBaseParameter()
            : base()
        {
        }
        public TrapAddressBaseParameter(string ipAddress)
            : base(ipAddress)
        {
        }
        public static implicit operator String(TrapAddressBaseParameter Value)
        {
            return Value.ToString();
        }
        public override string DefaultValue
        {
            get { return "0.0.0.0"; }
        }
        public override string ValidateExp
        {
            get
            {
                return @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            }
        }
    }
}
