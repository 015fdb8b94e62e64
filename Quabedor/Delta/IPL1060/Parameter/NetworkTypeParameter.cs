// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for NetworkType.
    /// </summary>
    public class NetworkTypeParameter : EnumeratedBaseParameter
    {
        public NetworkTypeParameter() : base() { }
        public NetworkTypeParameter(int expression) : base(expression) { }
        public NetworkTypeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            NetworkType_Wireless,
            NetworkType_Ethernet
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.NetworkType_Wireless; }
        }
        private string[] _printerValues = { "Wireless 802.11", "Ethernet" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        public static implicit operator String(NetworkTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
