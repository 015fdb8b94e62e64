/*
 * Declares a writable string parameter with a fixed non-empty default. Values are checked against
 * a pattern of up to 32 units, each either a percent sign with two hex digits or one word
 * character.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class SsidParameter : StringParameterBase
    {
        public SsidParameter():base()
        {
        }

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public SsidParameter(string expression)
			: base(expression)
		{
		}

        public override string Description
        {
            get
            {
                return "SSID can be at most 32 characters. Alphanumeric octets are entered as %HH, percent sign and two hexdecimal digits (%20=space).An empty SSID signifies that this device can be associated with any network.";
            }
        }


        public override string DefaultValue
        {
            get
            {
                return "INTERMEC";
            }
        }

        public override string ValidateExp
        {
            get
            {
                // For example, "MY%20NET" counts as six units: M, Y, the escape %20, N, E and T.
                return "(?:(?:%[0-9a-fA-F][0-9a-fA-F])|(?:\\w)){0,32}";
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

        /// <summary>
        /// The conversion calls ToString, so a null parameter makes it throw
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(SsidParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
