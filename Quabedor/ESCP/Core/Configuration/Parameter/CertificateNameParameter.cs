namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only certificate name. Any text is accepted.
	/// </summary>
	public class CertificateNameParameter : StringParameterBase
	{						
		public CertificateNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public CertificateNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(CertificateNameParameter parameter)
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
