using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// On/off switch with the same layout as PACValidationParameter. Index 1 is ON and is the
	/// default.
	/// </summary>
	public class ValidateServerPACParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match the enum: OFF is 0 and ON is 1.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public enum enumedValueList
		{
			PACValidation_OFF = 0,
			PACValidation_ON
		}

		public ValidateServerPACParameter() : base()
		{}

		public ValidateServerPACParameter(int expression) : base(expression)
		{}

		public ValidateServerPACParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(ValidateServerPACParameter parameter)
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

	/// <summary>
	/// On/off switch whose default of 1 means ON. Its own nested enum has the same member names as
	/// the class above.
	/// </summary>
	public class PACValidationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// OFF must stay at index 0 and ON at index 1 to line up with the enum.
		/// </summary>
		private string[] _printerValues = new string[] {"OFF", "ON"};

		public enum enumedValueList
		{
			PACValidation_OFF = 0,
			PACValidation_ON
		}

		public PACValidationParameter() : base()
		{}

		public PACValidationParameter(int expression) : base(expression)
		{}

		public PACValidationParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(PACValidationParameter parameter)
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
