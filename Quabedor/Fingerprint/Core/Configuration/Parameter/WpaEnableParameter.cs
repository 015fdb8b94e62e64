/*
 * Declares an enumerated on/off parameter that defaults to off. The enum values 0 and 1 line up by
 * position with the printer strings "OFF" and "ON". Unlike the WEP key slot parameter, it supplies
 * no presentation array of its own.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class WpaEnableParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Keep this array in the same order as enumedValueList: position 0 pairs with
        /// WpaEnable_OFF and position 1 with WpaEnable_ON.
        /// </summary>
        private string[] _printerValues = new string[] { "OFF", "ON" };

        #region Constructor
        public WpaEnableParameter() : base()
        {
        }

        public WpaEnableParameter(int expression)
            : base(expression)
        {
        }

        public WpaEnableParameter(string expression)
            : base(expression)
        {
        }
        #endregion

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
            get
            {
                return (int)enumedValueList.WpaEnable_OFF;
            }
        }



        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WpaEnableParameter parameter)
        {
            return parameter.ToString();
        }
		public enum enumedValueList
        {
            WpaEnable_OFF = 0,
            WpaEnable_ON =	1,
        }
    }
}
