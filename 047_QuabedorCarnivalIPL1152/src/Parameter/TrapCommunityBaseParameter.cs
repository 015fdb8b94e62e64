namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the community name  to be included in the event message
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
	public class TrapCommunityBaseParameter : StringBaseParameter
	{
		public TrapCommunityBaseParameter() : base()
		{
		}

		public TrapCommunityBaseParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue 
		{
			get 
			{
				// Matches the community name used in TrapCommunityParameter's initial values.
				return  "public";
			}
		}
	}
}
