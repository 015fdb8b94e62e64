// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontFriendlyNameParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
