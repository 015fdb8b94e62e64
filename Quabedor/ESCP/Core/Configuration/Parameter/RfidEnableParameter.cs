using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Maps the RFID on/off setting to the printer words "OFF" and "ON". The printer word list is
	/// kept in the same order as enumedValueList, so entry 0 pairs with RfidActivate_OFF and entry
	/// 1 with RfidActivate_ON.
	/// </summary>
	public class RfidEnableParameter : EnumeratedParameterBase
	{
		public RfidEnableParameter()
		{
		}

		public RfidEnableParameter(int expression)
			: base(expression)
		{
		}

		public RfidEnableParameter(string expression)
			: base(expression)
		{
		}

		protected override System.Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// The order must follow the enum values. Swapping the two entries would reverse on and
		/// off.
		/// </summary>
		private string[] _printerValues = new string[] { "OFF", "ON" };

		public enum enumedValueList
		{
			RfidActivate_OFF = 0,
			RfidActivate_ON = 1,
		}

		public override int DefaultValue
		{
			get { return (int)enumedValueList.RfidActivate_OFF; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Convenience feature to avoid need to modify other pieces of code that call this function.
		/// </summary>
		/// <remarks>The Firmware may respond with ENABLE or DISABLE, but these only have meaning the
		/// Settings documenation.  For this reason, we convert the fields to match our enum.</remarks>
		public override void FromString(string printerValue)
		{
			// Firmware replies of "ENABLE" and "DISABLE" are rewritten to "ON" and "OFF" before
			// parsing, because only "ON" and "OFF" are in the printer word list. Any other reply,
			// such as "ON", passes through unchanged. The comparison is case-sensitive.
			if (printerValue.Equals("ENABLE"))
			{
				printerValue = "ON";
			}
			else if (printerValue.Equals("DISABLE"))
			{
				printerValue = "OFF";
			}

			base.FromString(printerValue);
		}

		public static implicit operator string(RfidEnableParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
