/*
 * Holds the Bluetooth connect setting as a DISABLE/ENABLE enumerated parameter, mapped index for
 * index onto _printerValues.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Bluetooth Connect Parameter
	/// </summary>
	public class BTConnectParameter: EnumeratedParameterBase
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


		public BTConnectParameter():base(){}
		public BTConnectParameter(int expression):base(expression){}
		public BTConnectParameter(string expression):base(expression){}

		/// <summary>
		/// 1 selects ENABLE, so a new instance starts enabled.
		/// </summary>
		public override int DefaultValue{get{return 1;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(BTConnectParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
