namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// One of the four SNMP trap addresses (TRAPADDR). IPv4 or IPv6, as the LAN dialog shows either; empty means no trap receiver.
	/// </summary>
	public class TrapAddressParameter : StringParameterBase
	{
        public TrapAddressParameter()
            : base()
        {
        }

		public TrapAddressParameter(string expression)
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
                return @"^([\d\.]*|[a-fA-F\d:/]*)$"; 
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
		
        public static implicit operator string(TrapAddressParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
