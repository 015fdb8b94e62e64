namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the physical Location of the printer on the network
    /// (suggested: 3rd floor, room 32, rack 2). This information is
    /// provided by the customer during the site study or can be
    /// updated by the customer (typically on an ongoing basis).
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class SystemLocationParameter : StringBaseParameter
	{
		public SystemLocationParameter() : base()
		{
		}

		public SystemLocationParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Free text with no format check, for example a floor and room; empty until set.
				return "";
			}
		}
	}
}
