namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the User for Avalanche agent
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AvalancheUserParameter : StringBaseParameter
	{
		public AvalancheUserParameter() : base()
		{
		}

		public AvalancheUserParameter(string expression)  : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// An empty string means no user is set.
				return "";
			}
		}
	}
}
