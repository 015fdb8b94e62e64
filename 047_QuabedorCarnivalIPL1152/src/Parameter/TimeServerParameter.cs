namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is a fully qualified name of a TimeServer. If the DNS
    /// server supports W2K TimeService CLDAP pings, the printer will
    /// ping this server for the current time. If this server does not
    /// do CLDAP Service Request (e.g. UNIX server, no name) then this entry is ignored.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class TimeServerParameter : StringBaseParameter
	{
		public TimeServerParameter(): base()
		{
		}

		public TimeServerParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// The trailing period marks a fully qualified name; keep it when changing this
				// default.
				return "time.nist.gov.";
			}
		}
	}
}
