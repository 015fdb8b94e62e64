namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Raw TCP port of the print server (ip.port).
	/// </summary>
	public class TcpPortParameter : IntegerParameterBase
	{
		public TcpPortParameter() { }
		public TcpPortParameter(int expression) : base(expression) { }
		public TcpPortParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 9100; }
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

		public static implicit operator string(TcpPortParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
