namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Community string used for traps. It starts empty, and no pattern is applied.
    /// </summary>
    public class TrapCommunityParameter : StringParameterBase
    {
        public TrapCommunityParameter()
        {
        }
        public TrapCommunityParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            // An empty pattern means any community text is accepted.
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

        public static implicit operator string(TrapCommunityParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
