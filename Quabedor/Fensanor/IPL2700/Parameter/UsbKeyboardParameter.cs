using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Layout of a USB keyboard attached to the printer.
	/// </summary>
	public class UsbKeyboardParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"US", "SWEDISH", "FRENCH", "GERMAN"};
		private string[] _presentationValues = new string[] {"US", "Swedish", "French", "German"};

		public UsbKeyboardParameter()
		{
		}
		public UsbKeyboardParameter(int expression) : base(expression)
		{
		}
		public UsbKeyboardParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.US; }
		}
		public enum enumedValueList
		{
			US = 0,
			SWEDISH = 1,
			FRENCH = 2,
			GERMAN = 3,
		}
		public static implicit operator UsbKeyboardParameter(enumedValueList enumValue)
		{
			return new UsbKeyboardParameter((int)enumValue);
		}
		public static implicit operator string(UsbKeyboardParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
