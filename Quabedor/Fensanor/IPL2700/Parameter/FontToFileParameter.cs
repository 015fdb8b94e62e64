using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Whether the font is converted to a file before the download, as ImageToFileParameter.
	/// </summary>
	public class FontToFileParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"true", "false"};

		public FontToFileParameter()
		{
		}
		public FontToFileParameter(int expression) : base(expression)
		{
		}
		public FontToFileParameter(string expression) : base(expression)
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
		public override int DefaultValue
		{
			get { return (int)enumedValueList.False; }
		}
		public enum enumedValueList
		{
			True = 0,
			False = 1,
		}
		public static implicit operator FontToFileParameter(enumedValueList enumValue)
		{
			return new FontToFileParameter((int)enumValue);
		}
		public static implicit operator string(FontToFileParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
