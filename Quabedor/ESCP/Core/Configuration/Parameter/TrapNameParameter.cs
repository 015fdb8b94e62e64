namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Trap name as free text. It starts empty, and no pattern is applied.
    /// </summary>
    public class TrapNameParameter : StringParameterBase
    {
        public TrapNameParameter()
        {
        }
        public TrapNameParameter(string expression) : base(expression)
        {
        }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            // An empty pattern means any name is accepted.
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

        public static implicit operator string(TrapNameParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
