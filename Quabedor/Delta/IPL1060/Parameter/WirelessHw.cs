/*
 * Records whether wireless hardware is present, as a True/False enumerated parameter; Options
 * exposes it under the property name Wiredless, so code reaching it by reflection or by name must
 * use that spelling.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for WirelessHw.
    /// </summary>
    public class WirelessHw : EnumeratedBaseParameter
    {
        /// <summary>
        /// Index order matches the enum, "True" at 0 and "False" at 1.
        /// </summary>
        private string[] _printerValues = new string[] { "True", "False" };

        public WirelessHw()
            : base()
        {
        }

        public WirelessHw(int expression)
            : base(expression)
        {
        }

        public WirelessHw(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// False is position 1, so the default selects "False", the opposite of the WiredHw
        /// default.
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.False; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator WirelessHw(enumedValueList enumValue)
        {
            return new WirelessHw((int)enumValue);
        }

        public static implicit operator WirelessHw(string enumValueName)
        {
            return new WirelessHw(enumValueName);
        }

        /// <summary>
        /// Converts to string by ToString, so a WirelessHw can be assigned straight to a string.
        /// </summary>
        public static implicit operator string(WirelessHw parameter)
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
