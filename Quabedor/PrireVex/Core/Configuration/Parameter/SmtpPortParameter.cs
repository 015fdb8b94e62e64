namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// TCP port of the SMTP server.
	/// </summary>
	public class SmtpPortParameter : IntegerParameterBase
	{
		public SmtpPortParameter() { }
		public SmtpPortParameter(int expression) : base(expression) { }
		public SmtpPortParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 25; }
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

		public static implicit operator string(SmtpPortParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
