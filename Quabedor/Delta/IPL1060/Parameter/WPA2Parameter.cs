// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/WPA2Parameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// WPA2 switch, OFF or ON. Empty printer text reads as OFF.
	/// </summary>
	public class WPA2Parameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public WPA2Parameter()
		{
		}
		public WPA2Parameter(int expression) : base(expression)
		{
		}
		public WPA2Parameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public override void FromString(string printerValue)
		{
			if (printerValue.Length == 0)
				base.FromString("OFF");
			else
				base.FromString(printerValue);
		}
		public override int DefaultValue
		{
			get { return (int)enumedValueList.OFF; }
		}
		public enum enumedValueList
		{
			OFF = 0,
			ON = 1,
		}
		public static implicit operator WPA2Parameter(enumedValueList enumValue)
		{
			return new WPA2Parameter((int)enumValue);
		}
		public static implicit operator string(WPA2Parameter parameter)
		{
			return parameter.ToString();
		}
	}
}
