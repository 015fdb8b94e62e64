using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: input packets, as reported by ifstat.
	/// </summary>
	public class InputPacketsParameter : StringBaseParameter
	{
		public InputPacketsParameter()
		{
		}
		public InputPacketsParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public override bool ReadOnly
		{
			get { return true; }
		}
		public static implicit operator string(InputPacketsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
