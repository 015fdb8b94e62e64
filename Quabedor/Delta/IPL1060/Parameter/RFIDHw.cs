/*
 * Records whether RFID hardware is present, as a True/False enumerated parameter that Options
 * exposes as RFID and includes in its reflection-based change tracking, comparison and copying.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for RFIDHw.
    /// </summary>
    public class RFIDHw : EnumeratedBaseParameter
    {
        /// <summary>
        /// Order matches the enum: "True" at index 0, "False" at index 1.
        /// </summary>
        private string[] _printerValues = new string[] { "True", "False" };

        public RFIDHw()
            : base()
        {
        }

        public RFIDHw(int expression)
            : base(expression)
        {
        }

        public RFIDHw(string expression)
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

        public static implicit operator RFIDHw(enumedValueList enumValue)
        {
            return new RFIDHw((int)enumValue);
        }

        public static implicit operator RFIDHw(string enumValueName)
        {
            return new RFIDHw(enumValueName);
        }

        /// <summary>
        /// Returns ToString text, so the parameter converts implicitly wherever a string is
        /// expected.
        /// </summary>
        public static implicit operator string(RFIDHw parameter)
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
