/*
 * Four-state setting for the second battery's charge state. Positions 0 to 3 pair with printer
 * letters Y, H, N and L and the labels below, and the default is position 0, fully charged.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class Battery2StatusParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            BATTERY2_CHARGED,
            BATTERY2_OVER_CAHRGED,
            BATTERY2_LOW_CHARGE_OR_NOT_INSTALLED,
            BATTERY2_BELOW_INDICATOR_SETTING, 
        }

        /// <summary>
        /// Enum order, not alphabetical order: Y 0, H 1, N 2, L 3. Reordering these letters would
        /// pair them with the wrong members.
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

        public Battery2StatusParameter()
        {
        }

        public Battery2StatusParameter(int expression)
            : base(expression)
        {
        }

        public Battery2StatusParameter(string expression)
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
            get { return (int)enumedValueList.BATTERY2_CHARGED; }
        }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// Always true, so this status, like the voltage readings, is marked as not editable.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(Battery2StatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
