using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Media type written with the Q command: continuous (gap 000), gap labels, or black mark (Printer.WriteParameters).
	/// </summary>
	public class MediaTypeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			MediaType_Continuous = 0,
			MediaType_Gap = 1,
			MediaType_BlackMark = 2,
		}

		private string[] _printerValues = new string[] { "0", "1", "2" };
		private string[] _presentationValues = new string[] { "Continuous", "Gap", "Black mark" };

		public MediaTypeParameter() { }
		public MediaTypeParameter(int expression) : base(expression) { }
		public MediaTypeParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.MediaType_Gap; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(MediaTypeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
