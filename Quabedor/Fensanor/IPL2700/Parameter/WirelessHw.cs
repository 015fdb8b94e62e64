/*
 * Enumerated True/False parameter defaulting to False; Options exposes it under the property name
 * Wiredless.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class WirelessHw : EnumeratedBaseParameter
    {
        public WirelessHw() { }
        public WirelessHw(int expression) : base(expression) { }
        public WirelessHw(string expression) : base(expression) { }

        /// <summary>
        /// Member order sets the integers, True 0 and False 1, and the printer value array below
        /// follows the same order.
        /// </summary>
        public enum enumedValueList
        {
            True,
            False,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        string[] _printerValues = new string[] { "True", "False" };

        public override int DefaultValue
        {
            // Default is member False, integer 1.
            get { return (int) enumedValueList.False; }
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
        /// Lets a WirelessHw be assigned directly to a string, yielding its ToString text.
        /// </summary>
        public static implicit operator string(WirelessHw parameter)
        {
            return parameter.ToString();
        }
    }
}
