using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: output packets, as reported by ifstat.
	/// </summary>
	public class OutputPacketsParameter : StringBaseParameter
	{
		public OutputPacketsParameter()
		{
		}
		public OutputPacketsParameter(string expression) : base(expression)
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
		public static implicit operator string(OutputPacketsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
