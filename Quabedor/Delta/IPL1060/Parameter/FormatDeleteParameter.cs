// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FormatDeleteParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Whether the format is to be deleted from the printer on the next write, as ImageDeleteParameter.
	/// </summary>
	public class FormatDeleteParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"True", "False"};

		public FormatDeleteParameter()
		{
		}
		public FormatDeleteParameter(int expression) : base(expression)
		{
		}
		public FormatDeleteParameter(string expression) : base(expression)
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
		public static implicit operator FormatDeleteParameter(enumedValueList enumValue)
		{
			return new FormatDeleteParameter((int)enumValue);
		}
		public static implicit operator string(FormatDeleteParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
