/*
 * Holds the Bluetooth authenticate setting as a two-way enumerated parameter. Enum value n is
 * written as _printerValues[n], either DISABLE or ENABLE.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for BTAuthenticateParameter.
	/// </summary>
	public class BTAuthenticateParameter: EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			DISABLE = 0,
			ENABLE = 1,
		}

		private string[] _printerValues = new String[]{
														  "DISABLE",
														  "ENABLE",
													  };


		protected override Type GetEnumType(){ return typeof(enumedValueList); }
		protected override string[] GetPrinterValueArray(){ return _printerValues; }


		public BTAuthenticateParameter():base(){}
		public BTAuthenticateParameter(int expression):base(expression){}
		public BTAuthenticateParameter(string expression):base(expression){}

		/// <summary>
		/// 0 selects DISABLE. BTEncryptParameter and BTReserveParameter share this default, while
		/// BTConnectParameter and BTDiscoverParameter start at ENABLE.
		/// </summary>
		public override int DefaultValue{get{return 0;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(BTAuthenticateParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
