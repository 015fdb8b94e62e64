/*
 * Defines a writable OFF/ON enumerated parameter, value 0 or 1, defaulting to ON.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class ValidateServerCertificateParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The base generates the display strings "Off" and "On", yet FromString("Off") matches
		/// this array case-insensitively first and gives 0.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public enum enumedValueList
		{
			/// <summary>
			/// Member names match those in CertValidationParameter but belong to this class's own
			/// nested enum.
			/// </summary>
			CertValidation_OFF = 0,
			CertValidation_ON
		}

		public ValidateServerCertificateParameter() : base()
		{}

		public ValidateServerCertificateParameter(int expression) : base(expression)
		{}

		public ValidateServerCertificateParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(ValidateServerCertificateParameter parameter)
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
