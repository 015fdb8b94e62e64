/*
 * Converts a serial baud rate between an enum ordinal and the printer's text, with 9600 as the
 * default. Each enum member's ordinal is the index of its text in _printerValues. GetEnumType and
 * GetPrinterValueArray hand both lists to the base class.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class BaudrateParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            Baudrate_1200 = 0,
            Baudrate_2400 = 1,
            Baudrate_4800 = 2,
            Baudrate_9600 = 3,
            Baudrate_19200 = 4,
            Baudrate_38400 = 5,
            Baudrate_57600 = 6,
            Baudrate_115200 = 7
        }

        /// <summary>
        /// The index order must match the enum: Baudrate_9600 = 3 selects "9600". Field
        /// initializers run before the base constructor, so the array is already set if the base
        /// reads it during construction.
        /// </summary>
        private string[] _printerValues = new string[] {"1200","2400","4800","9600","19200","38400","57600","115200" };

        public BaudrateParameter() { }
        public BaudrateParameter(int expression) : base(expression) { }
        public BaudrateParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.Baudrate_9600; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator BaudrateParameter(enumedValueList enumValue)
        {
            return new BaudrateParameter((int)enumValue);
        }
        public static implicit operator BaudrateParameter(string printerValue)
        {
            // Builds a default instance first and then applies the text with FromString, instead
            // of passing it to the string constructor as the sibling parameters do.
            BaudrateParameter parameter = new BaudrateParameter();
            parameter.FromString(printerValue);
            return parameter;
        }
        public static implicit operator string(BaudrateParameter baudrateParameter)
        {
            // A null parameter throws NullReferenceException here, because ToString is called on
            // it.
            return baudrateParameter.ToString();
        }
    }
}
