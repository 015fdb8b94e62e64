/*
 * Converts media fault recovery between Reprint or DonotReprint and the printer text "0" or "1".
 * The default follows the constructor argument, and it is Reprint when the instance is built with
 * no value.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class MediaFaultRecoveryParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            Reprint = 0,
            DonotReprint = 1
        }

        /// <summary>
        /// Set by the field initializer before the base constructor runs, then replaced in the int
        /// and string constructors by the value the instance was created with.
        /// </summary>
        private int _defaultValue = 0;
        /// <summary>
        /// Reprint = 0 maps to "0" and DonotReprint = 1 maps to "1".
        /// </summary>
        private string[] _printerValues = new string[] { "0", "1" };

        public MediaFaultRecoveryParameter() { }
        public MediaFaultRecoveryParameter(int expression) : base(expression) { _defaultValue = expression; }
        /// <summary>
        /// The default becomes the ordinal that GetEnumValue returns for the same text.
        /// </summary>
        public MediaFaultRecoveryParameter(string expression) : base(expression) { _defaultValue = GetEnumValue(expression); }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return _defaultValue; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator MediaFaultRecoveryParameter(enumedValueList enumValue)
        {
            return new MediaFaultRecoveryParameter((int)enumValue);
        }

        public static implicit operator MediaFaultRecoveryParameter(string enumValueName)
        {
            return new MediaFaultRecoveryParameter(enumValueName);
        }
        public static implicit operator string(MediaFaultRecoveryParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
