/*
 * Converts a horizontal form adjustment in dots between an enum ordinal and the printer's signed
 * text. Only 19 values from -30 to 30 are allowed, and the default is 0. Each member's ordinal is
 * the index of its text in _printerValues, and the overrides hand the enum type and the array to
 * the base class.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class FormAdjDotsXParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            FormAdjDotsX_neg_30 = 0,
            FormAdjDotsX_neg_25 = 1,
            FormAdjDotsX_neg_20 = 2,
            FormAdjDotsX_neg_15 = 3,
            FormAdjDotsX_neg_10 = 4,
            FormAdjDotsX_neg_8 = 5,
            FormAdjDotsX_neg_6 = 6,
            FormAdjDotsX_neg_4 = 7,
            FormAdjDotsX_neg_2 = 8,
            FormAdjDotsX_0 = 9,
            FormAdjDotsX_2 = 10,
            FormAdjDotsX_4 = 11,
            FormAdjDotsX_6 = 12,
            FormAdjDotsX_8 = 13,
            FormAdjDotsX_10 = 14,
            FormAdjDotsX_15 = 15,
            FormAdjDotsX_20 = 16,
            FormAdjDotsX_25 = 17,
            FormAdjDotsX_30 = 18
        }

        /// <summary>
        /// The steps are uneven: every 2 dots up to 10, then every 5 up to 30. For example,
        /// FormAdjDotsX_neg_8 = 5 selects "-8", and FormAdjDotsX_15 = 15 selects "15". The ordinal
        /// is the list position, not the dot count.
        /// </summary>
        private string[] _printerValues = new string[] {"-30","-25","-20","-15","-10","-8","-6","-4","-2","0","2","4","6","8","10","15","20","25","30"};
        
        public FormAdjDotsXParameter() { }
        public FormAdjDotsXParameter(int expression) : base(expression) { }
        public FormAdjDotsXParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // The default ordinal is 9, which is the position of "0", not the number zero.
            get { return (int)enumedValueList.FormAdjDotsX_0; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator FormAdjDotsXParameter(enumedValueList enumValue)
        {
            return new FormAdjDotsXParameter((int)enumValue);
        }

        public static implicit operator FormAdjDotsXParameter(string enumValueName)
        {
            // Passes the text to the string constructor unchanged.
            return new FormAdjDotsXParameter(enumValueName);
        }
        public static implicit operator string(FormAdjDotsXParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
