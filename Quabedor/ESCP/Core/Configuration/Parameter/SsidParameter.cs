/*
 * Defines a writable, unprotected text setting whose default is "PRINTNET". It supplies
 * StringParameterBase with a validation pattern and a user-facing description of the accepted
 * form.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class SsidParameter : StringParameterBase
    {
        public SsidParameter()
            : base()
        {
        }

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public SsidParameter(string expression)
            : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return "PRINTNET"; }
        }

        public override string ValidateExp
        {
            get
            {
                // Each unit is either a percent sign followed by two hex digits or a single word
                // character (a letter, a digit or an underscore), and the pattern allows 0 to 32
                // units. A %HH escape counts as one unit, so "My%20Net" is six units: M, y, %20,
                // N, e, t.
                return @"(?:(?:%[0-9a-fA-F][0-9a-fA-F])|(?:\w)){0,32}";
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

        public static implicit operator string(SsidParameter parameter)
        {
            return parameter.ToString();
        }

        public override String Description
        {
            get
            {
                return "SSID can be at most 32 characters. Alphanumeric octets are entered as %HH, percent sign and two hexdecimal digits (%20=space)." +
                    "An empty SSID signifies that this device can be associated with any network.";            
            }
        }
    }
}
