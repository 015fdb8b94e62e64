using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial handshake between host and printer.
	/// </summary>
	public class HostHandshakeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The enum values are also indexes into the two arrays below.
		/// </summary>
		public enum enumedValueList
		{
			HostHandshake_None = 0,
			HostHandshake_RtsCts = 1,
		}

		private string[] _printerValues = new string[] { "0", "1" };
		private string[] _presentationValues = new string[] { "None", "RTS/CTS" };

		public HostHandshakeParameter() { }
		public HostHandshakeParameter(int expression) : base(expression) { }
		public HostHandshakeParameter(string expression) : base(expression) { }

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
			get { return (int)enumedValueList.HostHandshake_RtsCts; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(HostHandshakeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
