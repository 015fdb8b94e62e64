/*
 * Represents the setting as one of nineteen fixed steps from -30 to 30, using the same printer
 * table as FormAdjDotsXParameter. Each enum member pairs by position with a signed printer string,
 * and the overrides hand EnumeratedBaseParameter the enum type and that table. Implicit
 * conversions go from the enum or a string and back to a string.
 */
using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class FormAdjDotsYParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { FormAdjDotsY_neg_30, FormAdjDotsY_neg_25, FormAdjDotsY_neg_20, FormAdjDotsY_neg_15, FormAdjDotsY_neg_10, FormAdjDotsY_neg_8, FormAdjDotsY_neg_6, FormAdjDotsY_neg_4, FormAdjDotsY_neg_2, FormAdjDotsY_0, FormAdjDotsY_2, FormAdjDotsY_4, FormAdjDotsY_6, FormAdjDotsY_8, FormAdjDotsY_10, FormAdjDotsY_15, FormAdjDotsY_20, FormAdjDotsY_25, FormAdjDotsY_30 };
        /// <summary>
        /// The spacing is 2 from -10 to 10 and 5 outside that span, so only these nineteen values
        /// can be represented; "0" is at position 9.
        /// </summary>
        private string[] _printerValues = { "-30", "-25", "-20", "-15", "-10", "-8", "-6", "-4", "-2", "0", "2", "4", "6", "8", "10", "15", "20", "25", "30" };
        #endregion
        #region methods
        public FormAdjDotsYParameter() { }
        public FormAdjDotsYParameter(int expression) : base(expression) { }
        public FormAdjDotsYParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator FormAdjDotsYParameter(enumedValueList enumValue)
        {
            return new FormAdjDotsYParameter((int)enumValue);
        }

        public static implicit operator FormAdjDotsYParameter(string enumValueName)
        {
            return new FormAdjDotsYParameter(enumValueName);
        }

        public static implicit operator string(FormAdjDotsYParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Returns 9, the enum value of FormAdjDotsY_0, which is a position in the table rather
            // than the number zero.
            get { return (int)enumedValueList.FormAdjDotsY_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
