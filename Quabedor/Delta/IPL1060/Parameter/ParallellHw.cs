/*
 * Records whether parallel hardware is present, as a True/False enumerated parameter; Options
 * holds one and exposes it as Parallell, so it takes part in Options change tracking, comparison
 * and copying through reflection.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for ParallellHw.
    /// </summary>
    public class ParallellHw : EnumeratedBaseParameter
    {
        /// <summary>
        /// Index 0 "True" pairs with enum True at position 0, index 1 "False" with False at
        /// position 1.
        /// </summary>
        private string[] _printerValues = new string[] { "True", "False" };

        public ParallellHw()
            : base()
        {
        }

        public ParallellHw(int expression)
            : base(expression)
        {
        }

        public ParallellHw(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// False is position 1, so the default selects "False".
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.False; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ParallellHw(enumedValueList enumValue)
        {
            return new ParallellHw((int)enumValue);
        }

        public static implicit operator ParallellHw(string enumValueName)
        {
            return new ParallellHw(enumValueName);
        }

        /// <summary>
        /// Returns ToString text, so the parameter converts implicitly wherever a string is
        /// expected.
        /// </summary>
        public static implicit operator string(ParallellHw parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
            True,
            False
        }
    }
}
