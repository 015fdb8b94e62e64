using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	//  Adhoc
	//Replacement reserved words	#1 "P" ($50) is output when the infrastructure mode is activated.#2 "H" ($48) is output when the ad-hoc mode is activated.
	//Description	Sets up the wireless communication mode.


	public class AdHocParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Wireless mode choice. The printer answers "P" for infrastructure mode and "H" for ad-hoc
		/// mode, and the user sees "INFRA" and "ADHOC".
		/// </summary>
		public AdHocParameter()
		{
		}

		public AdHocParameter(int expression)
			: base(expression)
		{
		}

		public AdHocParameter(string expression)
			: base(expression)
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

		/// <summary>
		/// The printer letters and the presentation names are paired by index and follow the enum
		/// order. Adhoc_OFF pairs with "P" and "INFRA".
		/// </summary>
		string[] _printerValues = new string[] { "P", "H" };
		string[] _presentationValues = new string[] { "INFRA", "ADHOC" };

		public enum enumedValueList
		{
			Adhoc_OFF = 0, // Infrastructure mode
			Adhoc_ON = 1, // Ad-Hoc
		}

		public override int DefaultValue
		{
			// Infrastructure mode is the default.
			get { return (int)enumedValueList.Adhoc_OFF; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}		

		public static implicit operator string(AdHocParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
