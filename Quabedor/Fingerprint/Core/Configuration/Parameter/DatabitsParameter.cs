using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
/*	BaseDatabits:
		Type:		enumerated
		Values:		7,8
		Default:	8
		BaseType:	nonprinter */
	/// <summary>
	/// This parameter sets the method on how the stream of bits is parsed into
	/// data words (characters).
	/// </summary>
	public class DatabitsParameter: EnumeratedParameterBase
	{
		/// <summary>
		/// The ordinal is stored: 0 gives "7" and 1 gives "8".
		/// </summary>
		public enum enumedValueList
		{
			Databits_7 = 0,
			Databits_8 = 1,
		}

		private string[] _printerValues = new String[]{
														  "7",
														  "8",
													  };


		protected override Type GetEnumType(){ return typeof(enumedValueList); }
		protected override string[] GetPrinterValueArray(){ return _printerValues; }
		

		public DatabitsParameter():base(){}
		public DatabitsParameter(int expression):base(expression){}
		public DatabitsParameter(string expression):base(expression){}

		/// <summary>
		/// Default index 1 gives 8 data bits.
		/// </summary>
		public override int DefaultValue{get{return 1;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
		public static implicit operator string(DatabitsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
