/*
 * Converts serial stop bits between an enum ordinal and the printer's text "1" or "2", with one
 * stop bit as the default. The enum ordinals index _printerValues, and the overrides pass the enum
 * type and array to the base class for conversion.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class StopbitsParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            STOPBITS_1 = 0,
            STOPBITS_2 = 1
        }

        /// <summary>
        /// The ordinal is one less than the text: STOPBITS_1 = 0 gives "1" and STOPBITS_2 = 1 gives
        /// "2".
        /// </summary>
        string[] _printerValues = new string[] {"1","2"};

        public StopbitsParameter() { }
        public StopbitsParameter(int expression) : base(expression) { }
        public StopbitsParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.STOPBITS_1; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator StopbitsParameter(enumedValueList enumValue)
        {
            return new StopbitsParameter((int)enumValue);
        }
        public static implicit operator StopbitsParameter(string expression)
        {
            // Sends the text to the string constructor as is.
            return new StopbitsParameter(expression);
        }
        public static implicit operator string(StopbitsParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
