using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Six types indexed from 0, where OFF is the default. "EAP-FAST" at index 4 matches
	/// EapType_FAST.
	/// </summary>
	public class EapTypeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match the enum. The printer, the wireless dialog and wizard use the
		/// numbers (1 TTLS, 2 LEAP, 3 PEAP, 4 EAP-FAST, 5 TLS); the names are shown.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1", "3", "2", "4", "5"};
		private string[] _presentationValues = new string[] {"OFF", "TTLS", "PEAP", "LEAP", "EAP-FAST", "TLS"};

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

		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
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
