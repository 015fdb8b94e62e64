using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Name of the format on the printer.
	/// </summary>
	public class FormatNameParameter : StringBaseParameter
	{
		public FormatNameParameter()
		{
		}
		public FormatNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FormatNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
