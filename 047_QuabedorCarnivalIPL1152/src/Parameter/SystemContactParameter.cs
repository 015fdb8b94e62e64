namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Contact person of the printer. This information is
    /// provided by the customer during the site study or can be
    /// updated by the customer (typically on an ongoing basis).
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class SystemContactParameter : StringBaseParameter
	{
		public SystemContactParameter() : base()
		{
		}

		public SystemContactParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Free text with no format check; empty until the customer sets it.
				return "";
			}
		}
	}
}
