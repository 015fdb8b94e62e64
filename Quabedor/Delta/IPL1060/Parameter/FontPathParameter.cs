// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontPathParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
