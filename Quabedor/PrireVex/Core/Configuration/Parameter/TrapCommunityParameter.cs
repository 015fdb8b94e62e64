namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Community the SNMP traps carry.
	/// </summary>
	public class TrapCommunityParameter : StringParameterBase
	{
		public TrapCommunityParameter() { }
		public TrapCommunityParameter(string expression) { FromString(expression); }

		public override string DefaultValue
		{
			get { return "public"; }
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

		public static implicit operator string(TrapCommunityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
