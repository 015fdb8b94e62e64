using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// How the printer gets its IPv6 address; index 3 (MANUAL) uses the address set by hand, index 0 (AUTO) takes the name server set by hand.
	/// </summary>
	public class IPv6SelectionParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"AUTO", "AUTO+DHCP", "DHCP", "MANUAL"};
		private string[] _presentationValues = new string[] {"Auto", "Auto+DHCP", "DHCP", "Manual"};

		public IPv6SelectionParameter()
		{
		}
		public IPv6SelectionParameter(int expression) : base(expression)
		{
		}
		public IPv6SelectionParameter(string expression) : base(expression)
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
		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}
		public override int DefaultValue
		{
			get { return (int)enumedValueList.AUTO; }
		}
		public enum enumedValueList
		{
			AUTO = 0,
			AUTOPlusDHCP = 1,
			DHCP = 2,
			MANUAL = 3,
		}
		public static implicit operator IPv6SelectionParameter(enumedValueList enumValue)
		{
			return new IPv6SelectionParameter((int)enumValue);
		}
		public static implicit operator string(IPv6SelectionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
