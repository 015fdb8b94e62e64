/*
 * Text setting for a pass key with default 1234 and a ValidateExp allowing any characters. It is
 * the only class in this group whose Protected override returns true.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BTPassKeyParameter : StringParameterBase
    {
        public BTPassKeyParameter()
        {
        }
        public BTPassKeyParameter(string expression) : base(expression)
        {
        }
        public override string DefaultValue { get { return "1234"; } }
        /// <summary>
        /// Allows up to 16 characters of any kind, so 1234 and a 16-letter word both match, but 17
        /// characters do not.
        /// </summary>
        public override string ValidateExp { get { return @"^.{0,16}$"; } }

        public override bool Protected { get { return true; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BTPassKeyParameter parameter)
        {
            return parameter.ToString();
        }

        public override string Description
        {
            get
            {
                return "Passcode be less than 16 characters.";
            }
        }
    }
}
