namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Network status text. It is read-only, starts empty, and no pattern is applied.
    /// </summary>
    public class NetStatusParameter : StringParameterBase
    {
        public NetStatusParameter()
        {
        }
        public NetStatusParameter(string expression) : base(expression)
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

        public static implicit operator string(NetStatusParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
