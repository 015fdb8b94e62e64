using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Character set code passed to the font converter (wCharset).
	/// </summary>
	public class FontCharsetParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1", "2"};
		private string[] _presentationValues = new string[] {"Unicode", "Latin1", "ASCII"};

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
			get { return (int)enumedValueList.Charset_Unicode; }
		}
		public enum enumedValueList
		{
			Charset_Unicode = 0,
			Charset_Latin1 = 1,
			Charset_Ascii = 2,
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
