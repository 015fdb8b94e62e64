namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is a human readable, easily identifiable description of the trap address.
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
	public class TagFriendlyNameBaseParameter : StringBaseParameter
	{
		public TagFriendlyNameBaseParameter() : base()
		{
		}

		public TagFriendlyNameBaseParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue 
		{
			get 
			{
				// Empty means the trap address has no friendly name.
				return  "";
			}
		}
	}
}
