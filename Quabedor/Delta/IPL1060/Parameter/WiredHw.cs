/*
 * Records whether wired hardware is present, as a True/False enumerated parameter that Options
 * exposes as Wired and includes in its reflection-based change tracking, comparison and copying.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for WiredHw.
    /// </summary>
    public class WiredHw : EnumeratedBaseParameter
    {
        /// <summary>
        /// Index 0 "True" and index 1 "False" line up with the enum positions below.
        /// </summary>
        private string[] _printerValues = new string[] { "True", "False" };

        public WiredHw()
            : base()
        {
        }

        public WiredHw(int expression)
            : base(expression)
        {
        }

        public WiredHw(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Unlike the other hardware flags here, the default is True, position 0, selecting "True".
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.True; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator WiredHw(enumedValueList enumValue)
        {
            return new WiredHw((int)enumValue);
        }

        public static implicit operator WiredHw(string enumValueName)
        {
            return new WiredHw(enumValueName);
        }

        public static implicit operator string(WiredHw parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
            /// <summary>
            /// Keeping True first keeps the default at index 0; swapping members would flip which
            /// printer string the default sends.
            /// </summary>
            True,
            False
        }
    }
}
