namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// String parameter for the agent address, validated as a dotted IPv4 address.
    /// </summary>
    public class AvalancheAgentAddressParameter : StringParameterBase
    {
        public AvalancheAgentAddressParameter()
        {
        }
        public AvalancheAgentAddressParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return "0.0.0.0"; }
        }
        /// <summary>
        /// Each octet must be 0 to 255; \b anchors word boundaries rather than the whole string, so
        /// surrounding text is not rejected by the pattern itself.
        /// </summary>
        public override string ValidateExp
        {
            get { return @"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b"; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(AvalancheAgentAddressParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
