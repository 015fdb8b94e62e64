// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/TrapParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    public class TrapEnableStatusBaseParameter : EnumeratedBaseParameter
    {
        public TrapEnableStatusBaseParameter() : base() { }
        public TrapEnableStatusBaseParameter(int expression) : base(expression) { }
        public TrapEnableStatusBaseParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            deleted,
            enabled,
            disabled
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.deleted; }
        }
        /// <summary>
        /// deleted is index 0, enabled 1 and disabled 2.
        /// </summary>
        private string[] _printerValues = { "deleted", "enabled", "disabled" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator TrapEnableStatusBaseParameter(enumedValueList enumValue)
        {
            return new TrapEnableStatusBaseParameter((int)enumValue);
        }
        public static implicit operator TrapEnableStatusBaseParameter(string enumValueName)
        {
            return new TrapEnableStatusBaseParameter(enumValueName);
        }
        public static implicit operator String(TrapEnableStatusBaseParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
