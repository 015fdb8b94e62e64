namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Name of the SNMP trap entry.
	/// </summary>
	public class TrapNameParameter : StringParameterBase
	{
		public TrapNameParameter() { }
		public TrapNameParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(TrapNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
