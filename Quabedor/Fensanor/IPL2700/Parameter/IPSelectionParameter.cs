using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// How the printer gets its IP address; index 1 (MANUAL) uses the addresses set by hand.
	/// </summary>
	public class IPSelectionParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"DHCP", "MANUAL", "BOOTP", "DHCP+BOOTP"};
		private string[] _presentationValues = new string[] {"DHCP", "MANUAL", "BOOTP", "DHCP+BOOTP"};

		public IPSelectionParameter()
		{
		}
		public IPSelectionParameter(int expression) : base(expression)
		{
		}
		public IPSelectionParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.IPSelection_DHCP; }
		}
		public enum enumedValueList
		{
			IPSelection_DHCP = 0,
			IPSelection_MANUAL = 1,
			IPSelection_BOOTP = 2,
			IPSelection_DHCPBOOTP = 3,
		}
		public static implicit operator IPSelectionParameter(enumedValueList enumValue)
		{
			return new IPSelectionParameter((int)enumValue);
		}
		public static implicit operator string(IPSelectionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
