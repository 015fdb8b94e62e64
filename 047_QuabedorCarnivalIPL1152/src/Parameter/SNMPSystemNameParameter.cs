namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This .parameter corresponds to the SNMPv2-MIB::sysName MIB object
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class SNMPSystemNameParameter : StringBaseParameter
	{
		public SNMPSystemNameParameter() : base()
		{
		}

		public SNMPSystemNameParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Empty until read from the printer.
				return "";
			}
		}
	}
}
