// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/InnerAuthenticationParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's InnerAuthenticationParameter enumerated type.
	/// </summary>
	public class InnerAuthenticationParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// The printer texts use slashes where the enum names use underscores. The order matches
		/// enum values 0 to 4.
		/// </summary>
		private string[] _printerValues = new string[] {"PAP", "MSCHAPv2", "EAP/MSCHAPv2", "EAP/MD5", "EAP/GTC"};
		public InnerAuthenticationParameter()
		{
		}
		public InnerAuthenticationParameter(int expression): base(expression)
		{
		}
		public InnerAuthenticationParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return (int)enumedValueList.MSCHAPv2;}
		}
		public override void FromString(string printerValue)
		{
			if(printerValue.Length==0)
				printerValue = "MSCHAPv2";
			// For example, "EAP/MD5" reaches the base as "EAP_MD5".
			base.FromString(printerValue.Replace("/", "_"));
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
			PAP = 0,
			MSCHAPv2 = 1,
			EAP_MSCHAPv2 = 2,
			EAP_MD5 = 3,
			EAP_GTC = 4,
			
		}

	
#region Operators
		public static implicit operator InnerAuthenticationParameter(enumedValueList enumValue) 
		{
			return new InnerAuthenticationParameter((int)enumValue);
		}

		public static implicit operator InnerAuthenticationParameter(string expression) 
		{
			return new InnerAuthenticationParameter(expression);
		}

		public static implicit operator string(InnerAuthenticationParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
