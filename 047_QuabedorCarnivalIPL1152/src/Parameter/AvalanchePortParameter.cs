namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the port for Avalanche agent
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AvalanchePortParameter : IntegerBaseParameter
	{
		public AvalanchePortParameter(): base()
		{
		}

		public AvalanchePortParameter(int expression): base(expression)
		{
		}

		public AvalanchePortParameter(string expression): base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				// Must stay within 0 to 9999 set below, or the parameterless constructor cannot
				// use it.
				return 1777;
			}
		}
		
		public override int MinValue
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Caps ports at 9999, so valid TCP ports above that are rejected.
		/// </summary>
		public override int MaxValue
		{
			get
			{
				return 9999;
			}
		}
	}
}
