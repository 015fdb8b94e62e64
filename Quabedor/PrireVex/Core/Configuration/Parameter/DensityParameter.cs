using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Print density, 0 (lightest) to 15 (darkest) (D command). The media dialog shows it in a
	/// drop-down list, which takes its items from an enumerated parameter's values.
	/// </summary>
	public class DensityParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			Density_0, Density_1, Density_2, Density_3, Density_4, Density_5, Density_6, Density_7,
			Density_8, Density_9, Density_10, Density_11, Density_12, Density_13, Density_14, Density_15
		}

		private string[] _printerValues = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };

		public DensityParameter() { }
		public DensityParameter(int expression) : base(expression) { }
		public DensityParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get { return 10; }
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
