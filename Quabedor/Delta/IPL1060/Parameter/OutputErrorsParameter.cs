// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/OutputErrorsParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Network statistics: output errors, as reported by ifstat.
	/// </summary>
	public class OutputErrorsParameter : StringBaseParameter
	{
		public OutputErrorsParameter()
		{
		}
		public OutputErrorsParameter(string expression) : base(expression)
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
		public static implicit operator string(OutputErrorsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
