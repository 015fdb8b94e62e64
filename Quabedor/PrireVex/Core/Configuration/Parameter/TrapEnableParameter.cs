using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether SNMP traps are sent.
	/// </summary>
	public class TrapEnableParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			TrapEnable_Disabled = 0,
			TrapEnable_Enabled = 1,
		}

		private string[] _printerValues = new string[] { "0", "1" };
		private string[] _presentationValues = new string[] { "Disabled", "Enabled" };

		public TrapEnableParameter() { }
		public TrapEnableParameter(int expression) : base(expression) { }
		public TrapEnableParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.TrapEnable_Disabled; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(TrapEnableParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
