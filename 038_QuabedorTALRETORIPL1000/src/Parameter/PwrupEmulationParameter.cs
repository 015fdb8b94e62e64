/*
 * Converts the power-up emulation mode between an enum ordinal and the printer's text NONE,
 * 86XX-10MIL or 86XX-15MIL, with NONE as the default. Each ordinal indexes _printerValues, and the
 * overrides give the base class the enum type and that array.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class PwrupEmulationParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            Emulation_NONE = 0,
            Emulation_86XX_10MIL = 1,
            Emulation_86XX_15MIL = 2
        }

        /// <summary>
        /// The printer text uses hyphens where the member names use underscores. For example,
        /// Emulation_86XX_10MIL = 1 pairs with "86XX-10MIL".
        /// </summary>
        private string[] _printerValues = new string[] { "NONE","86XX-10MIL","86XX-15MIL" };

        public PwrupEmulationParameter() { }
        public PwrupEmulationParameter(int expression) : base(expression) { }
        public PwrupEmulationParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.Emulation_NONE; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator PwrupEmulationParameter(enumedValueList enumValue)
        {
            return new PwrupEmulationParameter((int)enumValue);
        }

        public static implicit operator PwrupEmulationParameter(string enumValueName)
        {
            // The text goes to the string constructor unchanged.
            return new PwrupEmulationParameter(enumValueName);
        }
        public static implicit operator string(PwrupEmulationParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
