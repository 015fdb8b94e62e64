namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Time of the last successful exchange with the printer, set by the program; read-only.
	/// </summary>
	public class LastTcomTimeParameter : StringParameterBase
	{
		public LastTcomTimeParameter() { }
		public LastTcomTimeParameter(string expression) { FromString(expression); }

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
			get { return true; }
		}

		public static implicit operator string(LastTcomTimeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
