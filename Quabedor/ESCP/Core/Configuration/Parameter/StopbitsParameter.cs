/*
 * A stop-bits setting with one enum member, Stopbits_1, paired at index 0 with printer value "1";
 * that member is also the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for StopbitsParameter.
	/// </summary>
	public class StopbitsParameter : EnumeratedParameterBase
	{
		private string[] _printerValues = { "1" };


		public StopbitsParameter()
		{
		}


		public StopbitsParameter( int expression ) : base( expression )
		{
		}


		public StopbitsParameter( string expression ) : base( expression )
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof( enumedValueList );
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}


		public enum enumedValueList
		{
			Stopbits_1
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.Stopbits_1; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			// ReadOnly is false, yet the enum has only one member, so no other value can be named
			// through it.
			get{ return false; }
		}


		public static implicit operator string( StopbitsParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
