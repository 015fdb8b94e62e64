/*
 * Defines a writable enumerated parameter with six choices, values 0 to 5, printed as OFF, TTLS,
 * PEAP, LEAP, EAP-FAST and TLS, defaulting to 0.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class EapTypeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The base derives display strings from these, for example "EAP-FAST" becomes "Eap-Fast"
		/// and "OFF" becomes "Off"; EAP-FAST pairs with EapType_FAST at index 4.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "TTLS", "PEAP", "LEAP", "EAP-FAST", "TLS"};

		public enum enumedValueList
		{
			EapType_OFF = 0,
			EapType_TTLS,
			EapType_PEAP,
			EapType_LEAP,
			EapType_FAST,
			EapType_TLS
		}

		public EapTypeParameter() : base()
		{}

		public EapTypeParameter(int expression) : base(expression)
		{}

		public EapTypeParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(EapTypeParameter parameter)
		{
			return parameter.ToString();
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		} 				
	}
}
