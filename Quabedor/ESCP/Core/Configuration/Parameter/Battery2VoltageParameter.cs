/*
 * Read-only text setting for the second battery's voltage. It has an empty default and an empty
 * ValidateExp, and is stored as text, not as a number.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class Battery2VoltageParameter : StringParameterBase
    {
        public Battery2VoltageParameter()
        {
        }
        public Battery2VoltageParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }
        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected { get { return false; } }
        /// <summary>
        /// True, matching the other two voltage classes in this group.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(Battery2VoltageParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
