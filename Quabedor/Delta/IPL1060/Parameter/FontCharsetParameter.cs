// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontCharsetParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Character set code passed to the font converter (wCharset), as the add-font dialog chooses it.
	/// </summary>
	public class FontCharsetParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1", "2", "3"};
		private string[] _presentationValues = new string[] {"Full (224 charachter)", "Alphanumeric", "Numeric", "Printable (ASCII 32-126)"};

		public FontCharsetParameter()
		{
		}
		public FontCharsetParameter(int expression) : base(expression)
		{
		}
		public FontCharsetParameter(string expression) : base(expression)
		{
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
			get { return (int)enumedValueList.Charset_Full; }
		}
		public enum enumedValueList
		{
			Charset_Full = 0,
			Charset_Alphanumeric = 1,
			Charset_Numeric = 2,
			Charset_Printable = 3,
		}
		public static implicit operator FontCharsetParameter(enumedValueList enumValue)
		{
			return new FontCharsetParameter((int)enumValue);
		}
		public static implicit operator string(FontCharsetParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
