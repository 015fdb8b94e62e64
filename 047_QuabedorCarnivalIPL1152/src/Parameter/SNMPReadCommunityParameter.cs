namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This .parameter defines the community that has read-only access
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class SNMPReadCommunityParameter : StringBaseParameter
	{
		public SNMPReadCommunityParameter() : base()
		{
		}

		public SNMPReadCommunityParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// This default matches the common SNMP read community name.
				return "public";
			}
		}
	}
}
