namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Subject line of the alert e-mails.
	/// </summary>
	public class SmtpSubjectParameter : StringParameterBase
	{
		public SmtpSubjectParameter() { }
		public SmtpSubjectParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(SmtpSubjectParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
