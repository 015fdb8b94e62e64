/*
 * Enumerated True/False parameter defaulting to False, held by Options and exposed as its RFID
 * property, with implicit conversions from an enum member or name and to a string.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class RFIDHw : EnumeratedBaseParameter
    {
        public RFIDHw() { }
        public RFIDHw(int expression) : base(expression) { }
        public RFIDHw(string expression) : base(expression) { }

        public enum enumedValueList
        {
            True,
            False,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Printer values pair by position with the enum members: index 0 "True" with True, index 1
        /// "False" with False.
        /// </summary>
        string[] _printerValues = new string[] { "True", "False" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.False; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// Passes the member's integer, so True builds from 0 and False from 1.
        /// </summary>
        public static implicit operator RFIDHw(enumedValueList enumValue)
        {
            return new RFIDHw((int)enumValue);
        }

        public static implicit operator RFIDHw(string enumValueName)
        {
            return new RFIDHw(enumValueName);
        }

        public static implicit operator string(RFIDHw parameter)
        {
            return parameter.ToString();
        }
    }
}
