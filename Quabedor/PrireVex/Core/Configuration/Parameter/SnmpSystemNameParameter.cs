namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// SNMP system name of the print server.
	/// </summary>
	public class SnmpSystemNameParameter : StringParameterBase
	{
		public SnmpSystemNameParameter() { }
		public SnmpSystemNameParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(SnmpSystemNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
