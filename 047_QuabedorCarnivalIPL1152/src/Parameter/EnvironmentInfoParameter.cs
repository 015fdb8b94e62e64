using System;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Environment Information mode parameter.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class EnvironmentInfoParameter : StringBaseParameter
	{
		/// <summary>
		/// Empty by default; the value is only ever set from a string.
		/// </summary>
		public EnvironmentInfoParameter(): base()
		{
		}

		public EnvironmentInfoParameter(string expression) : base(expression)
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
