/*
 * Maps a three-way enum to printer strings by position: ordinal 0 is "DISABLE", 1 is "ENABLE" and
 * 2 is "TSIG", and the first is the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsModeParameter.
	/// </summary>
	public class DdnsModeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Keep this array in the same order and length as enumedValueList, because here members
		/// and entries pair up only by position.
		/// </summary>
		private string[] _printerValues = { "DISABLE", "ENABLE", "TSIG" };


		public DdnsModeParameter()
		{
		}


		public DdnsModeParameter( int expression ) : base( expression )
		{
		}


		public DdnsModeParameter( string expression ) : base( expression )
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof(enumedValueList);
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}


		public enum enumedValueList
		{
			DdnsMode_DISABLE,
			DdnsMode_ENABLE,
			DdnsMode_TSIG
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.DdnsMode_DISABLE; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string(DdnsModeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
