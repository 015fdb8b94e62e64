/*
 * Converts the serial data bits between an enum ordinal and the printer's text "7" or "8", with 8
 * as the default. The enum ordinals index _printerValues, and the two overrides hand the enum type
 * and the array to the base class for both directions of conversion.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class DatabitsParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            DATABITS_7 = 0,
            DATABITS_8 = 1
        }

        /// <summary>
        /// DATABITS_7 = 0 maps to "7" and DATABITS_8 = 1 maps to "8". The order must stay aligned
        /// with the enum.
        /// </summary>
        private string[] _printerValues = new string[] {"7","8"};

        public DatabitsParameter() { }
        public DatabitsParameter(int expression) : base(expression) { }
        public DatabitsParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.DATABITS_8; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator DatabitsParameter(enumedValueList enumValue)
        {
            return new DatabitsParameter((int)enumValue);
        }
        public static implicit operator DatabitsParameter(string expression)
        {
            // Passes the text straight to the string constructor, so parsing follows whatever that
            // constructor does.
            return new DatabitsParameter(expression);
        }
        public static implicit operator string(DatabitsParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
