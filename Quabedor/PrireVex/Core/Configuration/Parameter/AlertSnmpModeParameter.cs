using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether an alert is sent as an SNMP trap: the web page field snmpModeN, 1 for on.
	/// </summary>
	public class AlertSnmpModeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			AlertSnmpMode_Off = 0,
			AlertSnmpMode_On = 1,
		}

		private string[] _printerValues = new string[] { "0", "1" };
		private string[] _presentationValues = new string[] { "Off", "On" };

		public AlertSnmpModeParameter() { }
		public AlertSnmpModeParameter(int expression) : base(expression) { }
		public AlertSnmpModeParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.AlertSnmpMode_Off; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(AlertSnmpModeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
