namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Password for Avalanche agent
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AvalanchePasswordParameter : StringBaseParameter
	{
		public AvalanchePasswordParameter() : base()
		{
		}

		public AvalanchePasswordParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Marks the value as protected so it is handled as a secret.
		/// </summary>
		public override bool Protected 
		{
			get{ return true;}
		}
	}
}
