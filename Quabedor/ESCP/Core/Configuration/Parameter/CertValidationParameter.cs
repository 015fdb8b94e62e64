using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// On/off switch. Index 0 is off and 1 is on, and the default is 1, which gives on.
	/// </summary>
	public class CertValidationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match the enum, and the display text comes out as "Off" and "On". The
		/// printer spells the values 0 and 1, as its handler reads them, the wireless dialog and
		/// the device set them and the printer's set command answers them.
		/// </summary>
		private string[] _printerValues = new string[] {"0", "1"};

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
