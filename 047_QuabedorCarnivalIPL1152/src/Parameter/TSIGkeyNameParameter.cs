namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the KEY.NAME. This attribute is used when TSIGMode is
    /// set to TSIG. It is the name associated with a key. If both
    /// this attribute and the TSIGKey attribute are present, then
    /// TSIG will be used for Dynamic DNS update processing.
    /// Contact your DNS Administrator for further DNS details.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class TSIGkeyNameParameter : StringBaseParameter
	{
		public TSIGkeyNameParameter(): base()
		{
		}

		public TSIGkeyNameParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// An empty key name means TSIG has no key name, even when TSIGkeyParameter is set.
				return "";
			}
		}
	}
}
