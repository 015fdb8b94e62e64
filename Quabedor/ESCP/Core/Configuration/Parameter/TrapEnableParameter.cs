using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Trap entry state. The printer words are lowercase, so they must be kept exactly as
    /// "disabled", "enabled" and "deleted" in enum order.
    /// </summary>
    public class TrapEnableParameter : EnumeratedParameterBase
    {
        public TrapEnableParameter()
        {
        }

        public TrapEnableParameter(int expression) : base(expression)
        {
        }
        public TrapEnableParameter(string expression) : base(expression)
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
        /// Entry 2, "deleted", is a third state besides on and off, and it matches
        /// TrapEnable_deleted.
        /// </summary>
        private string[] _printerValues = new string[] { 
            "disabled",
            "enabled",
            "deleted" };

        public enum enumedValueList
        {
            TrapEnable_disabled = 0,
            TrapEnable_enabled = 1,
            TrapEnable_deleted = 2,
        }

        public override int DefaultValue
        {
            // A new trap entry starts as "deleted" rather than "disabled".
            get { return (int)enumedValueList.TrapEnable_deleted; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(TrapEnableParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
