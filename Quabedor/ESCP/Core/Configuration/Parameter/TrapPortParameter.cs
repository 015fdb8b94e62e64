namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// UDP port for traps, from 0 to 65535, which is the full 16-bit range. The default of 162 is
    /// the standard SNMP trap port.
    /// </summary>
    public class TrapPortParameter : IntegerParameterBase
    {

		public TrapPortParameter()
        {
        }

		public TrapPortParameter(int expression)
            : base(expression)
        {
        }

		public TrapPortParameter(string expression)
            : base(expression)
        {
        }

		public override int DefaultValue
        {
			get { return 162; }
        }

		public override int MinValue
		{
			// Unlike the TCP port settings, 0 is allowed here.
			get { return 0; }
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
            get { return false; }
        }

		public static implicit operator string(TrapPortParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
