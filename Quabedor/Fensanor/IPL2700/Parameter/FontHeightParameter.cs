using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Height of the font in dots. Range 1..999, default 24.
	/// </summary>
	public class FontHeightParameter : IntegerBaseParameter
	{
		public FontHeightParameter() { }
		public FontHeightParameter(int expression) : base(expression) { }
		public FontHeightParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 24; }
		}
		public override int MinValue
		{
			get { return 1; }
		}
		public override int MaxValue
		{
			get { return 999; }
		}
		public static implicit operator string(FontHeightParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
