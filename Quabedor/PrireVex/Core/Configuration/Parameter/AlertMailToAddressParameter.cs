namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Recipient address of the alert e-mails.
	/// </summary>
	public class AlertMailToAddressParameter : StringParameterBase
	{
		public AlertMailToAddressParameter() { }
		public AlertMailToAddressParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(AlertMailToAddressParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
