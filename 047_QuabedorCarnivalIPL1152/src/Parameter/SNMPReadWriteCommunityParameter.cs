namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This .parameter defines the community that has read-write access
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class SNMPReadWriteCommunityParameter : StringBaseParameter
	{
		public SNMPReadWriteCommunityParameter() : base()
		{
		}

		public SNMPReadWriteCommunityParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// This default matches the common SNMP read-write community name.
				return "private";
			}
		}
	}
}
