using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Friendly name of the font, as shown in the font list.
	/// </summary>
	public class FontFriendlyNameParameter : StringBaseParameter
	{
		public FontFriendlyNameParameter()
		{
		}
		public FontFriendlyNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get { return ""; }
		}
		public static implicit operator string(FontFriendlyNameParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
