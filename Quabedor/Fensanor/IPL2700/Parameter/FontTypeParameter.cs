using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Font type code: 0 bitmap (printer type 200), 1 scalable (printer types 301 and 400).
	/// </summary>
	public class FontTypeParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1"};
		private string[] _presentationValues = new string[] {"Bitmap", "Scalable"};

		public FontTypeParameter()
		{
		}
		public FontTypeParameter(int expression) : base(expression)
		{
		}
		public FontTypeParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.FontType_Bitmap; }
		}
		public enum enumedValueList
		{
			FontType_Bitmap = 0,
			FontType_Scalable = 1,
		}
		public static implicit operator FontTypeParameter(enumedValueList enumValue)
		{
			return new FontTypeParameter((int)enumValue);
		}
		public static implicit operator string(FontTypeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
