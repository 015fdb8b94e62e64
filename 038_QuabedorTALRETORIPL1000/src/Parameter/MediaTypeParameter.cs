/*
 * Converts the media type between an enum ordinal and the printer words GAP, MARK and CONTINUOUS,
 * with GAP as the default. Each ordinal is the index of its word in _printerValues, and the
 * overrides give the base class the enum type and that array.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class MediaTypeParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            GAP = 0,
            MARK = 1,
            CONTINUOUS = 2
        }

        /// <summary>
        /// Must stay aligned with the enum: MARK = 1 picks "MARK". Field initializers run before
        /// the base constructor, so the array exists during base construction.
        /// </summary>
        private string[] _printerValues = new string[] { "GAP", "MARK", "CONTINUOUS" };
        public MediaTypeParameter() { }
        public MediaTypeParameter(int expression) : base(expression) { }
        public MediaTypeParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.GAP; }
        }
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator MediaTypeParameter(enumedValueList enumValue)
        {
            return new MediaTypeParameter((int)enumValue);
        }

        public static implicit operator MediaTypeParameter(string enumValueName)
        {
            // Sends the text to the string constructor unchanged.
            return new MediaTypeParameter(enumValueName);
        }
        public static implicit operator string(MediaTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
