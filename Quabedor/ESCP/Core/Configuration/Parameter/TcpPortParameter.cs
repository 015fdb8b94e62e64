namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Raw TCP print port, from 1 to 65535. The default of 9100 is the common raw printing port.
	/// </summary>
	public class TcpPortParameter : IntegerParameterBase
	{

		public TcpPortParameter()
		{
		}

		public TcpPortParameter(int expression)
			: base(expression)
		{
		}

		public TcpPortParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get { return 9100; }
		}

		public override int MinValue
		{
			// The range starts at 1, so port 0 is outside it.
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
