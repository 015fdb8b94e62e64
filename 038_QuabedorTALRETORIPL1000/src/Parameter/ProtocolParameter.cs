/*
 * Converts the serial handshake protocol between an enum ordinal and the printer's text, with
 * XON_XOFF as the default. Because the enum member name cannot hold '/' or '+', FromString and
 * ToString swap those characters for '1' and '2'. This lets "XON/XOFF+STATUS" line up with the
 * member XON1XOFF2STATUS.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class ProtocolParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            XON1XOFF2STATUS = 0,
            XON_XOFF = 1,
            STANDARD = 2
        }

        /// <summary>
        /// Index order must match the enum: XON_XOFF = 1 selects "XON_XOFF".
        /// </summary>
        private string[] _printerValues = new string[] { "XON/XOFF+STATUS", "XON_XOFF", "STANDARD" };

        public ProtocolParameter() { }
        public ProtocolParameter(int expression) : base(expression) { }
        public ProtocolParameter(string expression) : base(expression) { }

        public override void FromString(string printerValue)
        {
            // "/" becomes "1" and "+" becomes "2", so "XON/XOFF+STATUS" reads "XON1XOFF2STATUS",
            // the spelling of the first member. "XON_XOFF" and "STANDARD" pass through unchanged.
            base.FromString(printerValue.Replace("/", "1").Replace("+", "2"));
        }

        public override string ToString()
        {
            // Reverses the substitution, turning "XON1XOFF2STATUS" back into "XON/XOFF+STATUS".
            // Every "1" and "2" in the base text is replaced, not only those that came from the
            // first member.
            string retVal = base.ToString().Replace("1", "/").Replace("2", "+");

            return retVal;
        }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.XON_XOFF; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator ProtocolParameter(enumedValueList enumValue)
        {
            return new ProtocolParameter((int)enumValue);
        }

        public static implicit operator ProtocolParameter(string enumValueName)
        {
            return new ProtocolParameter(enumValueName);
        }
        public static implicit operator string(ProtocolParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
