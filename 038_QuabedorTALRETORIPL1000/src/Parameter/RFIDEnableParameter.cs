/*
 * Models the RFID enable switch as a two-member enumerated parameter, OFF and ON. Its printer
 * strings match the member names in the same order, and OFF, ordinal 0, is the default. Implicit
 * conversions accept an enum member or a string and return a string through ToString, which throws
 * NullReferenceException when the parameter is null.
 */
using System;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class RFIDEnableParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            OFF,
            ON
        }

        private string[] _printerValues = new string[] { "OFF", "ON" };

        public RFIDEnableParameter()
            : base()
        {
        }

        public RFIDEnableParameter(int expression)
            : base(expression)
        {
        }

        public RFIDEnableParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.OFF; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator RFIDEnableParameter(enumedValueList enumValue)
        {
            // ON becomes 1 and OFF becomes 0 before the value reaches the int constructor.
            return new RFIDEnableParameter((int)enumValue);
        }

        public static implicit operator RFIDEnableParameter(string enumValueName)
        {
            return new RFIDEnableParameter(enumValueName);
        }

        public static implicit operator string(RFIDEnableParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
