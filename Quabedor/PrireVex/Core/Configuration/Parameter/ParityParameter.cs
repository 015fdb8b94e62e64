using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial parity as the Y command and the UQ report write it.
	/// </summary>
	public class ParityParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			Parity_None = 0,
			Parity_Even = 1,
			Parity_Odd = 2,
		}

		private string[] _printerValues = new string[] { "N", "E", "O" };
		private string[] _presentationValues = new string[] { "None", "Even", "Odd" };

		public ParityParameter() { }
		public ParityParameter(int expression) : base(expression) { }
		public ParityParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.Parity_None; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(ParityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
