// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/StopbitsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Enum ordinal i stands for printer value _printerValues[i]; both lists must stay aligned.
    /// </summary>
    public class StopbitsParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { STOPBITS_1, STOPBITS_2 };
        private string[] _printerValues = {"1", "2"};
        #endregion
        #region methods
        public StopbitsParameter() { }
        public StopbitsParameter(int expression) : base(expression) { }
        public StopbitsParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator StopbitsParameter(enumedValueList enumValue)
        {
            return new StopbitsParameter((int)enumValue);
        }

        public static implicit operator StopbitsParameter(string expression)
        {
            return new StopbitsParameter(expression);
        }

        public static implicit operator string(StopbitsParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 0, which is "1".
            get { return (int)enumedValueList.STOPBITS_1; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
