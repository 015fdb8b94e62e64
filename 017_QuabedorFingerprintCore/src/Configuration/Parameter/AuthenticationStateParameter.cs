/*
 * Holds one of four authentication states and is marked read-only. Each enum value is the index of
 * the printer string at the same position, and the default is the disabled state.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter 
{
	public class AuthenticationStateParameter : EnumeratedParameterBase 
	{
		public enum enumedValueList 
		{
			AuthenticationState_Disabled = 0,
			AuthenticationState_Failed = 1,
			AuthenticationState_Authenticating = 2,
			AuthenticationState_Authenticated = 3,
		}
		/// <summary>
		/// The order must follow the enum values, because ValidateArray checks only the count.
		/// These single words also serve unchanged as display strings.
		/// </summary>
		private string[] _printerValues = new string[] {"Disabled", "Failed", "Authenticating", "Authenticated"};	
	
		public AuthenticationStateParameter()
		{
		}

		public AuthenticationStateParameter(int expression) : base(expression)
		{
		}

		public AuthenticationStateParameter(string expression) : base(expression)
		{
		}
		
		protected sealed override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected sealed override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get{return (int)enumedValueList.AuthenticationState_Disabled;}
		}
		
		public override bool Protected
		{
			get{return false;}
		}
		
		public override bool ReadOnly
		{
			get{return true;}
		}


		public static implicit operator string(AuthenticationStateParameter properties)
		{
			return properties.ToString();
		}

	}

}
