/*
 * Converts the cutter state between an enum ordinal and the printer words ENABLED, DISABLED and
 * NOT INSTALLED, with NOT_INSTALLED as the default. The enum ordinals index _printerValues, and
 * the overrides supply both to the base class.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class CutterParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            ENABLED = 0,
            DISABLED = 1,
            NOT_INSTALLED = 2
        }

        /// <summary>
        /// The printer text "NOT INSTALLED" uses a space where the member name NOT_INSTALLED uses
        /// an underscore. Both sit at index 2.
        /// </summary>
        private string[] _printerValues = new string[] { "ENABLED", "DISABLED", "NOT INSTALLED" };

        public CutterParameter() { }
        public CutterParameter(int expression) : base(expression) { }
        public CutterParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.NOT_INSTALLED; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator CutterParameter(enumedValueList enumValue)
        {
            return new CutterParameter((int)enumValue);
        }

        public static implicit operator CutterParameter(string enumValueName)
        {
            // Hands the text to the string constructor unchanged.
            return new CutterParameter(enumValueName);
        }
        public static implicit operator string(CutterParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
