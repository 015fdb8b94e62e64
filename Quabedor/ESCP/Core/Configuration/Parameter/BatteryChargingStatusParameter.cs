/*
 * Four-state charging status without a battery number, with the same C, I, E, N letters and labels
 * as the numbered classes. Its default is NOT_CHARGING, position 3.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class BatteryChargingStatusParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Implicit values 0 to 3; each is the index of the member's printer letter and label.
            /// </summary>
            CHARGING_COMPLETE,
            CHARGING_IN_PROGRESS,
            CHARGING_ERROR,
            NOT_CHARGING,
        }

        /// <summary>
        /// Index 0 C, 1 I, 2 E, 3 N, parallel to the labels below. Both arrays must keep enum
        /// order.
        /// </summary>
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

        public BatteryChargingStatusParameter()
        {
        }

        public BatteryChargingStatusParameter(int expression)
            : base(expression)
        {
        }

        public BatteryChargingStatusParameter(string expression)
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
            get { return (int)enumedValueList.NOT_CHARGING; }
        }

        public override bool Protected { get { return false; } }
        /// <summary>
        /// Reports false, while BatteryStatusParameter and BatteryVoltageParameter report true.
        /// </summary>
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BatteryChargingStatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
