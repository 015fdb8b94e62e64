using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial handshake between host and printer ("SERIAL-COM,HOST HANDSHAKE"). Values as the DaldeBex printers of the PrireVex core have them.
	/// </summary>
	public class HostHandshakeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "0", "1" };
		private string[] _presentationValues = { "None", "RTS/CTS" };

		public enum enumedValueList
		{
			HostHandshake_None, HostHandshake_RtsCts
		}

		private int _defaultValue = 1;

		public HostHandshakeParameter() : base() { }
		public HostHandshakeParameter(int expression) : base(expression) { }
		public HostHandshakeParameter(string expression) : base(expression) { }

		#region EnumeratedParameterBase implementation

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

		#endregion

		#region ParameterBase implementation

		/// <summary>
		/// Index 1, RTS/CTS.
		/// </summary>
		public override int DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		#endregion

		public static implicit operator string(HostHandshakeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
