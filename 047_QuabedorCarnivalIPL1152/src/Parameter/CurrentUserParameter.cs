namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the name of the current user, NULL if not
    /// logged in.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class CurrentUserParameter : StringBaseParameter
	{
		public CurrentUserParameter() : base()
		{
		}

		public CurrentUserParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Placeholder user name used until a real value is read.
				return "user";
			}
		}
	}
}
