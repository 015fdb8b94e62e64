/*
 * Low-power threshold held as a double limited to 0 to 16.8, with a default of 13.5 and text
 * printed with one decimal place.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class LowPowerParameter: DoubleParameterBase
	{
		public LowPowerParameter()
		{
			// Init runs after the base constructor, so Value stays 0 until SetDefault applies
			// 13.5.
			Init();
		}
		public LowPowerParameter(int expression): base(expression)
		{
			Init();
		}
		public LowPowerParameter(string expression): base(expression)
		{
			Init();
		}

		private void Init()
		{
			this.DefaultValue = 13.5;
			this.MinValue = 0;
			this.MaxValue = 16.8;
		}

		public static implicit operator string(LowPowerParameter parameter)
		{
			return parameter.ToString();
		}
		public override string ToString()
		{
			// Invariant one-decimal format: 13.5 gives "13.5" and 7 gives "7.0".
			return this.Value.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
		}
	}

}
