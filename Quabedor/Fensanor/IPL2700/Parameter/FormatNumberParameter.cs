using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Number the format is stored under in the printer. Range 0..9999, default 1.
	/// </summary>
	public class FormatNumberParameter : IntegerBaseParameter
	{
		public FormatNumberParameter() { }
		public FormatNumberParameter(int expression) : base(expression) { }
		public FormatNumberParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 1; }
		}
		public override int MinValue
		{
			get { return 0; }
		}
		public override int MaxValue
		{
			get { return 9999; }
		}
		public static implicit operator string(FormatNumberParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
