namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected client certificate password, from 0 to 96 characters with no newline. An empty
	/// string passes.
	/// </summary>
	public class ClientCertificatePasswordParameter : StringParameterBase
	{						
		public ClientCertificatePasswordParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ClientCertificatePasswordParameter(string expression) : base(expression)
		{}

		public static implicit operator string(ClientCertificatePasswordParameter properties)
		{
			return properties.ToString();
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}

		public override string ValidateExp
		{
			get
			{
				return @"^.{0,96}$";
			}
		}

		public override bool Protected
		{
			get
			{
				return true;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		} 				
	}
}
