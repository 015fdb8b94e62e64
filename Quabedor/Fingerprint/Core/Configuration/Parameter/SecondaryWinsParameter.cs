namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Second WINS server address (WINS_ADDR2). The printer may report it empty, so empty is accepted.
	/// </summary>
	public class SecondaryWinsParameter : StringParameterBase
	{
        public SecondaryWinsParameter()
            : base()
        {
        }

		public SecondaryWinsParameter(string expression)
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
		
        public static implicit operator string(SecondaryWinsParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
