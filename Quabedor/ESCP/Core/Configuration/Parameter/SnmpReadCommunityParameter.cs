namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// SNMP read community string. The default is "public", and no validation pattern is applied.
    /// </summary>
    public class SnmpReadCommunityParameter : StringParameterBase
    {
        public SnmpReadCommunityParameter()
        {
        }
        public SnmpReadCommunityParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return "public"; }
        }

        public override string ValidateExp
        {
            // An empty pattern means the community text is not checked.
            get { return ""; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(SnmpReadCommunityParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
