/*
 * Wraps the country setting as an enumerated parameter. Four printer texts map by position to enum
 * members that use underscores in place of spaces and parentheses. Empty text is read as "USA
 * (FCC)", the same as the default. Implicit conversions build the parameter from an enum value or
 * text and back.
 */
using System;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's CountryParameter enumerated type.
	/// </summary>
	public class CountryParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Index n is the exact printer text for enum value n; for example, index 2 is "EU (ETSI)"
		/// for EU_ETSI.
		/// </summary>
		private string[] _printerValues = new string[] {"USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)"};
		public CountryParameter()
		{
		}
		public CountryParameter(int expression): base(expression)
		{
		}
		public CountryParameter(string expression) : base(expression)
		{
		}
		public override void FromString(string printerValue)
		{
			if(printerValue.Length==0)
				printerValue = "USA (FCC)";
			base.FromString(printerValue);
		}
		public override string ToString()
		{
			return base.ToString();
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.USA_FCC;}
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			USA_FCC = 0,
			Canada_IC = 1,
			EU_ETSI = 2,
			Japan_MKK = 3,
		}
#region Operators
		public static implicit operator CountryParameter(enumedValueList enumValue) 
		{
			return new CountryParameter((int)enumValue);
		}

		public static implicit operator CountryParameter(string enumValueName) 
		{
			return new CountryParameter(enumValueName);
		}

		public static implicit operator string(CountryParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
