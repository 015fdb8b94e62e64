// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/EAPTypeParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's EAPTypeParameter enumerated type.
	/// </summary>
	public class EAPTypeParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Index n holds the printer text for enum value n, so this order must match
		/// enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"TTLS", "PEAP", "LEAP", "OFF"};
		public EAPTypeParameter()
		{
		}
		public EAPTypeParameter(int expression): base(expression)
		{
		}
		public EAPTypeParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.TTLS;}
		}
		/// <summary>
		/// The empty-text substitute is OFF, which differs from the TTLS default. A null argument
		/// throws at the Length check before reaching the base.
		/// </summary>
		public override void FromString(string printerValue)
		{
			//they want us to set it to "OFF" if it is empty. Fool-proofing
			if(printerValue.Length==0)
				printerValue = "OFF";
			base.FromString(printerValue);
		}
		public override string ToString()
		{
			return base.ToString();
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			TTLS = 0,
			PEAP = 1,
			LEAP = 2,
			OFF = 3,
			
		}

	
#region Operators
		public static implicit operator EAPTypeParameter(enumedValueList enumValue) 
		{
			return new EAPTypeParameter((int)enumValue);
		}

		public static implicit operator EAPTypeParameter(string expression) 
		{
			return new EAPTypeParameter(expression);
		}

		public static implicit operator string(EAPTypeParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
