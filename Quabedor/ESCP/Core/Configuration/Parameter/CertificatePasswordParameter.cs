namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected certificate password. It accepts from 0 to 96 characters of any kind except
	/// newline.
	/// </summary>
	public class CertificatePasswordParameter : StringParameterBase
	{						
		public CertificatePasswordParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public CertificatePasswordParameter(string expression) : base(expression)
		{}

		public static implicit operator string(CertificatePasswordParameter properties)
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
