/*
 * Converts label retract between Disable and Enable and the printer text "0" or "1". The default
 * is not fixed: it becomes whatever value the instance was constructed with, and it is Enable when
 * no value is given.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class LabelRetractParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// Field initializers run before the base constructor, so the default is 1 during base
        /// construction. Each constructor body then overwrites it with its own argument.
        /// </summary>
        private int _defaultValue = 1;
        public enum enumedValueList
        {
            Disable = 0,
            Enable = 1
        }
        /// <summary>
        /// Disable = 0 maps to "0" and Enable = 1 maps to "1".
        /// </summary>
        string[] _printerValues = new string[] { "0", "1" };
        public LabelRetractParameter() { }
        public LabelRetractParameter(int expression) : base(expression) { _defaultValue = expression; }
        /// <summary>
        /// Sets the default to the ordinal that GetEnumValue finds for the same text that was
        /// passed to the base.
        /// </summary>
        public LabelRetractParameter(string expression) : base(expression) { _defaultValue = GetEnumValue(expression); }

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
        public static implicit operator LabelRetractParameter(enumedValueList enumValue)
        {
            return new LabelRetractParameter((int)enumValue);
        }

        public static implicit operator LabelRetractParameter(string enumValueName)
        {
            return new LabelRetractParameter(enumValueName);
        }
        public static implicit operator string(LabelRetractParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
