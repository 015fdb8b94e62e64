/*
 * Converts serial parity between an enum ordinal and the printer words NONE, EVEN, ODD and SPACE,
 * with NONE as the default. Each enum member's ordinal is the position of its word in
 * _printerValues. The overrides give the base class the enum type and the word list.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class ParityParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            PARITY_NONE = 0,
            PARITY_EVEN = 1,
            PARITY_ODD = 2,
            PARITY_SPACE = 3
        }

        /// <summary>
        /// Positions match the enum ordinals: PARITY_ODD = 2 picks "ODD". Reordering either list
        /// breaks the conversion for the moved entries.
        /// </summary>
        private string[] _printerValues = new string[] {"NONE","EVEN","ODD","SPACE"};
        
        public ParityParameter() { }
        public ParityParameter(int expression) : base(expression) { }
        public ParityParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.PARITY_NONE; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator ParityParameter(enumedValueList enumValue)
        {
            return new ParityParameter((int)enumValue);
        }
        public static implicit operator ParityParameter(string expression)
        {
            // Hands the text to the string constructor unchanged.
            return new ParityParameter(expression);
        }
        public static implicit operator string(ParityParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
