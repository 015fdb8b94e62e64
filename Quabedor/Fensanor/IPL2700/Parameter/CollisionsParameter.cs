using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: collisions, as reported by ifstat.
	/// </summary>
	public class CollisionsParameter : StringBaseParameter
	{
		public CollisionsParameter()
		{
		}
		public CollisionsParameter(string expression) : base(expression)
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
		public static implicit operator string(CollisionsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
