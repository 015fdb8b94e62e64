using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial stop bits.
	/// </summary>
	public class StopbitsParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			Stopbits_One = 0,
			Stopbits_Two = 1,
		}

		private string[] _printerValues = new string[] { "1", "2" };
		private string[] _presentationValues = new string[] { "1", "2" };

		public StopbitsParameter() { }
		public StopbitsParameter(int expression) : base(expression) { }
		public StopbitsParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.Stopbits_One; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(StopbitsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
