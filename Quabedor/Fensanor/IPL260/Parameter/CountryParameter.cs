/*
 * Represents a four-value country setting, pairing each enum member with a printer display string
 * and handing conversion to EnumeratedBaseParameter. The enum type and string array are exposed
 * through overrides, and FromString substitutes a default for empty input before delegating.
 * Implicit operators build it from an enum value or string and convert it back.
 */
using System;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL260.Parameter
{
	public class CountryParameter : EnumeratedBaseParameter
	{
		#region Constructors
		public CountryParameter()
		{
		}

		public CountryParameter(int expression)
			: base(expression)
		{
		}

		public CountryParameter(string expression)
			: base(expression)
		{
		}
		#endregion

		#region Type mapping definitions
		/// <summary>
		/// Order must match enumedValueList, because entries are indexed by enum value cast to int,
		/// e.g. USA_FCC = 0 gives "USA (FCC)".
		/// </summary>
		private string[] _printerValues = new string[]
			{"USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)"};

		public enum enumedValueList
		{ USA_FCC, Canada_IC, EU_ETSI, Japan_MKK };

		public override void FromString(string printerValue)
		{
			// Empty input falls back to "USA (FCC)"; null input throws here on Length.
			if (printerValue.Length == 0)
				printerValue = _printerValues[(int)enumedValueList.USA_FCC];

			base.FromString (printerValue);
		}

		public override string ToString()
		{
			return base.ToString();
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		#endregion

		#region Type-specific functions
		public override int DefaultValue
		{
			// Zero is USA_FCC, matching the empty-string fallback in FromString.
			get { return 0; }
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		#endregion

		#region overloaded implicit factory operators
		public static implicit operator CountryParameter(enumedValueList enumValue)
		{	return new CountryParameter((int)enumValue);	}
		
		public static implicit operator CountryParameter(string enumValueName)
		{	return new CountryParameter(enumValueName); }
		
		/// <summary>
		/// A null parameter throws NullReferenceException here.
		/// </summary>
		public static implicit operator string(CountryParameter parameter)
		{	return parameter.ToString();	}
		#endregion
	}
}
