using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// How the print server gets its address (setvar "ip.protocol").
	/// </summary>
	public class IpSelectionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below. Static is 1: the LAN dialog
		/// enables the address fields and WriteParameters writes the fixed address for index 1.
		/// </summary>
		public enum enumedValueList
		{
			IpSelection_Dhcp = 0,
			IpSelection_Static = 1,
			IpSelection_Bootp = 2,
			IpSelection_All = 3,
		}

		private string[] _printerValues = new string[] { "dhcp", "permanent", "bootp", "all" };
		private string[] _presentationValues = new string[] { "DHCP", "Static", "BOOTP", "All" };

		public IpSelectionParameter() { }
		public IpSelectionParameter(int expression) : base(expression) { }
		public IpSelectionParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.IpSelection_Dhcp; }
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
