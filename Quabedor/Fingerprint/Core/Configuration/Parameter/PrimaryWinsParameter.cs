namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// First WINS server address (WINS_ADDR1). The printer may report it empty, so empty is accepted.
	/// </summary>
	public class PrimaryWinsParameter : StringParameterBase
	{
        public PrimaryWinsParameter()
            : base()
        {
        }

		public PrimaryWinsParameter(string expression)
            : base()
        {
            FromString(expression);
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
                return @"^((?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?))?$"; 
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
                return false; 
            }
        }
		
        public static implicit operator string(PrimaryWinsParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
