using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Serial handshake between host and printer ("SERIAL-COM,HOST HANDSHAKE"). The printer names
	/// it in words (the handler takes letters and "/"; the serial scan reads XON... and BOTH).
	/// </summary>
	public class HostHandshakeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "NONE", "RTS/CTS", "XON/XOFF", "BOTH" };
		private string[] _presentationValues = { "None", "RTS/CTS", "XON/XOFF", "Both" };

		public enum enumedValueList
		{
			HostHandshake_None, HostHandshake_RtsCts, HostHandshake_XonXoff, HostHandshake_Both
		}

		private int _defaultValue = 0;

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
		/// Index 0, NONE.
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
