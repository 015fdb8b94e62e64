namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only certificate name. Any text is accepted, and the expression passed to the
	/// constructor is ignored.
	/// </summary>
	public class CertificateNameParameter : StringParameterBase
	{						
		public CertificateNameParameter() : base()
		{}

		/// <summary>
		/// The expression is not stored; the value begins as the empty default.
		/// </summary>
		public CertificateNameParameter(string expression) : base()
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
