/*
 * Declares a protected, writable string parameter for a WEP key. It defaults to empty and is
 * validated by a pattern that accepts a hex key, a word-character key of one of two fixed lengths,
 * or the empty string.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class WepParameter : StringParameterBase
    {
        public WepParameter() : base()
        {
        }

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public WepParameter(string expression)
            : base(expression)
        {
        }

        public override string Description
        {
            get
            {
                return "A WEP key can be empty, contain a alphanumeric value or contain a hexadecimal value. An alphanumeric value must be 5 or 13 characters. A hexadecimal value must start with 0x followed by 10 or 26 hexadecimal digits.";
            }
        }


        public override string DefaultValue
        {
            get
            {
                 return "";
            }
        }

        public override string ValidateExp
        {
            get
            {
                // The alternatives are "0x" plus 26 or 10 hex digits, or 13 or 5 word characters,
                // each bounded by word boundaries, or the empty string. For example, "0x" with ten
                // hex digits is 12 characters in total.
                return "((?:\\b0x[0-9a-fA-F]{26}\\b)|(?:\\b0x[0-9a-fA-F]{10}\\b)|(?:\\b\\w{13}\\b)|(?:\\b\\w{5}\\b)|^.{0}$)";
            }
        }

        public override bool Protected
        {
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
    }
}
