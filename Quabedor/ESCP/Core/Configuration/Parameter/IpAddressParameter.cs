namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// IPv4 address of the printer (SETUP "NETWORK,IP ADDRESS"). Written only when IP selection is manual.
	/// </summary>
	public class IpAddressParameter : StringParameterBase
	{
        public IpAddressParameter()
            : base()
        {
        }

		public IpAddressParameter(string expression)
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
		
        public static implicit operator string(IpAddressParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
