namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the ip address for Mail Server
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
	public class MailServerParameter : StringBaseParameter
	{
		public MailServerParameter() : base()
		{
		}

		public MailServerParameter(string ipAddress) : base(ipAddress)
		{
		}

		public static implicit operator string(MailServerParameter Value)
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
	}
}
