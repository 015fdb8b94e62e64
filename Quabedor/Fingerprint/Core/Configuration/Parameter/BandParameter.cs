/*
 * Defines a writable enumerated band parameter with values 0 to 2 that defaults to 2, whose
 * printer text is empty and whose display text is NA.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class BandParameter : EnumeratedParameterBase
	{
		private string[] _printerValues = new string[] {"2.4GHz", "5GHz", ""};
		/// <summary>
		/// Replaces the generated display strings; for example FromString("NA") finds no printer
		/// match, then matches here case-sensitively and gives 2, while FromString("") matches the
		/// empty printer string directly.
		/// </summary>
		private string[] _presentationValues = new string[] {"2.4 GHz", "5 GHz", "NA"};

		public enum enumedValueList
		{
			Band_2_4GHz = 0,
			Band_5GHz,
            Band_NA
		}

		public BandParameter() : base()
		{}

		public BandParameter(int expression) : base(expression)
		{}

		public BandParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(BandParameter parameter)
		{
			return parameter.ToString();
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}

		public override int DefaultValue
		{
			get
			{
				return 2;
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
	}
}
