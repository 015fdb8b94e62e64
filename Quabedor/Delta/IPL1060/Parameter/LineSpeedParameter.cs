// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LineSpeedParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Network statistics: line speed, as reported by ifstat.
	/// </summary>
	public class LineSpeedParameter : StringBaseParameter
	{
		public LineSpeedParameter()
		{
		}
		public LineSpeedParameter(string expression) : base(expression)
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
		public static implicit operator string(LineSpeedParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
