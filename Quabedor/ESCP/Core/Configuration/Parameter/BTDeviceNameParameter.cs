/*
 * Editable text setting for a device name, empty by default. Its ValidateExp allows at most 16
 * characters, and its Description states that limit in words.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BTDeviceNameParameter : StringParameterBase
    {
        public BTDeviceNameParameter()
        {
        }
        public BTDeviceNameParameter(string expression) : base(expression)
        {
        }
        public override string DefaultValue { get { return ""; } }
        /// <summary>
        /// ^ and $ anchor the whole value, so a 16-character name matches and a 17-character name
        /// does not.
        /// </summary>
        public override string ValidateExp { get { return @"^.{0,16}$"; } }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BTDeviceNameParameter parameter)
        {
            return parameter.ToString();
        }

        public override string Description
        {
            get
            {
                return "Name be less than or equal to 16 characters.";
            }
        }
    }
}
