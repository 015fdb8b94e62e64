namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// UDP port the print server answers SNMP on.
	/// </summary>
	public class SnmpPortParameter : IntegerParameterBase
	{
		public SnmpPortParameter() { }
		public SnmpPortParameter(int expression) : base(expression) { }
		public SnmpPortParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 161; }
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

		public static implicit operator string(SnmpPortParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
