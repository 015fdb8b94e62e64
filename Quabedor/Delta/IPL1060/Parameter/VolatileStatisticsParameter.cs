// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/VolatileStatisticsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
