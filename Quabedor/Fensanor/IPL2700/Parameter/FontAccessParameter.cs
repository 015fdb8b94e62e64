using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Font access code passed to the font converter (wFontAccess).
	/// </summary>
	public class FontAccessParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1"};
		private string[] _presentationValues = new string[] {"Read Only", "Read Write"};

		public FontAccessParameter()
		{
		}
		public FontAccessParameter(int expression) : base(expression)
		{
		}
		public FontAccessParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.FontAccess_ReadOnly; }
		}
		public enum enumedValueList
		{
			FontAccess_ReadOnly = 0,
			FontAccess_ReadWrite = 1,
		}
		public static implicit operator FontAccessParameter(enumedValueList enumValue)
		{
			return new FontAccessParameter((int)enumValue);
		}
		public static implicit operator string(FontAccessParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
