// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ServerPACValidationParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Server PAC validation switch, OFF or ON. Empty printer text reads as OFF.
	/// </summary>
	public class ServerPACValidationParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public ServerPACValidationParameter()
		{
		}
		public ServerPACValidationParameter(int expression) : base(expression)
		{
		}
		public ServerPACValidationParameter(string expression) : base(expression)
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
		public static implicit operator ServerPACValidationParameter(enumedValueList enumValue)
		{
			return new ServerPACValidationParameter((int)enumValue);
		}
		public static implicit operator string(ServerPACValidationParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
