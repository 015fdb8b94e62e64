/*
 * Offers thirty fixed sensitivity codes both as an enum and as the printer strings sent for them.
 * Conversions run between the parameter, the enum and strings.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class SensitivityParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// The codes are not evenly spaced, so no position can be worked out from a code. Each
		/// entry must stay at the same index as its Sensitivity_ enum member, and each list has
		/// thirty entries.
		/// </summary>
		private string[] _printerValues = {"120", "140", "160", "170", "180", "226", "236", "366", "369", "420", "440", "450", "460", "470", "480", "513", "523", "527", "533", "563", "565", "567", "623", "627", "633", "673", "677", "687", "720", "864"};

		public SensitivityParameter()
		{
		}

		public SensitivityParameter(int expression) : base(expression)
		{
		}

		public SensitivityParameter(string expression)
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
				// As an ordinal, 4 is Sensitivity_180, which pairs with "180" at index 4 of
				// _printerValues.
				return 4;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public static implicit operator SensitivityParameter(enumedValueList enumValue)
		{
			return new SensitivityParameter((int) enumValue);
		}

		/// <summary>
		/// Passes the name to the string constructor; how names are matched is left to the base
		/// class.
		/// </summary>
		public static implicit operator SensitivityParameter(string enumValueName)
		{
			return new SensitivityParameter(enumValueName);
		}

        public static implicit operator string(SensitivityParameter parameter)
		{
			return parameter.ToString();
		}

		public enum enumedValueList
			{
				Sensitivity_120,
				Sensitivity_140,
				Sensitivity_160,
				Sensitivity_170,
				Sensitivity_180,
				Sensitivity_226,
				Sensitivity_236,
				Sensitivity_366,
				Sensitivity_369,
				Sensitivity_420,
				Sensitivity_440,
				Sensitivity_450,
				Sensitivity_460,
				Sensitivity_470,
				Sensitivity_480,
				Sensitivity_513,
				Sensitivity_523,
				Sensitivity_527,
				Sensitivity_533,
				Sensitivity_563,
				Sensitivity_565,
				Sensitivity_567,
				Sensitivity_623,
				Sensitivity_627,
				Sensitivity_633,
				Sensitivity_673,
				Sensitivity_677,
				Sensitivity_687,
				Sensitivity_720,
				Sensitivity_864
			}
	}
}
