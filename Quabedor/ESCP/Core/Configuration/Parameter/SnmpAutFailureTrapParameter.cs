using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// SNMP authentication-failure trap switch. Here the printer words themselves are "DISABLE" and
    /// "ENABLE", so no rewriting is needed.
    /// </summary>
    public class SnmpAutFailureTrapParameter : EnumeratedParameterBase
    {
        public SnmpAutFailureTrapParameter()
        {
        }

        public SnmpAutFailureTrapParameter(int expression) : base(expression)
        {
        }
        public SnmpAutFailureTrapParameter(string expression) : base(expression)
        {
        }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// Entry 0 is "DISABLE" and entry 1 is "ENABLE", matching the enum values below. Keep the
        /// two in the same order.
        /// </summary>
        private string[] _printerValues = new string[] {
            "DISABLE",
            "ENABLE"};

        public enum enumedValueList
        {
            SnmpAutFailureTrap_DISABLE = 0,
            SnmpAutFailureTrap_ENABLE = 1,
        }

        public override int DefaultValue
        {
            // The trap starts out disabled.
            get { return (int)enumedValueList.SnmpAutFailureTrap_DISABLE; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(SnmpAutFailureTrapParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
