// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/InputPacketsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
