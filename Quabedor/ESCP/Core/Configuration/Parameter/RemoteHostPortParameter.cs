namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Remote host port, from 1 to 65535, with a default of 3334. It is marked read-only, so the
    /// value is shown but not editable.
    /// </summary>
    public class RemoteHostPortParameter : IntegerParameterBase
    {

        public RemoteHostPortParameter()
        {
        }

        public RemoteHostPortParameter(int expression)
            : base(expression)
        {
        }

        public RemoteHostPortParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 3334; }
        }

        public override int MinValue
        {
            // The range starts at 1, so 0 is outside it, unlike the trap port.
            get { return 1; }
        }

        public override int MaxValue
        {
            get { return 65535; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(RemoteHostPortParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
