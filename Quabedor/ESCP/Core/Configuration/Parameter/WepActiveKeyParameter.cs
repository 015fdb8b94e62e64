/*
 * Defines two enumerated settings: one chooses which of four keys is active, or none, and the
 * other is an on/off switch. Each class hands its enum type and printer strings to
 * EnumeratedParameterBase through overrides and fixes its own default and flags. Only
 * WepActiveKeyParameter supplies its own display strings, which it derives on first request from
 * its printer strings with the first entry replaced by "None".
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class WepActiveKeyParameter : EnumeratedParameterBase
    {

        /// <summary>
        /// Stays null until GetPresentationValueArray first runs, and after that holds the cached
        /// display array.
        /// </summary>
        private string[] _presentation;

        public enum enumedValueList
        {
            WepActiveKey_NONE = 0,
            WepActiveKey_KEY1 = 1,
            WepActiveKey_KEY2 = 2,
            WepActiveKey_KEY3 = 3,
            WepActiveKey_KEY4 = 4,
        };

        /// <summary>
        /// Here the printer strings equal the enum numbers: NONE is "0" and KEY1 to KEY4 are "1" to
        /// "4".
        /// </summary>
        private string[] _printerValues = {
                                              "0",
                                              "1",
                                              "2",
                                              "3",
                                              "4"
                                          };

        public WepActiveKeyParameter()
            : base()
        {
        }

        public WepActiveKeyParameter(int expression)
            : base(expression)
        {
        }

        public WepActiveKeyParameter(string expression)
            : base(expression)
        {
        }

        protected override string[] GetPresentationValueArray()
        {
            // Built once and then reused, so later calls return the same array instance.
            if (_presentation == null)
            {
                // A copy is made so that replacing the first entry leaves _printerValues, and its
                // "0" for NONE, unchanged. The result is {"None", "1", "2", "3", "4"}.
                _presentation = new string[_printerValues.Length];
                Array.Copy(_printerValues, _presentation, _printerValues.Length);
                _presentation[0] = "None";
            }
            return _presentation;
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
            // The literal 0 is the number of WepActiveKey_NONE, so by default no key is active.
            get { return 0; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WepActiveKeyParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// An on/off setting whose enum numbers and printer strings match: OFF is "0" and ON is "1". It
    /// supplies no display strings of its own.
    /// </summary>
    public class WepOnOffParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            WEP_OFF = 0,
            WEP_ON = 1,
        };

        private string[] _printerValues = {
                                              "0",
                                              "1"
                                          };

        public WepOnOffParameter()
            : base()
        {
        }

        public WepOnOffParameter(int expression)
            : base(expression)
        {
        }

        public WepOnOffParameter(string expression)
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
            // The default is off, enum number 0, whose printer string is "0".
            get { return (int)enumedValueList.WEP_OFF; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WepOnOffParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
