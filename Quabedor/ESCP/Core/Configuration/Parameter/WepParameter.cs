/*
 * Defines a protected, writable text setting for a key value, with an empty default. It gives
 * StringParameterBase a validation pattern and a description of the accepted forms.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class WepParameter : StringParameterBase
    {
        public WepParameter()
            : base()
        { 
        }

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public WepParameter(string expression)
            : base(expression)
        {
        }

        public override string DefaultValue
        {
            // The empty default is accepted by the last alternative of ValidateExp, ^.{0}$.
            get { return ""; }
        }


        public override string ValidateExp
        {
            get
            {
                // The five alternatives accept "0x" plus 26 hex digits, "0x" plus 10 hex digits,
                // 13 word characters, 5 word characters, or an empty string. The \b word
                // boundaries stop, for example, six word characters from matching the 5-character
                // alternative.
                return @"((?:\b0x[0-9a-fA-F]{26}\b)|(?:\b0x[0-9a-fA-F]{10}\b)|(?:\b\w{13}\b)|(?:\b\w{5}\b)|^.{0}$)";
            }
        }

        public override bool Protected
        {
            // The key text is flagged as protected, as is WpaPresharedKeyParameter, while the
            // other settings in this folder are not.
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WepParameter parameter)
        {
            return parameter.ToString();
        }

        public override String Description
        {
            get
            {
                return "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 " +
                    "characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.";
            }
        }
    }
}
