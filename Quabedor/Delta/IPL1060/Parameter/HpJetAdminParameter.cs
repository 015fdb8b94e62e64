// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for HpJetAdminParameter.
    /// </summary>
    public class HpJetAdminParameter : EnumeratedBaseParameter
    {
        public HpJetAdminParameter() : base() { }
        public HpJetAdminParameter(int expression) : base(expression) { }
        public HpJetAdminParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            HpJetAdmin_On,
            HpJetAdmin_Off
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.HpJetAdmin_Off; }
        }
        /// <summary>
        /// The enum lists On first, so index 0 gives "ON" and index 1 gives "OFF"; the default
        /// HpJetAdmin_Off gives "OFF".
        /// </summary>
        private string[] _printerValues = { "ON", "OFF" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        /// <summary>
        /// Only a string conversion is offered here, not conversions from enum or string as on
        /// other enumerated parameters.
        /// </summary>
        public static implicit operator String(HpJetAdminParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
