namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the address where events trap get sent to.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>

	public class TrapAddressBaseParameter : StringBaseParameter
	{
		public TrapAddressBaseParameter() : base()
		{
		}

		public TrapAddressBaseParameter(string ipAddress) : base(ipAddress)
		{
		}

		public static implicit operator string( TrapAddressBaseParameter Value )
		{
			return Value.ToString();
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
				return @"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b" ;
			}
		}
	}
}
