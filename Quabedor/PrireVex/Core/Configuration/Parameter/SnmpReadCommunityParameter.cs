namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// SNMP read community of the print server.
	/// </summary>
	public class SnmpReadCommunityParameter : StringParameterBase
	{
		public SnmpReadCommunityParameter() { }
		public SnmpReadCommunityParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(SnmpReadCommunityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
