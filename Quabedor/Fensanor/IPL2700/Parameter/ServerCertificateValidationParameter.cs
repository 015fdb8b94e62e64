// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/ServerCertificateValidationParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's ServerCertificateValidationParameter enumerated type.
	/// </summary>
	public class ServerCertificateValidationParameter : EnumeratedBaseParameter
	{
		private string[] _printerValues = new string[] {"OFF", "ON"};
		public ServerCertificateValidationParameter()
		{
		}
		public ServerCertificateValidationParameter(int expression): base(expression)
		{
		}
		public ServerCertificateValidationParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		/// <summary>
		/// The default is ON, yet empty printer text is read as OFF, so a blank reading and a reset
		/// give different values.
		/// </summary>
		public override int DefaultValue
		{
			get{return (int)enumedValueList.ON;}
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
		/// Value 0 gives "OFF" and value 1 gives "ON". Any value outside 0 to 1 throws
		/// IndexOutOfRangeException.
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
		public static implicit operator ServerCertificateValidationParameter(enumedValueList enumValue) 
		{
			return new ServerCertificateValidationParameter((int)enumValue);
		}

		public static implicit operator ServerCertificateValidationParameter(string expression) 
		{
			return new ServerCertificateValidationParameter(expression);
		}

		public static implicit operator string(ServerCertificateValidationParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
