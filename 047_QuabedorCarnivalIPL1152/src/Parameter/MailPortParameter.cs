namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the port for the Mail Server
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class MailPortParameter : IntegerBaseParameter
	{
		/// <summary>
		/// Calls the base parameterless constructor implicitly, so the default 25 is applied.
		/// </summary>
		public MailPortParameter()
		{
		}

		public MailPortParameter(int expression): base(expression)
		{
		}

		public MailPortParameter(string expression): base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 25;
			}
		}
		
		public override int MinValue
		{
			get
			{
				return 0;
			}
		}

		public override int MaxValue
		{
			get
			{
				// Ports above 9999 are rejected.
				return 9999;
			}
		}
	}
}
