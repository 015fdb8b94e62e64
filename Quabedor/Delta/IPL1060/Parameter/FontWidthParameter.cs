// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontWidthParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Width of the font in dots. Range 1..999, default 16.
	/// </summary>
	public class FontWidthParameter : IntegerBaseParameter
	{
		public FontWidthParameter() { }
		public FontWidthParameter(int expression) : base(expression) { }
		public FontWidthParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 16; }
		}
		public override int MinValue
		{
			get { return 1; }
		}
		public override int MaxValue
		{
			get { return 999; }
		}
		public static implicit operator string(FontWidthParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
