namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the port number for the TrapAddress.
    /// Please use the Value property, and  ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>

	public class TagPortBaseParameter : IntegerBaseParameter
	{
		public TagPortBaseParameter() : base()
		{
		}

		public TagPortBaseParameter(int expression) : base(expression)
		{
		}

		public TagPortBaseParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue 
		{
			get 
			{
				// 162 is the standard SNMP trap port. No range is set, so the base class limits
				// apply.
				return  162;
			}
		}
	}
}
