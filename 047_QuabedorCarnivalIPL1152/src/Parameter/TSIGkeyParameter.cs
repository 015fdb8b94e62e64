namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the SHARED secret key. This attribute is used when
    /// TSIGMode is set to TSIG. This is the shared secret key between
    /// the printer and the DNS server. If both this attribute and the
    /// TSIGKeyName attribute are present, then TSIG will be used for
    /// Dynamic DNS update processing.
    /// Contact your DNS Administrator for further DNS details.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class TSIGkeyParameter : StringBaseParameter
	{
		public TSIGkeyParameter(): base()
		{
		}

		public TSIGkeyParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Not marked Protected, so the shared key is treated like an ordinary string.
				return "";
			}
		}
	}
}
