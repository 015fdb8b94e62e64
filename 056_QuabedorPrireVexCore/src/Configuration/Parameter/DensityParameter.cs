namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Print density, 0 (lightest) to 15 (darkest) (D command).
	/// </summary>
	public class DensityParameter : IntegerParameterBase
	{
		public DensityParameter() { }
		public DensityParameter(int expression) : base(expression) { }
		public DensityParameter(string expression) : base(expression) { }

		public override int DefaultValue
		{
			get { return 10; }
		}

		public override int MinValue
		{
			get { return 0; }
		}

		public override int MaxValue
		{
			get { return 15; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(DensityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
