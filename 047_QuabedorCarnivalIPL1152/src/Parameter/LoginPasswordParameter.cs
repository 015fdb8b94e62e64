namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the password which the user wants to match the password
    /// configured on the printer.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class LoginPasswordParameter : StringBaseParameter
	{
		public LoginPasswordParameter() : base()
		{
		}

		public LoginPasswordParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "pass";
			}
		}

		/// <summary>
		/// Marks the login password as protected so it is handled as a secret.
		/// </summary>
		public override bool Protected 
		{
			get{ return true;}
		}
	}
}
