/*
 * Defines a writable OFF/ON enumerated parameter, value 0 or 1, that defaults to ON.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class CertValidationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The base derives the display strings "Off" and "On" from these, and FromString("on")
		/// still gives 1 through the case-insensitive match on this array.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public enum enumedValueList
		{
			CertValidation_OFF = 0,
			CertValidation_ON
		}

		public CertValidationParameter() : base()
		{}

		public CertValidationParameter(int expression) : base(expression)
		{}

		public CertValidationParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(CertValidationParameter parameter)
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
				// 1 selects CertValidation_ON.
				return 1;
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
