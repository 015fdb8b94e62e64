// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/DatabitsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Enum ordinals map by position to "7" and "8"; keep both lists in the same order.
    /// </summary>
    public class DatabitsParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { DATABITS_7, DATABITS_8 };
        private string[] _printerValues = { "7", "8" };
        #endregion
        #region methods
        public DatabitsParameter() { }
        public DatabitsParameter(int expression) : base(expression) { }
        public DatabitsParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator DatabitsParameter(enumedValueList enumValue)
        {
            return new DatabitsParameter((int)enumValue);
        }

        public static implicit operator DatabitsParameter(string expression)
        {
            return new DatabitsParameter(expression);
        }

        public static implicit operator string(DatabitsParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 1, which is "8".
            get { return (int)enumedValueList.DATABITS_8; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
