/*
 * Defines two on/off enumerated settings, one per class. Each passes its enum type and printer
 * strings to EnumeratedParameterBase and defaults to OFF. In both classes OFF is "0", but ON is a
 * printer string other than "1": "3" for Wpa2EnableParameter and "2" for WpaEnableParameter. The
 * enum number and the printer string therefore differ for ON. Neither class overrides
 * GetPresentationValueArray.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class Wpa2EnableParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            Wpa2Enable_OFF = 0,
            Wpa2Enable_ON = 1,
        };

        /// <summary>
        /// Position 0 (OFF) is "0" and position 1 (ON) is "3"; a change to the ON string must keep
        /// it at position 1.
        /// </summary>
        private string[] _printerValues = {
                                              "0",
                                              "3"
                                          };

        public Wpa2EnableParameter()
            : base()
        {
        }

        public Wpa2EnableParameter(int expression)
            : base(expression)
        {
        }

        public Wpa2EnableParameter(string expression)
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
            // The default, OFF, is enum number 0 with printer string "0".
            get { return (int)enumedValueList.Wpa2Enable_OFF; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(Wpa2EnableParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// The same two-state layout as Wpa2EnableParameter, but its ON printer string is "2".
    /// </summary>
    public class WpaEnableParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            WpaEnable_OFF = 0,
            WpaEnable_ON = 1,
        };

        /// <summary>
        /// Position 0 (OFF) is "0" and position 1 (ON) is "2".
        /// </summary>
        private string[] _printerValues = {
                                              "0",
                                              "2"
                                          };

        public WpaEnableParameter()
            : base()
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
            get { return (int)enumedValueList.WpaEnable_OFF; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WpaEnableParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
