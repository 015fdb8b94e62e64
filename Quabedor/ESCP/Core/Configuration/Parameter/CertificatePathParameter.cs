namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected certificate path, limited to 96 characters with no newline. An empty path passes.
	/// </summary>
	public class CertificatePathParameter : StringParameterBase
	{						
        public CertificatePathParameter() : base()
        {}

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public CertificatePathParameter(string expression) : base(expression)
        {}

		public static implicit operator string(CertificatePathParameter parameter)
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
