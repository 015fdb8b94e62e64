// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/WPAParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's WPAParameter enumerated type.
	/// </summary>
	public class WPAParameter : EnumeratedBaseParameter
	{
		private string[] _printerValues = new string[] {"OFF", "ON"};
		public WPAParameter()
		{
		}
		public WPAParameter(int expression): base(expression)
		{
		}
		public WPAParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.OFF;}
		}
		public override void FromString(string printerValue)
		{
			//they want us to set it to "OFF" if it is empty. Fool-proofing
			if(printerValue.Length==0)
				base.FromString("OFF");
			else
				base.FromString(printerValue);
		}
		/// <summary>
		/// Value 0 gives "OFF" and value 1 gives "ON". Other values throw IndexOutOfRangeException.
		/// </summary>
		public override string ToString()
		{
			return _printerValues[this.Value];
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			OFF = 0,
            ON = 1,
        }
#region Operators
		public static implicit operator WPAParameter(enumedValueList enumValue) 
		{
			return new WPAParameter((int)enumValue);
		}

		public static implicit operator WPAParameter(string expression) 
		{
			return new WPAParameter(expression);
		}

		public static implicit operator string(WPAParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
