using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
