/*
 * Four-state setting for the second battery's charging status. It uses the same letters C, I, E
 * and N and the same labels as the first battery's class, and its default is position 3, not
 * charging.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class Battery2ChargingStatusParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Implicit values run 0 to 3 in declaration order, and each value is the index of the
            /// member's letter and label.
            /// </summary>
            BATTERY2_CHARGING_COMPLETE,
            BATTERY2_CHARGING_IN_PROGRESS,
            BATTERY2_CHARGING_ERROR,
            BATTERY2_NOT_CHARGING,
        }

        string[] _printerValues = new string[] 
        {
            "C", 
            "I",
            "E",
            "N" 
        };

        string[] _presentationValues = new string[] 
        {
            "Charging complete", 
            "Charging in progress",
            "Charging error",
            "Not charging" 
        };

        public Battery2ChargingStatusParameter()
        {
        }

        public Battery2ChargingStatusParameter(int expression)
            : base(expression)
        {
        }

        public Battery2ChargingStatusParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.BATTERY2_NOT_CHARGING; }
        }

        public override bool Protected { get { return false; } }
        /// <summary>
        /// Reports false, unlike Battery2StatusParameter and Battery2VoltageParameter, which report
        /// true.
        /// </summary>
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(Battery2ChargingStatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
