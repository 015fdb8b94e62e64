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
        /// The expression is ignored; the value begins empty because the empty default matches the
        /// pattern.
        /// </summary>
        public CertificatePathParameter(string expression) : base()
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
