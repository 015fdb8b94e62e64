namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the password which the administrator instructs the
    /// printer to set as password.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class ChangePasswordParameter : StringBaseParameter
	{
		public ChangePasswordParameter() : base()
		{
		}

		public ChangePasswordParameter(string expression) : base(expression)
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
		/// Marks the new password as protected so it is handled as a secret.
		/// </summary>
		public override bool Protected 
		{
			get{ return true;}
		}
	}
}
