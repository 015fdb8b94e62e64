namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// SNMP system name as free text. It starts empty, and no pattern is applied.
    /// </summary>
    public class SnmpSystemNameParameter : StringParameterBase
    {
        public SnmpSystemNameParameter()
        {
        }
        public SnmpSystemNameParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            // An empty pattern means any name, including an empty one, is kept as given.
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

        public static implicit operator string(SnmpSystemNameParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
