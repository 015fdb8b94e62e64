namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// The administrator password the web pages of the printer ask for. It is kept on the PC only and never read from the printer.
	/// </summary>
	public class AdminPasswordParameter : StringParameterBase
	{
		public AdminPasswordParameter() { }
		public AdminPasswordParameter(string expression) { FromString(expression); }

		/// <summary>
		/// The printer's factory password, the one the code sends where it logs in without asking
		/// (FileTransfer.TransferFiles before any login, FirmwareInstaller's Ethernet upgrade while
		/// this value is unchanged: "admin", "pass").
		/// </summary>
		public override string DefaultValue
		{
			get { return "pass"; }
		}

		public override string ValidateExp
		{
			get { return ""; }
		}

		public override bool Protected
		{
			get { return true; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(AdminPasswordParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
