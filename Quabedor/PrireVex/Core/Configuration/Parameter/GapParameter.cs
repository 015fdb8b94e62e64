namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Gap between labels as the Q command carries it: dots, with a "B" prefix for a black mark (for example "024" or "B024").
	/// </summary>
	public class GapParameter : StringParameterBase
	{
		public GapParameter() { }
		public GapParameter(string expression) { FromString(expression); }

		public override string DefaultValue
		{
			get { return "024"; }
		}

		public override string ValidateExp
		{
			get { return @"^B?\d+$"; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(GapParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
