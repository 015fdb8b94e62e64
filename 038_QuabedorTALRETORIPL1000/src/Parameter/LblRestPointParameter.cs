/*
 * Converts the label rest point between an enum ordinal and the printer's signed text. It allows
 * 19 values from -30 to 30, with 0 as the default. Each member's ordinal is the index of its text
 * in _printerValues, and the overrides hand the enum type and that array to the base class.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class LblRestPointParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            LblRestPoint_neg_30 = 0,
            LblRestPoint_neg_25 = 1,
            LblRestPoint_neg_20 = 2,
            LblRestPoint_neg_15 = 3,
            LblRestPoint_neg_10 = 4,
            LblRestPoint_neg_8 = 5,
            LblRestPoint_neg_6 = 6,
            LblRestPoint_neg_4 = 7,
            LblRestPoint_neg_2 = 8,
            LblRestPoint_0 = 9,
            LblRestPoint_2 = 10,
            LblRestPoint_4 = 11,
            LblRestPoint_6 = 12,
            LblRestPoint_8 = 13,
            LblRestPoint_10 = 14,
            LblRestPoint_15 = 15,
            LblRestPoint_20 = 16,
            LblRestPoint_25 = 17,
            LblRestPoint_30 = 18
        }

        /// <summary>
        /// Values step by 2 up to ±10 and then by 5 up to ±30. For example, LblRestPoint_neg_10 = 4
        /// selects "-10", and LblRestPoint_25 = 17 selects "25". The ordinal is the list position,
        /// not the offset.
        /// </summary>
        private string[] _printerValues = new string[] {"-30","-25","-20","-15","-10","-8","-6","-4","-2","0","2","4","6","8","10","15","20","25","30"};

        public LblRestPointParameter() { }
        public LblRestPointParameter(int expression) : base(expression) { }
        public LblRestPointParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // Ordinal 9 is the index of "0" in the list.
            get { return (int)enumedValueList.LblRestPoint_0; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator LblRestPointParameter(enumedValueList enumValue)
        {
            return new LblRestPointParameter((int)enumValue);
        }

        public static implicit operator LblRestPointParameter(string enumValueName)
        {
            // Passes the text to the string constructor as is.
            return new LblRestPointParameter(enumValueName);
        }
        public static implicit operator string(LblRestPointParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
