// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontNameParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
