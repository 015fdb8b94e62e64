// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/SNMPParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for SNMPAuthenticationFailureTrapParameter.
    /// </summary>
    public class SNMPAuthenticationFailureTrapParameter : EnumeratedBaseParameter
    {
        public SNMPAuthenticationFailureTrapParameter() : base() { }
        public SNMPAuthenticationFailureTrapParameter(int expression) : base(expression) { }
        public SNMPAuthenticationFailureTrapParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            DISABLE,
            ENABLE
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.DISABLE; }
        }
        /// <summary>
        /// Index order must follow the enum: DISABLE 0, ENABLE 1.
        /// </summary>
        private string[] _printerValues = { "DISABLE", "ENABLE" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator SNMPAuthenticationFailureTrapParameter(enumedValueList enumValue)
        {
            return new SNMPAuthenticationFailureTrapParameter((int)enumValue);
        }
        public static implicit operator SNMPAuthenticationFailureTrapParameter(string enumValueName)
        {
            return new SNMPAuthenticationFailureTrapParameter(enumValueName);
        }
        public static implicit operator String(SNMPAuthenticationFailureTrapParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
