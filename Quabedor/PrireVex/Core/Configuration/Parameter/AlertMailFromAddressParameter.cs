namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Sender address of the alert e-mails.
	/// </summary>
	public class AlertMailFromAddressParameter : StringParameterBase
	{
		public AlertMailFromAddressParameter() { }
		public AlertMailFromAddressParameter(string expression) { FromString(expression); }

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
			get { return false; }
		}

		public static implicit operator string(AlertMailFromAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
