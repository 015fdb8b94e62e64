/*
 * Declares a protected, writable string parameter for a WPA preshared key that defaults to empty.
 * Validation uses the pattern below.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class WpaPresharedKeyParameter : StringParameterBase
    {
        public WpaPresharedKeyParameter() : base()
        {
        }

        /// <summary>
        /// The expression is passed on to the base as the key.
        /// </summary>
        public WpaPresharedKeyParameter(string expression)
            : base(expression)
        {
		}

        public override string Description
        {
            get
            {
                return "Preshared key must be at least 8 characters and at most 64 characters. If the key is 64 characters it must be hex string using characters 0-9, a-f or A-F.";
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
                // There are three alternatives: 8 to 63 characters of any kind, the empty string,
                // or exactly 64 hex digits. So a 64-character key containing a "g" fails, while a
                // 63-character one passes.
                return "^.{8,63}$|^.{0}$|^[0-9a-fA-F]{64}$";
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

        /// <summary>
        /// The conversion calls ToString, so a null parameter makes it throw
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(WpaPresharedKeyParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
