// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/CollisionsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
