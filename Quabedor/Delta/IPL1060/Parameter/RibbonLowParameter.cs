/*
 * Maps the ribbon low setting onto seventeen printer strings, from "0" to "80" in steps of 5. A
 * matching enum lets callers pick a level by name.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class RibbonLowParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Each index here lines up with an enum ordinal; for example, RibbonLow_25 is ordinal 5
		/// and maps to "25". A new level has to be inserted at the same position in both lists.
		/// </summary>
		private string[] _printerValues = {"0", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80"};

		public RibbonLowParameter()
		{
		}

		public RibbonLowParameter(int expression) : base(expression)
		{
		}

		public RibbonLowParameter(string expression)
			: base(expression)
		{
		}

		protected override System.Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		public override int DefaultValue
		{
			get
			{
				// Ordinal 0, so the default is RibbonLow_0 with the printer value "0".
				return 0;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public static implicit operator RibbonLowParameter(enumedValueList enumValue)
		{
			return new RibbonLowParameter((int) enumValue);
		}

		public static implicit operator RibbonLowParameter(string enumValueName)
		{
			return new RibbonLowParameter(enumValueName);
		}

        public static implicit operator string(RibbonLowParameter parameter)
		{
			return parameter.ToString();
		}

		public enum enumedValueList
			{
				RibbonLow_0,
				RibbonLow_5,
				RibbonLow_10,
				RibbonLow_15,
				RibbonLow_20,
				RibbonLow_25,
				RibbonLow_30,
				RibbonLow_35,
				RibbonLow_40,
				RibbonLow_45,
				RibbonLow_50,
				RibbonLow_55,
				RibbonLow_60,
				RibbonLow_65,
				RibbonLow_70,
				RibbonLow_75,
				RibbonLow_80
			}
	}
}
