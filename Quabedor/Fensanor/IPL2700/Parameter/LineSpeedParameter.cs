using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
