namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// MAC address of the print server as the printer reports it; read-only.
	/// </summary>
	public class MacAddressHexParameter : StringParameterBase
	{
		public MacAddressHexParameter() { }
		public MacAddressHexParameter(string expression) { FromString(expression); }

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

		public static implicit operator string(MacAddressHexParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
