/*
 * Chooses between a FAST and a SLOW test feed, keeping the enum and the printer strings in the
 * same order. The default is ordinal 0, which is FAST.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class TestFeedModeParameter : EnumeratedBaseParameter
	{
		private string[] _printerValues = {"FAST", "SLOW"};

		public TestFeedModeParameter()
		{
		}

		public TestFeedModeParameter(int expression) : base(expression)
		{
		}

		public TestFeedModeParameter(string expression)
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
				return 0;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// A SLOW value becomes ordinal 1 and is stored through the int constructor.
		/// </summary>
		public static implicit operator TestFeedModeParameter(enumedValueList enumValue)
		{
			return new TestFeedModeParameter((int) enumValue);
		}

		public static implicit operator TestFeedModeParameter(string enumValueName)
		{
			return new TestFeedModeParameter(enumValueName);
		}

		/// <summary>
		/// Converts back through ToString, which throws if the parameter reference is null.
		/// </summary>
		public static implicit operator string(TestFeedModeParameter parameter)
		{
			return parameter.ToString();
		}

		public enum enumedValueList
			{
				FAST,
				SLOW
			}
	}
}
