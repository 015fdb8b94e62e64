using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial data bits.
	/// </summary>
	public class DatabitsParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			Databits_Seven = 0,
			Databits_Eight = 1,
		}

		private string[] _printerValues = new string[] { "7", "8" };
		private string[] _presentationValues = new string[] { "7", "8" };

		public DatabitsParameter() { }
		public DatabitsParameter(int expression) : base(expression) { }
		public DatabitsParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.Databits_Eight; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(DatabitsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
