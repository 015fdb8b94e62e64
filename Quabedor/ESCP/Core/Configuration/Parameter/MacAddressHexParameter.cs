namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// MAC address as reported by the printer. It is read-only, starts empty, and has no pattern.
    /// </summary>
    public class MacAddressHexParameter : StringParameterBase
    {
        public MacAddressHexParameter()
        {
        }
        public MacAddressHexParameter(string expression) : base(expression)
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

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            // The value is shown but not editable.
            get { return true; }
        }

        public static implicit operator string(MacAddressHexParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
