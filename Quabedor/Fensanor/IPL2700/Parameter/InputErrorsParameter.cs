using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Network statistics: input errors, as reported by ifstat.
	/// </summary>
	public class InputErrorsParameter : StringBaseParameter
	{
		public InputErrorsParameter()
		{
		}
		public InputErrorsParameter(string expression) : base(expression)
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
		public static implicit operator string(InputErrorsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
