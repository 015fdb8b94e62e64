namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Meminfo mode parameter.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class MemInfoParameter : StringBaseParameter
	{
		/// <summary>
		/// Empty by default; the value is only ever set from a string.
		/// </summary>
		public MemInfoParameter(): base()
		{
		}

		public MemInfoParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}
	}
}
