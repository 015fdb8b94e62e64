using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Whether the format still has to be written to a file before the download, as ImageToFileParameter.
	/// </summary>
	public class FormatToFileParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"true", "false"};

		public FormatToFileParameter()
		{
		}
		public FormatToFileParameter(int expression) : base(expression)
		{
		}
		public FormatToFileParameter(string expression) : base(expression)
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
		public static implicit operator FormatToFileParameter(enumedValueList enumValue)
		{
			return new FormatToFileParameter((int)enumValue);
		}
		public static implicit operator string(FormatToFileParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
