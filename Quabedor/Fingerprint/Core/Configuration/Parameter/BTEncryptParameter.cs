/*
 * Holds the Bluetooth encrypt setting as a DISABLE/ENABLE enumerated parameter. Enum value n is
 * written as _printerValues[n].
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class BTEncryptParameter: EnumeratedParameterBase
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
		

		public BTEncryptParameter():base(){}
		public BTEncryptParameter(int expression):base(expression){}
		public BTEncryptParameter(string expression):base(expression){}

		/// <summary>
		/// 0 selects DISABLE, so a new instance starts with encryption off.
		/// </summary>
		public override int DefaultValue{get{return 0;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(BTEncryptParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
