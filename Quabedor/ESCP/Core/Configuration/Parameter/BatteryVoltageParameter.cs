/*
 * Read-only text setting for a battery voltage, kept as text with an empty default and an empty
 * ValidateExp.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BatteryVoltageParameter : StringParameterBase
    {
        public BatteryVoltageParameter()
        {
        }
        public BatteryVoltageParameter(string expression)
            : base(expression)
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
        /// True, as for the numbered voltage classes.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(BatteryVoltageParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
