namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Default gateway of the print server.
	/// </summary>
	public class DefaultRouterParameter : StringParameterBase
	{
		public DefaultRouterParameter() { }
		public DefaultRouterParameter(string expression) { FromString(expression); }

		public override string DefaultValue
		{
			get { return "0.0.0.0"; }
		}

		public override string ValidateExp
		{
			get { return @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(DefaultRouterParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
