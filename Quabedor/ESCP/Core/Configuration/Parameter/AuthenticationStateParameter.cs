using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only status reported by the printer. Its four values follow the enum order, so Disabled
	/// is 0 and Authenticated is 3.
	/// </summary>
	public class AuthenticationStateParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match enumedValueList, since an enum position is the index into this
		/// array.
		/// </summary>
		private string[] _printerValues = new string[] {"Disabled", "Failed", "Authenticating", "Authenticated"};

		public enum enumedValueList
		{
			AuthenticationState_Disabled = 0,
			AuthenticationState_Failed,
			AuthenticationState_Authenticating,
			AuthenticationState_Authenticated
		}

		public AuthenticationStateParameter() : base()
		{}

		public AuthenticationStateParameter(int expression) : base(expression)
		{}

		public AuthenticationStateParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(AuthenticationStateParameter properties)
		{
			return properties.ToString();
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
				return 0;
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
				return true;
			}
		} 				
	}
}
