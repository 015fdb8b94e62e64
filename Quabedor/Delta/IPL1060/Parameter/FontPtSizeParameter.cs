// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontPtSizeParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Point size of a scalable font. Range 4..250, default 12.
	/// </summary>
	public class FontPtSizeParameter : IntegerBaseParameter
	{
		public FontPtSizeParameter() { }
		public FontPtSizeParameter(int expression) : base(expression) { }
		public FontPtSizeParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 12; }
		}
		public override int MinValue
		{
			get { return 4; }
		}
		public override int MaxValue
		{
			get { return 250; }
		}
		public static implicit operator string(FontPtSizeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
