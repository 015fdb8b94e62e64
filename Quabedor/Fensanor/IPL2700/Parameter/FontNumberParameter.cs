using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Number the font is stored under in the printer (font ID). Range 0..9999, default 100.
	/// </summary>
	public class FontNumberParameter : IntegerBaseParameter
	{
		public FontNumberParameter() { }
		public FontNumberParameter(int expression) : base(expression) { }
		public FontNumberParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 100; }
		}
		public override int MinValue
		{
			get { return 0; }
		}
		public override int MaxValue
		{
			get { return 9999; }
		}
		public static implicit operator string(FontNumberParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
