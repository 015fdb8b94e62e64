/*
 * An enumerated parameter with two feed speeds. GetEnumType supplies the enum to
 * EnumeratedParameterBase, and GetPrinterValueArray supplies the printer strings in matching
 * order. The default is the first member, and the parameter is writable.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class TestfeedModeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			TestfeedMode_SLOW,
			TestfeedMode_FAST
		}

		/// <summary>
		/// "SLOW" at 0 pairs with TestfeedMode_SLOW and "FAST" at 1 with TestfeedMode_FAST.
		/// </summary>
		private string[] _printerValues =
			{
			"SLOW",
			"FAST"
			};

		public TestfeedModeParameter()
		{
		}

		public TestfeedModeParameter(int expression):base(expression)
		{
		}

		public TestfeedModeParameter(string expression):base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// 0 selects TestfeedMode_SLOW.
		/// </summary>
		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static implicit operator string (TestfeedModeParameter parameter)
		{
			return parameter.ToString();
		}
	} //TestfeedModeParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
