using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Local path of the format file.
	/// </summary>
	public class FormatPathParameter : StringBaseParameter
	{
		public FormatPathParameter()
		{
		}
		public FormatPathParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FormatPathParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
