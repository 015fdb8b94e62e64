using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether the print server sends an authentication-failure trap.
	/// </summary>
	public class SnmpAutFailureTrapParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			SnmpAutFailureTrap_Disabled = 0,
			SnmpAutFailureTrap_Enabled = 1,
		}

		private string[] _printerValues = new string[] { "0", "1" };
		private string[] _presentationValues = new string[] { "Disabled", "Enabled" };

		public SnmpAutFailureTrapParameter() { }
		public SnmpAutFailureTrapParameter(int expression) : base(expression) { }
		public SnmpAutFailureTrapParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.SnmpAutFailureTrap_Disabled; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(SnmpAutFailureTrapParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
