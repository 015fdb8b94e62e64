namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// SNMP write community string. The default is "private", and no validation pattern is applied.
    /// </summary>
    public class SnmpWriteCommunityParameter : StringParameterBase
    {
        public SnmpWriteCommunityParameter()
        {
        }
        public SnmpWriteCommunityParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return "private"; }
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

        public static implicit operator string(SnmpWriteCommunityParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
