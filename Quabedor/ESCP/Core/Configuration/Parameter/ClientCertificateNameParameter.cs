namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only client certificate name with no pattern, so any string is valid.
	/// </summary>
	public class ClientCertificateNameParameter : StringParameterBase
	{						
		public ClientCertificateNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ClientCertificateNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(ClientCertificateNameParameter parameter)
		{
			return parameter.ToString();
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
				// No limit on client name
				return "";
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return true;
			}
		} 				
	}
}
