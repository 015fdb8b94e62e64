namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the agent ip address for Avalanche agent.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AvalancheAgentAddressParameter : StringBaseParameter
	{
		public AvalancheAgentAddressParameter() : base()
		{
		}

		public AvalancheAgentAddressParameter(string ipAddress) : base(ipAddress)
		{
		}

		/// <summary>
		/// Lets this parameter be used where a string is expected. It throws NullReferenceException
		/// if the parameter is null.
		/// </summary>
		public static implicit operator string(AvalancheAgentAddressParameter Value)
		{
			return Value.ToString();
		}

		public override string DefaultValue
		{
			get
			{
				// The address format is not checked because ValidateExp is not overridden.
				return "0.0.0.0";
			}
		}
	}
}
