// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LblRestPointParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Only the 19 listed offsets from -30 to 30 are allowed, and the enum ordinal is the list
    /// index.
    /// </summary>
    public class LblRestPointParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { LblRestPoint_neg_30, LblRestPoint_neg_25, LblRestPoint_neg_20, LblRestPoint_neg_15, LblRestPoint_neg_10, LblRestPoint_neg_8, LblRestPoint_neg_6, LblRestPoint_neg_4, LblRestPoint_neg_2, LblRestPoint_0, LblRestPoint_2, LblRestPoint_4, LblRestPoint_6, LblRestPoint_8, LblRestPoint_10, LblRestPoint_15, LblRestPoint_20, LblRestPoint_25, LblRestPoint_30 };
        private string[] _printerValues = { "-30", "-25", "-20", "-15", "-10", "-8", "-6", "-4", "-2", "0", "2", "4", "6", "8", "10", "15", "20", "25", "30" };
        #endregion
        #region methods
        public LblRestPointParameter() { }
        public LblRestPointParameter(int expression) : base(expression) { }
        public LblRestPointParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator LblRestPointParameter(enumedValueList enumValue)
        {
            return new LblRestPointParameter((int)enumValue);
        }

        public static implicit operator LblRestPointParameter(string enumValueName)
        {
            return new LblRestPointParameter(enumValueName);
        }

        public static implicit operator string(LblRestPointParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 9, which is "0".
            get { return (int)enumedValueList.LblRestPoint_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
