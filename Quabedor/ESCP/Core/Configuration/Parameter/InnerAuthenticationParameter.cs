using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Inner method index from 0 to 4, where MSCHAPv2 is the default.
	/// </summary>
	public class InnerAuthenticationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match enumedValueList. The printer, the wireless dialog and wizard use
		/// the numbers (0 PAP, 1 MSCHAPv2, 2 EAP/MSCHAPv2, 3 EAP/MD5, 4 EAP/GTC).
		/// </summary>
		private string[] _printerValues = new string[] {"1", "2", "3", "4", "0"};
		/// <summary>
		/// Given explicitly, since the derived text would lowercase these names.
		/// </summary>
		private string[] _presentationValues = new string[] {"MSCHAPv2", "EAP/MSCHAPv2", "EAP/MD5", "EAP/GTC", "PAP"};

		public enum enumedValueList
		{
			InnerAuthentication_MSCHAPv2 = 0,
			InnerAuthentication_EAP_MSCHAPv2,
			InnerAuthentication_EAP_MD5,
			InnerAuthentication_EAP_GTC,
			InnerAuthentication_PAP
		}
		
		public InnerAuthenticationParameter() : base()
		{}

		public InnerAuthenticationParameter(int expression) : base(expression)
		{}

		public InnerAuthenticationParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(InnerAuthenticationParameter parameter)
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
