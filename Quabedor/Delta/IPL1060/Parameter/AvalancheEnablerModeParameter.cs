// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/IPAddressParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for AvalancheEnablerModeParameter.
    /// </summary>
    public class AvalancheEnablerModeParameter : EnumeratedBaseParameter
    {
        public AvalancheEnablerModeParameter()
            : base()
        {
        }
        public AvalancheEnablerModeParameter(int expression)
            : base(expression)
        {
        }
        public AvalancheEnablerModeParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            disable,
            manual,
            broadcast
        }
        public override int DefaultValue
        {
            // Default is broadcast, the third entry, so the device text form is "broadcast".
            get { return (int)enumedValueList.broadcast; }
        }
        /// <summary>
        /// Printer strings are matched by position to enumedValueList, so both lists must keep the
        /// same order and length.
        /// </summary>
        private string[] _printerValues = { "disable", "manual", "broadcast" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator AvalancheEnablerModeParameter(enumedValueList enumValue)
        {
            return new AvalancheEnablerModeParameter((int)enumValue);
        }
        public static implicit operator AvalancheEnablerModeParameter(string enumValueName)
        {
            return new AvalancheEnablerModeParameter(enumValueName);
        }
        public static implicit operator String(AvalancheEnablerModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
