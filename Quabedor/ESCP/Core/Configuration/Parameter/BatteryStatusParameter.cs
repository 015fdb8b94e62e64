/*
 * Four-state charge state without a battery number. Printer letters Y, H, N and L and their labels
 * sit at enum positions 0 to 3, and the default is BATTERY_CHARGED, position 0.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class BatteryStatusParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            BATTERY_CHARGED,
            BATTERY_OVER_CAHRGED,
            BATTERY_LOW_CHARGE_OR_NOT_INSTALLED,
            BATTERY_BELOW_INDICATOR_SETTING, 
        }

        /// <summary>
        /// Y 0, H 1, N 2, L 3, in enum order rather than alphabetical. The labels array below must
        /// keep the same order.
        /// </summary>
        string[] _printerValues = new string[] 
        {
            "Y", 
            "H",
            "N",
            "L" 
        };

        string[] _presentationValues = new string[] 
        {
            "Fully charged", 
            "Over charged",
            "Low charge or not installed",
            "Below indicator setting" 
        };

        public BatteryStatusParameter()
        {
        }

        public BatteryStatusParameter(int expression)
            : base(expression)
        {
        }

        public BatteryStatusParameter(string expression)
            : base(expression)
        {
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.BATTERY_CHARGED; }
        }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// Always true, so this status is flagged as not editable, like BatteryVoltageParameter.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(BatteryStatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
