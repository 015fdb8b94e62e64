using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Size option code passed to the font converter (wSizeOpt): 1 by point size, 2 by height and width in dots.
	/// </summary>
	public class FontSizeOptParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"1", "2"};
		private string[] _presentationValues = new string[] {"Point Size", "Dots"};

		public FontSizeOptParameter()
		{
		}
		public FontSizeOptParameter(int expression) : base(expression)
		{
		}
		public FontSizeOptParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.FontSize_PointSize; }
		}
		public enum enumedValueList
		{
			FontSize_PointSize = 0,
			FontSize_Dots = 1,
		}
		public static implicit operator FontSizeOptParameter(enumedValueList enumValue)
		{
			return new FontSizeOptParameter((int)enumValue);
		}
		public static implicit operator string(FontSizeOptParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
