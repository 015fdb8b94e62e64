/*
 * Holds the Bluetooth discover setting as a DISABLE/ENABLE enumerated parameter. Enum value n is
 * written as _printerValues[n].
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class BTDiscoverParameter: EnumeratedParameterBase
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
		

		public BTDiscoverParameter():base(){}
		public BTDiscoverParameter(int expression):base(expression){}
		public BTDiscoverParameter(string expression):base(expression){}

		/// <summary>
		/// 1 selects ENABLE, so a new instance starts with discovery on.
		/// </summary>
		public override int DefaultValue{get{return 1;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(BTDiscoverParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
