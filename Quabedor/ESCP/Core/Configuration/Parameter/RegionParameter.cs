using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Regulatory region. The printer words are uppercase, while the presentation names use mixed
	/// case for Canada and Japan. The setting is read-only.
	/// </summary>
	public class RegionParameter : EnumeratedParameterBase
	{
		public RegionParameter()
		{
		}

		public RegionParameter(int expression)
			: base(expression)
		{
		}

		public RegionParameter(string expression)
			: base(expression)
		{
		}

		protected override System.Type GetEnumType()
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

		/// <summary>
		/// Both lists follow the enum order, and entries are paired by index. The printer words
		/// must match exactly, including spaces and parentheses.
		/// </summary>
		string[] _printerValues = new string[] { "USA (FCC)", "CANADA (IC)", "EU (ETSI)", "JAPAN (MKK)" };
		string[] _presentationValues = new string[] { "USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)" };

		public enum enumedValueList
		{
			Region_USA_FCC = 0,
			Region_CANADA_IC = 1,
			Region_EU_ETSI = 2,
			Region_JAPAN_MKK = 3,
		}


		public override int DefaultValue
		{
			get { return (int)enumedValueList.Region_USA_FCC; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			// Shown only and not editable.
			get { return true; }
		}

		public static implicit operator string(RegionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
