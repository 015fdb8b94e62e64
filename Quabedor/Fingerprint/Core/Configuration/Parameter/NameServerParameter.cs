namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// IPv4 name server of the printer (SETUP "NETWORK,NAMESERVER").
	/// </summary>
	public class NameServerParameter : StringParameterBase
	{
        public NameServerParameter()
            : base()
        {
        }

		public NameServerParameter(string expression)
            : base()
        {
            FromString(expression);
        }

		public override string DefaultValue
        {
            get 
            {
				return "0.0.0.0"; 
            }
        }
		
		public override string ValidateExp
        {
            get 
            {
                return @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"; 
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
		
        public static implicit operator string(NameServerParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
