namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Remote host IPv4 address reported by the printer. It is marked read-only and defaults to
	/// 0.0.0.0.
	/// </summary>
	public class RemoteHostAddressParameter : StringParameterBase
	{
        public RemoteHostAddressParameter()
            : base()
        {
        }

		public RemoteHostAddressParameter(string expression)
            : base(expression)
        {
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
                return @"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b"; 
            }
        }

        public override bool Protected
        {
            get
            {
                return false; 
            }
        }

        /// <summary>
        /// Read-only because the address comes from the printer.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return true; 
            }
        }
		
        public static implicit operator string(RemoteHostAddressParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
