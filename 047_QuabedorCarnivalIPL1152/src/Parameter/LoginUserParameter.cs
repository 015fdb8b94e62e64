namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the name of the current user requesting user
    /// identity.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class LoginUserParameter : StringBaseParameter
	{
		public LoginUserParameter() : base()
		{
		}

		public LoginUserParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// The default login user name.
				return "admin";
			}
		}
	}
}
