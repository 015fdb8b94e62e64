using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Name of the font file.
	/// </summary>
	public class FontNameParameter : StringBaseParameter
	{
		public FontNameParameter()
		{
		}
		public FontNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FontNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
