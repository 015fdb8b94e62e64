using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: whether the counters are volatile, as reported by ifstat.
	/// </summary>
	public class VolatileStatisticsParameter : StringBaseParameter
	{
		public VolatileStatisticsParameter()
		{
		}
		public VolatileStatisticsParameter(string expression) : base(expression)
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
		public static implicit operator string(VolatileStatisticsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
