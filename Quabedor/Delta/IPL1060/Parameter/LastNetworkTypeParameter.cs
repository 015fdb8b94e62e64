// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for LastNetworkType.
    /// </summary>
    public class LastNetworkTypeParameter : EnumeratedBaseParameter
    {
        public LastNetworkTypeParameter() : base() { }
        public LastNetworkTypeParameter(int expression) : base(expression) { }
        public LastNetworkTypeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            LastNetworkType_Wireless,
            LastNetworkType_Ethernet
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.LastNetworkType_Wireless; }
        }
        /// <summary>
        /// The device text contains a space and a dot, so it differs from the enum name and is
        /// mapped by position.
        /// </summary>
        private string[] _printerValues = { "Wireless 802.11", "Ethernet" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// Read-only, unlike NetworkTypeParameter, which uses the same printer strings and can be
        /// written.
        /// </summary>
        public override bool ReadOnly { get { return true; } }
        
        public static implicit operator String(LastNetworkTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
