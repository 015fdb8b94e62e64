namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the DNS Zone specifier. The zone specifier for the
    /// update. It is typically the printer's domain name. If none
    /// is provided, the DNS server can try to figure out the appropriate zone,
    /// based on the standard authority fields in a SOA record.
    /// (Contact your DNS Administrator).
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class ZoneParameter : StringBaseParameter
	{
		public ZoneParameter(): base()
		{
		}

		public ZoneParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Empty means no zone is sent, and the DNS server works out the zone itself.
				return "";
			}
		}
	}
}
