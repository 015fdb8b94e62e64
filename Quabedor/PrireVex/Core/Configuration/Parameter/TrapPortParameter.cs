namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// UDP port the SNMP traps are sent to.
	/// </summary>
	public class TrapPortParameter : IntegerParameterBase
	{
		public TrapPortParameter() { }
		public TrapPortParameter(int expression) : base(expression) { }
		public TrapPortParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 162; }
		}

		public override int MinValue
		{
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
			get { return false; }
		}

		public static implicit operator string(TrapPortParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
