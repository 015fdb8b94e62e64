/*
 * Defines a two-state enumerated setting that defaults to OFF. It passes its enum type and its
 * printer strings, "0" for OFF and "4" for ON, to EnumeratedParameterBase through overrides.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class WpaWpa2MixedParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            WpaWpa2Mixed_OFF = 0,
            WpaWpa2Mixed_ON = 1,
        };

        /// <summary>
        /// ON, enum number 1, is paired with "4", so the printer string is not the enum number.
        /// </summary>
        private string[] _printerValues = {
                                              "0",
                                              "4"
                                          };

        public WpaWpa2MixedParameter()
            : base()
        {
        }

        public WpaWpa2MixedParameter(int expression)
            : base(expression)
        {
        }

        public WpaWpa2MixedParameter(string expression)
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

        public override int DefaultValue
        {
            // The default is OFF, enum number 0 with printer string "0".
            get { return (int)enumedValueList.WpaWpa2Mixed_OFF; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WpaWpa2MixedParameter parameter)
        {
            return parameter.ToString();
        }
    }


}
