using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: packets dropped on input, as reported by ifstat.
	/// </summary>
	public class DroppedOnInputParameter : StringBaseParameter
	{
		public DroppedOnInputParameter()
		{
		}
		public DroppedOnInputParameter(string expression) : base(expression)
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
		public static implicit operator string(DroppedOnInputParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
