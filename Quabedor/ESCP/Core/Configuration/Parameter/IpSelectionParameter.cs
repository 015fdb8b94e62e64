using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// IP address assignment method. The printer sends the digits "0" to "3", and the user sees the
	/// matching names at the same position in the list.
	/// </summary>
	public class IpSelectionParameter : EnumeratedParameterBase
	{
		public IpSelectionParameter() : base()
		{
		}

		public IpSelectionParameter(int expression)
			: base(expression)
		{
		}

		public IpSelectionParameter(string expression)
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

		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}

		/// <summary>
		/// Each printer digit pairs with the presentation name at the same index, for example "3"
		/// with "DHCP+BOOTP". Both lists follow the enum order.
		/// </summary>
		string[] _printerValues = new string[] { "0", "1", "2", "3" };
		string[] _presentationValues = new string[] { "MANUAL", "DHCP", "BOOTP", "DHCP+BOOTP" };
		public enum enumedValueList
		{
			IpSelection_MANUAL = 0,
			IpSelection_DHCP = 1,
			IpSelection_BOOTP = 2,
			IpSelection_DHCPAndBOOTP = 3,
		}

		public override int DefaultValue
		{
			// By default both DHCP and BOOTP are used.
			get { return (int)enumedValueList.IpSelection_DHCPAndBOOTP; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(IpSelectionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
