// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ParityParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Each enum position maps to the printer string at the same index; reordering one list without
    /// the other changes what is sent.
    /// </summary>
    public class ParityParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { PARITY_NONE, PARITY_EVEN, PARITY_ODD, PARITY_SPACE};
        private string[] _printerValues = {"NONE", "EVEN", "ODD", "SPACE"};
        #endregion
        #region methods
        public ParityParameter() { }
        public ParityParameter(int expression) : base(expression) { }
        public ParityParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator ParityParameter(enumedValueList enumValue)
        {
            return new ParityParameter((int)enumValue);
        }

        public static implicit operator ParityParameter(string expression)
        {
            return new ParityParameter(expression);
        }

        public static implicit operator string(ParityParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 0, which is "NONE".
            get { return (int)enumedValueList.PARITY_NONE; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
