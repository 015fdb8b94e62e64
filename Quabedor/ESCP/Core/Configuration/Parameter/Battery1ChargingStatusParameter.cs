/*
 * Four-state setting for the first battery's charging status. Enum positions 0 to 3 map to printer
 * letters C, I, E and N and to matching readable labels, and the default is not charging.
 */
using System;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class Battery1ChargingStatusParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Members carry the implicit values 0 to 3, so BATTERY1_NOT_CHARGING, used as the
            /// default below, is 3.
            /// </summary>
            BATTERY1_CHARGING_COMPLETE,
            BATTERY1_CHARGING_IN_PROGRESS,
            BATTERY1_CHARGING_ERROR,
            BATTERY1_NOT_CHARGING,
        }

        /// <summary>
        /// The letter at each index belongs to the member with that value: 0 complete is C, 1 in
        /// progress is I, 2 error is E and 3 not charging is N.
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

        public Battery1ChargingStatusParameter()
        {
        }

        public Battery1ChargingStatusParameter(int expression)
            : base(expression)
        {
        }

        public Battery1ChargingStatusParameter(string expression)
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
            get { return (int)enumedValueList.BATTERY1_NOT_CHARGING; }
        }

        public override bool Protected { get { return false; } }
        /// <summary>
        /// This class reports false, while Battery1StatusParameter and Battery1VoltageParameter
        /// report true.
        /// </summary>
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(Battery1ChargingStatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
