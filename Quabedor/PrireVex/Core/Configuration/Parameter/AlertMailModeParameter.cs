using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether an alert is sent by e-mail: the web page field mailModeN, 1 for on.
	/// </summary>
	public class AlertMailModeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			AlertMailMode_Off = 0,
			AlertMailMode_On = 1,
		}

		private string[] _printerValues = new string[] { "0", "1" };
		private string[] _presentationValues = new string[] { "Off", "On" };

		public AlertMailModeParameter() { }
		public AlertMailModeParameter(int expression) : base(expression) { }
		public AlertMailModeParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.AlertMailMode_Off; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(AlertMailModeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
