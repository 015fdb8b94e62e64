// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FormAdjDotsXParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// The enum and printer lists each hold 19 steps from -30 to 30; the steps are not evenly
    /// spaced (2 near zero, 5 farther out).
    /// </summary>
    public class FormAdjDotsXParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { FormAdjDotsX_neg_30, FormAdjDotsX_neg_25, FormAdjDotsX_neg_20, FormAdjDotsX_neg_15, FormAdjDotsX_neg_10, FormAdjDotsX_neg_8, FormAdjDotsX_neg_6, FormAdjDotsX_neg_4, FormAdjDotsX_neg_2, FormAdjDotsX_0, FormAdjDotsX_2, FormAdjDotsX_4, FormAdjDotsX_6, FormAdjDotsX_8, FormAdjDotsX_10, FormAdjDotsX_15, FormAdjDotsX_20, FormAdjDotsX_25, FormAdjDotsX_30 };
        /// <summary>
        /// Index 9 is "0"; the ordinal is an index, not the offset itself, so ordinal 0 means
        /// "-30".
        /// </summary>
        private string[] _printerValues = { "-30", "-25", "-20", "-15", "-10", "-8", "-6", "-4", "-2", "0", "2", "4", "6", "8", "10", "15", "20", "25", "30" };
        #endregion
        #region methods
        public FormAdjDotsXParameter() { }
        public FormAdjDotsXParameter(int expression) : base(expression) { }
        public FormAdjDotsXParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator FormAdjDotsXParameter(enumedValueList enumValue)
        {
            return new FormAdjDotsXParameter((int)enumValue);
        }

        public static implicit operator FormAdjDotsXParameter(string enumValueName)
        {
            return new FormAdjDotsXParameter(enumValueName);
        }

        public static implicit operator string(FormAdjDotsXParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 9, which is "0", not ordinal 0.
            get { return (int)enumedValueList.FormAdjDotsX_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
