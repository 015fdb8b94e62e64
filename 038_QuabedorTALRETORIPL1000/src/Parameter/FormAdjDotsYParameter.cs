/*
 * Converts a vertical form adjustment in dots between an enum ordinal and the printer's signed
 * text. Only 19 values from -30 to 30 are allowed, and the default is 0. The ordinals index
 * _printerValues, and the overrides supply the enum type and array to the base class.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class FormAdjDotsYParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            FormAdjDotsY_neg_30 = 0,
            FormAdjDotsY_neg_25 = 1,
            FormAdjDotsY_neg_20 = 2,
            FormAdjDotsY_neg_15 = 3,
            FormAdjDotsY_neg_10 = 4,
            FormAdjDotsY_neg_8 = 5,
            FormAdjDotsY_neg_6 = 6,
            FormAdjDotsY_neg_4 = 7,
            FormAdjDotsY_neg_2 = 8,
            FormAdjDotsY_0 = 9,
            FormAdjDotsY_2 = 10,
            FormAdjDotsY_4 = 11,
            FormAdjDotsY_6 = 12,
            FormAdjDotsY_8 = 13,
            FormAdjDotsY_10 = 14,
            FormAdjDotsY_15 = 15,
            FormAdjDotsY_20 = 16,
            FormAdjDotsY_25 = 17,
            FormAdjDotsY_30 = 18
        }

        /// <summary>
        /// The spacing is uneven: steps of 2 to ±10, then steps of 5 to ±30. For example,
        /// FormAdjDotsY_neg_4 = 7 selects "-4", and FormAdjDotsY_20 = 16 selects "20". The ordinal
        /// never equals the dot value.
        /// </summary>
        private string[] _printerValues = new string[] {"-30","-25","-20","-15","-10","-8","-6","-4","-2","0","2","4","6","8","10","15","20","25","30"};

        public FormAdjDotsYParameter() { }
        public FormAdjDotsYParameter(int expression) : base(expression) { }
        public FormAdjDotsYParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            // The default returns ordinal 9, the position of "0" in the list.
            get { return (int)enumedValueList.FormAdjDotsY_0; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator FormAdjDotsYParameter(enumedValueList enumValue)
        {
            return new FormAdjDotsYParameter((int)enumValue);
        }

        public static implicit operator FormAdjDotsYParameter(string enumValueName)
        {
            // The text is given directly to the string constructor.
            return new FormAdjDotsYParameter(enumValueName);
        }
        public static implicit operator string(FormAdjDotsYParameter parameter)
        {
            return parameter.ToString();
        }

    }
}
