namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Label length in dots (Q command). The option set puts the printhead's default and maximum here.
	/// </summary>
	public class LengthParameter : IntegerParameterBase
	{
		private int defaultValue = 1200;
		private int minValue = 24;
		private int maxValue = 65535;

		public LengthParameter() { }
		public LengthParameter(int expression) : base(expression) { }
		public LengthParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return defaultValue; }
			set { defaultValue = value; }
		}

		public override int MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

		public override int MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(LengthParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
