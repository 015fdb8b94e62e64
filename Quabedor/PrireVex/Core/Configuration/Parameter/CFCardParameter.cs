using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether a CF card is installed: the UDC reply, "00" installed, "NA" not.
	/// </summary>
	public class CFCardParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			CFCard_Installed = 0,
			CFCard_NotInstalled = 1,
		}

		private string[] _printerValues = new string[] { "00", "NA" };
		private string[] _presentationValues = new string[] { "Installed", "Not installed" };

		public CFCardParameter() { }
		public CFCardParameter(int expression) : base(expression) { }
		public CFCardParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.CFCard_NotInstalled; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		public static implicit operator string(CFCardParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
