// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontDeleteParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Whether the font is to be deleted from the printer on the next write, as ImageDeleteParameter.
	/// </summary>
	public class FontDeleteParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"True", "False"};

		public FontDeleteParameter()
		{
		}
		public FontDeleteParameter(int expression) : base(expression)
		{
		}
		public FontDeleteParameter(string expression) : base(expression)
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
		public static implicit operator FontDeleteParameter(enumedValueList enumValue)
		{
			return new FontDeleteParameter((int)enumValue);
		}
		public static implicit operator string(FontDeleteParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
