namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Kernel Log mode parameter.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class KernelLogParameter : StringBaseParameter
	{
		/// <summary>
		/// Empty by default; the value is only ever set from a string.
		/// </summary>
		public KernelLogParameter(): base()
		{
		}

		public KernelLogParameter(string expression) : base(expression)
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
