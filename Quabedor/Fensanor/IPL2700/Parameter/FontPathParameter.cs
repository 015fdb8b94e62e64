using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Local path of the font file to download.
	/// </summary>
	public class FontPathParameter : StringBaseParameter
	{
		public FontPathParameter()
		{
		}
		public FontPathParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FontPathParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
