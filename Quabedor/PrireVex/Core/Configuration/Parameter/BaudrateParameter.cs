using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial baud rate. The printer writes the first two digits of the rate (Y96,N,8,1; "Serial port: 96,N,8,1"); the presentation values are the rates.
	/// </summary>
	public class BaudrateParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			Baudrate_B1200 = 0,
			Baudrate_B2400 = 1,
			Baudrate_B4800 = 2,
			Baudrate_B9600 = 3,
			Baudrate_B19200 = 4,
			Baudrate_B38400 = 5,
			Baudrate_B57600 = 6,
			Baudrate_B115200 = 7,
		}

		private string[] _printerValues = new string[] { "12", "24", "48", "96", "19", "38", "57", "11" };
		private string[] _presentationValues = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

		public BaudrateParameter() { }
		public BaudrateParameter(int expression) : base(expression) { }
		public BaudrateParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.Baudrate_B9600; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(BaudrateParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
