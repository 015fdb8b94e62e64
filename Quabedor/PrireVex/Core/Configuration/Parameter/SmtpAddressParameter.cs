namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Address of the SMTP server the alert e-mails go through.
	/// </summary>
	public class SmtpAddressParameter : StringParameterBase
	{
		public SmtpAddressParameter() { }
		public SmtpAddressParameter(string expression) { FromString(expression); }

		public override string DefaultValue
		{
			get { return "0.0.0.0"; }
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
			get { return false; }
		}

		public static implicit operator string(SmtpAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
